/*
 * Converts a sequence of level styles into DrawingML paragraph-property elements, one per level,
 * produced lazily. The level number picks the element type: 0 gives the default properties and 1
 * through 9 give the matching level element. Alignment and default run properties come from the
 * text style, and further settings come from the paragraph style. The level's own spacing is used
 * only where the paragraph style left spacing unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Bradavel.Coworker.Pptx;
using Presentation = DocumentFormat.OpenXml.Presentation;

internal static class ExportLevelStyles
{
    /// <summary>
    /// Deferred iterator, so an unsupported level number throws only when enumeration reaches that
    /// item.
    /// </summary>
    internal static IEnumerable<TextParagraphPropertiesType> Build(IEnumerable<LevelStyle> levels, bool includeEmptyDefaultRunProperties)
    {
        foreach (var level in levels)
        {
            yield return Build(level, includeEmptyDefaultRunProperties);
        }
    }

    private static TextParagraphPropertiesType Build(LevelStyle level, bool includeEmptyDefaultRunProperties)
    {
        // Any level number outside 0 through 9 throws instead of being clamped to a nearby level.
        TextParagraphPropertiesType properties = level.Level switch
        {
            0 => new DefaultParagraphProperties(),
            1 => new Level1ParagraphProperties(),
            2 => new Level2ParagraphProperties(),
            3 => new Level3ParagraphProperties(),
            4 => new Level4ParagraphProperties(),
            5 => new Level5ParagraphProperties(),
            6 => new Level6ParagraphProperties(),
            7 => new Level7ParagraphProperties(),
            8 => new Level8ParagraphProperties(),
            9 => new Level9ParagraphProperties(),
            _ => throw new InvalidOperationException($"Unsupported text level {level.Level}; expected a value from 0 through 9."),
        };
        DocumentFormat.OpenXml.OpenXmlElement? defaultRunProperties = null;

        if (level.TextStyle != null)
        {
            // An alignment value outside the four listed cases leaves the attribute unset rather
            // than failing.
            properties.Alignment = level.TextStyle.Alignment switch
            {
                AlignmentType.Left => TextAlignmentTypeValues.Left,
                AlignmentType.Center => TextAlignmentTypeValues.Center,
                AlignmentType.Right => TextAlignmentTypeValues.Right,
                AlignmentType.Justified => TextAlignmentTypeValues.Justified,
                _ => null,
            };

            var runProperties = new DefaultRunProperties();
            ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(level.TextStyle, runProperties);
            defaultRunProperties = runProperties;
        }
        if (level.ParagraphStyle != null)
        {
            // The paragraph style is applied before the spacing fallback below, so spacing it sets
            // wins over the level's own values.
            ExportParagraph.ApplyParagraphStyle(properties, level.ParagraphStyle, null);
        }
        // Empty run properties are dropped unless the caller asks to keep them; without a text
        // style nothing is appended.
        if (defaultRunProperties != null && (includeEmptyDefaultRunProperties || defaultRunProperties.HasAttributes || defaultRunProperties.HasChildren))
        {
            properties.Append(defaultRunProperties);
        }
        // Fallback only: if the paragraph style already set SpaceBefore, the level's value is
        // ignored even when it has one.
        if (properties.SpaceBefore == null && level.HasSpaceBefore)
        {
            properties.SpaceBefore = new SpaceBefore { SpacingPoints = new SpacingPoints { Val = level.SpaceBefore } };
        }
        if (properties.SpaceAfter == null && level.HasSpaceAfter)
        {
            properties.SpaceAfter = new SpaceAfter { SpacingPoints = new SpacingPoints { Val = level.SpaceAfter } };
        }
        return properties;
    }
}

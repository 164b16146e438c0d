/*
 * Reads the paragraph and character styles of the styles part and works out the spacing a
 * paragraph style inherits. Both entry points start from the same w:styles element and build a
 * case-insensitive lookup from style id to style, which the definition builders and the spacing
 * resolver use to reach other styles by id. The document-default spacing is read once per call and
 * passed down. With no styles part, the result is an empty list or a pair of nulls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;

public static partial class DocxReader
{
    /// <summary>
    /// Reads the paragraph and character styles of styles.xml; root paragraph styles
    /// take the document defaults (w:docDefaults) under their own properties.
    /// </summary>
    private static IEnumerable<TextStyleDefinition> ExtractNamedTextStyles(MainDocumentPart mainPart)
    {
        var styles = mainPart?.StyleDefinitionsPart?.Styles;
        // A missing main part, styles part or styles element all end here, so the callers need no
        // null checks of their own.
        if (styles == null) return [];

        // Theme, lookup and defaults are worked out once, before the loop, and shared by every
        // style definition built below.
        var theme = ExtractDocumentTheme(mainPart);
        var styleMap = BuildStyleLookup(styles);
        var defaultTextStyle = ResolveDefaultTextStyle(styles, theme);
        var defaultParagraphStyle = ResolveDefaultParagraphStyle(styles);
        var defaultSpacing = ExtractParagraphSpacing(styles.DocDefaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle);
        var result = new List<TextStyleDefinition>();
        foreach (var style in styles.Elements<Style>())
        {
            // Styles that are neither paragraph nor character styles (table and numbering styles,
            // for example) map to null and are left out of the result.
            var definition = IsParagraphStyle(style)
                ? ExtractParagraphStyleDefinition(style, styleMap, defaultTextStyle, defaultParagraphStyle, defaultSpacing, theme)
                : IsCharacterStyle(style) ? ExtractCharacterStyleDefinition(style, theme) : null;
            if (definition != null) result.Add(definition);
        }

        return result;
    }

    /// <summary>
    /// Space before/after (twips) a paragraph of the given style inherits through its
    /// basedOn chain and the document defaults; no style means the default paragraph style.
    /// </summary>
    private static (int? SpaceBefore, int? SpaceAfter) ResolveParagraphStyleSpacing(MainDocumentPart mainDocumentPart, string styleId)
    {
        var styles = mainDocumentPart?.StyleDefinitionsPart?.Styles;
        if (styles == null) return (null, null);

        var defaultSpacing = ExtractParagraphSpacing(styles.DocDefaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle);
        // A fresh set is passed on each call, so nothing carries over between calls; it compares
        // ids ignoring case, the same way the lookup does.
        return ResolveParagraphSpacing(
            BuildStyleLookup(styles),
            ResolveParagraphStyleId(mainDocumentPart, styleId),
            defaultSpacing,
            new HashSet<string>(StringComparer.OrdinalIgnoreCase));
    }

    private static Dictionary<string, Style> BuildStyleLookup(Styles styles)
    {
        // Ids are matched ignoring case, so "Heading1" and "heading1" name the same style.
        var lookup = new Dictionary<string, Style>(StringComparer.OrdinalIgnoreCase);
        foreach (var style in styles.Elements<Style>())
            if (!string.IsNullOrEmpty(style.StyleId?.Value)) lookup.TryAdd(style.StyleId.Value, style);
        return lookup;
    }
}

/*
 * Builds a DrawingML theme from the theme message and attaches it as a theme part to a workbook or
 * a document; the presentation writer calls BuildTheme directly. BuildTheme assembles the colour
 * scheme in schema slot order, the major and minor font collections, and the format scheme's fill,
 * line, effect and background fill lists. It then adds the theme name and object defaults when
 * present. BuildObjectDefault rebuilds each object default's shape properties, body properties,
 * list style and shape style with the shared shape and drawing helpers.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = Bradavel.Coworker.Pptx;

/// Theme part writer: the inverse of PptxReader.ExtractTheme(ThemePart).
internal static class ExportTheme
{
    // a:clrScheme children in schema order.
    private static readonly (string Name, Func<A.Color2Type> Create)[] SchemeColorSlots =
    {
        ("dk1", () => new A.Dark1Color()),
        ("lt1", () => new A.Light1Color()),
        ("dk2", () => new A.Dark2Color()),
        ("lt2", () => new A.Light2Color()),
        ("accent1", () => new A.Accent1Color()),
        ("accent2", () => new A.Accent2Color()),
        ("accent3", () => new A.Accent3Color()),
        ("accent4", () => new A.Accent4Color()),
        ("accent5", () => new A.Accent5Color()),
        ("accent6", () => new A.Accent6Color()),
        ("hlink", () => new A.Hyperlink()),
        ("folHlink", () => new A.FollowedHyperlinkColor()),
    };

    internal static void AttachThemeToWorkbook(WorkbookPart workbookPart, P.Theme? theme)
    {
        // A workbook with no theme gets no theme part at all; the document variant has no such
        // check and needs a theme.
        if (theme is null)
        {
            return;
        }

        workbookPart.AddNewPart<ThemePart>().Theme = BuildTheme(theme);
    }

    internal static void AttachThemeToDocument(MainDocumentPart mainDocumentPart, P.Theme theme)
    {
        mainDocumentPart.AddNewPart<ThemePart>().Theme = BuildTheme(theme);
    }

    internal static A.Theme BuildTheme(P.Theme theme)
    {
        var colorScheme = new A.ColorScheme { Name = theme.ColorScheme?.Name ?? string.Empty };
        foreach (var (name, create) in SchemeColorSlots)
        {
            // Colours are matched by exact slot name, and the first match wins; a slot whose
            // colour is missing or does not convert is left out of the scheme.
            var color = ExportDrawingUtils.FromProtoColor(theme.ColorScheme?.Colors.FirstOrDefault(c => c.Name == name)?.Color);
            if (color is not null)
            {
                var slot = create();
                slot.Append(color);
                colorScheme.Append(slot);
            }
        }

        // Major fonts come before minor fonts in this order, as the schema requires.
        var fontScheme = new A.FontScheme(
            BuildFontCollection(new A.MajorFont(), theme.FontScheme?.MajorFont),
            BuildFontCollection(new A.MinorFont(), theme.FontScheme?.MinorFont))
        {
            Name = theme.FontScheme?.Name ?? string.Empty
        };

        var fillStyles = new A.FillStyleList();
        AppendFills(fillStyles, theme.FillStyleList);
        var lineStyles = new A.LineStyleList();
        foreach (var line in theme.LineStyleList)
        {
            // A line that gives no outline becomes an empty a:ln, so every entry of the message
            // still has a place in the list and keeps its index.
            lineStyles.Append(ExportShapesPptx.BuildOutlineFromProtoLine(line, false) ?? new A.Outline());
        }

        var effectStyles = new A.EffectStyleList();
        foreach (var effectStyle in theme.EffectStyleList)
        {
            // Each effect style gets its own effect list, even when it has no effects.
            var effectList = new A.EffectList();
            ExportShapeEffects.AppendEffectsToList(effectStyle.Effects, effectList);
            effectStyles.Append(new A.EffectStyle(effectList));
        }

        var backgroundFillStyles = new A.BackgroundFillStyleList();
        // AppendFills drops fills that do not convert, so the background list can be shorter than
        // the message's list.
        AppendFills(backgroundFillStyles, theme.BackgroundFillStyleList);

        var result = new A.Theme
        {
            ThemeElements = new A.ThemeElements(
                colorScheme,
                fontScheme,
                new A.FormatScheme(fillStyles, lineStyles, effectStyles, backgroundFillStyles) { Name = string.Empty })
        };
        // The theme name attribute is left out when the message has none.
        if (!string.IsNullOrEmpty(theme.Name))
        {
            result.Name = theme.Name;
        }

        if (theme.ObjectDefaults is { } defaults)
        {
            // Each of the three defaults is written only when the message has it; the ones that
            // are missing stay null.
            result.ObjectDefaults = new A.ObjectDefaults
            {
                ShapeDefault = defaults.Shape is null ? null : BuildObjectDefault(new A.ShapeDefault(), defaults.Shape),
                LineDefault = defaults.Line is null ? null : BuildObjectDefault(new A.LineDefault(), defaults.Line),
                TextDefault = defaults.Text is null ? null : BuildObjectDefault(new A.TextDefault(), defaults.Text),
            };
        }

        return result;
    }

    private static T BuildFontCollection<T>(T collection, P.ThemeFontCollection? fonts)
        where T : A.FontCollectionType
    {
        // Latin, East Asian and complex-script fonts are always written, with an empty typeface
        // when the collection or a typeface is missing; supplemental fonts follow in message
        // order.
        collection.Append(
            new A.LatinFont { Typeface = fonts?.LatinTypeface ?? string.Empty },
            new A.EastAsianFont { Typeface = fonts?.EastAsianTypeface ?? string.Empty },
            new A.ComplexScriptFont { Typeface = fonts?.ComplexScriptTypeface ?? string.Empty });
        foreach (var font in fonts?.SupplementalFonts ?? Enumerable.Empty<P.SupplementalThemeFont>())
        {
            collection.Append(new A.SupplementalFont { Script = font.Script, Typeface = font.Typeface });
        }

        return collection;
    }

    private static void AppendFills(OpenXmlCompositeElement list, Google.Protobuf.Collections.RepeatedField<P.Fill> fills)
    {
        foreach (var fill in fills)
        {
            var fillElement = ExportDrawingUtils.FromProtoFill(fill);
            if (fillElement is not null)
            {
                list.Append(fillElement);
            }
        }
    }

    // Inverse of PptxReader.ExtractThemeObjectDefault: spPr, bodyPr, lstStyle and style.
    private static T BuildObjectDefault<T>(T definition, P.Element element)
        where T : A.DefaultShapeDefinitionType
    {
        var shapeProperties = new A.ShapeProperties();
        if (element.Shape is { } shape)
        {
            // Only a named preset gets a:prstGeom; unspecified and custom geometry add no geometry
            // element.
            if (shape.Geometry != P.ShapeGeometry.Unspecified && shape.Geometry != P.ShapeGeometry.Custom)
            {
                shapeProperties.Append(new A.PresetGeometry(ExportShapesPptx.BuildAdjustValueList(shape.AdjustmentList))
                {
                    Preset = ExportDrawingUtils.MapProtoGeometry(shape.Geometry)
                });
            }

            if (ExportDrawingUtils.FromProtoFill(shape.Fill) is { } fill)
            {
                shapeProperties.Append(fill);
            }

            // The second argument tells the outline builder whether the element has a line
            // reference.
            if (ExportShapesPptx.BuildOutlineFromProtoLine(shape.Line, element.LineReference is not null) is { } outline)
            {
                shapeProperties.Append(outline);
            }
        }

        // An effect list is only added when there is at least one effect.
        if (element.Effects.Count > 0)
        {
            var effectList = new A.EffectList();
            ExportShapeEffects.AppendEffectsToList(element.Effects, effectList);
            shapeProperties.Append(effectList);
        }

        if (ExportDrawingUtils.FromProtoScene3D(element.Scene3D) is { } scene3D)
        {
            shapeProperties.Append(scene3D);
        }

        if (ExportDrawingUtils.FromProtoShape3D(element.Shape3D) is { } shape3D)
        {
            shapeProperties.Append(shape3D);
        }

        var bodyProperties = new A.BodyProperties();
        ExportDrawingUtils.ApplyTextStyleToBodyProperties(element.TextStyle, bodyProperties);

        definition.ShapeProperties = shapeProperties;
        definition.BodyProperties = bodyProperties;
        // The list style is always set, even when the element has no level styles.
        definition.ListStyle = new A.ListStyle(ExportLevelStyles.Build(element.LevelsStyles, false));
        if (ExportShapesPptx.BuildShapeStyleForElement(element) is { } style)
        {
            // The built style's children are cloned into a new a:style because an SDK element can
            // only belong to one parent.
            definition.ShapeStyle = new A.ShapeStyle(style.ChildElements.Select(child => child.CloneNode(true)));
        }

        return definition;
    }
}

/*
 * Turns a styles model and its colors into SpreadsheetML stylesheet elements, and makes sure a
 * stylesheet holds the minimum it needs before it is written. AppendColors builds the indexed and
 * most-recently-used palettes from RGB entries only, using ToRgbColor. EnsureStylesheetMinimums
 * fills in or pads the font, fill, border, cellStyleXfs, cellXfs and cellStyles collections and
 * sets their Count attributes. NormalizeCellFormatStyleRefs reads those declared Count values, not
 * child counts, and resets cellXfs ids that fall outside them to 0. ToSdkColor, MapPatternType and
 * ToSdkBorder map single model colors, fill patterns and border lines to SDK values.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

public static partial class XlsxExport
{
    /// <summary>
    /// Only RGB entries survive, because ToRgbColor returns null for anything else. A palette that
    /// ends up empty is left out, and no Colors element is written when both palettes are empty.
    /// </summary>
    private static void AppendColors(Bradavel.Coworker.Xlsx.Styles stylesModel, Stylesheet stylesheet)
    {
        var hasIndexed = stylesModel.IndexedColors is not null && stylesModel.IndexedColors.Count > 0;
        var hasMru     = stylesModel.MruColors     is not null && stylesModel.MruColors.Count     > 0;
        // When both lists are null or empty the stylesheet is left exactly as it was, including
        // any Colors element it already has.
        if (!hasIndexed && !hasMru) return;

        var colors = new Colors();
        if (hasIndexed)
        {
            var idx = new IndexedColors();
            foreach (var c in stylesModel.IndexedColors!)
            {
                var rgb = ToRgbColor(c);
                if (rgb is not null) idx.Append(rgb);
            }
            if (idx.ChildElements.Count > 0) colors.Append(idx);
        }
        if (hasMru)
        {
            var mru = new MruColors();
            foreach (var c in stylesModel.MruColors!)
            {
                var rgb = ToRgbColor(c);
                if (rgb is not null) mru.Append(rgb);
            }
            if (mru.ChildElements.Count > 0) colors.Append(mru);
        }
        if (colors.ChildElements.Count > 0)
        {
            // Clears any existing Colors element so the stylesheet ends up with a single one after
            // the append.
            stylesheet.Colors = null;
            stylesheet.Append(colors);
        }
    }

    /// <summary>
    /// Each check looks at the declared Count attribute. A collection whose Count is missing or too
    /// small is replaced as a whole, which drops any children it had. Fills need at least two
    /// entries (none and gray125), while the other collections need only one.
    /// </summary>
    private static void EnsureStylesheetMinimums(Stylesheet stylesheet, int builtInStyleCount)
    {
        if (stylesheet.Fonts is null || stylesheet.Fonts.Count is null || stylesheet.Fonts.Count.Value == 0)
        {
            var fonts = new Fonts { Count = 1 };
            fonts.Append(new Font());
            stylesheet.Fonts = fonts;
        }
        if (stylesheet.Fills is null || stylesheet.Fills.Count is null || stylesheet.Fills.Count.Value < 2)
        {
            var fills = new Fills();
            fills.Append(new Fill { PatternFill = new PatternFill { PatternType = PatternValues.None } },
                         new Fill { PatternFill = new PatternFill { PatternType = PatternValues.Gray125 } });
            // LINQ Count over the fill's child elements, so this is 2 here.
            fills.Count = (uint)fills.Count();
            stylesheet.Fills = fills;
        }
        if (stylesheet.Borders is null || stylesheet.Borders.Count is null || stylesheet.Borders.Count.Value == 0)
        {
            var borders = new Borders { Count = 1 };
            borders.Append(new Border());
            stylesheet.Borders = borders;
        }

        // Synthesize cellStyleXfs to span the built-in style count (and at
        // least 1) so writers emitting `<xf xfId="0"/>` resolve to "Normal".
        var builtInSlots = Math.Max(1, builtInStyleCount + 1);
        // Example: builtInStyleCount 3 gives 4 slots, and any value of -1 or below gives 1 slot.
        if (stylesheet.CellStyleFormats is null)
        {
            // A missing cellStyleXfs is reported loudly so the problem is
            // visible instead of silently producing extra Normal slots.
            Console.Error.WriteLine("[quatebex:xlsx-export] Stylesheet is missing cellStyleXfs; synthesizing defaults. This should not happen in healthy workbooks.");
            var defStyles = new CellStyleFormats();
            for (var i = 0; i < builtInSlots; i++) defStyles.Append(new CellFormat());
            defStyles.Count = (uint)defStyles.ChildElements.Count;
            stylesheet.CellStyleFormats = defStyles;
        }
        else
        {
            var cellStyleFormats = stylesheet.CellStyleFormats;
            var existing = cellStyleFormats.ChildElements.Count;
            // Pads with empty xf entries until there are builtInSlots children. Existing entries
            // are kept.
            for (; existing < builtInSlots; existing++) cellStyleFormats.Append(new CellFormat());
            var declared = cellStyleFormats.Count?.Value ?? 0u;
            // Keeps the larger of the child count and the declared count. For example, 2 children
            // with 4 slots and a declared Count of 3 pads to 4 children and gives Count 4. A
            // declared Count of 10 over 4 children stays at 10.
            var total = (uint)Math.Max(existing, (int)declared);
            if (total == 0) total = 1;
            cellStyleFormats.Count = total;
        }

        if (stylesheet.CellFormats is null || stylesheet.CellFormats.Count is null || stylesheet.CellFormats.Count.Value == 0)
        {
            var formats = new CellFormats { Count = 1 };
            formats.Append(new CellFormat());
            stylesheet.CellFormats = formats;
        }

        if (stylesheet.CellStyles is null || stylesheet.CellStyles.Count is null || stylesheet.CellStyles.Count.Value == 0)
        {
            var styles = new CellStyles { Count = 1 };
            // FormatId 0 points the Normal style at the first cellStyleXfs slot, which the code
            // above guarantees exists.
            styles.Append(new CellStyle { Name = "Normal", FormatId = 0 });
            stylesheet.CellStyles = styles;
        }
    }

    /// <summary>
    /// The bounds come from the declared Count attributes. With no cellStyleXfs count or no cellXfs
    /// the method does nothing. A font, fill or border count of 0 turns off the check for that id.
    /// </summary>
    private static void NormalizeCellFormatStyleRefs(Stylesheet stylesheet)
    {
        // An xf referencing an out-of-range ID picks up stylesheet id 0
        // (Normal font, no fill, no border).
        var cellStyleCount = (int)(stylesheet.CellStyleFormats?.Count?.Value ?? 0u);
        if (cellStyleCount <= 0 || stylesheet.CellFormats is null) return;
        var fontCount   = (int)(stylesheet.Fonts?.Count?.Value   ?? 0u);
        var fillCount   = (int)(stylesheet.Fills?.Count?.Value   ?? 0u);
        var borderCount = (int)(stylesheet.Borders?.Count?.Value ?? 0u);

        foreach (var format in stylesheet.CellFormats.Elements<CellFormat>())
        {
            if (format.FormatId != null && format.FormatId.HasValue && format.FormatId.Value >= (uint)cellStyleCount)
                format.FormatId = 0;
            // Example: with fontCount 3, FontId 5 becomes 0 and FontId 2 stays as it is.
            if (format.FontId != null && format.FontId.HasValue && fontCount > 0 && format.FontId.Value >= (uint)fontCount)
                format.FontId = 0;
            if (format.FillId != null && format.FillId.HasValue && fillCount > 0 && format.FillId.Value >= (uint)fillCount)
                format.FillId = 0;
            if (format.BorderId != null && format.BorderId.HasValue && borderCount > 0 && format.BorderId.Value >= (uint)borderCount)
                format.BorderId = 0;
        }
    }

    /// <summary>
    /// A null input gives null. Any other input gives a Color, even one with no attributes when the
    /// type is not handled or the value cannot be used.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.Color? ToSdkColor(Bradavel.Coworker.Pptx.Color? color)
    {
        if (color is null) return null;
        var sdk = new DocumentFormat.OpenXml.Spreadsheet.Color();
        switch (color.Type)
        {
            case Bradavel.Coworker.Pptx.ColorType.Rgb:
                if (!string.IsNullOrEmpty(color.Value))
                    sdk.Rgb = NormalizeSpreadsheetRgb(color.Value);
                break;
            case Bradavel.Coworker.Pptx.ColorType.Scheme:
                if (TryResolveThemeColorIndex(color.Value, out var themeIndex))
                    sdk.Theme = themeIndex;
                break;
            case Bradavel.Coworker.Pptx.ColorType.System:
                if (!string.IsNullOrEmpty(color.Value))
                {
                    // Only the exact lowercase "auto" sets Auto. "indexed:12" sets Indexed 12, and
                    // any other text leaves the color empty.
                    if (string.Equals(color.Value, "auto", StringComparison.Ordinal))
                        sdk.Auto = true;
                    else if (color.Value.StartsWith("indexed:", StringComparison.Ordinal) &&
                             uint.TryParse(color.Value.AsSpan("indexed:".Length), out var indexed))
                        sdk.Indexed = indexed;
                }
                break;
        }
        if (color.Transform is not null)
        {
            // Tint and shade are in basis points (0..100_000 = 0.0..1.0);
            // a shade is written as a negative tint.
            if (color.Transform.Tint != 0)
                sdk.Tint = Math.Min(1.0, Math.Max(0.0, color.Transform.Tint / 100_000.0));
            // A shade overrides a tint when both are set. Negative values clamp to 0, and values
            // above 100_000 clamp to 1. Example: Tint 40000 gives 0.4, and Shade 25000 gives
            // -0.25.
            if (color.Transform.Shade != 0)
                sdk.Tint = -Math.Min(1.0, Math.Max(0.0, color.Transform.Shade / 100_000.0));
        }
        return sdk;
    }

    /// <summary>
    /// Example: "#1F4E79" becomes "FF1F4E79". Values of any other length pass through unchanged,
    /// and the case is kept, unlike in ToRgbColor.
    /// </summary>
    private static string NormalizeSpreadsheetRgb(string value)
    {
        var normalized = value.StartsWith("#", StringComparison.Ordinal) ? value[1..] : value;
        return normalized.Length == 6 ? "FF" + normalized : normalized;
    }

    // Scheme colour name -> SpreadsheetML theme index (0 lt1/bg1, 1 dk1/tx1, 2 lt2/bg2, 3 dk2/tx2, 4-9 accents, 10-11 links).
    private static readonly System.Collections.Generic.Dictionary<string, uint> ThemeColorNameToIndex = new(StringComparer.OrdinalIgnoreCase)
    {
        ["lt1"] = 0, ["bg1"] = 0, ["background1"] = 0, ["dk1"] = 1, ["tx1"] = 1, ["text1"] = 1,
        ["lt2"] = 2, ["bg2"] = 2, ["background2"] = 2, ["dk2"] = 3, ["tx2"] = 3, ["text2"] = 3,
        ["accent1"] = 4, ["accent2"] = 5, ["accent3"] = 6, ["accent4"] = 7, ["accent5"] = 8, ["accent6"] = 9,
        ["hlink"] = 10, ["folHlink"] = 11,
    };

    /// <summary>
    /// Returns false with index 0 for null or whitespace. The "theme:" prefix is matched
    /// case-insensitively, and the number after it is parsed without a range check, so "theme:5"
    /// gives 5. Names are matched case-insensitively after trimming, so " Accent2 " gives 5.
    /// </summary>
    private static bool TryResolveThemeColorIndex(string value, out uint themeIndex)
    {
        themeIndex = 0;
        if (string.IsNullOrWhiteSpace(value)) return false;

        var normalizedValue = value.Trim();
        if (normalizedValue.StartsWith("theme:", StringComparison.OrdinalIgnoreCase))
            return uint.TryParse(normalizedValue.AsSpan("theme:".Length), out themeIndex);

        return ThemeColorNameToIndex.TryGetValue(normalizedValue, out themeIndex);
    }

    /// <summary>
    /// Only RGB colors with a value are converted. Example: "#abc123" becomes "FFABC123", with the
    /// alpha prefix added and the result upper-cased.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.RgbColor? ToRgbColor(Bradavel.Coworker.Pptx.Color color)
    {
        if (color.Type != Bradavel.Coworker.Pptx.ColorType.Rgb || string.IsNullOrEmpty(color.Value)) return null;
        var normalized = color.Value.StartsWith("#", StringComparison.Ordinal) ? color.Value[1..] : color.Value;
        if (normalized.Length == 6) normalized = "FF" + normalized;
        return new DocumentFormat.OpenXml.Spreadsheet.RgbColor { Rgb = normalized.ToUpperInvariant() };
    }

    /// <summary>
    /// Any pattern value not listed falls back to None.
    /// </summary>
    private static PatternValues MapPatternType(Bradavel.Coworker.Pptx.PatternFill.Types.PatternType pt)
        => pt switch
        {
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None => PatternValues.None,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Solid => PatternValues.Solid,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.MediumGray => PatternValues.MediumGray,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkGray => PatternValues.DarkGray,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightGray => PatternValues.LightGray,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkHorizontal => PatternValues.DarkHorizontal,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkVertical => PatternValues.DarkVertical,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkDown => PatternValues.DarkDown,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkUp => PatternValues.DarkUp,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkGrid => PatternValues.DarkGrid,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkTrellis => PatternValues.DarkTrellis,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightHorizontal => PatternValues.LightHorizontal,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightVertical => PatternValues.LightVertical,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightDown => PatternValues.LightDown,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightUp => PatternValues.LightUp,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightGrid => PatternValues.LightGrid,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightTrellis => PatternValues.LightTrellis,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Gray125 => PatternValues.Gray125,
            Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Gray0625 => PatternValues.Gray0625,
            _ => PatternValues.None
        };

    /// <summary>
    /// A missing or None style returns no color, even if the border has one. Otherwise the color
    /// comes from the model color, the indexed palette id, or both.
    /// </summary>
    private static (BorderStyleValues? Style, DocumentFormat.OpenXml.Spreadsheet.Color? Color) ToSdkBorder(
        Bradavel.Coworker.Xlsx.BorderLine border)
    {
        var style = MapBorderStyle(border.Style);
        if (style is null || style.Value == BorderStyleValues.None)
            return (style, null);

        DocumentFormat.OpenXml.Spreadsheet.Color? color = null;
        if (border.Color is not null)
        {
            color = ToSdkColor(border.Color);
            // Source XF stored a legacy indexed palette color alongside the
            // resolved theme/rgb value; carry it forward so round-trips of the
            // original palette entry survive (e.g. border color 8 → indexed="8").
            if (border.HasIndexedColorId)
            {
                color ??= new DocumentFormat.OpenXml.Spreadsheet.Color();
                // The indexed id is set alongside any Rgb or Theme value that ToSdkColor already
                // produced.
                color.Indexed = (uint)border.IndexedColorId;
            }
        }
        else if (border.HasIndexedColorId)
        {
            // With no model color, the border color is only the indexed palette entry.
            color = new DocumentFormat.OpenXml.Spreadsheet.Color { Indexed = (uint)border.IndexedColorId };
        }

        return (style, color);
    }
}

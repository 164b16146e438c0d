/*
 * Converts a workbook's SpreadsheetML stylesheet into the program's Xlsx Styles object, reusing
 * the Pptx TextStyle, Fill and Color types for fonts and fills. ParseStyle walks the stylesheet
 * sections in a fixed sequence: number formats, fonts, fills, borders, cell style formats, named
 * cell styles, cell formats, differential formats and the custom color palette. Each section
 * appends one entry per source element in document order, so a zero-based position in an output
 * list is the same index that cell formats and cells use to refer to it. Color, pattern-type and
 * xf conversion are delegated to ToProtoColor, MapPatternValuesToProto and BuildProtoCellFormat,
 * which sit elsewhere in the partial class; nothing is shared between calls except the Styles
 * object being filled.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

public static partial class XlsxReader
{
    /// <summary>
    /// Returns null only when the part or its Stylesheet is missing; otherwise it returns a Styles
    /// object whose lists are empty for every section absent from the stylesheet.
    /// </summary>
    public static Bradavel.Coworker.Xlsx.Styles? ParseStyle(WorkbookStylesPart? stylesPart)
    {
        // If there is no stylesheet, there is no point in continuing
        if (stylesPart?.Stylesheet is null) return null;

        var styles = new Bradavel.Coworker.Xlsx.Styles();

        // Number Formats
        if (stylesPart.Stylesheet.NumberingFormats != null)
        {
            // The Id comes from the numFmtId attribute, and custom formats are kept as a list of
            // id and code pairs rather than by position. A missing id becomes 0 and a missing code
            // becomes an empty string.
            foreach (var item in stylesPart.Stylesheet.NumberingFormats.Elements<NumberingFormat>())
            {
                var numFormat = new Bradavel.Coworker.Xlsx.NumberFormat
                {
                    Id = (int)(item.NumberFormatId?.Value ?? 0),
                    FormatCode = item.FormatCode?.Value ?? ""
                };
                styles.NumberFormats.Add(numFormat);
            }
        }

        // Fonts
        if (stylesPart.Stylesheet.Fonts != null)
        {
            // Every font element is appended, even one with no recognised children, so the font at
            // position n here is the one a cell format's fontId n refers to.
            foreach (var item in stylesPart.Stylesheet.Fonts.Elements<Font>())
            {
                var textStyle = new Bradavel.Coworker.Pptx.TextStyle();
                // The size is a double in the file, and the cast truncates it, so a size of 10.5
                // is stored as 10.
                if (item.FontSize?.Val != null) textStyle.FontSize = (int)item.FontSize.Val.Value;
                // An element written as a bare <b/> has no val attribute and means bold is on.
                // With val="0" the second operand is false, so Bold is false; with val="1" it is
                // true. Italic on the next line follows the same rule.
                if (item.Bold != null) textStyle.Bold = item.Bold.Val == null || (item.Bold.Val.HasValue && item.Bold.Val.Value);
                if (item.Italic != null) textStyle.Italic = item.Italic.Val == null || (item.Italic.Val.HasValue && item.Italic.Val.Value);
                // A bare <u/> has no val, which SpreadsheetML treats as a single underline, so the
                // string "single" is stored. Any explicit value is kept as its string form.
                if (item.Underline != null) textStyle.Underline = item.Underline.Val?.ToString() ?? "single";
                if (item.Color != null)
                {
                    // The font color is wrapped in a Fill because TextStyle holds text color
                    // through its Fill.Color. When ToProtoColor gives null, no fill is set at all.
                    var color = ToProtoColor(item.Color);
                    if (color != null) textStyle.Fill = new Bradavel.Coworker.Pptx.Fill { Color = color };
                }
                if (item.FontName?.Val != null) textStyle.Typeface = item.FontName.Val;
                // The family number is copied only when the attribute actually carries a value, so
                // a font without one keeps the TextStyle default.
                if (item.FontFamilyNumbering?.Val != null && item.FontFamilyNumbering.Val.HasValue) textStyle.Family = item.FontFamilyNumbering.Val.Value;
                if (item.FontScheme?.Val != null) textStyle.Scheme = (string)item.FontScheme.Val;
                styles.Fonts.Add(textStyle);
            }
        }

        // Fills
        if (stylesPart.Stylesheet.Fills != null)
        {
            // Every fill element is appended, including ones with no patternFill child, so that
            // positions keep matching the fillId values used by cell formats.
            foreach (var item in stylesPart.Stylesheet.Fills.Elements<Fill>())
            {
                var patternFill = item.PatternFill;
                var fill = new Bradavel.Coworker.Pptx.Fill { Type = Bradavel.Coworker.Pptx.FillType.Pattern };
                var protoPattern = new Bradavel.Coworker.Pptx.PatternFill();
                
                // patternFill can be null when the fill holds a gradient or nothing at all. The
                // mapped type is still computed, and such a fill keeps whatever
                // MapPatternValuesToProto returns for a null input.
                protoPattern.PatternType = MapPatternValuesToProto(patternFill?.PatternType?.Value);

                // In OpenXML, missing PatternType with a BackgroundColor means Solid fill. 
                // In Protobuf, "NONE" is the explicit 0. We map it to SOLID to match Excel behavior.
                if (protoPattern.PatternType == Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None && patternFill != null)
                {
                    // The promotion to Solid depends only on whether either color element is
                    // present. For example, a patternFill that has only a fgColor and a pattern
                    // type that maps to None ends up with PatternType set to Solid.
                    if (patternFill.ForegroundColor != null || patternFill.BackgroundColor != null)
                    {
                        protoPattern.PatternType = Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Solid;
                    }
                }

                // From here on, colors go either into fill.Color or into protoPattern.Color. The
                // top-level fill.Color carries the solid color or the background, and the
                // pattern's own Color carries the foreground of a non-solid pattern.
                if (patternFill != null)
                {
                    // For Solid fill, Excel universally uses ForegroundColor to define the actual fill color.
                    // BackgroundColor for solid fills is ignored/redundant. We only grab it if there is no foreground.
                    if (patternFill.PatternType != null && patternFill.PatternType.Value == PatternValues.Solid)
                    {
                        // ForegroundColor and BackgroundColor are separate element classes.
                        // Copying their five attributes into a new Spreadsheet Color lets them go
                        // through the same ToProtoColor path as font colors. This branch tests the
                        // raw patternType attribute, not protoPattern.PatternType, so a fill that
                        // was promoted to Solid above without an explicit patternType="solid" goes
                        // down the else branch instead.
                        var solidColor = new DocumentFormat.OpenXml.Spreadsheet.Color();
                        if (patternFill.ForegroundColor is { } fg)
                        {
                            if (fg.Rgb is not null) solidColor.Rgb = fg.Rgb;
                            if (fg.Theme is not null) solidColor.Theme = fg.Theme;
                            if (fg.Indexed is not null) solidColor.Indexed = fg.Indexed;
                            if (fg.Tint is not null) solidColor.Tint = fg.Tint;
                            if (fg.Auto is not null) solidColor.Auto = fg.Auto;
                        }
                        else if (patternFill.BackgroundColor is { } bg)
                        {
                            if (bg.Rgb is not null) solidColor.Rgb = bg.Rgb;
                            if (bg.Theme is not null) solidColor.Theme = bg.Theme;
                            if (bg.Indexed is not null) solidColor.Indexed = bg.Indexed;
                            if (bg.Tint is not null) solidColor.Tint = bg.Tint;
                            if (bg.Auto is not null) solidColor.Auto = bg.Auto;
                        }

                        // If neither fgColor nor bgColor exists, an empty Color is converted here.
                        // fill.Color is only assigned when the result is non-null.
                        var protoSolid = ToProtoColor(solidColor);
                        if (protoSolid != null)
                        {
                            fill.Color = protoSolid; // Sets the top-level primary color directly matching DXF
                        }
                    }
                    else
                    {
                        // Handle other non-solid patterns (e.g. gray125)
                        if (patternFill.BackgroundColor != null)
                        {
                            // In a non-solid pattern such as gray125, the background color becomes
                            // the fill's main color. The foreground, copied below, becomes the
                            // color of the pattern strokes.
                            var bg = new DocumentFormat.OpenXml.Spreadsheet.Color();
                            if (patternFill.BackgroundColor.Rgb is not null) bg.Rgb = patternFill.BackgroundColor.Rgb;
                            if (patternFill.BackgroundColor.Theme is not null) bg.Theme = patternFill.BackgroundColor.Theme;
                            if (patternFill.BackgroundColor.Indexed is not null) bg.Indexed = patternFill.BackgroundColor.Indexed;
                            if (patternFill.BackgroundColor.Tint is not null) bg.Tint = patternFill.BackgroundColor.Tint;
                            if (patternFill.BackgroundColor.Auto is not null) bg.Auto = patternFill.BackgroundColor.Auto;

                            var protoBg = ToProtoColor(bg);
                            if (protoBg != null) fill.Color = protoBg; 
                        }
                        // Both colors can be present, and then both are kept: the background in
                        // fill.Color and the foreground in protoPattern.Color.
                        if (patternFill.ForegroundColor != null)
                        {
                            var fg = new DocumentFormat.OpenXml.Spreadsheet.Color();
                            if (patternFill.ForegroundColor.Rgb is not null) fg.Rgb = patternFill.ForegroundColor.Rgb;
                            if (patternFill.ForegroundColor.Theme is not null) fg.Theme = patternFill.ForegroundColor.Theme;
                            if (patternFill.ForegroundColor.Indexed is not null) fg.Indexed = patternFill.ForegroundColor.Indexed;
                            if (patternFill.ForegroundColor.Tint is not null) fg.Tint = patternFill.ForegroundColor.Tint;
                            if (patternFill.ForegroundColor.Auto is not null) fg.Auto = patternFill.ForegroundColor.Auto;

                            var protoFg = ToProtoColor(fg);
                            if (protoFg != null) protoPattern.Color = protoFg;
                        }
                    }
                }

                // The pattern is attached even when it has no color and a None type, so every fill
                // keeps its slot in the list.
                fill.Pattern = protoPattern;
                styles.Fills.Add(fill);
            }
        }

        // Borders
        if (stylesPart.Stylesheet.Borders != null)
        {
            // Each border element becomes one Border entry in source order, matching the borderId
            // that cell formats use. Sides that are absent in the file stay unset on the output.
            foreach (var item in stylesPart.Stylesheet.Borders.Elements<Border>())
            {
                var border = new Bradavel.Coworker.Xlsx.Border();
                if (item.LeftBorder != null)
                {
                    // A side element without a style attribute gets an empty Style string. Its
                    // color goes through ToProtoColor even when the side has no color child, and
                    // what that yields for null is up to ToProtoColor.
                    border.Left = new Bradavel.Coworker.Xlsx.BorderLine 
                    { 
                        Style = item.LeftBorder.Style?.ToString() ?? "", 
                        Color = ToProtoColor(item.LeftBorder.Color) 
                    };
                    // Extract the indexed color number directly if it exists
                    if (item.LeftBorder.Color?.Indexed != null && item.LeftBorder.Color.Indexed.HasValue)
                        border.Left.IndexedColorId = (int)item.LeftBorder.Color.Indexed.Value;
                }
                if (item.RightBorder != null)
                {
                    border.Right = new Bradavel.Coworker.Xlsx.BorderLine 
                    { 
                        Style = item.RightBorder.Style?.ToString() ?? "", 
                        Color = ToProtoColor(item.RightBorder.Color) 
                    };
                    if (item.RightBorder.Color?.Indexed != null && item.RightBorder.Color.Indexed.HasValue)
                        border.Right.IndexedColorId = (int)item.RightBorder.Color.Indexed.Value;
                }
                if (item.TopBorder != null)
                {
                    border.Top = new Bradavel.Coworker.Xlsx.BorderLine 
                    { 
                        Style = item.TopBorder.Style?.ToString() ?? "", 
                        Color = ToProtoColor(item.TopBorder.Color) 
                    };
                    if (item.TopBorder.Color?.Indexed != null && item.TopBorder.Color.Indexed.HasValue)
                        border.Top.IndexedColorId = (int)item.TopBorder.Color.Indexed.Value;
                }
                if (item.BottomBorder != null)
                {
                    border.Bottom = new Bradavel.Coworker.Xlsx.BorderLine 
                    { 
                        Style = item.BottomBorder.Style?.ToString() ?? "", 
                        Color = ToProtoColor(item.BottomBorder.Color) 
                    };
                    if (item.BottomBorder.Color?.Indexed != null && item.BottomBorder.Color.Indexed.HasValue)
                        border.Bottom.IndexedColorId = (int)item.BottomBorder.Color.Indexed.Value;
                }
                if (item.DiagonalBorder != null)
                {
                    border.Diagonal = new Bradavel.Coworker.Xlsx.BorderLine 
                    { 
                        Style = item.DiagonalBorder.Style?.ToString() ?? "", 
                        Color = ToProtoColor(item.DiagonalBorder.Color) 
                    };
                    if (item.DiagonalBorder.Color?.Indexed != null && item.DiagonalBorder.Color.Indexed.HasValue)
                        border.Diagonal.IndexedColorId = (int)item.DiagonalBorder.Color.Indexed.Value;
                }
                // The diagonalUp and diagonalDown flags are copied only when the attribute is
                // present. When it is absent, the Border default is kept.
                if (item.DiagonalUp != null) border.DiagonalUp = item.DiagonalUp.Value;
                if (item.DiagonalDown != null) border.DiagonalDown = item.DiagonalDown.Value;
                styles.Borders.Add(border);
            }
        }

        // --- CellStyleFormats (The "Providers") ---
        if (stylesPart.Stylesheet.CellStyleFormats != null)
        {
            // The running counter records each entry's zero-based position explicitly. That is the
            // number a named cell style's xfId, and a cell format's xfId, point to.
            int cellStyleXfIndex = 0;
            foreach (var item in stylesPart.Stylesheet.CellStyleFormats.Elements<CellFormat>())
            {
                var styleFormat = new Bradavel.Coworker.Xlsx.CellStyleFormat
                {
                    Index = cellStyleXfIndex,
                    Format = BuildProtoCellFormat(item)
                };
                styles.CellStyleXfs.Add(styleFormat);
                cellStyleXfIndex++;
            }
        }

        // --- CellStyles (The "Names") ---
        if (stylesPart.Stylesheet.CellStyles != null)
        {
            // Named cell styles are kept in source order. Each one links to a cell style format
            // through XfId, not through its own position.
            foreach (var item in stylesPart.Stylesheet.CellStyles.Elements<CellStyle>())
            {
                var cellStyle = new Bradavel.Coworker.Xlsx.CellStyle
                {
                    Name = item.Name ?? ""
                };
                
                // XfId is set only when the xfId attribute exists. Without it, the field keeps the
                // CellStyle default.
                if (item.FormatId != null)
                {
                    cellStyle.XfId = (int)item.FormatId.Value;
                }
                
                styles.CellStyles.Add(cellStyle);
            }
        }

        // --- CellFormats (The "Application") ---
        if (stylesPart.Stylesheet.CellFormats != null)
        {
            // Cell formats are stored by position only, with no explicit index field. The cell's
            // style index s therefore selects CellXfs[s], and any reordering or skipping here
            // would change how cells are styled.
            foreach (var item in stylesPart.Stylesheet.CellFormats.Elements<CellFormat>())
            {
                styles.CellXfs.Add(BuildProtoCellFormat(item));
            }
        }

        // --- Differential Formats (dXf) ---
        if (stylesPart.Stylesheet.DifferentialFormats != null)
        {
            // Differential formats are used by conditional formatting and tables through their
            // dxfId. Every dxf is appended, even one with no recognised children, so those ids
            // keep matching positions.
            foreach (var item in stylesPart.Stylesheet.DifferentialFormats.Elements<DifferentialFormat>())
            {
                var protoDxf = new Bradavel.Coworker.Xlsx.DifferentialFormat();
                
                // GetFirstChild takes only the first font element in the dxf. Any later font
                // elements are ignored.
                var dxfFont = item.GetFirstChild<Font>();
                if (dxfFont != null)
                {
                    var font = new Bradavel.Coworker.Pptx.TextStyle();
                    if (dxfFont.FontSize?.Val != null) font.FontSize = (int)dxfFont.FontSize.Val.Value;
                    if (dxfFont.Bold != null) font.Bold = dxfFont.Bold.Val == null || (dxfFont.Bold.Val.HasValue && dxfFont.Bold.Val.Value);
                    if (dxfFont.Italic != null) font.Italic = dxfFont.Italic.Val == null || (dxfFont.Italic.Val.HasValue && dxfFont.Italic.Val.Value);
                    if (dxfFont.Underline != null) font.Underline = dxfFont.Underline.Val?.ToString() ?? "single";
                    if (dxfFont.Color != null)
                    {
                        var color = ToProtoColor(dxfFont.Color);
                        if (color != null) font.Fill = new Bradavel.Coworker.Pptx.Fill { Color = color };
                    }
                    if (dxfFont.FontName?.Val != null) font.Typeface = dxfFont.FontName.Val;
                    if (dxfFont.FontFamilyNumbering?.Val != null && dxfFont.FontFamilyNumbering.Val.HasValue) font.Family = dxfFont.FontFamilyNumbering.Val.Value;
                    if (dxfFont.FontScheme?.Val != null) font.Scheme = (string)dxfFont.FontScheme.Val;

                    // Prevent empty fonts from serializing
                    if (font.Bold || font.Italic || !string.IsNullOrEmpty(font.Underline) || font.FontSize != 0 || font.Fill != null || !string.IsNullOrEmpty(font.Typeface))
                        protoDxf.Font = font;
                }

                // Only a pattern fill is read. A dxf whose fill has no patternFill child leaves
                // protoDxf.Fill unset.
                var dxfFill = item.GetFirstChild<Fill>()?.PatternFill;
                if (dxfFill != null)
                {
                    var fill = new Bradavel.Coworker.Pptx.Fill { Type = Bradavel.Coworker.Pptx.FillType.Pattern };
                    var protoPattern = new Bradavel.Coworker.Pptx.PatternFill();
                    
                    // Unlike cell fills, dxfFill is known to be non-null here, so the promotion
                    // below needs no separate null check.
                    protoPattern.PatternType = MapPatternValuesToProto(dxfFill.PatternType?.Value);

                    // Same logic as regular fills. Missing PatternType with BackgroundColor defaults to Solid.
                    if (protoPattern.PatternType == Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None)
                    {
                        if (dxfFill.ForegroundColor != null || dxfFill.BackgroundColor != null)
                        {
                            protoPattern.PatternType = Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Solid;
                        }
                    }

                    // For a solid fill, take the foreground color, falling back to the background color.
                    if (dxfFill.PatternType != null && dxfFill.PatternType.Value == PatternValues.Solid)
                    {
                        var solidDxfColor = new DocumentFormat.OpenXml.Spreadsheet.Color();
                        if (dxfFill.ForegroundColor is { } fg)
                        {
                            if (fg.Rgb is not null) solidDxfColor.Rgb = fg.Rgb;
                            if (fg.Theme is not null) solidDxfColor.Theme = fg.Theme;
                            if (fg.Indexed is not null) solidDxfColor.Indexed = fg.Indexed;
                            if (fg.Tint is not null) solidDxfColor.Tint = fg.Tint;
                            if (fg.Auto is not null) solidDxfColor.Auto = fg.Auto;
                        }
                        else if (dxfFill.BackgroundColor is { } bg)
                        {
                            if (bg.Rgb is not null) solidDxfColor.Rgb = bg.Rgb;
                            if (bg.Theme is not null) solidDxfColor.Theme = bg.Theme;
                            if (bg.Indexed is not null) solidDxfColor.Indexed = bg.Indexed;
                            if (bg.Tint is not null) solidDxfColor.Tint = bg.Tint;
                            if (bg.Auto is not null) solidDxfColor.Auto = bg.Auto;
                        }

                        // The foreground wins when both colors exist. With neither, an empty Color
                        // is converted, and fill.Color is left unset if the result is null.
                        var protoSolid = ToProtoColor(solidDxfColor);
                        if (protoSolid != null)
                        {
                            fill.Color = protoSolid; // Directly assign Color instead of Pattern.Color for exact Excel match
                        }
                    }
                    else
                    {
                        // Handle other non-solid patterns
                        if (dxfFill.BackgroundColor != null)
                        {
                            var bg = new DocumentFormat.OpenXml.Spreadsheet.Color();
                            if (dxfFill.BackgroundColor.Rgb is not null) bg.Rgb = dxfFill.BackgroundColor.Rgb;
                            if (dxfFill.BackgroundColor.Theme is not null) bg.Theme = dxfFill.BackgroundColor.Theme;
                            if (dxfFill.BackgroundColor.Indexed is not null) bg.Indexed = dxfFill.BackgroundColor.Indexed;
                            if (dxfFill.BackgroundColor.Tint is not null) bg.Tint = dxfFill.BackgroundColor.Tint;
                            if (dxfFill.BackgroundColor.Auto is not null) bg.Auto = dxfFill.BackgroundColor.Auto;

                            var protoBg = ToProtoColor(bg);
                            if (protoBg != null) fill.Color = protoBg; 
                        }
                        if (dxfFill.ForegroundColor != null)
                        {
                            var fg = new DocumentFormat.OpenXml.Spreadsheet.Color();
                            if (dxfFill.ForegroundColor.Rgb is not null) fg.Rgb = dxfFill.ForegroundColor.Rgb;
                            if (dxfFill.ForegroundColor.Theme is not null) fg.Theme = dxfFill.ForegroundColor.Theme;
                            if (dxfFill.ForegroundColor.Indexed is not null) fg.Indexed = dxfFill.ForegroundColor.Indexed;
                            if (dxfFill.ForegroundColor.Tint is not null) fg.Tint = dxfFill.ForegroundColor.Tint;
                            if (dxfFill.ForegroundColor.Auto is not null) fg.Auto = dxfFill.ForegroundColor.Auto;

                            var protoFg = ToProtoColor(fg);
                            if (protoFg != null) protoPattern.Color = protoFg;
                        }
                    }
                    
                    // The fill is attached whenever a patternFill exists, even one with no colors.
                    fill.Pattern = protoPattern;
                    protoDxf.Fill = fill;
                }

                // A dxf border is attached whenever the element exists, even if it has no sides,
                // unlike the font above, which is filtered when empty.
                var dxfBorder = item.GetFirstChild<Border>();
                if (dxfBorder != null)
                {
                    var border = new Bradavel.Coworker.Xlsx.Border();
                    if (dxfBorder.LeftBorder != null)
                    {
                        border.Left = new Bradavel.Coworker.Xlsx.BorderLine 
                        { 
                            Style = dxfBorder.LeftBorder.Style?.ToString() ?? "", 
                            Color = ToProtoColor(dxfBorder.LeftBorder.Color) 
                        };
                        // Extract the indexed color number directly if it exists
                        if (dxfBorder.LeftBorder.Color?.Indexed != null && dxfBorder.LeftBorder.Color.Indexed.HasValue)
                            border.Left.IndexedColorId = (int)dxfBorder.LeftBorder.Color.Indexed.Value;
                    }
                    if (dxfBorder.RightBorder != null)
                    {
                        border.Right = new Bradavel.Coworker.Xlsx.BorderLine 
                        { 
                            Style = dxfBorder.RightBorder.Style?.ToString() ?? "", 
                            Color = ToProtoColor(dxfBorder.RightBorder.Color) 
                        };
                        if (dxfBorder.RightBorder.Color?.Indexed != null && dxfBorder.RightBorder.Color.Indexed.HasValue)
                            border.Right.IndexedColorId = (int)dxfBorder.RightBorder.Color.Indexed.Value;
                    }
                    if (dxfBorder.TopBorder != null)
                    {
                        border.Top = new Bradavel.Coworker.Xlsx.BorderLine 
                        { 
                            Style = dxfBorder.TopBorder.Style?.ToString() ?? "", 
                            Color = ToProtoColor(dxfBorder.TopBorder.Color) 
                        };
                        if (dxfBorder.TopBorder.Color?.Indexed != null && dxfBorder.TopBorder.Color.Indexed.HasValue)
                            border.Top.IndexedColorId = (int)dxfBorder.TopBorder.Color.Indexed.Value;
                    }
                    if (dxfBorder.BottomBorder != null)
                    {
                        border.Bottom = new Bradavel.Coworker.Xlsx.BorderLine 
                        { 
                            Style = dxfBorder.BottomBorder.Style?.ToString() ?? "", 
                            Color = ToProtoColor(dxfBorder.BottomBorder.Color) 
                        };
                        if (dxfBorder.BottomBorder.Color?.Indexed != null && dxfBorder.BottomBorder.Color.Indexed.HasValue)
                            border.Bottom.IndexedColorId = (int)dxfBorder.BottomBorder.Color.Indexed.Value;
                    }
                    if (dxfBorder.DiagonalBorder != null)
                    {
                        border.Diagonal = new Bradavel.Coworker.Xlsx.BorderLine 
                        { 
                            Style = dxfBorder.DiagonalBorder.Style?.ToString() ?? "", 
                            Color = ToProtoColor(dxfBorder.DiagonalBorder.Color) 
                        };
                        if (dxfBorder.DiagonalBorder.Color?.Indexed != null && dxfBorder.DiagonalBorder.Color.Indexed.HasValue)
                            border.Diagonal.IndexedColorId = (int)dxfBorder.DiagonalBorder.Color.Indexed.Value;
                    }
                    if (dxfBorder.DiagonalUp != null) border.DiagonalUp = dxfBorder.DiagonalUp.Value;
                    if (dxfBorder.DiagonalDown != null) border.DiagonalDown = dxfBorder.DiagonalDown.Value;
                    protoDxf.Border = border;
                }

                // The number format is taken directly from the dxf, with missing id and code
                // defaulting to 0 and an empty string, as in the main number format list.
                var dxfNumFormat = item.GetFirstChild<NumberingFormat>();
                if (dxfNumFormat != null)
                {
                    protoDxf.NumberFormat = new Bradavel.Coworker.Xlsx.NumberFormat
                    {
                        Id = (int)(dxfNumFormat.NumberFormatId?.Value ?? 0),
                        FormatCode = dxfNumFormat.FormatCode?.Value ?? ""
                    };
                }

                styles.Dxfs.Add(protoDxf);
            }
        }

        // Indexed Colors
        if (stylesPart.Stylesheet.Colors != null)
        {
            // Only the custom palette and the most-recently-used colors are read here. When the
            // stylesheet has no colors element, both lists stay empty.
            var colors = stylesPart.Stylesheet.Colors;
            var indexedColors = colors.IndexedColors;
            if (indexedColors != null)
            {
                // An rgbColor entry without an rgb attribute is skipped, and every later entry
                // then moves down one position. IndexedColors[i] matches palette index i only
                // while every entry has an rgb value.
                foreach (var item in indexedColors.Elements<RgbColor>())
                {
                    if (item.Rgb is not null)
                    {
                        // The value is stored exactly as written in the file, usually an ARGB hex
                        // string, and it is typed as an Rgb color.
                        styles.IndexedColors.Add(new Bradavel.Coworker.Pptx.Color { Type = Bradavel.Coworker.Pptx.ColorType.Rgb, Value = item.Rgb.Value });
                    }
                }
            }
            
            var mruColors = colors.MruColors;
            if (mruColors != null)
            {
                // Recently used colors follow the same rule: entries without rgb are skipped, and
                // the rest keep their source order.
                foreach (var item in mruColors.Elements<RgbColor>())
                {
                    if (item.Rgb is not null)
                    {
                        styles.MruColors.Add(new Bradavel.Coworker.Pptx.Color { Type = Bradavel.Coworker.Pptx.ColorType.Rgb, Value = item.Rgb.Value });
                    }
                }
            }
        }

        // The result holds every section that was found.
        return styles;
    }
}

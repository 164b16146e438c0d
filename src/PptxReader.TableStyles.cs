/*
 * Converts the table styles of a presentation package into the protobuf TableStyles message.
 * ExtractTableStyles walks each style entry; ParseTableStyleDefinition builds the whole-table part
 * and up to twelve conditional parts through ParseTableStylePart, which in turn gathers text
 * style, cell fill, cell borders and table borders. Fills and border lines come from inline
 * properties first, then from a 1-based reference into the theme's format scheme. Placeholder
 * "phClr" colors in such theme entries are replaced by the reference's own color. Empty results
 * collapse to null at each level, so only populated messages are attached; small enum mappers for
 * dash, anchor, vertical and wrap values sit alongside.
 */
using System;
using Google.Protobuf;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Maps a preset dash value to the proto line style; Dash becomes Dashed and Dot becomes
    /// Dotted, while null or any value not matched below yields Unspecified.
    /// </summary>
    public static Line.Types.LineStyle PresetDashToProtoLineStyle(A.PresetLineDashValues? dashValues)
    {
        if (dashValues == null)
        {
            return Line.Types.LineStyle.Unspecified;
        }
        if (dashValues == A.PresetLineDashValues.Solid)
        {
            return Line.Types.LineStyle.Solid;
        }
        if (dashValues == A.PresetLineDashValues.Dash)
        {
            return Line.Types.LineStyle.Dashed;
        }
        if (dashValues == A.PresetLineDashValues.LargeDash)
        {
            return Line.Types.LineStyle.LargeDash;
        }
        if (dashValues == A.PresetLineDashValues.SystemDash)
        {
            return Line.Types.LineStyle.SystemDash;
        }
        if (dashValues == A.PresetLineDashValues.Dot)
        {
            return Line.Types.LineStyle.Dotted;
        }
        if (dashValues == A.PresetLineDashValues.SystemDot)
        {
            return Line.Types.LineStyle.SystemDot;
        }
        if (dashValues == A.PresetLineDashValues.DashDot)
        {
            return Line.Types.LineStyle.DashDot;
        }
        if (dashValues == A.PresetLineDashValues.LargeDashDot)
        {
            return Line.Types.LineStyle.LargeDashDot;
        }
        if (dashValues == A.PresetLineDashValues.SystemDashDot)
        {
            return Line.Types.LineStyle.SystemDashDot;
        }
        if (dashValues == A.PresetLineDashValues.LargeDashDotDot)
        {
            return Line.Types.LineStyle.LargeDashDotDot;
        }
        if (dashValues == A.PresetLineDashValues.SystemDashDotDot)
        {
            return Line.Types.LineStyle.SystemDashDotDot;
        }
        return Line.Types.LineStyle.Unspecified;
    }

    /// <summary>
    /// Returns null when the presentation has no table styles part or the part has no style list,
    /// so callers can tell "no styles" apart from an empty list.
    /// </summary>
    internal static TableStyles? ExtractTableStyles(PresentationPart presentationPart)
    {
        var tableStylesPart = presentationPart.TableStylesPart;
        if (tableStylesPart?.TableStyleList == null)
        {
            return null;
        }

        var result = new TableStyles();

        // The string check keeps the default id unset, since a protobuf string property setter
        // rejects null.
        var defaultStyleId = tableStylesPart.TableStyleList.Default?.Value;
        if (!string.IsNullOrEmpty(defaultStyleId))
        {
            result.DefaultStyleId = defaultStyleId;
        }

        // The raw XML of the whole list is stored alongside the parsed definitions, so anything
        // the parsers below drop is still available.
        result.OuterXml = tableStylesPart.TableStyleList.OuterXml;

        foreach (var tableStyleEntry in tableStylesPart.TableStyleList.Elements<A.TableStyleEntry>())
        {
            // The table styles part is passed as the context for inline fills and lines, while
            // theme references resolve against the presentation's theme part.
            var tableStyleDefinition = ParseTableStyleDefinition(tableStyleEntry, tableStylesPart, presentationPart.ThemePart);
            if (tableStyleDefinition is null)
            {
                continue;
            }

            result.Definitions.Add(tableStyleDefinition);
        }

        return result;
    }

    /// <summary>
    /// Builds one definition, or returns null when the entry has no style id so ExtractTableStyles
    /// skips it.
    /// </summary>
    private static TableStyleDefinition? ParseTableStyleDefinition(A.TableStyleEntry tableStyleEntry, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        var styleId = tableStyleEntry.StyleId?.Value;
        if (string.IsNullOrEmpty(styleId))
        {
            return null;
        }

        var result = new TableStyleDefinition()
        {
            Id = styleId
        };

        var styleName = tableStyleEntry.StyleName?.Value;
        if (!string.IsNullOrEmpty(styleName))
        {
            result.Name = styleName;
        }

        // May be null when the entry has no whole-table element or that element carries nothing
        // usable.
        result.WholeTable = ParseTableStylePart(tableStyleEntry.WholeTable, styleContextPart, themePart);

        var tableBackground = tableStyleEntry.TableBackground;
        // The theme reference is only consulted when the inline parse returns null; an inline fill
        // that parses with Unspecified type blocks the fallback and is then dropped by the type
        // check below.
        var backgroundFill = ParseTableStyleFill(tableBackground, styleContextPart) ??
            ResolveTableStyleFillReference(tableBackground?.GetFirstChild<A.FillReference>(), themePart);
        // The raw fill and effect references are kept even when a fill was resolved, so both the
        // resolved value and its theme link survive.
        var backgroundFillReference = ToProtoStyleReference(tableBackground?.GetFirstChild<A.FillReference>());
        var backgroundEffectReference = ToProtoStyleReference(tableBackground?.GetFirstChild<A.EffectReference>());
        // Table background data is folded into the whole-table part's table properties, creating
        // that part if the entry had none, so a style with only a background still yields a
        // WholeTable.
        if ((backgroundFill != null && backgroundFill.Type != FillType.Unspecified) || backgroundFillReference != null || backgroundEffectReference != null)
        {
            result.WholeTable ??= new TableStylePart();
            result.WholeTable.TableProperties ??= new TableProperties();
            if (backgroundFill != null && backgroundFill.Type != FillType.Unspecified)
            {
                result.WholeTable.TableProperties.Fill = backgroundFill;
            }
            if (backgroundFillReference != null)
            {
                result.WholeTable.TableProperties.FillReference = backgroundFillReference;
            }
            if (backgroundEffectReference != null)
            {
                result.WholeTable.TableProperties.EffectReference = backgroundEffectReference;
            }
        }

        // List order follows these calls: horizontal bands, vertical bands, last column, first
        // column, last row, corner cells, first row, top corners; parts that parse to null are
        // skipped.
        AddConditionalTableStyle(result, tableStyleEntry.Band1Horizontal, ConditionalTableStyle.Types.Condition.BandedRowOdd, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.Band2Horizontal, ConditionalTableStyle.Types.Condition.BandedRowEven, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.Band1Vertical, ConditionalTableStyle.Types.Condition.BandedColumnOdd, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.Band2Vertical, ConditionalTableStyle.Types.Condition.BandedColumnEven, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.LastColumn, ConditionalTableStyle.Types.Condition.LastColumn, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.FirstColumn, ConditionalTableStyle.Types.Condition.FirstColumn, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.LastRow, ConditionalTableStyle.Types.Condition.LastRow, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.SoutheastCell, ConditionalTableStyle.Types.Condition.BottomRightCell, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.SouthwestCell, ConditionalTableStyle.Types.Condition.BottomLeftCell, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.FirstRow, ConditionalTableStyle.Types.Condition.FirstRow, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.NortheastCell, ConditionalTableStyle.Types.Condition.TopRightCell, styleContextPart, themePart);
        AddConditionalTableStyle(result, tableStyleEntry.NorthwestCell, ConditionalTableStyle.Types.Condition.TopLeftCell, styleContextPart, themePart);

        return result;
    }

    /// <summary>
    /// Returns null when the element is absent or yields no text style, cell style or table
    /// properties, which lets callers treat "nothing to apply" uniformly.
    /// </summary>
    private static TableStylePart? ParseTableStylePart(A.TablePartStyleType? tablePartStyle, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        if (tablePartStyle == null)
        {
            return null;
        }

        var result = new TableStylePart();

        var textStyle = ParseTableCellTextStyle(tablePartStyle.TableCellTextStyle);
        if (textStyle != null)
        {
            result.TextStyle = textStyle;
        }

        var tableCellStyle = tablePartStyle.TableCellStyle;
        // Same inline-then-theme order as the table background: inline cell fill wins, otherwise
        // the fill reference index is resolved against the theme.
        var fill = ParseTableStyleFill(tableCellStyle, styleContextPart) ??
            ResolveTableStyleFillReference(tableCellStyle?.GetFirstChild<A.FillReference>(), themePart);
        var fillReference = ToProtoStyleReference(tableCellStyle?.GetFirstChild<A.FillReference>());
        var borders = ParseTableStyleCellBorders(tableCellStyle?.TableCellBorders, styleContextPart, themePart);
        // A cell style is created only if there is a typed fill, a fill reference or at least one
        // cell border.
        if ((fill != null && fill.Type != FillType.Unspecified) || fillReference != null || borders != null)
        {
            result.CellStyle = new TableCellStyle();
            if (fill != null && fill.Type != FillType.Unspecified)
            {
                result.CellStyle.Fill = fill;
            }
            if (borders != null)
            {
                result.CellStyle.Borders = borders;
            }
            if (fillReference != null)
            {
                result.CellStyle.FillReference = fillReference;
            }
        }

        // The same border element is parsed a second time for the table-level view: left, right,
        // top and bottom appear in both results, inside lines only here and diagonals only in the
        // cell borders.
        var tableBorders = ParseTableStyleBorders(tableCellStyle?.TableCellBorders, styleContextPart, themePart);
        if (tableBorders != null)
        {
            result.TableProperties ??= new TableProperties();
            result.TableProperties.Borders = tableBorders;
        }

        if (result.TextStyle == null && result.CellStyle == null && result.TableProperties == null)
        {
            return null;
        }

        return result;
    }

    /// <summary>
    /// Collects the outer and inside borders into table-level borders, returning null when all six
    /// sides parse to null.
    /// </summary>
    private static TableBorders? ParseTableStyleBorders(A.TableCellBorders? tableCellBorders, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        if (tableCellBorders == null)
        {
            return null;
        }

        var result = new TableBorders()
        {
            Left = ParseTableStyleBorder(tableCellBorders.LeftBorder, styleContextPart, themePart),
            Right = ParseTableStyleBorder(tableCellBorders.RightBorder, styleContextPart, themePart),
            Top = ParseTableStyleBorder(tableCellBorders.TopBorder, styleContextPart, themePart),
            Bottom = ParseTableStyleBorder(tableCellBorders.BottomBorder, styleContextPart, themePart),
            InsideHorizontal = ParseTableStyleBorder(tableCellBorders.InsideHorizontalBorder, styleContextPart, themePart),
            InsideVertical = ParseTableStyleBorder(tableCellBorders.InsideVerticalBorder, styleContextPart, themePart),
        };

        if (result.Left == null &&
            result.Right == null &&
            result.Top == null &&
            result.Bottom == null &&
            result.InsideHorizontal == null &&
            result.InsideVertical == null)
        {
            return null;
        }
        return result;
    }

    /// <summary>
    /// Resolution order: an explicit no-fill outline wins even over a line reference; otherwise an
    /// inline outline, then the theme line list; with no line, a bare reference still yields a
    /// border.
    /// </summary>
    private static TableBorder? ParseTableStyleBorder(A.ThemeableLineStyleType? lineStyle, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        if (lineStyle == null)
        {
            return null;
        }

        var lineReference = ToProtoStyleReference(lineStyle.LineReference);
        if (lineStyle.Outline?.GetFirstChild<A.NoFill>() != null)
        {
            // Returned before the line or its reference is parsed, so a no-fill outline discards
            // any line reference on the same side.
            return new TableBorder { None = true };
        }

        var line = ParseLine(lineStyle.Outline, styleContextPart) ??
            ResolveTableStyleLineReference(lineStyle.LineReference, themePart);
        if (line is null)
        {
            if (lineReference != null)
            {
                return new TableBorder
                {
                    LineReference = lineReference
                };
            }
            return null;
        }

        // A resolved line whose fill has Unspecified type is treated as no border; a line with no
        // fill at all is kept as a normal border.
        if (line.Fill?.Type == FillType.Unspecified)
        {
            return new TableBorder { None = true };
        }

        var result = new TableBorder { Line = line };
        if (lineReference != null)
        {
            result.LineReference = lineReference;
        }
        return result;
    }

    /// <summary>
    /// Resolves a line reference to the theme outline at that 1-based position, e.g. index 2 picks
    /// ChildElements[1]; index 0, a missing index or a missing list give null.
    /// </summary>
    private static Line? ResolveTableStyleLineReference(A.LineReference? lineReference, ThemePart? themePart)
    {
        if (lineReference?.Index?.Value is not uint lineIndex || lineIndex == 0)
        {
            return null;
        }

        var lineStyleList = themePart?.Theme?.ThemeElements?.FormatScheme?.LineStyleList;
        // The count is widened to ulong so the unsigned index compares without casting it to int;
        // an index past the end, or a child that is not an outline element, gives null.
        if (lineStyleList == null ||
            lineIndex > (ulong)lineStyleList.ChildElements.Count ||
            lineStyleList.ChildElements[(int)lineIndex - 1] is not DocumentFormat.OpenXml.Drawing.Outline outline)
        {
            return null;
        }

        // The theme part is the parse context here because the outline lives in the theme, not in
        // the table styles part.
        var line = ParseLine(outline, themePart);
        var color = ToProtoColor(lineReference);
        // phClr placeholders are only replaced when both a fill and a reference color exist;
        // otherwise the line is returned as parsed.
        if (line?.Fill != null && color != null)
        {
            ResolveTableStyleFillReferenceColor(line.Fill, color);
        }
        return line;
    }

    /// <summary>
    /// Same 1-based lookup as the line reference, but against the fill style list and without
    /// checking the child's element type; ToProtoFill decides what it can convert.
    /// </summary>
    private static Fill? ResolveTableStyleFillReference(A.FillReference? fillReference, ThemePart? themePart)
    {
        if (fillReference?.Index?.Value is not uint fillIndex || fillIndex == 0)
        {
            return null;
        }

        var fillStyleList = themePart?.Theme?.ThemeElements?.FormatScheme?.FillStyleList;
        if (fillStyleList == null || fillIndex > (ulong)fillStyleList.ChildElements.Count)
        {
            return null;
        }

        var fill = ToProtoFill(fillStyleList.ChildElements[(int)fillIndex - 1], themePart);
        var fillReferenceColor = ToProtoColor(fillReference);
        // With no reference color the theme fill is returned unchanged, so any phClr placeholders
        // remain in it.
        if (fill == null || fillReferenceColor == null)
        {
            return fill;
        }

        ResolveTableStyleFillReferenceColor(fill, fillReferenceColor);
        return fill;
    }

    /// <summary>
    /// Rewrites the fill in place, replacing the scheme color "phClr" in the solid color, in every
    /// gradient stop and in the pattern color with a copy of the reference color.
    /// </summary>
    private static void ResolveTableStyleFillReferenceColor(Fill fill, Color fillReferenceColor)
    {
        if (fill.Color?.Type == ColorType.Scheme && fill.Color.Value == "phClr")
        {
            // The placeholder's own transform is passed along so adjustments in the theme entry
            // still apply on top of the reference color.
            fill.Color = ResolveTableStyleReferenceColor(fillReferenceColor, fill.Color.Transform);
        }

        foreach (var gradientStop in fill.GradientStops)
        {
            if (gradientStop.Color?.Type == ColorType.Scheme && gradientStop.Color.Value == "phClr")
            {
                gradientStop.Color = ResolveTableStyleReferenceColor(fillReferenceColor, gradientStop.Color.Transform);
            }
        }

        if (fill.Pattern?.Color?.Type == ColorType.Scheme && fill.Pattern.Color.Value == "phClr")
        {
            fill.Pattern.Color = ResolveTableStyleReferenceColor(fillReferenceColor, fill.Pattern.Color.Transform);
        }
    }

    /// <summary>
    /// Builds a new Color rather than editing the reference, so the shared reference color is not
    /// changed by repeated substitutions.
    /// </summary>
    private static Color ResolveTableStyleReferenceColor(Color referenceColor, ColorTransform? colorTransform)
    {
        var color = new Color
        {
            Type = referenceColor.Type,
            Value = referenceColor.Value
        };
        // A transform is created only if either side has one; the reference's transform is merged
        // first and the placeholder's second, so under protobuf merge rules set fields of the
        // placeholder's transform override and repeated fields are appended after the reference's.
        if (referenceColor.Transform != null || colorTransform != null)
        {
            color.Transform = new ColorTransform();
            if (referenceColor.Transform != null)
            {
                color.Transform.MergeFrom(referenceColor.Transform);
            }
            if (colorTransform != null)
            {
                color.Transform.MergeFrom(colorTransform);
            }
        }
        // LastColor is copied only when the reference has it set, keeping field presence the same
        // on the new color.
        if (referenceColor.HasLastColor)
        {
            color.LastColor = referenceColor.LastColor;
        }
        return color;
    }

    /// <summary>
    /// Adds a conditional entry only when the part parses to something, so the list never holds
    /// empty styles.
    /// </summary>
    private static void AddConditionalTableStyle(TableStyleDefinition tableStyleDefinition, A.TablePartStyleType? tablePartStyle, ConditionalTableStyle.Types.Condition condition, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        var tableStylePart = ParseTableStylePart(tablePartStyle, styleContextPart, themePart);
        if (tableStylePart is null)
        {
            return;
        }

        tableStyleDefinition.ConditionalStyles.Add(new ConditionalTableStyle
        {
            Condition = condition,
            Style = tableStylePart
        });
    }

    /// <summary>
    /// Takes only the first fill properties child of the table background; the overload below does
    /// the same for a cell style.
    /// </summary>
    private static Fill? ParseTableStyleFill(A.TableBackground? tableBackground, OpenXmlPart? styleContextPart)
    {
        if (tableBackground == null)
        {
            return null;
        }

        return ToProtoFill(tableBackground.GetFirstChild<A.FillProperties>(), styleContextPart);
    }

    private static Fill? ParseTableStyleFill(A.TableCellStyle? tableCellStyle, OpenXmlPart? styleContextPart)
    {
        if (tableCellStyle == null)
        {
            return null;
        }

        return ToProtoFill(tableCellStyle.GetFirstChild<A.FillProperties>(), styleContextPart);
    }

    /// <summary>
    /// Builds cell-level borders, setting each side only when it parsed, and returns null when none
    /// of the six did.
    /// </summary>
    private static TableCellBorders? ParseTableStyleCellBorders(A.TableCellBorders? tableCellBorders, OpenXmlPart? styleContextPart, ThemePart? themePart)
    {
        if (tableCellBorders == null)
        {
            return null;
        }

        var result = new TableCellBorders();

        var leftBorder = ParseTableStyleBorder(tableCellBorders.LeftBorder, styleContextPart, themePart);
        if (leftBorder != null)
        {
            result.Left = leftBorder;
        }

        var rightBorder = ParseTableStyleBorder(tableCellBorders.RightBorder, styleContextPart, themePart);
        if (rightBorder != null)
        {
            result.Right = rightBorder;
        }

        var topBorder = ParseTableStyleBorder(tableCellBorders.TopBorder, styleContextPart, themePart);
        if (topBorder != null)
        {
            result.Top = topBorder;
        }

        var bottomBorder = ParseTableStyleBorder(tableCellBorders.BottomBorder, styleContextPart, themePart);
        if (bottomBorder != null)
        {
            result.Bottom = bottomBorder;
        }

        // The top-left to bottom-right diagonal maps to DiagonalDown and the opposite diagonal to
        // DiagonalUp.
        var diagonalDown = ParseTableStyleBorder(tableCellBorders.TopLeftToBottomRightBorder, styleContextPart, themePart);
        if (diagonalDown != null)
        {
            result.DiagonalDown = diagonalDown;
        }

        var diagonalUp = ParseTableStyleBorder(tableCellBorders.TopRightToBottomLeftBorder, styleContextPart, themePart);
        if (diagonalUp != null)
        {
            result.DiagonalUp = diagonalUp;
        }

        if (result.Top == null &&
            result.Right == null &&
            result.Bottom == null &&
            result.Left == null &&
            result.DiagonalDown == null &&
            result.DiagonalUp == null)
        {
            return null;
        }
        return result;
    }

    /// <summary>
    /// Bold and italic are tri-state: On sets true, Off sets false, and any other or absent value
    /// leaves the field unset so HasBold or HasItalic stay false.
    /// </summary>
    private static TextStyle? ParseTableCellTextStyle(A.TableCellTextStyle? tableCellTextStyle)
    {
        if (tableCellTextStyle == null)
        {
            return null;
        }

        var result = new TextStyle();

        var bold = tableCellTextStyle.Bold?.Value;
        if (bold == A.BooleanStyleValues.On)
        {
            result.Bold = true;
        }
        else if (bold == A.BooleanStyleValues.Off)
        {
            result.Bold = false;
        }

        var italic = tableCellTextStyle.Italic?.Value;
        if (italic == A.BooleanStyleValues.On)
        {
            result.Italic = true;
        }
        else if (italic == A.BooleanStyleValues.Off)
        {
            result.Italic = false;
        }

        // A text color, when present, becomes a solid fill on the text style.
        var fillColor = ToProtoColor(tableCellTextStyle);
        if (fillColor != null)
        {
            result.Fill = new Bradavel.Coworker.Pptx.Fill
            {
                Type = FillType.Solid,
                Color = fillColor
            };
        }

        // Returns null when neither flag nor a fill was set, so ParseTableStylePart can drop an
        // empty text style.
        if (result.HasBold || result.HasItalic || result.Fill != null)
        {
            return result;
        }
        return null;
    }

    /// <summary>
    /// Top and Bottom map directly and Center maps to Middle; null and other anchoring values such
    /// as justified or distributed give Unspecified.
    /// </summary>
    internal static AnchorType AnchorToAnchorType(A.TextAnchoringTypeValues? anchor)
    {
        if (anchor == null)
        {
            return AnchorType.Unspecified;
        }
        if (anchor == A.TextAnchoringTypeValues.Top)
        {
            return AnchorType.Top;
        }
        if (anchor == A.TextAnchoringTypeValues.Center)
        {
            return AnchorType.Middle;
        }
        if (anchor == A.TextAnchoringTypeValues.Bottom)
        {
            return AnchorType.Bottom;
        }
        return AnchorType.Unspecified;
    }

    /// <summary>
    /// Maps the five listed vertical text values one to one (EastAsianVetical to EaVertical); null
    /// or anything else gives Unspecified.
    /// </summary>
    internal static VerticalType VerticalToVerticalType(A.TextVerticalValues? vertical)
    {
        if (vertical == null)
        {
            return VerticalType.Unspecified;
        }

        if (vertical == A.TextVerticalValues.Horizontal)
        {
            return VerticalType.Horizontal;
        }
        if (vertical == A.TextVerticalValues.Vertical)
        {
            return VerticalType.Vertical;
        }
        if (vertical == A.TextVerticalValues.Vertical270)
        {
            return VerticalType.Vertical270;
        }
        if (vertical == A.TextVerticalValues.WordArtVertical)
        {
            return VerticalType.WordArtVertical;
        }
        if (vertical == A.TextVerticalValues.EastAsianVetical)
        {
            return VerticalType.EaVertical;
        }

        return VerticalType.Unspecified;
    }

    /// <summary>
    /// Only None and Square have proto counterparts; null or any other value gives Unspecified.
    /// </summary>
    internal static TextWrappingType WrapToTextWrappingType(A.TextWrappingValues? wrap)
    {
        if (wrap == null)
        {
            return TextWrappingType.Unspecified;
        }
        if (wrap == A.TextWrappingValues.None)
        {
            return TextWrappingType.None;
        }
        if (wrap == A.TextWrappingValues.Square)
        {
            return TextWrappingType.Square;
        }
        return TextWrappingType.Unspecified;
    }
}

/*
 * Builds the Word styles part of a DOCX package from presentation-model text and table style
 * definitions. WriteStyles is the entry point: it clears the existing style entries, makes sure a
 * Normal paragraph style exists, then turns each text definition into a paragraph or character
 * style and each table definition into a table style. A table style is split into properties
 * stored on the style itself and conditional blocks for table regions, and both are built with the
 * same paragraph, run, table, cell, border and shading helpers. Lengths arrive in EMU or DrawingML
 * units and are converted to twips, eighths of a point or line units on output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Pptx = Bradavel.Coworker.Pptx;
using TableProperties = Bradavel.Coworker.Pptx.TableProperties;
using Color = Bradavel.Coworker.Pptx.Color;
using TableCell = Bradavel.Coworker.Pptx.TableCell;
using TableBorders = DocumentFormat.OpenXml.Wordprocessing.TableBorders;
using TableCellBorders = DocumentFormat.OpenXml.Wordprocessing.TableCellBorders;
using ParagraphBorders = DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders;
using Math = System.Math;

internal static class ExportDocxStyles
{
    /// <summary>
    /// Marker looked up inside a text style's Scheme string; whatever follows it in the matching
    /// entry is copied verbatim into the paragraph's right indentation.
    /// </summary>
    private const string DocxParagraphRightIndentSchemePrefix = "__docxParagraphRightIndent:";
    /// <summary>
    /// 914400 EMU per inch divided by 1440 twips per inch gives 635 EMU per twip.
    /// </summary>
    private const double EmuPerTwip = 635d;

    /// <summary>
    /// Appends text styles first, then table styles, each in input order. Duplicate Ids are not
    /// merged, so each surviving definition yields its own style element.
    /// </summary>
    internal static void WriteStyles(MainDocumentPart mainPart, IEnumerable<TextStyleDefinition>? textStyles, IEnumerable<TableStyleDefinition>? tableStyles, ExportDocxFontResolver? fontResolver = null)
    {
        // With no document part there is nowhere to put styles, so the call silently does nothing.
        if (mainPart == null)
        {
            return;
        }

        // Reuses an existing styles part if the package already has one, so a second call rewrites
        // that part rather than adding another.
        var stylesPart = mainPart.StyleDefinitionsPart ?? mainPart.AddNewPart<StyleDefinitionsPart>();
        var styles = stylesPart.Styles ?? new Styles();
        // Only Style children are removed. Any document defaults or latent style settings already
        // in the part stay in place.
        styles.RemoveAllChildren<Style>();

        // The null-conditional access also drops null entries, because a null definition yields a
        // null Id. Definitions without an Id are skipped, since a style cannot be referenced
        // without one.
        var definitionList = (textStyles ?? Array.Empty<TextStyleDefinition>()).Where(definition => !string.IsNullOrEmpty(definition?.Id)).ToList();
        var tableStyleList = (tableStyles ?? Array.Empty<TableStyleDefinition>()).Where(definition => !string.IsNullOrEmpty(definition?.Id)).ToList();
        var resolver = fontResolver ?? ExportDocxFontResolver.Empty;

        // Only a paragraph-type definition counts here. A character style with Id "normal" in any
        // casing still leads to the built-in Normal being added.
        var hasNormalDefinition = definitionList.Any(def =>
            def.Type != TextStyleDefinitionType.Character &&
            string.Equals(def.Id, "Normal", StringComparison.OrdinalIgnoreCase));

        if (!hasNormalDefinition)
        {
            // Added before the caller's definitions so it is the first Style in the part.
            styles.Append(CreateDefaultNormalStyle());
        }

        foreach (var definition in definitionList)
        {
            styles.Append(BuildStyle(definition, resolver));
        }

        foreach (var tableDefinition in tableStyleList)
        {
            styles.Append(BuildTableStyle(tableDefinition, resolver));
        }

        // Assigning back attaches a newly created Styles root to the part. Save then writes the
        // tree into the package.
        stylesPart.Styles = styles;
        stylesPart.Styles.Save();
    }

    /// <summary>
    /// Fallback marked as the default paragraph style, with a name but no formatting. Text then
    /// renders with the document defaults.
    /// </summary>
    private static Style CreateDefaultNormalStyle()
    {
        return new Style(new Name { Val = "Normal" })
        {
            Type = StyleValues.Paragraph,
            StyleId = "Normal",
            Default = true
        };
    }

    /// <summary>
    /// Children are appended as name, basedOn, next, pPr, rPr, which is the order the Word style
    /// schema lists them.
    /// </summary>
    private static Style BuildStyle(TextStyleDefinition definition, ExportDocxFontResolver fontResolver)
    {
        // Any type other than Character becomes a paragraph style, so unknown or unset types are
        // treated as paragraphs.
        var style = new Style
        {
            Type = definition.Type == TextStyleDefinitionType.Character
                ? StyleValues.Character
                : StyleValues.Paragraph,
            StyleId = definition.Id
        };

        if (!string.IsNullOrEmpty(definition.Name))
        {
            style.Append(new Name { Val = definition.Name });
        }

        if (!string.IsNullOrEmpty(definition.BasedOn))
        {
            style.Append(new BasedOn { Val = definition.BasedOn });
        }
        if (!string.IsNullOrEmpty(definition.NextId))
        {
            style.Append(new NextParagraphStyle { Val = definition.NextId });
        }

        // Paragraph properties are only valid on paragraph styles, so character styles get run
        // formatting alone.
        if (style.Type!.Value == StyleValues.Paragraph)
        {
            var paragraphProperties = BuildParagraphProperties(definition);
            if (paragraphProperties != null)
            {
                style.Append(paragraphProperties);
            }
        }

        // The run builder produces ordinary run properties. Its children are deep-cloned into a
        // StyleRunProperties element because a style needs the style-specific rPr type, and an
        // Open XML element cannot be attached to two parents.
        var runProperties = ExportDocxText.BuildRunProperties(definition.TextStyle, fontResolver);
        if (runProperties != null)
        {
            var styleRunProperties = new StyleRunProperties();
            foreach (var child in runProperties.ChildElements)
            {
                styleRunProperties.Append(child.CloneNode(true));
            }

            style.Append(styleRunProperties);
        }

        return style;
    }

    /// <summary>
    /// Produces a w:style of type table. Whole-table formatting goes first, then one w:tblStylePr
    /// per mapped conditional region.
    /// </summary>
    private static Style BuildTableStyle(TableStyleDefinition definition, ExportDocxFontResolver fontResolver)
    {
        var style = new Style
        {
            Type = StyleValues.Table,
            StyleId = definition.Id
        };

        if (!string.IsNullOrEmpty(definition.Name))
        {
            style.Append(new Name { Val = definition.Name });
        }

        if (!string.IsNullOrEmpty(definition.BasedOn))
        {
            style.Append(new BasedOn { Val = definition.BasedOn });
        }

        // A missing whole-table part means the style carries only name, basedOn and any
        // conditional blocks.
        if (definition.WholeTable != null)
        {
            AppendWholeTableStylePart(style, definition.WholeTable, fontResolver);
        }

        // A condition of WholeTable in this list also maps to the wholeTable override and is
        // appended as its own block after the one built from WholeTable.
        foreach (var conditionalStyle in definition.ConditionalStyles)
        {
            var tableStyleOverride = MapTableStyleCondition(conditionalStyle.Condition);
            // Conditions with no Word equivalent, and entries without formatting, are dropped
            // instead of emitting an empty override.
            if (!tableStyleOverride.HasValue || conditionalStyle.Style == null)
            {
                continue;
            }

            var tableProperties = BuildConditionalTableStylePart(tableStyleOverride.Value, conditionalStyle.Style, fontResolver);
            if (tableProperties != null)
            {
                style.Append(tableProperties);
            }
        }

        return style;
    }

    /// <summary>
    /// Table-level and cell-level properties are set directly on the style. Cell borders are left
    /// out of the style-level cell properties and come through the wholeTable conditional block
    /// instead.
    /// </summary>
    private static void AppendWholeTableStylePart(Style style, TableStylePart wholeTable, ExportDocxFontResolver fontResolver)
    {
        var tableProperties = BuildStyleTableProperties(wholeTable.TableProperties);
        if (tableProperties != null)
        {
            style.Append(tableProperties);
        }

        var tableCellProperties = BuildStyleTableCellProperties(wholeTable.CellStyle);
        if (tableCellProperties != null)
        {
            style.Append(tableCellProperties);
        }

        // The wholeTable block is only built when there is text, paragraph, spacing or cell-line
        // data. These cannot be expressed in the style-level table or cell properties. For
        // example, a part with only a fill and table borders produces no wholeTable block.
        if (wholeTable.TextStyle != null || wholeTable.ParagraphStyle != null || wholeTable.HasSpaceBefore || wholeTable.HasSpaceAfter || wholeTable.CellStyle?.Lines != null)
        {
            // This block also repeats any table properties, shading, margins and vertical
            // alignment from the same part, because the conditional builder always includes them.
            var wholeTableStyleProperties = BuildConditionalTableStylePart(TableStyleOverrideValues.WholeTable, wholeTable, fontResolver);
            if (wholeTableStyleProperties != null)
            {
                style.Append(wholeTableStyleProperties);
            }
        }
    }

    /// <summary>
    /// Builds one w:tblStylePr for a region. Children go in pPr, rPr, tblPr, tcPr order as the
    /// schema requires. Null is returned when every section is empty, so callers never emit a bare
    /// override.
    /// </summary>
    private static TableStyleProperties? BuildConditionalTableStylePart(
        TableStyleOverrideValues condition,
        TableStylePart stylePart,
        ExportDocxFontResolver fontResolver)
    {
        var tableProperties = new TableStyleProperties
        {
            Type = condition
        };

        var hasAnyProperties = false;

        // Contextual spacing is never set for table regions. It only comes from tags on text style
        // definitions.
        var paragraphProperties = BuildParagraphProperties(
            stylePart.TextStyle,
            stylePart.ParagraphStyle,
            stylePart.HasSpaceBefore,
            stylePart.SpaceBefore,
            stylePart.HasSpaceAfter,
            stylePart.SpaceAfter,
            contextualSpacing: false);
        if (paragraphProperties != null)
        {
            tableProperties.Append(paragraphProperties.CloneNode(true));
            hasAnyProperties = true;
        }

        // Inside a table style override, run formatting must use the RunPropertiesBaseStyle
        // element type rather than RunProperties.
        var runPropertiesBaseStyle = BuildRunPropertiesBaseStyle(stylePart.TextStyle, fontResolver);
        if (runPropertiesBaseStyle != null)
        {
            tableProperties.Append(runPropertiesBaseStyle);
            hasAnyProperties = true;
        }

        var conditionalTableProperties = BuildConditionalTableProperties(stylePart.TableProperties);
        if (conditionalTableProperties != null)
        {
            tableProperties.Append(conditionalTableProperties);
            hasAnyProperties = true;
        }

        var conditionalCellProperties = BuildConditionalTableCellProperties(stylePart.CellStyle);
        if (conditionalCellProperties != null)
        {
            tableProperties.Append(conditionalCellProperties);
            hasAnyProperties = true;
        }

        return hasAnyProperties ? tableProperties : null;
    }

    /// <summary>
    /// Returns null for a missing input or when none of alignment, borders, fill or cell margins
    /// produce output.
    /// </summary>
    private static StyleTableProperties? BuildStyleTableProperties(TableProperties? tableProperties)
    {
        if (tableProperties == null)
        {
            return null;
        }

        var properties = new StyleTableProperties();
        if (!AppendTableProperties(properties, tableProperties))
        {
            return null;
        }

        return properties;
    }

    /// <summary>
    /// Same content as BuildStyleTableProperties, but wrapped in the element type valid inside a
    /// conditional block.
    /// </summary>
    private static TableStyleConditionalFormattingTableProperties? BuildConditionalTableProperties(TableProperties? tableProperties)
    {
        if (tableProperties == null)
        {
            return null;
        }

        var properties = new TableStyleConditionalFormattingTableProperties();
        if (!AppendTableProperties(properties, tableProperties))
        {
            return null;
        }

        return properties;
    }

    /// <summary>
    /// Shared by both table property containers. Appends jc, tblBorders, shd and tblCellMar in
    /// schema order and reports whether anything was written, so callers can discard an empty
    /// container.
    /// </summary>
    private static bool AppendTableProperties(OpenXmlCompositeElement container, TableProperties tableProperties)
    {
        var hasAnyProperties = false;

        if (tableProperties.HasAlignment)
        {
            // Justified or unknown alignment maps to left because tables have no justified
            // setting.
            container.Append(new TableJustification { Val = MapTableAlignment(tableProperties.Alignment) });
            hasAnyProperties = true;
        }

        var borders = BuildTableBorders(tableProperties.Borders);
        if (borders != null)
        {
            container.Append(borders);
            hasAnyProperties = true;
        }

        var shading = BuildShading(tableProperties.Fill);
        if (shading != null)
        {
            container.Append(shading);
            hasAnyProperties = true;
        }

        var margins = BuildTableCellMarginDefault(tableProperties.CellMargins);
        if (margins != null)
        {
            container.Append(margins);
            hasAnyProperties = true;
        }

        return hasAnyProperties;
    }

    /// <summary>
    /// Top and bottom use string widths with TableWidthUnitValues, while left and right use Int16
    /// widths with TableWidthValues, because the SDK types for those margins differ. Example: a top
    /// margin of 91440 EMU becomes "144" twips.
    /// </summary>
    private static TableCellMarginDefault? BuildTableCellMarginDefault(TableCellMargins? margins)
    {
        if (margins == null)
        {
            return null;
        }

        var cellMargins = new TableCellMarginDefault();
        var hasValue = false;

        if (margins.HasTop)
        {
            cellMargins.Append(new TopMargin
            {
                Width = ConvertEmuToTwipsString(margins.Top),
                Type = TableWidthUnitValues.Dxa
            });
            hasValue = true;
        }

        // Left and right go through the Int16 converter, which clamps to 0..32767. A negative
        // margin becomes 0 here, while a negative top or bottom margin keeps its sign.
        if (margins.HasLeft)
        {
            cellMargins.Append(new TableCellLeftMargin
            {
                Width = ConvertEmuToTwipsInt16(margins.Left),
                Type = TableWidthValues.Dxa
            });
            hasValue = true;
        }

        if (margins.HasBottom)
        {
            cellMargins.Append(new BottomMargin
            {
                Width = ConvertEmuToTwipsString(margins.Bottom),
                Type = TableWidthUnitValues.Dxa
            });
            hasValue = true;
        }

        if (margins.HasRight)
        {
            cellMargins.Append(new TableCellRightMargin
            {
                Width = ConvertEmuToTwipsInt16(margins.Right),
                Type = TableWidthValues.Dxa
            });
            hasValue = true;
        }

        // Null when no side is flagged, so an all-unset margins object writes nothing.
        return hasValue ? cellMargins : null;
    }

    /// <summary>
    /// Style-level cell properties never include borders. Those are written only in conditional
    /// blocks.
    /// </summary>
    private static StyleTableCellProperties? BuildStyleTableCellProperties(TableCellStyle? cellStyle)
    {
        if (cellStyle == null)
        {
            return null;
        }

        var properties = new StyleTableCellProperties();
        if (!AppendTableCellProperties(properties, cellStyle, includeBorders: false))
        {
            return null;
        }

        return properties;
    }

    private static TableStyleConditionalFormattingTableCellProperties? BuildConditionalTableCellProperties(TableCellStyle? cellStyle)
    {
        if (cellStyle == null)
        {
            return null;
        }

        var properties = new TableStyleConditionalFormattingTableCellProperties();
        if (!AppendTableCellProperties(properties, cellStyle, includeBorders: true))
        {
            return null;
        }

        return properties;
    }

    /// <summary>
    /// Appends tcBorders, shd, tcMar and vAlign in the order the cell property schema expects, and
    /// reports whether anything was written.
    /// </summary>
    private static bool AppendTableCellProperties(OpenXmlCompositeElement container, TableCellStyle cellStyle, bool includeBorders)
    {
        var hasAnyProperties = false;

        if (includeBorders && (cellStyle.Borders != null || cellStyle.Lines != null))
        {
            // Explicit cell borders take precedence over Lines. Lines are used when Borders is
            // absent or yields no side, for example when all its sides are null.
            var cellBorders = BuildTableCellBorders(cellStyle.Borders) ?? BuildTableCellBorders(cellStyle.Lines);
            if (cellBorders != null)
            {
                container.Append(cellBorders);
                hasAnyProperties = true;
            }
        }

        var shading = BuildShading(cellStyle.Fill);
        if (shading != null)
        {
            container.Append(shading);
            hasAnyProperties = true;
        }

        // Unlike the table default margins, all four sides here use string widths and the plain
        // Top/Left/Bottom/Right margin elements.
        if (cellStyle.HasMarginLeft || cellStyle.HasMarginRight || cellStyle.HasMarginTop || cellStyle.HasMarginBottom)
        {
            var margins = new TableCellMargin();

            if (cellStyle.HasMarginTop)
            {
                margins.Append(new TopMargin
                {
                    Width = ConvertEmuToTwipsString(cellStyle.MarginTop),
                    Type = TableWidthUnitValues.Dxa
                });
            }

            if (cellStyle.HasMarginLeft)
            {
                margins.Append(new LeftMargin
                {
                    Width = ConvertEmuToTwipsString(cellStyle.MarginLeft),
                    Type = TableWidthUnitValues.Dxa
                });
            }

            if (cellStyle.HasMarginBottom)
            {
                margins.Append(new BottomMargin
                {
                    Width = ConvertEmuToTwipsString(cellStyle.MarginBottom),
                    Type = TableWidthUnitValues.Dxa
                });
            }

            if (cellStyle.HasMarginRight)
            {
                margins.Append(new RightMargin
                {
                    Width = ConvertEmuToTwipsString(cellStyle.MarginRight),
                    Type = TableWidthUnitValues.Dxa
                });
            }

            container.Append(margins);
            hasAnyProperties = true;
        }

        // Any non-empty anchor writes a vertical alignment. Values other than center or bottom
        // resolve to top.
        if (!string.IsNullOrEmpty(cellStyle.Anchor))
        {
            container.Append(new TableCellVerticalAlignment
            {
                Val = ParseVerticalAlignment(cellStyle.Anchor)
            });
            hasAnyProperties = true;
        }

        return hasAnyProperties;
    }

    /// <summary>
    /// Returns null without a fill colour, or when that colour converts to neither a theme colour
    /// nor a hex value. The pattern colour alone never produces shading.
    /// </summary>
    internal static Shading? BuildShading(Pptx.Fill? fill)
    {
        if (fill?.Color == null)
        {
            return null;
        }

        var shading = new Shading();
        if (!ApplyShadingBackground(shading, fill.Color))
        {
            return null;
        }

        var pattern = fill.Pattern?.Preset;
        // A missing preset means a solid background. A preset string the SDK does not recognise as
        // a valid shading pattern also falls back to clear instead of writing an invalid attribute
        // value.
        var patternValue = string.IsNullOrEmpty(pattern) ? ShadingPatternValues.Clear : new ShadingPatternValues(pattern);
        shading.Val = ((IEnumValue)patternValue).IsValid ? patternValue : ShadingPatternValues.Clear;

        // Foreground attributes are set only when the pattern has its own colour. Otherwise Word
        // shows the background fill alone.
        if (fill.Pattern?.Color != null)
        {
            ApplyShadingForeground(shading, fill.Pattern.Color);
        }

        return shading;
    }

    /// <summary>
    /// Reuses the run-colour conversion and moves its theme colour, tint, shade and hex value onto
    /// the shading's fill attributes. Theme and hex values can both be set. The result is true when
    /// at least one fill attribute was written.
    /// </summary>
    private static bool ApplyShadingBackground(Shading shading, Color color)
    {
        var runColor = ExportDocxColors.ToRunColor(color);
        if (runColor == null)
        {
            return false;
        }

        // Tint and shade are copied only when a theme colour is present, since they modify that
        // theme colour.
        if (runColor.ThemeColor != null && runColor.ThemeColor.Value is ThemeColorValues themeColor)
        {
            shading.ThemeFill = (EnumValue<ThemeColorValues>)themeColor;
            if (runColor.ThemeTint?.Value != null)
            {
                shading.ThemeFillTint = runColor.ThemeTint.Value;
            }
            if (runColor.ThemeShade?.Value != null)
            {
                shading.ThemeFillShade = runColor.ThemeShade.Value;
            }
        }

        if (runColor.Val?.Value != null)
        {
            shading.Fill = runColor.Val.Value;
        }

        return shading.ThemeFill != null || shading.Fill != null;
    }

    /// <summary>
    /// Mirror of the background mapping, but writes to the pattern colour attributes. A colour that
    /// does not convert is ignored, leaving the background-only shading intact.
    /// </summary>
    private static void ApplyShadingForeground(Shading shading, Color color)
    {
        var runColor = ExportDocxColors.ToRunColor(color);
        if (runColor == null)
        {
            return;
        }

        if (runColor.ThemeColor != null && runColor.ThemeColor.Value is ThemeColorValues themeColor)
        {
            shading.ThemeColor = (EnumValue<ThemeColorValues>)themeColor;
            if (runColor.ThemeTint?.Value != null)
            {
                shading.ThemeTint = runColor.ThemeTint.Value;
            }
            if (runColor.ThemeShade?.Value != null)
            {
                shading.ThemeShade = runColor.ThemeShade.Value;
            }
        }

        if (runColor.Val?.Value != null)
        {
            shading.Color = runColor.Val.Value;
        }
    }

    /// <summary>
    /// Turns cell line definitions into four-sided cell borders in top, left, bottom, right order.
    /// Null when no side has a line.
    /// </summary>
    private static TableCellBorders? BuildTableCellBorders(TableCell.Types.Lines? lines)
    {
        if (lines == null)
        {
            return null;
        }

        var borders = new TableCellBorders();

        var hasBorder = false;
        var top = BuildBorder<TopBorder>(lines.Top);
        if (top != null)
        {
            borders.Append(top);
            hasBorder = true;
        }

        var left = BuildBorder<LeftBorder>(lines.Left);
        if (left != null)
        {
            borders.Append(left);
            hasBorder = true;
        }

        var bottom = BuildBorder<BottomBorder>(lines.Bottom);
        if (bottom != null)
        {
            borders.Append(bottom);
            hasBorder = true;
        }

        var right = BuildBorder<RightBorder>(lines.Right);
        if (right != null)
        {
            borders.Append(right);
            hasBorder = true;
        }

        return hasBorder ? borders : null;
    }

    /// <summary>
    /// Includes the inside horizontal and vertical borders after the outer sides, in the order the
    /// table border schema lists them. Null when no edge produces a border.
    /// </summary>
    private static TableBorders? BuildTableBorders(Pptx.TableBorders? borders)
    {
        if (borders == null)
        {
            return null;
        }

        var tableBorders = new TableBorders();
        var hasBorder = false;

        var top = BuildBorder<TopBorder>(borders.Top);
        if (top != null)
        {
            tableBorders.Append(top);
            hasBorder = true;
        }

        var left = BuildBorder<LeftBorder>(borders.Left);
        if (left != null)
        {
            tableBorders.Append(left);
            hasBorder = true;
        }

        var bottom = BuildBorder<BottomBorder>(borders.Bottom);
        if (bottom != null)
        {
            tableBorders.Append(bottom);
            hasBorder = true;
        }

        var right = BuildBorder<RightBorder>(borders.Right);
        if (right != null)
        {
            tableBorders.Append(right);
            hasBorder = true;
        }

        var insideHorizontal = BuildBorder<InsideHorizontalBorder>(borders.InsideHorizontal);
        if (insideHorizontal != null)
        {
            tableBorders.Append(insideHorizontal);
            hasBorder = true;
        }

        var insideVertical = BuildBorder<InsideVerticalBorder>(borders.InsideVertical);
        if (insideVertical != null)
        {
            tableBorders.Append(insideVertical);
            hasBorder = true;
        }

        return hasBorder ? tableBorders : null;
    }

    /// <summary>
    /// Adds the two diagonals after the four sides. DiagonalDown maps to top-left-to-bottom-right
    /// and DiagonalUp to top-right-to-bottom-left.
    /// </summary>
    private static TableCellBorders? BuildTableCellBorders(Pptx.TableCellBorders? cellBorders)
    {
        if (cellBorders == null)
        {
            return null;
        }

        var borders = new TableCellBorders();
        var hasBorder = false;

        var top = BuildBorder<TopBorder>(cellBorders.Top);
        if (top != null)
        {
            borders.Append(top);
            hasBorder = true;
        }

        var left = BuildBorder<LeftBorder>(cellBorders.Left);
        if (left != null)
        {
            borders.Append(left);
            hasBorder = true;
        }

        var bottom = BuildBorder<BottomBorder>(cellBorders.Bottom);
        if (bottom != null)
        {
            borders.Append(bottom);
            hasBorder = true;
        }

        var right = BuildBorder<RightBorder>(cellBorders.Right);
        if (right != null)
        {
            borders.Append(right);
            hasBorder = true;
        }

        var topLeftToBottomRight = BuildBorder<TopLeftToBottomRightCellBorder>(cellBorders.DiagonalDown);
        if (topLeftToBottomRight != null)
        {
            borders.Append(topLeftToBottomRight);
            hasBorder = true;
        }

        var topRightToBottomLeft = BuildBorder<TopRightToBottomLeftCellBorder>(cellBorders.DiagonalUp);
        if (topRightToBottomLeft != null)
        {
            borders.Append(topRightToBottomLeft);
            hasBorder = true;
        }

        return hasBorder ? borders : null;
    }

    /// <summary>
    /// An explicit "none" becomes a nil border, which actively removes an inherited border, whereas
    /// a null border writes nothing and lets inheritance apply.
    /// </summary>
    private static T? BuildBorder<T>(TableBorder? border) where T : BorderType, new()
    {
        if (border == null)
        {
            return null;
        }

        // Both flags are checked, so a None value without HasNone falls through to the line.
        if (border.HasNone && border.None)
        {
            return new T { Val = BorderValues.Nil };
        }

        return BuildBorder<T>(border.Line);
    }

    /// <summary>
    /// Also used directly by other export code. Size and colour are only written when the line
    /// supplies them.
    /// </summary>
    internal static T? BuildBorder<T>(Line? line) where T : BorderType, new()
    {
        if (line == null)
        {
            return null;
        }

        // Compound style is checked before dash style, so a dashed double line still becomes a
        // double border.
        var border = new T
        {
            Val = MapBorderStyle(line.Style, line.Compound)
        };

        // Example: 12700 EMU (1 pt) gives 8, and 3175 EMU gives 2. A thin 500 EMU line rounds to 0
        // but is raised to 1 so it stays visible. The upper clamp keeps the cast to uint in range.
        if (line.WidthEmu > 0)
        {
            // OOXML border size is in eighths of a point. EMU = 1/12700 pt.
            var sizeEighthsPoint = Math.Max(1d, Math.Min(uint.MaxValue, Math.Round(line.WidthEmu * 8d / 12700d, MidpointRounding.AwayFromZero)));
            border.Size = (uint)sizeEighthsPoint;
        }

        // The colour is written only when it resolves to a hex string. Theme-only colours leave
        // the border colour unset.
        var colorHex = ExportDocxColors.ToHex(line.Fill?.Color);
        if (!string.IsNullOrEmpty(colorHex))
        {
            border.Color = colorHex;
        }

        return border;
    }

    /// <summary>
    /// Paragraph borders carry four sides only. No between or bar border is produced. Null when no
    /// side is present.
    /// </summary>
    internal static ParagraphBorders? BuildParagraphBorders(Pptx.ParagraphBorders? borders)
    {
        if (borders == null)
        {
            return null;
        }

        var result = new ParagraphBorders();
        var hasBorder = false;

        var top = BuildBorder<TopBorder>(borders.Top);
        if (top != null)
        {
            result.Append(top);
            hasBorder = true;
        }

        var left = BuildBorder<LeftBorder>(borders.Left);
        if (left != null)
        {
            result.Append(left);
            hasBorder = true;
        }

        var bottom = BuildBorder<BottomBorder>(borders.Bottom);
        if (bottom != null)
        {
            result.Append(bottom);
            hasBorder = true;
        }

        var right = BuildBorder<RightBorder>(borders.Right);
        if (right != null)
        {
            result.Append(right);
            hasBorder = true;
        }

        return hasBorder ? result : null;
    }

    /// <summary>
    /// Dash variants collapse to dashed and dot variants to dotted. Solid and any other style fall
    /// back to single.
    /// </summary>
    private static BorderValues MapBorderStyle(Line.Types.LineStyle style, Line.Types.CompoundStyle compound)
    {
        if (compound == Line.Types.CompoundStyle.Double)
        {
            return BorderValues.Double;
        }

        return style switch
        {
            Line.Types.LineStyle.Dashed => BorderValues.Dashed,
            Line.Types.LineStyle.LargeDash => BorderValues.Dashed,
            Line.Types.LineStyle.SystemDash => BorderValues.Dashed,
            Line.Types.LineStyle.Dotted => BorderValues.Dotted,
            Line.Types.LineStyle.SystemDot => BorderValues.Dotted,
            _ => BorderValues.Single,
        };
    }

    /// <summary>
    /// Null when the run builder has nothing to write. The children are cloned because they already
    /// belong to the run properties element.
    /// </summary>
    private static RunPropertiesBaseStyle? BuildRunPropertiesBaseStyle(TextStyle? textStyle, ExportDocxFontResolver fontResolver)
    {
        var runProperties = ExportDocxText.BuildRunProperties(textStyle, fontResolver);
        if (runProperties == null)
        {
            return null;
        }

        var baseStyle = new RunPropertiesBaseStyle();
        AppendClonedChildren(baseStyle, runProperties);
        return baseStyle;
    }

    /// <summary>
    /// Deep clones each child so the source keeps its own children and no element ends up with two
    /// parents.
    /// </summary>
    private static void AppendClonedChildren(OpenXmlCompositeElement target, OpenXmlCompositeElement source)
    {
        foreach (var child in source.ChildElements)
        {
            target.Append(child.CloneNode(true));
        }
    }

    /// <summary>
    /// Contextual spacing is enabled only by an exact, case-sensitive "docx:contextualSpacing" tag.
    /// Other text-style fields are passed through unchanged.
    /// </summary>
    private static StyleParagraphProperties? BuildParagraphProperties(TextStyleDefinition definition)
    {
        var contextualSpacing = definition.Tags.Any(tag => string.Equals(tag, "docx:contextualSpacing", StringComparison.Ordinal));
        return BuildParagraphProperties(definition.TextStyle, definition.ParagraphStyle, definition.HasSpaceBefore, definition.SpaceBefore, definition.HasSpaceAfter, definition.SpaceAfter, contextualSpacing);
    }

    /// <summary>
    /// Builds paragraph properties shared by text styles and table regions. It returns null when
    /// nothing is written, and callers rely on that to skip appending.
    /// </summary>
    private static StyleParagraphProperties? BuildParagraphProperties(
        TextStyle? textStyle,
        ParagraphStyle? paragraphStyle,
        bool hasSpaceBefore,
        int spaceBefore,
        bool hasSpaceAfter,
        int spaceAfter,
        bool contextualSpacing)
    {
        var hasParagraphStyle = paragraphStyle != null;
        var hasStandaloneSpacing = hasSpaceBefore || hasSpaceAfter;
        var hasAlignment = textStyle?.HasAlignment ?? false;
        var rightIndentTokenValue = ResolveSchemeValue(textStyle?.Scheme, DocxParagraphRightIndentSchemePrefix);

        // Fast exit when no input could produce a property. A paragraph style object alone passes
        // this check, but may still return null later if all its fields are unset.
        if (!hasParagraphStyle && !hasStandaloneSpacing && !hasAlignment && !contextualSpacing)
        {
            return null;
        }

        var paragraphProperties = new StyleParagraphProperties();
        var hasAnyProperties = false;

        if (paragraphStyle?.Borders != null)
        {
            var paragraphBorders = BuildParagraphBorders(paragraphStyle.Borders);
            if (paragraphBorders != null)
            {
                paragraphProperties.Append(paragraphBorders);
                hasAnyProperties = true;
            }
        }

        if (paragraphStyle?.Fill != null)
        {
            var shading = BuildShading(paragraphStyle.Fill);
            if (shading != null)
            {
                paragraphProperties.Append(shading);
                hasAnyProperties = true;
            }
        }

        // Null-conditional comparison: a null paragraph style yields a null count, and null > 0 is
        // false, so the block is skipped.
        if (paragraphStyle?.TabStops.Count > 0)
        {
            var tabs = ExportDocxText.BuildTabs(paragraphStyle.TabStops);
            if (tabs != null)
            {
                paragraphProperties.Append(tabs);
                hasAnyProperties = true;
            }
        }

        // A spacing element is created for either line-spacing flag or for standalone before/after
        // spacing. Before and after are placed on the same element as the line rule.
        var hasSpacingBetweenLines = paragraphStyle is
        {
            HasLineSpacingPercent: true
        } or
        {
            HasLineSpacingPoints: true
        } || hasStandaloneSpacing;
        if (hasSpacingBetweenLines)
        {
            var spacingBetweenLines = new SpacingBetweenLines();

            if (paragraphStyle?.HasLineSpacingPercent == true)
            {
                spacingBetweenLines.LineRule = LineSpacingRuleValues.Auto;
                spacingBetweenLines.Line = ConvertLineSpacingPercentToWordLine(paragraphStyle.LineSpacingPercent);
            }
            else if (paragraphStyle?.HasLineSpacingPoints == true)
            {
                // Point spacing uses the exact rule. Example: 1200 hundredths of a point (12 pt)
                // becomes 240 twips.
                spacingBetweenLines.LineRule = LineSpacingRuleValues.Exact;
                spacingBetweenLines.Line = ConvertHundredthsOfPointToTwipsString(paragraphStyle.LineSpacingPoints);
            }

            if (hasSpaceBefore)
            {
                // Before and after are written as-is, with no unit conversion, so callers must
                // supply twips, the unit w:spacing uses for these attributes.
                spacingBetweenLines.Before = spaceBefore.ToString(CultureInfo.InvariantCulture);
            }

            if (hasSpaceAfter)
            {
                spacingBetweenLines.After = spaceAfter.ToString(CultureInfo.InvariantCulture);
            }

            paragraphProperties.Append(spacingBetweenLines);
            hasAnyProperties = true;
        }

        if (paragraphStyle?.HasSnapToGrid == true)
        {
            paragraphProperties.Append(new SnapToGrid
            {
                Val = paragraphStyle.SnapToGrid
            });
            hasAnyProperties = true;
        }

        // Indentation is written when there is a left margin, a first-line or hanging indent, or a
        // right-indent token from the scheme.
        if (paragraphStyle is
            {
                HasMarginLeft: true
            } or
            {
                HasIndent: true
            } || !string.IsNullOrEmpty(rightIndentTokenValue))
        {
            var indentation = new Indentation();
            if (paragraphStyle?.HasMarginLeft == true)
            {
                indentation.Left = ConvertEmuToTwipsString(paragraphStyle.MarginLeft);
            }

            if (paragraphStyle?.HasIndent == true)
            {
                // Word keeps hanging and first-line indents in separate attributes, both
                // non-negative. Example: an indent of -457200 EMU becomes hanging "720", and 0
                // becomes firstLine "0".
                if (paragraphStyle.Indent < 0)
                {
                    indentation.Hanging = ConvertEmuToTwipsString(-1L * paragraphStyle.Indent);
                }
                else
                {
                    indentation.FirstLine = ConvertEmuToTwipsString(paragraphStyle.Indent);
                }
            }

            if (!string.IsNullOrEmpty(rightIndentTokenValue))
            {
                // The token text is copied without conversion, so it must already be a twips
                // value.
                indentation.Right = rightIndentTokenValue;
            }

            paragraphProperties.Append(indentation);
            hasAnyProperties = true;
        }

        if (contextualSpacing)
        {
            // An element with no Val switches the setting on.
            paragraphProperties.Append(new ContextualSpacing());
            hasAnyProperties = true;
        }

        if (hasAlignment)
        {
            paragraphProperties.Append(new Justification
            {
                Val = MapJustification(textStyle!.Alignment)
            });
            hasAnyProperties = true;
        }

        if (paragraphStyle?.HasOutlineLevel == true)
        {
            // Word outline levels run 0..8. Example: 12 becomes 8 and -1 becomes 0.
            var safeLevel = Math.Clamp(paragraphStyle.OutlineLevel, 0, 8);
            paragraphProperties.Append(new OutlineLevel { Val = safeLevel });
            hasAnyProperties = true;
        }

        return hasAnyProperties ? paragraphProperties : null;
    }

    private static TableRowAlignmentValues MapTableAlignment(AlignmentType alignment)
    {
        return alignment switch
        {
            AlignmentType.Center => TableRowAlignmentValues.Center,
            AlignmentType.Right => TableRowAlignmentValues.Right,
            _ => TableRowAlignmentValues.Left,
        };
    }

    /// <summary>
    /// Comparison ignores case and surrounding spaces. Null, empty or unrecognised values,
    /// including "top", resolve to top.
    /// </summary>
    private static TableVerticalAlignmentValues ParseVerticalAlignment(string? value)
    {
        return value?.Trim().ToLowerInvariant() switch
        {
            "center" => TableVerticalAlignmentValues.Center,
            "bottom" => TableVerticalAlignmentValues.Bottom,
            _ => TableVerticalAlignmentValues.Top,
        };
    }

    /// <summary>
    /// Odd bands map to band 1 and even bands to band 2, and corner cells map to the compass-named
    /// cells. Any other value returns null, which the table style builder treats as "skip this
    /// conditional style".
    /// </summary>
    private static TableStyleOverrideValues? MapTableStyleCondition(ConditionalTableStyle.Types.Condition condition)
    {
        return condition switch
        {
            ConditionalTableStyle.Types.Condition.WholeTable => TableStyleOverrideValues.WholeTable,
            ConditionalTableStyle.Types.Condition.FirstRow => TableStyleOverrideValues.FirstRow,
            ConditionalTableStyle.Types.Condition.LastRow => TableStyleOverrideValues.LastRow,
            ConditionalTableStyle.Types.Condition.FirstColumn => TableStyleOverrideValues.FirstColumn,
            ConditionalTableStyle.Types.Condition.LastColumn => TableStyleOverrideValues.LastColumn,
            ConditionalTableStyle.Types.Condition.BandedRowOdd => TableStyleOverrideValues.Band1Horizontal,
            ConditionalTableStyle.Types.Condition.BandedRowEven => TableStyleOverrideValues.Band2Horizontal,
            ConditionalTableStyle.Types.Condition.BandedColumnOdd => TableStyleOverrideValues.Band1Vertical,
            ConditionalTableStyle.Types.Condition.BandedColumnEven => TableStyleOverrideValues.Band2Vertical,
            ConditionalTableStyle.Types.Condition.TopLeftCell => TableStyleOverrideValues.NorthWestCell,
            ConditionalTableStyle.Types.Condition.TopRightCell => TableStyleOverrideValues.NorthEastCell,
            ConditionalTableStyle.Types.Condition.BottomLeftCell => TableStyleOverrideValues.SouthWestCell,
            ConditionalTableStyle.Types.Condition.BottomRightCell => TableStyleOverrideValues.SouthEastCell,
            _ => null
        };
    }

    /// <summary>
    /// Rounds halves away from zero and keeps the sign. Example: 914400 EMU becomes "1440", and
    /// -952 EMU (-1.5 twips) becomes "-2".
    /// </summary>
    private static string ConvertEmuToTwipsString(long value)
    {
        var twips = (long)Math.Round(value / EmuPerTwip, MidpointRounding.AwayFromZero);
        return twips.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Clamped to 0..32767 because the SDK stores these margin widths as 16-bit values. Example:
    /// 25000000 EMU (about 39370 twips) becomes 32767.
    /// </summary>
    private static short ConvertEmuToTwipsInt16(long value)
    {
        var twips = (long)Math.Round(value / EmuPerTwip, MidpointRounding.AwayFromZero);
        return (short)Math.Max(0, Math.Min(short.MaxValue, twips));
    }

    private static string ConvertLineSpacingPercentToWordLine(int lineSpacingPercent)
    {
        // DrawingML percentages are generally expressed in 1/1000 of a percent.
        // For fractions, OpenXML expresses 100% as 240.
        var line = (int)Math.Round(lineSpacingPercent * 240d / 100000d, MidpointRounding.AwayFromZero);
        // Negative percentages produce 0 rather than a negative line value.
        return Math.Max(0, line).ToString(CultureInfo.InvariantCulture);
    }

    private static string ConvertHundredthsOfPointToTwipsString(int lineSpacingPoints)
    {
        // One point is 20 twips and 100 hundredths, so dividing by 5 converts. Example: 1100
        // becomes 220. Negative input clamps to 0.
        var twips = (int)Math.Round(lineSpacingPoints / 5d, MidpointRounding.AwayFromZero);
        return Math.Max(0, twips).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Justified becomes Word's "both". Left and any unrecognised value become left.
    /// </summary>
    private static JustificationValues MapJustification(AlignmentType alignment)
    {
        return alignment switch
        {
            AlignmentType.Center => JustificationValues.Center,
            AlignmentType.Right => JustificationValues.Right,
            AlignmentType.Justified => JustificationValues.Both,
            _ => JustificationValues.Left,
        };
    }

    /// <summary>
    /// Scheme is a semicolon-separated list. Entries are trimmed, empty ones dropped, and the first
    /// entry that starts with the prefix (ordinal, case-sensitive) wins. Example:
    /// "x;__docxParagraphRightIndent:720" yields "720".
    /// </summary>
    private static string? ResolveSchemeValue(string? scheme, string prefix)
    {
        if (string.IsNullOrWhiteSpace(scheme))
        {
            return null;
        }

        var entries = scheme.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        foreach (var entry in entries)
        {
            if (entry.StartsWith(prefix, StringComparison.Ordinal))
            {
                // The remainder can be empty when the entry equals the prefix. The indentation
                // code then treats it as absent.
                return entry[prefix.Length..];
            }
        }

        return null;
    }
}

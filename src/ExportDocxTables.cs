/*
 * Converts a table element from the Bradavel.Coworker.Pptx model into a WordprocessingML table.
 * BuildTable writes the table properties, then the column grid, then one row per source row, in
 * the order Word's schema requires. Each cell gets its properties from ApplyTableCellProperties,
 * which uses a running grid-column index to size it, and then gets content. All lengths arrive in
 * EMU and are converted to twips or eighths of a point, rounded half away from zero and clamped so
 * they are never negative. The nextId counter and the relationships map are shared with
 * DocxExport.AppendElement for nested content.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableCell = DocumentFormat.OpenXml.Wordprocessing.TableCell;
using TableProperties = DocumentFormat.OpenXml.Wordprocessing.TableProperties;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using TableCellBorders = DocumentFormat.OpenXml.Wordprocessing.TableCellBorders;
using Math = System.Math;

internal static class ExportDocxTables {
    /// <summary>
    /// Twips per EMU follows from 914400 EMU per inch and 1440 twips per inch. For example, 914400
    /// EMU becomes 1440 twips.
    /// </summary>
    private const double EmuPerTwip = 635d;

    /// <summary>
    /// Returns null when the element is null, has no table, or the table has no rows. Otherwise it
    /// returns a fully built table. nextId is passed by reference into each nested AppendElement
    /// call, so ids used inside cells keep counting up across the whole document.
    /// </summary>
    internal static Table? BuildTable(Element? element, OpenXmlPartContainer container, ExportDocxTextContext textContext, IReadOnlyDictionary<string, Image> images, IReadOnlyDictionary<string, Chart> charts, Dictionary<string, (string, string)> relationships, ref uint nextId) {
        TableElement? tableElement;
        if (element is null) {
            tableElement = null;
        } else {
            tableElement = element.Table;
        }
        TableElement? source = tableElement;
        // If element is null, source is also null, so the short-circuit stops element.Table from
        // being dereferenced.
        if (((null == source) || (0 == element.Table.Rows.Count))) {
            return null;
        }
        var table = new Table();
        // Properties go first, then the grid, then the rows, because tblPr and tblGrid must come
        // before any tr.
        ApplyTableProperties(table, element);
        ApplyTableGrid(table, element.Table);
        using var rows = element.Table.Rows.GetEnumerator();
        while (rows.MoveNext()) {
            var sourceRow = rows.Current;
            var row = new TableRow();
            // A row height is written only when it is positive. Rows without a height get no trPr
            // element and keep Word's automatic height.
            if (0 < sourceRow.HeightEmu) {
                var rowProperties = new TableRowProperties();
                var rowHeight = new TableRowHeight {
                    Val = ConvertEmuToTwipsUInt(sourceRow.HeightEmu)
                };
                rowProperties.Append([rowHeight]);
                row.Append([rowProperties]);
            }
            // Counts grid columns rather than cells, so that spanned cells push the widths of
            // later cells. For example, a first cell spanning 2 columns makes the next cell start
            // at column 2.
            var columnIndex = 0;
            using var cells = sourceRow.Cells.GetEnumerator();
            while (cells.MoveNext()) {
                var sourceCell = cells.Current;
                var cell = new TableCell();
                ApplyTableCellProperties(cell, sourceCell, element.Table.ColumnWidths, columnIndex);
                // Content sources are tried in order: nested elements, then model paragraphs, then
                // plain text. Only the first one that is present is used for the cell.
                if (0 < sourceCell.Elements.Count) {
                    using var childElements = sourceCell.Elements.GetEnumerator();
                    while (childElements.MoveNext()) {
                        Element child = childElements.Current;
                        DocxExport.AppendElement(cell, child, container, textContext, images, charts, relationships, ref nextId);
                    }
                }
                else if (0 < sourceCell.Paragraphs.Count) {
                    using var paragraphs = sourceCell.Paragraphs.GetEnumerator();
                    while (paragraphs.MoveNext()) {
                        var sourceParagraph = paragraphs.Current;
                        // BuildParagraph may return null. Such paragraphs are skipped rather than
                        // appended.
                        var paragraph = ExportDocxText.BuildParagraph(sourceParagraph, textContext);
                        if (null != paragraph) {
                            cell.Append([paragraph]);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(sourceCell.Text)) {
                    var textParagraph = new Paragraph(new Run(new DocumentFormat.OpenXml.Wordprocessing.Text(sourceCell.Text)));
                    cell.Append([textParagraph]);
                }

                // WordprocessingML needs every cell to end with a paragraph. This check also
                // covers cells whose nested elements produced no paragraph, for example only a
                // table.
                if (!cell.Elements<Paragraph>().Any()) {
                    cell.Append(new Paragraph());
                }

                row.Append([cell]);
                columnIndex += GetCellGridSpan(sourceCell);
            }

            table.Append([row]);
        }

        return table;
    }

    /// <summary>
    /// Without source properties, only a width from the bounding box and a fixed layout can be
    /// written. With properties, style, width, justification, layout, cell margins and look are
    /// added, in schema order. The tblPr element is appended only when it has at least one child.
    /// </summary>
    private static void ApplyTableProperties(Table table, Element element) {
        Bradavel.Coworker.Pptx.TableProperties? properties;
        var sourceTable = element.Table;
        if (null == sourceTable) {
            properties = null;
        } else {
            properties = sourceTable.Properties;
        }
        if (null == properties) {
            var fallbackProperties = new TableProperties();
            // The table width is taken from the element's bounding box rather than from the sum of
            // its columns. It is written only when positive.
            if ((null != element.Bbox) && (0 < element.Bbox.WidthEmu)) {
                fallbackProperties.Append(new TableWidth {
                    Type = TableWidthUnitValues.Dxa,
                    Width = ConvertEmuToTwipsString(element.Bbox.WidthEmu)
                });
            }

            // A fixed layout makes Word keep the grid widths instead of resizing columns to fit
            // their content.
            if (null != sourceTable && sourceTable.ColumnWidths.Count > 0) {
                fallbackProperties.Append(new TableLayout {
                    Type = TableLayoutValues.Fixed
                });
            }

            if (0 < fallbackProperties.ChildElements.Count) {
                table.Append([fallbackProperties]);
            }

            return;
        }
        // Children are appended in tblPr sequence: tblStyle, tblW, jc, tblLayout, tblCellMar,
        // tblLook. Reordering these would produce XML that fails schema validation.
        var tableProperties = new TableProperties();
        if (!string.IsNullOrEmpty(properties.StyleId)) {
            tableProperties.Append([new TableStyle() {
                Val = properties.StyleId
            }]);
        }

        if ((null != element.Bbox) && (0 < element.Bbox.WidthEmu)) {
            tableProperties.Append([new TableWidth {
                Type = TableWidthUnitValues.Dxa,
                Width = ConvertEmuToTwipsString(element.Bbox.WidthEmu)
            }]);
        }

        // Only Left, Center and Right map to a justification. Any other alignment value writes no
        // jc element.
        if (properties.HasAlignment) {
            var alignment = MapTableAlignment(properties.Alignment);
            if (alignment is TableRowAlignmentValues justification) {
                tableProperties.Append([new TableJustification {
                    Val = justification
                }]);
            }
        }

        if (element.Table.ColumnWidths.Count > 0) {
            tableProperties.Append(new TableLayout {
                Type = TableLayoutValues.Fixed
            });
        }

        var cellMarginDefault = BuildTableCellMarginDefault(properties.CellMargins);
        if (null != cellMarginDefault) {
            tableProperties.Append([cellMarginDefault]);
        }

        var tableLook = BuildTableLook(properties);
        if (null != tableLook) {
            tableProperties.Append([tableLook]);
        }

        if ((0 < tableProperties.ChildElements.Count)) {
            table.Append([tableProperties]);
        }
    }

    /// <summary>
    /// Each Has flag decides whether the matching attribute is written. The banding flags are
    /// inverted because the look attributes record when banding is turned off. Returns null when no
    /// flag is set, so that no empty tblLook is written.
    /// </summary>
    private static TableLook? BuildTableLook(Bradavel.Coworker.Pptx.TableProperties properties) {
        var look = new TableLook();
        var hasValue = false;
        if (properties.HasFirstRow) {
            look.FirstRow = properties.FirstRow;
            hasValue = true;
        }
        if (properties.HasLastRow) {
            look.LastRow = properties.LastRow;
            hasValue = true;
        }
        if (properties.HasFirstColumn) {
            look.FirstColumn = properties.FirstColumn;
            hasValue = true;
        }
        if (properties.HasLastColumn) {
            look.LastColumn = properties.LastColumn;
            hasValue = true;
        }
        if (properties.HasBandedRows) {
            look.NoHorizontalBand = !properties.BandedRows;
            hasValue = true;
        }
        if (properties.HasBandedColumns) {
            look.NoVerticalBand = !properties.BandedColumns;
            hasValue = true;
        }

        return hasValue ? look : null;
    }

    /// <summary>
    /// Returns null when margins is null or no side is set. Top and bottom use string widths with
    /// TableWidthUnitValues. Left and right use Int16 widths with TableWidthValues, so they are
    /// capped at 32767 twips. For example, 91440 EMU becomes 144 twips.
    /// </summary>
    private static TableCellMarginDefault? BuildTableCellMarginDefault(Bradavel.Coworker.Pptx.TableCellMargins? margins) {
        if (null == margins) {
            return null;
        }
        var marginDefault = new TableCellMarginDefault();
        var hasValue = false;
        if (margins.HasTop) {
            marginDefault.Append([new TopMargin {
                Width = ConvertEmuToTwipsString(margins.Top),
                Type = TableWidthUnitValues.Dxa
            }]);
            hasValue = true;
        }

        if (margins.HasLeft) {
            marginDefault.Append([new TableCellLeftMargin {
                Width = ConvertEmuToTwipsInt16(margins.Left),
                Type = TableWidthValues.Dxa
            }]);
            hasValue = true;
        }

        if (margins.HasBottom) {
            marginDefault.Append([new BottomMargin {
                Width = ConvertEmuToTwipsString(margins.Bottom),
                Type = TableWidthUnitValues.Dxa
            }]);
            hasValue = true;
        }

        if (margins.HasRight) {
            marginDefault.Append([new TableCellRightMargin {
                Width = ConvertEmuToTwipsInt16(margins.Right),
                Type = TableWidthValues.Dxa
            }]);
            hasValue = true;
        }

        return hasValue ? marginDefault : null;
    }

    private static TableRowAlignmentValues? MapTableAlignment(AlignmentType alignment) {
        switch (alignment) {
            case AlignmentType.Left: return TableRowAlignmentValues.Left;
            case AlignmentType.Center: return TableRowAlignmentValues.Center;
            case AlignmentType.Right: return TableRowAlignmentValues.Right;
            default: return null;
        }
    }

    /// <summary>
    /// Writes one gridCol per source column width, in the same order. When there are no widths, no
    /// grid is written and the table keeps no explicit column sizes.
    /// </summary>
    private static void ApplyTableGrid(Table table, TableElement source) {
        if (0 == source.ColumnWidths.Count) {
            return;
        }
        var grid = new TableGrid();
        using var widths = source.ColumnWidths.GetEnumerator();
        while (widths.MoveNext()) {
            var width = widths.Current;
            var gridColumn = new GridColumn {
                Width = ConvertEmuToTwipsString(width)
            };
            grid.Append([gridColumn]);
        }

        table.Append([grid]);
    }

    /// <summary>
    /// Properties are appended in tcPr sequence: tcW, gridSpan, hMerge, vMerge, tcBorders, shd,
    /// tcMar, textDirection, vAlign. tcPr is added only if at least one of them was written.
    /// </summary>
    private static void ApplyTableCellProperties(TableCell cell, Bradavel.Coworker.Pptx.TableCell source, IReadOnlyList<int> columnWidths, int columnIndex) {
        var cellProperties = new TableCellProperties();
        var hasValue = false;
        // The cell width is the sum of the columns it spans, starting at the running columnIndex.
        // A result of zero means the width is unknown, so no tcW is written.
        var widthEmu = GetCellWidthEmu(columnWidths, columnIndex, GetCellGridSpan(source));
        if (0L < widthEmu) {
            cellProperties.Append([new TableCellWidth {
                Type = TableWidthUnitValues.Dxa,
                Width = ConvertEmuToTwipsString(widthEmu)
            }]);
            hasValue = true;
        }

        if (source.HasGridSpan) {
            cellProperties.Append([new GridSpan {
                Val = source.GridSpan
            }]);
            hasValue = true;
        }
        if (source.HasHorizontalMerge) {
            cellProperties.Append([new HorizontalMerge {
                // True marks the first cell of a merge (Restart). False marks a cell that
                // continues the merge started to its left or above.
                Val = source.HorizontalMerge ? MergedCellValues.Restart : MergedCellValues.Continue
            }]);
            hasValue = true;
        }
        if (source.HasVerticalMerge) {
            cellProperties.Append([new VerticalMerge {
                Val = source.VerticalMerge ? MergedCellValues.Restart : MergedCellValues.Continue
            }]);
            hasValue = true;
        }

        TableCellBorders? borders;
        if (null != source.Lines) {
            borders = BuildTableCellBorders(source.Lines);
            if (null != borders) {
                cellProperties.Append([borders]);
                hasValue = true;
            }
        }

        Shading? shading = BuildShading(source);
        if (null != shading) {
            cellProperties.Append([shading]);
            hasValue = true;
        }

        TableCellMargin? cellMargin;
        // The tcMar element is written whenever any side is set, and it holds only the sides that
        // are present, in top, left, bottom, right order.
        if (source.HasMarginLeft || source.HasMarginRight || source.HasMarginTop || source.HasMarginBottom) {
            cellMargin = new TableCellMargin();
            if (source.HasMarginTop) {
                cellMargin.Append([new TopMargin {
                    Width = ConvertEmuToTwipsString(source.MarginTop),
                    Type = TableWidthUnitValues.Dxa
                }]);
            }

            if (source.HasMarginLeft) {
                cellMargin.Append([new LeftMargin {
                    Width = ConvertEmuToTwipsString(source.MarginLeft),
                    Type = TableWidthUnitValues.Dxa
                }]);
            }

            if (source.HasMarginBottom) {
                cellMargin.Append([new BottomMargin {
                    Width = ConvertEmuToTwipsString(source.MarginBottom),
                    Type = TableWidthUnitValues.Dxa
                }]);
            }

            if (source.HasMarginRight) {
                cellMargin.Append([new RightMargin {
                    Width = ConvertEmuToTwipsString(source.MarginRight),
                    Type = TableWidthUnitValues.Dxa
                }]);
            }

            cellProperties.Append([cellMargin]);
            hasValue = true;
        }

        // Only the "btlr" and "tbrl" directions are recognised. Any other value writes no
        // textDirection.
        if (!string.IsNullOrEmpty(source.TextDirection) && TryParseTextDirection(source.TextDirection, out var textDirection)) {
            cellProperties.Append([new TextDirection {
                Val = textDirection
            }]);
            hasValue = true;
        }

        // Any non-empty anchor writes a vertical alignment. Values other than center or bottom
        // fall back to top.
        if (!string.IsNullOrEmpty(source.Anchor)) {
            var alignment = new TableCellVerticalAlignment {
                Val = ParseVerticalAlignment(source.Anchor)
            };
            var verticalAlignment = alignment;
            cellProperties.Append([verticalAlignment]);
            hasValue = true;
        }
        if (hasValue) {
            cell.Append([cellProperties]);
        }
    }

    /// <summary>
    /// A missing, zero or negative grid span counts as one column.
    /// </summary>
    private static int GetCellGridSpan(Bradavel.Coworker.Pptx.TableCell cell) => cell.HasGridSpan && 0 < cell.GridSpan ? cell.GridSpan : 1;

    /// <summary>
    /// Returns 0 when there are no widths or startIndex is out of range. The span is cut off at the
    /// last column, and negative widths count as zero. For example, widths [100, 200, 300] with
    /// start 1 and span 5 give end = min(3, 6) = 3, so the total is 500.
    /// </summary>
    private static long GetCellWidthEmu(IReadOnlyList<int> columnWidths, int startIndex, int span) {
        if (0 == columnWidths.Count || 0 > startIndex || startIndex >= columnWidths.Count) {
            return 0L;
        }
        long total = 0L;
        var end = Math.Min(columnWidths.Count, startIndex + Math.Max(1, span));
        for (var index = startIndex; index < end; index++) {
            total += Math.Max(0L, columnWidths[index]);
        }

        return total;
    }

    /// <summary>
    /// Returns null when the cell has no fill color or when the background color cannot be mapped.
    /// An empty preset means Clear, which is a solid fill. A preset string that is not a valid
    /// pattern value also falls back to Clear.
    /// </summary>
    private static Shading? BuildShading(Bradavel.Coworker.Pptx.TableCell cell) {
        if (cell.Fill?.Color is null) {
            return null;
        }

        var shading = new Shading();
        if (!ApplyShadingBackground(shading, cell.Fill.Color)) {
            return null;
        }

        var preset = cell.Fill.Pattern?.Preset;
        var pattern = string.IsNullOrEmpty(preset) ? ShadingPatternValues.Clear : new ShadingPatternValues(preset);
        shading.Val = ((IEnumValue)pattern).IsValid ? pattern : ShadingPatternValues.Clear;
        if (cell.Fill.Pattern?.Color is not null) {
            ApplyShadingForeground(shading, cell.Fill.Pattern.Color);
        }

        return shading;
    }

    /// <summary>
    /// Copies the theme color, with its tint and shade, and the hex value of the mapped run color
    /// onto the fill attributes. Returns true only if at least one of ThemeFill or Fill ended up
    /// set.
    /// </summary>
    private static bool ApplyShadingBackground(Shading shading, Bradavel.Coworker.Pptx.Color color) {
        var runColor = ExportDocxColors.ToRunColor(color);
        if (null == runColor) {
            return false;
        }

        if (null != runColor.ThemeColor) {
            shading.ThemeFill = runColor.ThemeColor.Value;
            if (runColor.ThemeTint?.Value != null) {
                shading.ThemeFillTint = runColor.ThemeTint.Value;
            }

            if (runColor.ThemeShade?.Value != null) {
                shading.ThemeFillShade = runColor.ThemeShade.Value;
            }
        }

        if (runColor.Val?.Value is not null) {
            shading.Fill = runColor.Val.Value;
        }

        return null != shading.ThemeFill || null != shading.Fill;
    }

    /// <summary>
    /// Mirrors ApplyShadingBackground but writes the pattern (foreground) color attributes. If the
    /// color cannot be mapped, it returns without changes, leaving the background-only shading.
    /// </summary>
    private static void ApplyShadingForeground(Shading shading, Bradavel.Coworker.Pptx.Color color) {
        var runColor = ExportDocxColors.ToRunColor(color);
        if (null == runColor) {
            return;
        }

        if (null != runColor.ThemeColor) {
            shading.ThemeColor = runColor.ThemeColor.Value;
            if (runColor.ThemeTint?.Value != null) {
                shading.ThemeTint = runColor.ThemeTint.Value;
            }

            if (runColor.ThemeShade?.Value != null) {
                shading.ThemeShade = runColor.ThemeShade.Value;
            }
        }
        if (runColor.Val?.Value is not null) {
            shading.Color = runColor.Val.Value;
        }
    }

    /// <summary>
    /// Borders are appended as top, left, bottom, right, which is the tcBorders child order.
    /// Returns null when no side has a line.
    /// </summary>
    private static TableCellBorders? BuildTableCellBorders(Bradavel.Coworker.Pptx.TableCell.Types.Lines lines) {
        var borders = new TableCellBorders();
        var hasValue = false;
        var top = BuildBorder<TopBorder>(lines.Top);
        if (null != top) {
            borders.Append([top]);
            hasValue = true;
        }

        var left = BuildBorder<LeftBorder>(lines.Left);
        if (null != left) {
            borders.Append([left]);
            hasValue = true;
        }

        var bottom = BuildBorder<BottomBorder>(lines.Bottom);
        if (null != bottom) {
            borders.Append([bottom]);
            hasValue = true;
        }

        var right = BuildBorder<RightBorder>(lines.Right);
        if (null != right) {
            borders.Append([right]);
            hasValue = true;
        }

        return hasValue ? borders : null;
    }

    /// <summary>
    /// Returns null for a missing line. Size is measured in eighths of a point, using 12700 EMU per
    /// point. For example, 12700 EMU gives 8, and 3175 EMU gives 2. Positive widths round to at
    /// least 1, and a zero width leaves Size unset.
    /// </summary>
    private static T? BuildBorder<T>(Bradavel.Coworker.Pptx.Line? line) where T : BorderType, new() {
        if (null == line) {
            return null;
        }
        var border = new T {
            Val = MapBorderStyle(line.Style, line.Compound)
        };
        if (0 < line.WidthEmu) {
            var size = Math.Round(line.WidthEmu * 8d / 12700d, MidpointRounding.AwayFromZero);
            border.Size = (uint)Math.Max(1d, Math.Min(uint.MaxValue, size));
        }

        var hex = ExportDocxColors.ToHex(line.Fill?.Color);
        if (!string.IsNullOrEmpty(hex)) {
            border.Color = hex;
        }

        return border;
    }

    /// <summary>
    /// A double compound line becomes a double border whatever its dash style. Dash and dot styles
    /// map to dashed and dotted borders, and everything else becomes single.
    /// </summary>
    private static BorderValues MapBorderStyle(Line.Types.LineStyle style, Line.Types.CompoundStyle compound) {
        if (compound == Line.Types.CompoundStyle.Double) {
            return BorderValues.Double;
        }

        return style switch {
            Line.Types.LineStyle.Dashed or Line.Types.LineStyle.LargeDash or Line.Types.LineStyle.SystemDash => BorderValues.Dashed,
            Line.Types.LineStyle.Dotted or Line.Types.LineStyle.SystemDot => BorderValues.Dotted,
            _ => BorderValues.Single
        };
    }

    /// <summary>
    /// Matching ignores surrounding whitespace and letter case.
    /// </summary>
    private static TableVerticalAlignmentValues ParseVerticalAlignment(string anchor) => anchor.Trim().ToLowerInvariant() switch {
        "center" => TableVerticalAlignmentValues.Center,
        "bottom" => TableVerticalAlignmentValues.Bottom,
        _ => TableVerticalAlignmentValues.Top
    };

    /// <summary>
    /// direction is left at its default value when the method returns false. Callers must check the
    /// result before using it.
    /// </summary>
    private static bool TryParseTextDirection(string value, out TextDirectionValues direction) {
        direction = value.Trim().ToLowerInvariant() switch {
            "btlr" => TextDirectionValues.BottomToTopLeftToRight,
            "tbrl" => TextDirectionValues.TopToBottomRightToLeft,
            _ => default,
        };
        return "btlr" == value.Trim().ToLowerInvariant() || "tbrl" == value.Trim().ToLowerInvariant();
    }

    /// <summary>
    /// The result is clamped to the range 0 to uint.MaxValue, so negative EMU gives 0.
    /// </summary>
    private static uint ConvertEmuToTwipsUInt(long emu) {
        var twips = (long)Math.Round(emu / EmuPerTwip, MidpointRounding.AwayFromZero);
        return (uint)Math.Max(0L, Math.Min(uint.MaxValue, twips));
    }

    /// <summary>
    /// Negative results become "0". There is no upper bound, and the string is formatted with the
    /// invariant culture so that no locale-specific digits or separators are used.
    /// </summary>
    private static string ConvertEmuToTwipsString(long emu) {
        var twips = (long)Math.Round(emu / EmuPerTwip, MidpointRounding.AwayFromZero);
        return Math.Max(0L, twips).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The result is clamped to the range 0 to 32767, because the left and right cell margin widths
    /// are Int16 values.
    /// </summary>
    private static short ConvertEmuToTwipsInt16(long emu) {
        var twips = (long)Math.Round(emu / EmuPerTwip, MidpointRounding.AwayFromZero);
        return (short)Math.Max(0L, Math.Min(short.MaxValue, twips));
    }
}

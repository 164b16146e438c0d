/*
 * Reads sparkline groups, table definitions and drawing-anchor details out of a worksheet's Open
 * XML parts and converts them into the program's own Xlsx model objects. Sparklines come from one
 * worksheet extension entry: each group is converted with its optional attributes and colors, then
 * the group's individual sparklines are added. Tables are reached by following the worksheet's
 * table-part relationship ids, and each table's columns, style flags, filter and sort state are
 * copied. The anchor helpers look up slicers by a drawing object's name and fill in their start
 * and end cell markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Xlsx;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using XdrMarkerType = DocumentFormat.OpenXml.Drawing.Spreadsheet.MarkerType;

public static partial class XlsxReader
{
    /// <summary>
    /// Attaches drawing anchor markers to the slicer whose name matches. It returns false for a
    /// null or empty name, or for a name not in the dictionary. It returns true on any match, even
    /// when nothing new was set. An anchor already set on the slicer is never overwritten, so the
    /// first drawing object that supplies it wins.
    /// </summary>
    private static bool TryAttachAnchor(
        XdrMarkerType? from,
        XdrMarkerType? to,
        string? name,
        IDictionary<string, Slicer> slicers)
    {
        if (name is null || name.Length == 0)
            return false;
        if (!slicers.TryGetValue(name, out var s))
            return false;
        if (s.FromAnchor is null && from is not null)
            s.FromAnchor = ConvertAnchorMarker(from);
        if (s.ToAnchor is null && to is not null)
            s.ToAnchor = ConvertAnchorMarker(to);
        return true;
    }

    /// <summary>
    /// The name of the slicer element inside the frame's graphic data takes priority. The frame's
    /// non-visual drawing name is the fallback. An empty string at either step counts as absent,
    /// and a missing frame yields null.
    /// </summary>
    private static string? GetAnchorSlicerName(Xdr.GraphicFrame? frame)
    {
        var name = frame?.Graphic?.GraphicData?.GetFirstChild<DocumentFormat.OpenXml.Office2010.Drawing.Slicer.Slicer>()?.Name?.Value;
        if (!string.IsNullOrEmpty(name))
            return name;

        name = frame?.NonVisualGraphicFrameProperties?.NonVisualDrawingProperties?.Name?.Value;
        if (!string.IsNullOrEmpty(name))
            return name;

        return null;
    }

    /// <summary>
    /// Only the shape's non-visual drawing name is consulted; an empty name is reported as null, so
    /// callers can treat both cases alike.
    /// </summary>
    private static string? GetAnchorSlicerNameFromShape(Xdr.Shape? shape)
    {
        if (shape is null)
            return null;
        var name = shape.NonVisualShapeProperties?.NonVisualDrawingProperties?.Name?.Value;
        if (!string.IsNullOrEmpty(name))
            return name;
        return null;
    }

    /// <summary>
    /// The column, row and offset values are kept as the raw text of their child elements and are
    /// not parsed. Any missing child leaves that property null rather than zero.
    /// </summary>
    private static AnchorMarker? ConvertAnchorMarker(XdrMarkerType? m)
    {
        if (m is null) return null;
        return new AnchorMarker
        {
            ColId = m.ColumnId?.Text,
            RowId = m.RowId?.Text,
            ColOffset = m.ColumnOffset?.Text,
            RowOffset = m.RowOffset?.Text
        };
    }

    /// <summary>
    /// Null is returned both when the worksheet has no extension list and when no group was
    /// collected, so callers never receive an empty container.
    /// </summary>
    private static SparklineGroups? ExtractSparklineGroups(WorksheetPart worksheetPart)
    {
        var extensionList = worksheetPart.Worksheet.GetFirstChild<WorksheetExtensionList>();
        if (extensionList is null)
            return null;

        var result = new SparklineGroups();

        foreach (var extension in extensionList.Elements<WorksheetExtension>())
        {
            // Sparkline data lives in an extension entry identified by a fixed URI. The comparison
            // ignores case, and every other extension is skipped.
            if (!string.Equals(extension.Uri?.Value, "{05C60535-1F16-4fd2-B633-F4F36F0B64E0}",
                    StringComparison.OrdinalIgnoreCase))
                continue;

            foreach (var sparklineGroups in
                     extension.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroups>())
            {
                foreach (var group in sparklineGroups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>())
                {
                    var protoGroup = BuildSparklineGroup(group);
                    // BuildSparklineGroup returns null only for a null input, so a group with no
                    // usable sparklines is still added.
                    if (protoGroup != null) result.Groups.Add(protoGroup);
                }
            }
        }

        return result.Groups.Count > 0 ? result : null;
    }

    /// <summary>
    /// Converts one group: each optional attribute is copied only when present in the XML, so
    /// absent attributes keep whatever default the model object starts with.
    /// </summary>
    private static SparklineGroup? BuildSparklineGroup(
        DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup group)
    {
        if (group is null)
            return null;

        var proto = new SparklineGroup();
        // The uid attribute is matched by local name and namespace together, ignoring its prefix.
        // When no attribute matches, FirstOrDefault yields a default attribute with a null value,
        // which the next check skips.
        var uidAttribute = group.GetAttributes().FirstOrDefault(
            attribute => string.Equals(
                attribute.LocalName,
                "uid",
                StringComparison.Ordinal) &&
                string.Equals(
                    attribute.NamespaceUri,
                    "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2",
                    StringComparison.Ordinal));
        if (!string.IsNullOrEmpty(uidAttribute.Value))
            proto.Uid = uidAttribute.Value;

        if (group.ManualMax?.HasValue == true)
            proto.ManualMax = group.ManualMax.Value;
        if (group.ManualMin?.HasValue == true)
            proto.ManualMin = group.ManualMin.Value;
        if (group.LineWeight?.HasValue == true)
            proto.LineWeight = group.LineWeight.Value;

        // Enumerated attributes go through the Map helpers, which turn values they do not
        // recognise into Unspecified instead of failing.
        if (group.Type?.HasValue == true)
            proto.Type = MapSparklineType(group.Type.Value);
        if (group.DateAxis?.HasValue == true)
            proto.DateAxis = group.DateAxis.Value;
        if (group.DisplayEmptyCellsAs?.HasValue == true)
            proto.DisplayEmptyCellsAs = MapSparklineDisplayBlanks(group.DisplayEmptyCellsAs.Value);
        if (group.Markers?.HasValue == true)
            proto.Markers = group.Markers.Value;
        if (group.High?.HasValue == true)
            proto.High = group.High.Value;
        if (group.Low?.HasValue == true)
            proto.Low = group.Low.Value;
        if (group.First?.HasValue == true)
            proto.First = group.First.Value;
        if (group.Last?.HasValue == true)
            proto.Last = group.Last.Value;
        if (group.Negative?.HasValue == true)
            proto.Negative = group.Negative.Value;
        if (group.DisplayXAxis?.HasValue == true)
            proto.DisplayXAxis = group.DisplayXAxis.Value;
        if (group.DisplayHidden?.HasValue == true)
            proto.DisplayHidden = group.DisplayHidden.Value;
        if (group.MinAxisType?.HasValue == true)
            proto.MinAxisType = MapSparklineAxis(group.MinAxisType.Value);
        if (group.MaxAxisType?.HasValue == true)
            proto.MaxAxisType = MapSparklineAxis(group.MaxAxisType.Value);
        if (group.RightToLeft?.HasValue == true)
            proto.RightToLeft = group.RightToLeft.Value;

        // Each color element is converted independently; a missing element makes that color null.
        proto.SeriesColor = ConvertSparklineColor(group.SeriesColor);
        proto.NegativeColor = ConvertSparklineColor(group.NegativeColor);
        proto.AxisColor = ConvertSparklineColor(group.AxisColor);
        proto.MarkersColor = ConvertSparklineColor(group.MarkersColor);
        proto.FirstMarkerColor = ConvertSparklineColor(group.FirstMarkerColor);
        proto.LastMarkerColor = ConvertSparklineColor(group.LastMarkerColor);
        proto.HighMarkerColor = ConvertSparklineColor(group.HighMarkerColor);
        proto.LowMarkerColor = ConvertSparklineColor(group.LowMarkerColor);

        // Text is preferred, with InnerText as the fallback; an empty result leaves the group
        // formula unset.
        var formula = group.Formula?.Text ?? group.Formula?.InnerText;
        if (!string.IsNullOrEmpty(formula))
            proto.Formula = formula;

        if (group.Sparklines is not null)
        {
            foreach (var sparkline in group.Sparklines.Elements<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
            {
                var protoSparkline = BuildSparkline(sparkline);
                if (protoSparkline != null) proto.Sparklines.Add(protoSparkline);
            }
        }

        return proto;
    }

    /// <summary>
    /// A sparkline is dropped (null) only when both its reference and its formula are empty. Either
    /// one alone is enough to keep it, and only the non-empty ones are copied.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.Sparkline? BuildSparkline(
        DocumentFormat.OpenXml.Office2010.Excel.Sparkline sparkline)
    {
        if (sparkline is null)
            return null;

        var reference = sparkline.ReferenceSequence?.Text ?? sparkline.ReferenceSequence?.InnerText;
        var formula = sparkline.Formula?.Text ?? sparkline.Formula?.InnerText;

        if (string.IsNullOrEmpty(reference) && string.IsNullOrEmpty(formula))
            return null;

        var proto = new Bradavel.Coworker.Xlsx.Sparkline();
        if (!string.IsNullOrEmpty(formula))
            proto.Formula = formula;
        if (!string.IsNullOrEmpty(reference))
            proto.Reference = reference;

        return proto;
    }

    /// <summary>
    /// Equality comparisons rather than a switch map each library value to the model enum. For
    /// example, Line maps to SparklineType.Line, and any other value gives Unspecified.
    /// </summary>
    private static SparklineType MapSparklineType(
        DocumentFormat.OpenXml.Office2010.Excel.SparklineTypeValues type)
    {
        if (type == DocumentFormat.OpenXml.Office2010.Excel.SparklineTypeValues.Column)
        return SparklineType.Column;
        if (type == DocumentFormat.OpenXml.Office2010.Excel.SparklineTypeValues.Stacked)
        return SparklineType.Stacked;
        if (type == DocumentFormat.OpenXml.Office2010.Excel.SparklineTypeValues.Line)
        return SparklineType.Line;
        return SparklineType.Unspecified;
    }

    /// <summary>
    /// Maps an axis minimum/maximum mode. Group, Custom and Individual keep their names; anything
    /// else becomes Unspecified.
    /// </summary>
    private static SparklineAxisMinMax MapSparklineAxis(
        DocumentFormat.OpenXml.Office2010.Excel.SparklineAxisMinMaxValues axis)
    {
        if (axis == DocumentFormat.OpenXml.Office2010.Excel.SparklineAxisMinMaxValues.Group)
        return SparklineAxisMinMax.Group;
        if (axis == DocumentFormat.OpenXml.Office2010.Excel.SparklineAxisMinMaxValues.Custom)
        return SparklineAxisMinMax.Custom;
        if (axis == DocumentFormat.OpenXml.Office2010.Excel.SparklineAxisMinMaxValues.Individual)
        return SparklineAxisMinMax.Individual;
        return SparklineAxisMinMax.Unspecified;
    }

    /// <summary>
    /// Maps how empty cells are drawn. Gap, Zero and Span keep their names; any other value becomes
    /// Unspecified.
    /// </summary>
    private static SparklineDisplayBlanksAs MapSparklineDisplayBlanks(
        DocumentFormat.OpenXml.Office2010.Excel.DisplayBlanksAsValues value)
    {
        if (value == DocumentFormat.OpenXml.Office2010.Excel.DisplayBlanksAsValues.Gap)
        return SparklineDisplayBlanksAs.Gap;
        if (value == DocumentFormat.OpenXml.Office2010.Excel.DisplayBlanksAsValues.Zero)
        return SparklineDisplayBlanksAs.Zero;
        if (value == DocumentFormat.OpenXml.Office2010.Excel.DisplayBlanksAsValues.Span)
        return SparklineDisplayBlanksAs.Span;
        return SparklineDisplayBlanksAs.Unspecified;
    }

    /// <summary>
    /// The five attributes of the extension color are copied into a spreadsheet Color, so sparkline
    /// colors go through the same ToProtoColor conversion as other spreadsheet colors.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Color? ConvertSparklineColor(DocumentFormat.OpenXml.Office2010.Excel.ColorType? source)
    {
        if (source is null)
            return null;

        var normalized = new DocumentFormat.OpenXml.Spreadsheet.Color
        {
            Rgb = source.Rgb,
            Theme = source.Theme,
            Indexed = source.Indexed,
            Tint = source.Tint,
            Auto = source.Auto
        };

        return ToProtoColor(normalized);
    }

    /// <summary>
    /// Null means the worksheet has no table-parts element. A list, possibly empty, is returned
    /// when the element exists, even if every reference in it was skipped.
    /// </summary>
    private static List<Bradavel.Coworker.Xlsx.Table>? ExtractTables(WorksheetPart worksheetPart)
    {
        var tablePartIds = worksheetPart.Worksheet.GetFirstChild<TableParts>();
        if (tablePartIds is null)
            return null;

        var list = new List<Bradavel.Coworker.Xlsx.Table>();
        foreach (var tableRef in tablePartIds.Elements<TablePart>())
        {
            // A reference without a relationship id cannot be resolved to a part, so it is
            // skipped.
            var relId = tableRef.Id?.Value;
            if (string.IsNullOrEmpty(relId))
                continue;

            // The as-cast yields null when the related part is not a table definition, and such
            // references are skipped along with parts that have no table.
            var tablePart = worksheetPart.GetPartById(relId) as TableDefinitionPart;
            var sourceTable = tablePart?.Table;
            if (sourceTable is null)
                continue;

            // Missing identity values fall back to 0 for the id and to the empty string for the
            // names and range.
            var protoTable = new Bradavel.Coworker.Xlsx.Table
            {
                Id = (int)(sourceTable.Id?.Value ?? 0U),
                Name = sourceTable.Name?.Value ?? string.Empty,
                DisplayName = sourceTable.DisplayName?.Value ?? string.Empty,
                Ref = sourceTable.Reference?.Value ?? string.Empty
            };

            if (sourceTable.TotalsRowShown is not null && sourceTable.TotalsRowShown.HasValue)
                protoTable.TotalsRowShown = sourceTable.TotalsRowShown.Value;
            if (sourceTable.HeaderRowCount is not null && sourceTable.HeaderRowCount.HasValue)
                protoTable.HeaderRowCount = (int)sourceTable.HeaderRowCount.Value;
            if (sourceTable.TotalsRowCount is not null && sourceTable.TotalsRowCount.HasValue)
                protoTable.TotalsRowCount = (int)sourceTable.TotalsRowCount.Value;

            var dataFormatId = sourceTable.DataFormatId;
            // At table level only a non-zero data format id is copied, whereas the column-level id
            // below is copied whenever present, including 0.
            if (dataFormatId is not null && dataFormatId.HasValue && dataFormatId.Value != 0) {
                protoTable.DataDxfId = (int)dataFormatId.Value;
            }

            if (sourceTable.HeaderRowBorderFormatId is not null && sourceTable.HeaderRowBorderFormatId.HasValue)
                protoTable.HeaderRowBorderDxfId = (int)sourceTable.HeaderRowBorderFormatId.Value;

            var headerRowCellStyle = sourceTable.HeaderRowCellStyle?.Value;
            if (!string.IsNullOrEmpty(headerRowCellStyle))
                protoTable.HeaderRowCellStyle = headerRowCellStyle;

            var sourceColumns = sourceTable.TableColumns;
            if (sourceColumns is not null)
            {
                foreach (var column in sourceColumns.Elements<DocumentFormat.OpenXml.Spreadsheet.TableColumn>())
                {
                    var protoColumn = new Bradavel.Coworker.Xlsx.TableColumn
                    {
                        Id = (int)(column.Id?.Value ?? 0U),
                        Name = column.Name?.Value ?? string.Empty
                    };

                    // An empty totals label is treated as absent and left unset.
                    if (!string.IsNullOrEmpty(column.TotalsRowLabel))
                        protoColumn.TotalsRowLabel = column.TotalsRowLabel;
                    if (column.TotalsRowFunction is not null)
                    {
                        // A function that MapTotalsRowFunction does not recognise comes back null
                        // and leaves the column's function unset.
                        var functionValue = MapTotalsRowFunction(column.TotalsRowFunction.Value);
                        if (!string.IsNullOrEmpty(functionValue))
                            protoColumn.TotalsRowFunction = functionValue;
                    }

                    var totalsFormula = column.TotalsRowFormula;
                    if (totalsFormula is not null)
                    {
                        // Unlike the names above, the formula text is copied whenever it is not
                        // null, so an empty formula is kept as an empty string.
                        var formulaText = totalsFormula.Text;
                        if (formulaText is not null)
                            protoColumn.TotalsRowFormula = formulaText;
                        if (totalsFormula.Array is not null && totalsFormula.Array.HasValue)
                            protoColumn.TotalsRowFormulaArray = totalsFormula.Array.Value;
                    }

                    var columnDataFormatId = column.DataFormatId;
                    if (columnDataFormatId is not null && columnDataFormatId.HasValue) {
                        protoColumn.DataDxfId = (int)columnDataFormatId.Value;
                    }

                    // The calculated column formula follows the same rule as the totals formula:
                    // non-null text is copied, and the array flag is copied only when present.
                    var calculatedColumnFormula = column.CalculatedColumnFormula;
                    if (calculatedColumnFormula is not null)
                    {
                        var formulaText = calculatedColumnFormula.Text;
                        if (formulaText is not null)
                            protoColumn.CalculatedColumnFormula = formulaText;
                        if (calculatedColumnFormula.Array is not null && calculatedColumnFormula.Array.HasValue)
                            protoColumn.CalculatedColumnFormulaArray = calculatedColumnFormula.Array.Value;
                    }

                    protoTable.Columns.Add(protoColumn);
                }
            }

            var style = sourceTable.TableStyleInfo;
            if (style is not null)
            {
                // A style without a name still produces a style object with an empty name. The
                // four show flags are copied only when present.
                var protoStyle = new Bradavel.Coworker.Xlsx.TableStyleInfo
                {
                    Name = style.Name?.Value ?? string.Empty
                };
                if (style.ShowFirstColumn is not null && style.ShowFirstColumn.HasValue)
                    protoStyle.ShowFirstColumn = style.ShowFirstColumn.Value;
                if (style.ShowLastColumn is not null && style.ShowLastColumn.HasValue)
                    protoStyle.ShowLastColumn = style.ShowLastColumn.Value;
                if (style.ShowRowStripes is not null && style.ShowRowStripes.HasValue)
                    protoStyle.ShowRowStripes = style.ShowRowStripes.Value;
                if (style.ShowColumnStripes is not null && style.ShowColumnStripes.HasValue)
                    protoStyle.ShowColumnStripes = style.ShowColumnStripes.Value;

                protoTable.Style = protoStyle;
            }

            var autoFilter = sourceTable.AutoFilter;
            if (autoFilter is not null)
            {
                // A null result from ParseAutoFilter leaves the table's filter unset.
                var parsedFilter = ParseAutoFilter(autoFilter);
                if (parsedFilter is not null)
                    protoTable.AutoFilter = parsedFilter;
            }

            var sortState = sourceTable.SortState;
            if (sortState is not null)
            {
                // Whatever ParseSortState returns is assigned directly, with no null check.
                protoTable.SortState = ParseSortState(sortState);
            }

            list.Add(protoTable);
        }

        return list;
    }

    /// <summary>
    /// Each library value is turned into its lower-camel token. For example, CountNumbers gives
    /// "countNums" and StandardDeviation gives "stdDev". A value outside the ten listed gives null,
    /// which callers treat as "do not set".
    /// </summary>
    private static string? MapTotalsRowFunction(TotalsRowFunctionValues function)
    {
        if (function == TotalsRowFunctionValues.None)
            return "none";
        if (function == TotalsRowFunctionValues.Sum)
            return "sum";
        if (function == TotalsRowFunctionValues.Minimum)
            return "min";
        if (function == TotalsRowFunctionValues.Maximum)
            return "max";
        if (function == TotalsRowFunctionValues.Average)
            return "average";
        if (function == TotalsRowFunctionValues.Count)
            return "count";
        if (function == TotalsRowFunctionValues.CountNumbers)
            return "countNums";
        if (function == TotalsRowFunctionValues.StandardDeviation)
            return "stdDev";
        if (function == TotalsRowFunctionValues.Variance)
            return "var";
        if (function == TotalsRowFunctionValues.Custom)
            return "custom";
        return null;
    }
}

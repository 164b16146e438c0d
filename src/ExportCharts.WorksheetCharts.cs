/*
 * Writes the charts of one worksheet into its drawing. For each drawing that carries a chart, it
 * builds a chart part and wraps a reference to that part in a graphic frame. It then places the
 * frame in a one-cell or two-cell anchor and passes the anchor to a callback supplied by the
 * caller. Anchor positions come from string fields parsed as non-negative integers, and bad input
 * raises InvalidOperationException. New shape ids continue after the highest id already in the
 * drawing, and a separate helper copies string chart points into an SDK string data element.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using System.Globalization;
using System.Linq;
using BarChartType = DocumentFormat.OpenXml.Drawing.Charts.BarChart;
using BubbleChartType = DocumentFormat.OpenXml.Drawing.Charts.BubbleChart;
using LineChartType = DocumentFormat.OpenXml.Drawing.Charts.LineChart;
using PieChartType = DocumentFormat.OpenXml.Drawing.Charts.PieChart;
using RadarChartType = DocumentFormat.OpenXml.Drawing.Charts.RadarChart;
using ScatterChartType = DocumentFormat.OpenXml.Drawing.Charts.ScatterChart;

internal static partial class ExportCharts
{
    /// <summary>
    /// Copies the optional point count and then every point in source order. The first point that
    /// lacks an index, has an index above int.MaxValue or lacks a value throws, and points appended
    /// before it stay in stringData.
    /// </summary>
    private static void PopulateChartStringData(
        DocumentFormat.OpenXml.Drawing.Charts.StringDataType stringData,
        Bradavel.Coworker.Pptx.ChartStringData sourceData)
    {
        // The count element is written only when the source flags it, so an unset count is left
        // out of the output.
        if (sourceData.HasPointCount)
        {
            stringData.PointCount = new PointCount
            {
                Val = sourceData.PointCount
            };
        }

        foreach (var sourcePoint in sourceData.Points)
        {
            if (!sourcePoint.HasIndex)
            {
                throw new InvalidOperationException(
                    "A classic chart string point requires an index.");
            }

            // The source index is unsigned, so indexes above int.MaxValue are rejected here.
            if (sourcePoint.Index > 2147483647u)
            {
                throw new InvalidOperationException(
                    $"Classic chart string point index {sourcePoint.Index} exceeds the SDK limit.");
            }

            if (!sourcePoint.HasValue)
            {
                throw new InvalidOperationException(
                    "A classic chart string point requires a value.");
            }

            // The point's text is wrapped in a NumericValue child element, which is how the SDK
            // holds the text of a string point.
            var point = new StringPoint
            {
                Index = sourcePoint.Index,
                NumericValue = new NumericValue(sourcePoint.Value)
            };

            stringData.Append(point);
        }
    }
    /// <summary>
    /// Returns without touching the package when the sheet has no drawings. Anchors are not
    /// appended to the WorksheetDrawing here, so the callback decides where each one goes.
    /// </summary>
    public static void WriteChartsForSheet(WorksheetPart worksheetPart,
        Bradavel.Coworker.Xlsx.Sheet sheet,
        Action<Bradavel.Coworker.Xlsx.Drawing, OpenXmlElement> addDrawingAnchor)
    {
        if (sheet.Drawings == null || sheet.Drawings.Count == 0)
            return;

        // Reusing an existing part means repeated calls add charts to the same drawing instead of
        // replacing it.
        var drawingsPart = worksheetPart.DrawingsPart ?? worksheetPart.AddNewPart<DrawingsPart>();
        if (drawingsPart.WorksheetDrawing == null)
            drawingsPart.WorksheetDrawing = new WorksheetDrawing();

        XlsxExport.EnsureWorksheetHasDrawingReference(worksheetPart, drawingsPart);

        // A frame whose Id is unset counts as 0 in the scan. Existing ids 1, 2 and 5 give a next
        // id of 6, no frames leave it at 1, and an exception during the scan also leaves it at 1.
        uint nextShapeId = 1;
        try
        {
            var existingIds = drawingsPart.WorksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties>()
                .Select(static p => p.Id?.Value ?? 0u);
            if (existingIds.Any())
                nextShapeId = existingIds.Max() + 1;
        }
        catch
        {
        }

        foreach (var drawing in sheet.Drawings)
        {
            if (drawing.Chart == null)
                continue;

            // When BuildChartSpace returns null, the drawing is skipped before any part or id is
            // used.
            var chartSpace = BuildChartSpace(drawing.Chart);
            if (chartSpace == null)
                continue;

            // The chart part must exist before the frame is built, because GetIdOfPart supplies
            // the relationship id stored in the ChartReference.
            var chartPart = drawingsPart.AddNewPart<ChartPart>();
            chartPart.ChartSpace = chartSpace;

            // The frame's transform is all zeros, so the chart's on-sheet position and size come
            // only from the anchor.
            var frame = new DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame { Macro = string.Empty };
            frame.Append(
                new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameProperties(
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties { Id = nextShapeId++, Name = "Chart" },
                    new DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGraphicFrameDrawingProperties()),
                new DocumentFormat.OpenXml.Drawing.Spreadsheet.Transform(
                    new Offset { X = 0L, Y = 0L },
                    new Extents { Cx = 0L, Cy = 0L }),
                new Graphic(
                    new GraphicData(
                        new ChartReference { Id = drawingsPart.GetIdOfPart(chartPart) })
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }));

            var anchor = BuildChartAnchor(drawing, frame);
            addDrawingAnchor(drawing, anchor);
        }
    }

    /// <summary>
    /// Uses a two-cell anchor when both from and to are given, and throws when only to is given.
    /// Otherwise it builds a one-cell anchor from the from marker, or from the sheet origin when
    /// there is none. For example, a from anchor with ExtentCx "3048000" and a blank ExtentCy
    /// yields Cx 3048000 and Cy 0.
    /// </summary>
    private static OpenXmlElement BuildChartAnchor(Bradavel.Coworker.Xlsx.Drawing drawing, DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame frame)
    {
        var hasFrom = drawing.FromAnchor != null;
        var hasTo = drawing.ToAnchor != null;
        var hasExtCx = !string.IsNullOrWhiteSpace(drawing.ExtentCx);
        var hasExtCy = !string.IsNullOrWhiteSpace(drawing.ExtentCy);

        if (hasFrom && hasTo)
        {
            // The children are appended in the order from marker, to marker, frame, client data,
            // which is the sequence the anchor schema expects.
            var twoCellAnchor = new TwoCellAnchor();
            twoCellAnchor.Append(BuildFromMarker(drawing));
            twoCellAnchor.Append(BuildToMarker(drawing));
            twoCellAnchor.Append(frame);
            twoCellAnchor.Append(new ClientData());
            return twoCellAnchor;
        }

        if (hasTo)
        {
            throw new InvalidOperationException(
                "Invalid chart anchor: toAnchor requires fromAnchor.");
        }

        var oneCellAnchor = new OneCellAnchor();
        oneCellAnchor.Append(hasFrom ? BuildFromMarker(drawing) : BuildOriginMarker());
        var x = new Extent
        {
            Cx = hasExtCx ? ParseNonNegativeLong(drawing.ExtentCx, "extentCx") : 0L,
            Cy = hasExtCy ? ParseNonNegativeLong(drawing.ExtentCy, "extentCy") : 0L
        };
        // Blank extents become 0, but a non-blank extent that does not parse still throws.
        oneCellAnchor.Extent = x;
        oneCellAnchor.Append(frame);
        oneCellAnchor.Append(new ClientData());
        return oneCellAnchor;
    }

    private static FromMarker BuildFromMarker(Bradavel.Coworker.Xlsx.Drawing drawing)
    {
        if (drawing.FromAnchor == null)
        {
            throw new InvalidOperationException(
                "Invalid chart anchor: fromAnchor is required.");
        }

        // Each field is parsed and then written back in invariant form, so " +007 " is stored as
        // "7"; column, column offset, row, row offset is the order the marker schema requires.
        return new FromMarker(
            new ColumnId(ParseNonNegativeLong(drawing.FromAnchor.ColId, "fromAnchor.colId").ToString(CultureInfo.InvariantCulture)),
            new ColumnOffset(ParseNonNegativeLong(drawing.FromAnchor.ColOffset, "fromAnchor.colOffset").ToString(CultureInfo.InvariantCulture)),
            new RowId(ParseNonNegativeLong(drawing.FromAnchor.RowId, "fromAnchor.rowId").ToString(CultureInfo.InvariantCulture)),
            new RowOffset(ParseNonNegativeLong(drawing.FromAnchor.RowOffset, "fromAnchor.rowOffset").ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Column 0 and row 0 with zero offsets put the chart at the top-left corner of the sheet.
    /// </summary>
    private static FromMarker BuildOriginMarker()
    {
        return new FromMarker(
            new ColumnId("0"),
            new ColumnOffset("0"),
            new RowId("0"),
            new RowOffset("0"));
    }

    private static ToMarker BuildToMarker(Bradavel.Coworker.Xlsx.Drawing drawing)
    {
        if (drawing.ToAnchor == null)
        {
            throw new InvalidOperationException(
                "Invalid chart anchor: toAnchor is required for two-cell anchors.");
        }

        return new ToMarker(
            new ColumnId(ParseNonNegativeLong(drawing.ToAnchor.ColId, "toAnchor.colId").ToString(CultureInfo.InvariantCulture)),
            new ColumnOffset(ParseNonNegativeLong(drawing.ToAnchor.ColOffset, "toAnchor.colOffset").ToString(CultureInfo.InvariantCulture)),
            new RowId(ParseNonNegativeLong(drawing.ToAnchor.RowId, "toAnchor.rowId").ToString(CultureInfo.InvariantCulture)),
            new RowOffset(ParseNonNegativeLong(drawing.ToAnchor.RowOffset, "toAnchor.rowOffset").ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// A null, non-numeric or negative value throws, and the message names the field.
    /// NumberStyles.Integer allows surrounding whitespace and a leading sign, so "-0" parses as 0
    /// and is accepted.
    /// </summary>
    private static long ParseNonNegativeLong(string value, string fieldName)
    {
        if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsedValue) || parsedValue < 0)
        {
            throw new InvalidOperationException(
                $"Invalid chart anchor field '{fieldName}': expected a non-negative integer value.");
        }

        return parsedValue;
    }
}

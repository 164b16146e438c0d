/*
 * Converts chart elements into DOCX drawings that point at newly created chart parts. Callers
 * first build a lookup of charts with BuildChartLookup, then call BuildChartParagraph or
 * BuildChartRun for each element, passing the same nextDrawingId counter by reference so that each
 * drawing takes a fresh id. For each element, the chart is found by its reference id and converted
 * to c:chartSpace XML. That XML is stored in a ChartPart added to the given document, header or
 * footer part, and a run is returned whose drawing points at that part through its relationship
 * id, placed either inline or anchored.
 */
namespace Bradavel.Coworker.Pptx;

using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

internal static class ExportDocxCharts
{
    /// <summary>
    /// Keys are compared case-insensitively and each chart is also stored under its id with leading
    /// slashes removed, so "/charts/c1" can be found as "charts/c1". A trimmed alias never replaces
    /// an existing key, but a later chart with the same exact id overwrites the earlier one. Null
    /// charts and charts with empty ids are skipped, and a null sequence gives an empty lookup.
    /// </summary>
    internal static IReadOnlyDictionary<string, Chart> BuildChartLookup(IEnumerable<Chart> charts)
    {
        var lookup = new Dictionary<string, Chart>(StringComparer.OrdinalIgnoreCase);
        if (charts is null)
            return lookup;
        foreach (var chart in charts)
        {
            if (chart is null || string.IsNullOrEmpty(chart.Id))
                continue;
            lookup[chart.Id] = chart;
            var trimmed = chart.Id.TrimStart('/');
            if (!lookup.ContainsKey(trimmed))
                lookup[trimmed] = chart;
        }
        return lookup;
    }

    internal static DocumentFormat.OpenXml.Wordprocessing.Paragraph? BuildChartParagraph(
        OpenXmlPartContainer partContainer,
        Element element,
        IReadOnlyDictionary<string, Chart> chartLookup,
        ref uint nextDrawingId)
    {
        var run = BuildChartRun(partContainer, element, chartLookup, ref nextDrawingId);
        return run is null ? null : ExportDocxDrawingPlacement.BuildInlineDrawingParagraph(element, run);
    }

    internal static DocumentFormat.OpenXml.Wordprocessing.Run? BuildChartRun(
        OpenXmlPartContainer partContainer,
        Element element,
        IReadOnlyDictionary<string, Chart> chartLookup,
        ref uint nextDrawingId)
    {
        var chartId = element.ChartReference?.Id;
        if (string.IsNullOrEmpty(chartId))
            throw new InvalidOperationException("DOCX chart element is missing chart_reference.id.");
        // The lookup is tried with the raw id first, then with leading slashes removed, which
        // mirrors the aliases BuildChartLookup stores.
        if (!chartLookup.TryGetValue(chartId, out var chart))
        {
            var trimmed = chartId.TrimStart('/');
            if (!chartLookup.TryGetValue(trimmed, out chart))
                throw new InvalidOperationException($"DOCX chart element references missing chart '{chartId}'.");
        }

        var chartSpace = ExportCharts.BuildChartSpace(chart)
            ?? throw new InvalidOperationException($"DOCX chart '{chartId}' could not be exported to c:chartSpace.");
        // The part must be added to the container before GetIdOfPart, because the returned
        // relationship id is what the c:chart reference inside the drawing uses to find this part.
        var chartPart = AddChartPart(partContainer);
        chartPart.ChartSpace = chartSpace;
        var relationshipId = partContainer.GetIdOfPart(chartPart);
        var drawing = BuildDrawing(element, relationshipId, ref nextDrawingId);
        return new DocumentFormat.OpenXml.Wordprocessing.Run(drawing);
    }

    /// <summary>
    /// Only main document, header and footer parts are accepted as owners of a chart relationship.
    /// Any other container throws.
    /// </summary>
    private static ChartPart AddChartPart(OpenXmlPartContainer partContainer)
    {
        return partContainer switch
        {
            MainDocumentPart mainDocumentPart => mainDocumentPart.AddNewPart<ChartPart>(),
            HeaderPart headerPart => headerPart.AddNewPart<ChartPart>(),
            FooterPart footerPart => footerPart.AddNewPart<ChartPart>(),
            _ => throw new InvalidOperationException(
                "Unsupported DOCX chart relationship container."),
        };
    }

    private static DocumentFormat.OpenXml.Wordprocessing.Drawing BuildDrawing(
        Element element,
        string relationshipId,
        ref uint nextDrawingId)
    {
        // The extents are checked before the drawing id is resolved, so an element without a
        // usable bbox throws before the shared counter advances.
        var (cx, cy) = RequireChartExtents(element);
        var name = string.IsNullOrWhiteSpace(element.Name) ? "Chart" : element.Name;
        var drawingId = ResolveDrawingId(element.Id, ref nextDrawingId);
        var graphic = BuildChartGraphic(relationshipId);
        if (ExportDocxDrawingPlacement.ShouldUseAnchor(element))
            return new DocumentFormat.OpenXml.Wordprocessing.Drawing(BuildAnchor(element, graphic, drawingId, name, cx, cy));
        return new DocumentFormat.OpenXml.Wordprocessing.Drawing(BuildInline(element, graphic, drawingId, name, cx, cy));
    }

    private static DocumentFormat.OpenXml.Drawing.Graphic BuildChartGraphic(string relationshipId) =>
        new(
            new GraphicData(
                new DocumentFormat.OpenXml.Drawing.Charts.ChartReference { Id = relationshipId }
            )
            {
                // This URI marks the graphic data as holding a DrawingML chart reference rather
                // than a picture or other graphic.
                Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart",
            }
        );

    private static DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline BuildInline(
        Element element,
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        uint drawingId,
        string drawingName,
        long cx,
        long cy)
    {
        var inline = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent { Cx = cx, Cy = cy },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent
            {
                LeftEdge = 0L,
                TopEdge = 0L,
                RightEdge = 0L,
                BottomEdge = 0L,
            },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties
            {
                Id = drawingId,
                Name = drawingName,
            },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(
                new GraphicFrameLocks { NoChangeAspect = true }
            ),
            graphic
        )
        {
            // The distances start at zero and are then adjusted by ApplyInlineDistances from the
            // element's placement.
            DistanceFromTop = 0U,
            DistanceFromBottom = 0U,
            DistanceFromLeft = 0U,
            DistanceFromRight = 0U,
        };
        ExportDocxDrawingPlacement.ApplyInlineDistances(inline, element);
        return inline;
    }

    private static DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor BuildAnchor(
        Element element,
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        uint drawingId,
        string drawingName,
        long cx,
        long cy)
    {
        // The children are passed in the order the wp:anchor schema sequence expects: simplePos,
        // positionH, positionV, extent, effectExtent, wrap, docPr, cNvGraphicFramePr, graphic.
        var anchor = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.SimplePosition { X = 0L, Y = 0L },
            ExportDocxDrawingPlacement.BuildHorizontalPosition(element),
            ExportDocxDrawingPlacement.BuildVerticalPosition(element),
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent { Cx = cx, Cy = cy },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent
            {
                LeftEdge = 0L,
                TopEdge = 0L,
                RightEdge = 0L,
                BottomEdge = 0L,
            },
            ExportDocxDrawingPlacement.BuildWrap(element.Placement),
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties
            {
                Id = drawingId,
                Name = drawingName,
            },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(
                new GraphicFrameLocks { NoChangeAspect = true }
            ),
            graphic
        );
        ExportDocxDrawingPlacement.ApplyAnchorAttributes(anchor, element);
        return anchor;
    }

    private static (long Cx, long Cy) RequireChartExtents(Element element)
    {
        var bbox = element.Bbox;
        // Width and height are in EMUs, and both must be greater than zero.
        if (bbox is null || bbox.WidthEmu <= 0 || bbox.HeightEmu <= 0)
            throw new InvalidOperationException(
                "DOCX chart export requires a positive element.bbox width_emu and height_emu.");
        return (bbox.WidthEmu, bbox.HeightEmu);
    }

    private static uint ResolveDrawingId(string? rawId, ref uint nextDrawingId)
    {
        // The counter advances on every call, even when an id parsed from the element is used
        // instead.
        var fallback = nextDrawingId++;
        if (string.IsNullOrEmpty(rawId))
            return fallback;
        var semicolon = rawId.IndexOf(';');
        // Only the text before the first semicolon is read. For example, "chart-7;slide2" gives
        // "chart-7", which parses to 7. "chart-0", "chart-x" or any id without the prefix falls
        // back to the counter value.
        var segment = semicolon >= 0 ? rawId[..semicolon] : rawId;
        if (segment.StartsWith("chart-", StringComparison.OrdinalIgnoreCase)
            && uint.TryParse(segment["chart-".Length..], NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed)
            && parsed > 0)
        {
            return parsed;
        }
        return fallback;
    }
}

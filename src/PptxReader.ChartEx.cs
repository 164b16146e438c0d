/*
 * Converts an Office 2016 extended chart (cx:chartSpace) into the Pptx.Chart proto, reading the
 * title, legend, series and plot area in that order. Series data is not nested inside each series:
 * the chart-level data blocks are first indexed by id, and each series then finds its block
 * through its data-id reference. The chart type and the per-type option objects (histogram,
 * box-whisker, treemap, waterfall) are chart-wide, so they are filled from whichever series
 * supplies them first, and a pareto-line series can override the type. Axes and the plot-area and
 * chart-space shapes are applied only after every series has been read.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DrawingChart = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using Pptx = Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Reads a chart-ex (<c>cx:chartSpace</c>: histogram, pareto, box-whisker, funnel,
    /// sunburst, treemap, waterfall, region map) into the <see cref="Pptx.Chart"/> proto:
    /// the counterpart of the classic <c>ExtractFromChartSpace</c>. Style and external
    /// data come from the owning part and are applied by the caller.
    /// </summary>
    public static Pptx.Chart ExtractFromExtendedChartSpace(DrawingChart.ChartSpace? chartSpace)
    {
        var chart = chartSpace?.Chart;
        var plotArea = chart?.PlotArea;
        // Both the chart and its plot area are required. A chart-ex without either yields null
        // rather than an empty proto, so callers must handle a null result.
        if (chart == null || plotArea == null) return null;
        var result = new Pptx.Chart();

        // Local helper shared by the legend, series, plot area and chart space. Fill and outline
        // are parsed separately, and each setter runs only when its part parsed, so a shape with
        // an outline but no fill leaves the target's fill untouched.
        void ReadShape(DrawingChart.ShapeProperties? shape, System.Action<Pptx.Fill> fill, System.Action<Pptx.Line> line)
        {
            if (shape == null) return;
            if (ToProtoFill(shape, null) is { } parsedFill) fill(parsedFill);
            if (ParseLine(shape.GetFirstChild<Outline>(), null) is { } parsedLine) line(parsedLine);
        }

        if (chart.ChartTitle is { } title)
        {
            // Each title attribute is copied only when it is present, so an omitted attribute
            // leaves the proto field unset rather than defaulted.
            if (title.Pos?.Value is { } titlePosition) result.TitlePosition = MapChartTitlePosition(titlePosition);
            if (title.Align?.Value is { } titleAlignment) result.TitleAlignment = MapChartTitleAlignment(titleAlignment);
            if (title.Overlay?.Value is { } titleOverlay) result.TitleOverlay = titleOverlay;
            if (title.Text is { } titleText)
            {
                result.TitleText = ToProtoChartText(titleText);
                // The title keeps both the structured text and its flattened string. The string is
                // derived from the structured form, so the two agree.
                result.Title = GetChartTextValue(result.TitleText);
            }
            // Text properties on the title take precedence. The style of the rich text body's
            // single run is used only when no txPr style parses.
            var titleStyle = ParseTextStyle(title.TxPrTextBody) ?? ParseSingleRunRichTextStyle(title.Text?.RichTextBody);
            if (titleStyle != null) result.TitleTextStyle = titleStyle;
        }

        if (chart.Legend is { } legend)
        {
            // HasLegend is set by the presence of the legend element alone, whatever the element
            // contains.
            result.HasLegend = true;
            var side = legend.Pos?.Value;
            // Top with max alignment is tested before plain top so that it maps to TopRight. For
            // example, pos=t with align=ctr gives Top, while pos=t with align=max gives TopRight.
            // A missing or unlisted side yields Unspecified.
            var legendProto = new Pptx.Legend
            {
                Position =
                    side == DrawingChart.SidePos.T && legend.Align?.Value == DrawingChart.PosAlign.Max ? Pptx.LegendPosition.TopRight :
                    side == DrawingChart.SidePos.T ? Pptx.LegendPosition.Top :
                    side == DrawingChart.SidePos.L ? Pptx.LegendPosition.Left :
                    side == DrawingChart.SidePos.R ? Pptx.LegendPosition.Right :
                    side == DrawingChart.SidePos.B ? Pptx.LegendPosition.Bottom :
                    Pptx.LegendPosition.Unspecified,
            };
            if (legend.Overlay?.Value is { } legendOverlay) legendProto.Overlay = legendOverlay;
            ReadShape(legend.ShapeProperties, f => legendProto.Fill = f, l => legendProto.Stroke = l);
            if (ParseTextStyle(legend.TxPrTextBody) is { } legendStyle) legendProto.TextStyle = legendStyle;
            result.Legend = legendProto;
        }

        var dataById = new Dictionary<uint, DrawingChart.Data>();
        foreach (var data in chartSpace.ChartData?.Elements<DrawingChart.Data>() ?? Enumerable.Empty<DrawingChart.Data>())
        {
            // TryAdd keeps the first data block for a repeated id and silently ignores later ones.
            // Blocks without an id cannot be referenced, so they are skipped.
            if (data.Id?.Value is { } dataId) dataById.TryAdd(dataId, data);
        }

        foreach (var series in plotArea.PlotAreaRegion?.Elements<DrawingChart.Series>() ?? Enumerable.Empty<DrawingChart.Series>())
        {
            var layout = series.LayoutId?.Value;
            // The chart type comes from the first series, except that any pareto-line series
            // forces Pareto. For example, layouts [clusteredColumn, paretoLine] give Histogram
            // after the first series and Pareto after the second. An unlisted first layout leaves
            // Unspecified, so the next series gets a chance to set the type.
            if (result.Type == Pptx.Chart.Types.ChartType.Unspecified || layout == DrawingChart.SeriesLayout.ParetoLine)
            {
                result.Type =
                    layout == DrawingChart.SeriesLayout.ParetoLine ? Pptx.Chart.Types.ChartType.Pareto :
                    layout == DrawingChart.SeriesLayout.ClusteredColumn ? Pptx.Chart.Types.ChartType.Histogram :
                    layout == DrawingChart.SeriesLayout.BoxWhisker ? Pptx.Chart.Types.ChartType.BoxWhisker :
                    layout == DrawingChart.SeriesLayout.Funnel ? Pptx.Chart.Types.ChartType.Funnel :
                    layout == DrawingChart.SeriesLayout.Sunburst ? Pptx.Chart.Types.ChartType.Sunburst :
                    layout == DrawingChart.SeriesLayout.Treemap ? Pptx.Chart.Types.ChartType.Treemap :
                    layout == DrawingChart.SeriesLayout.Waterfall ? Pptx.Chart.Types.ChartType.Waterfall :
                    layout == DrawingChart.SeriesLayout.RegionMap ? Pptx.Chart.Types.ChartType.Map :
                    Pptx.Chart.Types.ChartType.Unspecified;
            }

            var proto = new Pptx.Series();
            if (series.OwnerIdx?.Value is { } ownerIndex) proto.OwnerIndex = ownerIndex;
            if (series.Hidden?.Value is { } hidden) proto.Hidden = hidden;
            if (!string.IsNullOrEmpty(series.UniqueId?.Value)) proto.UniqueId = series.UniqueId.Value;
            if (series.Text is { } seriesText)
            {
                proto.Name = GetChartTextValue(ToProtoChartText(seriesText));
                // When the series name has a text-data formula, its text is stored in StringCache
                // alongside the resolved name.
                if (seriesText.TextData?.GetFirstChild<DrawingChart.Formula>()?.Text is { } nameFormula) proto.StringCache = nameFormula;
            }
            ReadShape(series.ShapeProperties, f => proto.Fill = f, l => proto.Stroke = l);
            foreach (var point in series.Elements<DrawingChart.DataPoint>())
            {
                // Data points and axis ids that fail to parse are dropped one by one instead of
                // failing the whole series.
                if (ParseChartDataPoint(point) is { } parsedPoint) proto.Points.Add(parsedPoint);
            }
            if (ParseChartDataLabels(series.GetFirstChild<DrawingChart.DataLabels>()) is { } labels) proto.DataLabels = labels;
            foreach (var axisId in series.Elements<DrawingChart.AxisId>())
            {
                if (ParseChartSeriesAxisId(axisId) is { } id) proto.AxisIds.Add(id);
            }

            // A series without a data-id, or whose id matches no data block, keeps empty
            // categories and values.
            if (series.GetFirstChild<DrawingChart.DataId>()?.Val?.Value is { } seriesDataId && dataById.TryGetValue(seriesDataId, out var seriesData))
            {
                // Only the first string dimension of type cat becomes categories; any other string
                // dimensions are ignored.
                if (seriesData.Elements<DrawingChart.StringDimension>().FirstOrDefault(d => d.Type?.Value == DrawingChart.StringDimensionType.Cat) is { } categories)
                {
                    if (categories.GetFirstChild<DrawingChart.Formula>()?.Text is { } categoryFormula) proto.CategoryFormula = categoryFormula;
                    var levels = categories.Elements<DrawingChart.StringLevel>().ToList();
                    // One level produces flat Categories, and several levels produce hierarchical
                    // CategoryPaths instead. With zero levels, both stay empty.
                    if (levels.Count == 1)
                    {
                        if (levels[0].PtCount?.Value is { } categoryCount) proto.CategoryPointCount = categoryCount;
                        foreach (var value in levels[0].Elements<DrawingChart.ChartStringValue>())
                        {
                            proto.Categories.Add(value.Text ?? string.Empty);
                            // A point without an index gets its position among the values read so
                            // far. For example, values with idx 0, none and 5 yield indices 0, 1
                            // and 5.
                            proto.CategoryIndices.Add(value.Index?.Value ?? (uint)proto.CategoryIndices.Count);
                        }
                    }
                    else if (levels.Count > 1)
                    {
                        // Values from all levels are merged by point index in level order, so each
                        // path lists its labels level by level. For example, level one {0:"Q1",
                        // 1:"Q2"} and level two {0:"North"} give the paths ["Q1","North"] and
                        // ["Q2"], with CategoryIndices [0, 1].
                        var paths = new Dictionary<uint, Pptx.CategoryPath>();
                        foreach (var value in levels.SelectMany(level => level.Elements<DrawingChart.ChartStringValue>()))
                        {
                            // A missing index falls back to 0, so such a value joins point 0's
                            // path instead of starting a new one.
                            var index = value.Index?.Value ?? 0;
                            if (!paths.TryGetValue(index, out var path))
                            {
                                paths[index] = path = new Pptx.CategoryPath();
                                proto.CategoryPaths.Add(path);
                                proto.CategoryIndices.Add(index);
                            }
                            path.Levels.Add(value.Text ?? string.Empty);
                        }
                    }
                }

                // Only the first numeric dimension and its first level are read, whatever the
                // dimension's type.
                if (seriesData.Elements<DrawingChart.NumericDimension>().FirstOrDefault() is { } values)
                {
                    if (values.GetFirstChild<DrawingChart.Formula>()?.Text is { } valueFormula) proto.Formula = valueFormula;
                    if (values.GetFirstChild<DrawingChart.NumericLevel>() is { } level)
                    {
                        if (level.PtCount?.Value is { } valueCount) proto.ValuePointCount = valueCount;
                        if (level.FormatCode?.Value is { } formatCode) proto.ValuesFormatCode = formatCode;
                        foreach (var value in level.Elements<DrawingChart.NumericValue>())
                        {
                            // Text that is not a number is skipped without a placeholder. Values
                            // and ValueIndices therefore stay the same length but can be shorter
                            // than ValuePointCount, and the fallback index counts only the parsed
                            // values.
                            if (!double.TryParse(value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)) continue;
                            proto.Values.Add(number);
                            proto.ValueIndices.Add(value.Idx?.Value ?? (uint)proto.ValueIndices.Count);
                        }
                    }
                }
            }

            var layoutProperties = series.GetFirstChild<DrawingChart.SeriesLayoutProperties>();
            if (layoutProperties?.GetFirstChild<DrawingChart.Aggregation>() != null)
            {
                // Aggregation marks the histogram options as aggregated, but only if no series has
                // created those options yet.
                result.HistogramOptions ??= new Pptx.HistogramOptions { Aggregated = true };
            }
            // Binning is read only when no histogram options exist yet. Aggregation on the same or
            // an earlier series therefore suppresses the bin settings.
            if (layoutProperties?.GetFirstChild<DrawingChart.Binning>() is { } binning && result.HistogramOptions == null)
            {
                var options = result.HistogramOptions = new Pptx.HistogramOptions();
                // Any closed side other than left maps to Right.
                if (binning.IntervalClosed?.Value is { } closed)
                    options.IntervalClosed = closed == DrawingChart.IntervalClosedSide.L
                        ? Pptx.HistogramOptions.Types.IntervalClosed.Left
                        : Pptx.HistogramOptions.Types.IntervalClosed.Right;
                if (double.TryParse(binning.Underflow?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var underflow)) options.Underflow = underflow;
                if (double.TryParse(binning.Overflow?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var overflow)) options.Overflow = overflow;
                // Bin width and bin count are separate child elements. Each is set only if its
                // text parses under the invariant culture.
                if (double.TryParse(binning.Xsddouble?.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var binWidth)) options.BinWidth = binWidth;
                if (uint.TryParse(binning.BinCountXsdunsignedInt?.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var binCount)) options.BinCount = binCount;
            }
            var visibilities = layoutProperties?.SeriesElementVisibilities;
            var quartileMethod = layoutProperties?.GetFirstChild<DrawingChart.Statistics>()?.QuartileMethod?.Value;
            // Visibility flags or a quartile method create the box-whisker options once, and later
            // series cannot change them.
            if ((visibilities != null || quartileMethod != null) && result.BoxWhiskerOptions == null)
            {
                var options = result.BoxWhiskerOptions = new Pptx.BoxWhiskerOptions();
                if (visibilities?.MeanLine?.Value is { } meanLine) options.ShowMeanLine = meanLine;
                if (visibilities?.MeanMarker?.Value is { } meanMarker) options.ShowMeanMarker = meanMarker;
                if (visibilities?.Nonoutliers?.Value is { } nonOutliers) options.ShowNonOutliers = nonOutliers;
                if (visibilities?.Outliers?.Value is { } outliers) options.ShowOutliers = outliers;
                // Any quartile method other than inclusive maps to Exclusive.
                if (quartileMethod is { } method)
                    options.QuartileMethod = method == DrawingChart.QuartileMethod.Inclusive
                        ? Pptx.BoxWhiskerOptions.Types.QuartileMethod.Inclusive
                        : Pptx.BoxWhiskerOptions.Types.QuartileMethod.Exclusive;
            }
            // Any value other than none or banner maps to Overlapping. Only the first series that
            // supplies a parent-label layout is used.
            if (layoutProperties?.ParentLabelLayout?.ParentLabelLayoutVal?.Value is { } parentLabel && result.TreemapOptions == null)
            {
                result.TreemapOptions = new Pptx.TreemapOptions
                {
                    ParentLabelLayout =
                        parentLabel == DrawingChart.ParentLabelLayoutVal.None ? Pptx.TreemapOptions.Types.ParentLabelLayout.None :
                        parentLabel == DrawingChart.ParentLabelLayoutVal.Banner ? Pptx.TreemapOptions.Types.ParentLabelLayout.Banner :
                        Pptx.TreemapOptions.Types.ParentLabelLayout.Overlapping,
                };
            }
            if (layoutProperties?.GetFirstChild<DrawingChart.Subtotals>() is { } subtotals && result.WaterfallOptions == null)
            {
                result.WaterfallOptions = new Pptx.WaterfallOptions();
                // Subtotal indices are collected in document order; entries without a value are
                // skipped.
                foreach (var subtotal in subtotals.Elements<DrawingChart.UnsignedIntegerType>())
                {
                    if (subtotal.Val?.Value is { } subtotalIndex) result.WaterfallOptions.SubtotalIndices.Add(subtotalIndex);
                }
            }

            result.Series.Add(proto);
        }

        // Axes are applied after the series loop and are read from the plot area itself, not from
        // the series axis ids collected above.
        ApplyChartExAxes(result, plotArea);
        ReadShape(plotArea.GetFirstChild<DrawingChart.ShapeProperties>(), f => result.PlotAreaFill = f, l => result.PlotAreaLine = l);
        // The plot-area and chart-space shapes come last because they do not depend on series
        // data.
        ReadShape(chartSpace.ShapeProperties, f => result.ChartSpaceFill = f, l => result.ChartSpaceLine = l);
        return result;
    }
}

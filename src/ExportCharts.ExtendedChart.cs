/*
 * Turns the exporter's chart model into Office 2016 chartex elements for histogram, Pareto,
 * box-whisker, funnel, sunburst, treemap and waterfall charts. BuildExtendedChartSpace picks a
 * builder by chart type, and for the types that have no other builder it returns null.
 * BuildModernChartSpace walks the series and adds one data entry to ChartData and one series to
 * the plot area region for each. A shared DataId links each entry to its series. BuildChartSeries
 * and its helpers build the common series children, and later Append calls put further children
 * after them, so the call order sets the XML child order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;

internal static partial class ExportCharts
{
    /// <summary>
    /// Builds a histogram series from the common series children and the given data id. Histogram
    /// options are written after the DataId, and the axis ids come last.
    /// </summary>
    private static Series BuildHistogramSeries(Bradavel.Coworker.Pptx.Series protoSeries, Bradavel.Coworker.Pptx.HistogramOptions options, uint dataId)
    {
        // The clustered-column layout is used here whether the options describe binning or
        // aggregation.
        var series = BuildChartSeries(protoSeries, SeriesLayout.ClusteredColumn);
        // The id has to match the ChartData entry that holds this series' values.
        series.Append(new DataId
        {
            Val = dataId,
        });
        series.Append(BuildHistogramSeriesLayoutProperties(options));
        AppendChartSeriesAxisIds(series, protoSeries);

        return series;
    }

    /// <summary>
    /// Builds the children every chartex series shares, in this order: title text, shape
    /// properties, data points, then data labels. Callers append DataId, layout properties and axis
    /// ids after these.
    /// </summary>
    private static Series BuildChartSeries(Bradavel.Coworker.Pptx.Series protoSeries, SeriesLayout layout)
    {
        var series = new Series
        {
            LayoutId = layout,
        };

        // Optional values are copied only when their presence flag is set, so an unset value
        // leaves the attribute out of the XML instead of writing a default.
        if (protoSeries.HasOwnerIndex)
        {
            series.OwnerIdx = protoSeries.OwnerIndex;
        }

        if (protoSeries.HasHidden)
        {
            series.Hidden = protoSeries.Hidden;
        }

        if (!string.IsNullOrEmpty(protoSeries.UniqueId))
        {
            series.UniqueId = protoSeries.UniqueId;
        }

        // The title can carry a cell formula, a literal name, or both, and the formula is added
        // first. If both are empty, no Text element is added.
        var titleData = new TextData();
        if (!string.IsNullOrEmpty(protoSeries.StringCache))
        {
            titleData.Append(new Formula(protoSeries.StringCache));
        }

        if (!string.IsNullOrEmpty(protoSeries.Name))
        {
            titleData.Append(new VXsdstring(protoSeries.Name));
        }

        if (titleData.HasChildren)
        {
            series.Append(new Text(titleData));
        }

        var shapeProperties = BuildDrawingShapeProperties(protoSeries.Fill, protoSeries.Stroke);
        if (shapeProperties != null)
        {
            series.Append(shapeProperties);
        }

        // A series with no points yields an empty list, so nothing is appended.
        foreach (var point in BuildChartDataPoints(protoSeries))
        {
            series.Append(point);
        }

        var seriesDataLabels = BuildChartDataLabels(protoSeries.DataLabels);
        if (seriesDataLabels != null)
        {
            series.Append(seriesDataLabels);
        }

        return series;
    }

    /// <summary>
    /// The ids are written with the invariant culture, so the output never depends on the current
    /// thread culture.
    /// </summary>
    private static void AppendChartSeriesAxisIds(Series series, Bradavel.Coworker.Pptx.Series protoSeries)
    {
        foreach (var axisId in protoSeries.AxisIds)
        {
            series.Append(new AxisId(axisId.ToString(CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>
    /// Returns null only when no labels are given. Otherwise it returns a DataLabels element even
    /// if none of the optional parts are set.
    /// </summary>
    private static DataLabels? BuildChartDataLabels(Bradavel.Coworker.Pptx.DataLabels? labels)
    {
        if (labels == null)
        {
            return null;
        }

        var dataLabels = new DataLabels();

        // An unspecified position maps to null, which leaves Pos out.
        var chartPosition = MapChartDataLabelPosition(labels.Position);
        if (chartPosition.HasValue)
        {
            dataLabels.Pos = chartPosition.Value;
        }

        var shapeProperties = BuildDrawingShapeProperties(labels.Fill, labels.Stroke);
        if (shapeProperties != null)
        {
            dataLabels.ShapeProperties = shapeProperties;
        }

        var textProperties = BuildChartTitleTextProperties(labels.TextStyle, null);
        if (textProperties != null)
        {
            dataLabels.TxPrTextBody = textProperties;
        }

        // A NumberFormat is created when either flag is set, and only the flagged attributes are
        // filled in. For example, a format code without a source-linked flag gives a NumberFormat
        // with only FormatCode.
        if (labels.HasNumberFormatCode || labels.HasNumberFormatSourceLinked)
        {
            var numberFormat = new NumberFormat();
            if (labels.HasNumberFormatCode)
            {
                numberFormat.FormatCode = labels.NumberFormatCode;
            }

            if (labels.HasNumberFormatSourceLinked)
            {
                numberFormat.SourceLinked = labels.NumberFormatSourceLinked;
            }

            dataLabels.NumberFormat = numberFormat;
        }

        // The visibilities element is attached only if at least one show flag is present, so an
        // empty element is never written.
        var visibilities = new DataLabelVisibilities();
        var hasVisibility = false;
        if (labels.HasShowSeriesName)
        {
            visibilities.SeriesName = labels.ShowSeriesName;
            hasVisibility = true;
        }

        if (labels.HasShowCategoryName)
        {
            visibilities.CategoryName = labels.ShowCategoryName;
            hasVisibility = true;
        }

        if (labels.HasShowValue)
        {
            visibilities.Value = labels.ShowValue;
            hasVisibility = true;
        }

        if (hasVisibility)
        {
            dataLabels.DataLabelVisibilities = visibilities;
        }

        if (labels.HasSeparator)
        {
            dataLabels.SeparatorXsdstring = new SeparatorXsdstring(labels.Separator);
        }

        return dataLabels;
    }

    /// <summary>
    /// Maps the model's label position to the chartex enumeration. Unspecified becomes null, and
    /// any value outside the four listed cases throws.
    /// </summary>
    private static DataLabelPos? MapChartDataLabelPosition(Bradavel.Coworker.Pptx.DataLabelPosition position)
    {
        return position switch
        {
            Bradavel.Coworker.Pptx.DataLabelPosition.OutEnd => DataLabelPos.OutEnd,
            Bradavel.Coworker.Pptx.DataLabelPosition.InEnd => DataLabelPos.InEnd,
            Bradavel.Coworker.Pptx.DataLabelPosition.Center => DataLabelPos.Ctr,
            Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified => null,
            _ => throw new InvalidOperationException($"Unsupported chart data label position {position}."),
        };
    }

    /// <summary>
    /// Creates one DataPoint for each model point, keeping the model's index, and gives it shape
    /// properties only when fill, stroke or shadow produce some.
    /// </summary>
    private static List<DataPoint> BuildChartDataPoints(Bradavel.Coworker.Pptx.Series protoSeries)
    {
        if (protoSeries.Points.Count == 0)
        {
            return new List<DataPoint>();
        }

        var dataPoints = new List<DataPoint>(protoSeries.Points.Count);
        foreach (var protoPoint in protoSeries.Points)
        {
            var dataPoint = new DataPoint
            {
                Idx = (uint)protoPoint.Idx,
            };

            var shapeProperties = BuildDrawingShapeProperties(protoPoint.Fill, protoPoint.Stroke);
            // A shadow needs a ShapeProperties element even when there is no fill or stroke, so
            // one is created on demand. The effect list is appended after any fill and outline.
            if (protoPoint.OuterShadow != null)
            {
                shapeProperties ??= new ShapeProperties();
                var outerShadow = ExportShapeEffect.CreateOuterShadow(protoPoint.OuterShadow, false);
                var effectList = new DocumentFormat.OpenXml.Drawing.EffectList(outerShadow);
                shapeProperties.Append(effectList);
            }

            if (shapeProperties != null)
            {
                dataPoint.Append(shapeProperties);
            }

            dataPoints.Add(dataPoint);
        }

        return dataPoints;
    }

    /// <summary>
    /// Returns null when neither the fill nor the outline produces an element, so callers can skip
    /// the append without checking for empty children.
    /// </summary>
    private static ShapeProperties? BuildDrawingShapeProperties(Bradavel.Coworker.Pptx.Fill? fill, Bradavel.Coworker.Pptx.Line? line)
    {
        var shapeProperties = new ShapeProperties();
        var drawingFill = ExportDrawingUtils.FromProtoFill(fill);
        if (drawingFill != null)
        {
            shapeProperties.Append(drawingFill);
        }

        var outline = ExportShapesPptx.BuildOutlineFromProtoLine(line, false);
        if (outline != null)
        {
            shapeProperties.Append(outline);
        }

        return shapeProperties.HasChildren
            ? shapeProperties
            : null;
    }

    /// <summary>
    /// Aggregation and binning are alternatives. Aggregated is read only when HasAggregated is
    /// true, and in every other case, including null options, a Binning is added instead.
    /// </summary>
    private static SeriesLayoutProperties BuildHistogramSeriesLayoutProperties(Bradavel.Coworker.Pptx.HistogramOptions? options)
    {
        var layoutProperties = new SeriesLayoutProperties();
        if (options?.HasAggregated == true && options.Aggregated)
        {
            layoutProperties.Append(new Aggregation());
            return layoutProperties;
        }

        layoutProperties.Append(BuildHistogramBinning(options));
        return layoutProperties;
    }

    /// <summary>
    /// Null options give an empty Binning, meaning no interval side, underflow, overflow or bin
    /// count is set.
    /// </summary>
    private static Binning BuildHistogramBinning(Bradavel.Coworker.Pptx.HistogramOptions? options)
    {
        var binning = new Binning();
        if (options == null)
        {
            return binning;
        }

        if (options.HasIntervalClosed)
        {
            // A value other than Left or Right sets IntervalClosed to null, which leaves the
            // attribute out.
            binning.IntervalClosed = options.IntervalClosed switch
            {
                Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed.Left => IntervalClosedSide.L,
                Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed.Right => IntervalClosedSide.R,
                _ => null,
            };
        }

        if (options.HasUnderflow)
        {
            // Invariant formatting keeps the decimal separator a dot, so 2.5 is written as "2.5"
            // under any culture.
            binning.Underflow = options.Underflow.ToString(CultureInfo.InvariantCulture);
        }

        if (options.HasOverflow)
        {
            binning.Overflow = options.Overflow.ToString(CultureInfo.InvariantCulture);
        }

        if (options.HasBinCount)
        {
            // The bin count is written as a child element, not an attribute.
            binning.Append(new BinCountXsdunsignedInt(options.BinCount.ToString(CultureInfo.InvariantCulture)));
        }

        return binning;
    }

    /// <summary>
    /// Only the listed types are handled. Any other chart type returns null.
    /// </summary>
    internal static ChartSpace? BuildExtendedChartSpace(Bradavel.Coworker.Pptx.Chart chart)
    {
        return chart.Type switch
        {
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram or
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Pareto => BuildHistogramOrParetoChartSpace(chart),
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.BoxWhisker => BuildModernChartSpace(chart, SeriesLayout.BoxWhisker),
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Funnel => BuildModernChartSpace(chart, SeriesLayout.Funnel),
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Sunburst => BuildModernChartSpace(chart, SeriesLayout.Sunburst),
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Treemap => BuildModernChartSpace(chart, SeriesLayout.Treemap),
            Bradavel.Coworker.Pptx.Chart.Types.ChartType.Waterfall => BuildModernChartSpace(chart, SeriesLayout.Waterfall),
            _ => null,
        };
    }

    /// <summary>
    /// A chart without the legend flag has no legend. If the flag is set but no legend data exists,
    /// that is treated as an error and throws.
    /// </summary>
    private static Legend? BuildExtendedChartLegend(Bradavel.Coworker.Pptx.Chart chart)
    {
        if (!chart.HasLegend)
        {
            return null;
        }

        var legend = chart.Legend
            ?? throw new InvalidOperationException("Chart legend presence requires legend data.");
        var chartLegend = new Legend();
        switch (legend.Position)
        {
            case Bradavel.Coworker.Pptx.LegendPosition.Left:
                chartLegend.Pos = SidePos.L;
                break;
            case Bradavel.Coworker.Pptx.LegendPosition.Top:
                chartLegend.Pos = SidePos.T;
                break;
            // There is no top-right side, so the legend is placed on top and aligned to the far
            // end with Max.
            case Bradavel.Coworker.Pptx.LegendPosition.TopRight:
                chartLegend.Pos = SidePos.T;
                chartLegend.Align = PosAlign.Max;
                break;
            case Bradavel.Coworker.Pptx.LegendPosition.Right:
                chartLegend.Pos = SidePos.R;
                break;
            case Bradavel.Coworker.Pptx.LegendPosition.Bottom:
                chartLegend.Pos = SidePos.B;
                break;
            case Bradavel.Coworker.Pptx.LegendPosition.Unspecified:
                break;
            default:
                throw new InvalidOperationException($"Unsupported modern chart legend position {legend.Position}.");
        }

        // Overlay, fill, stroke and text style are each applied only when present.
        if (legend.HasOverlay)
        {
            chartLegend.Overlay = legend.Overlay;
        }

        var shapeProperties = BuildDrawingShapeProperties(legend.Fill, legend.Stroke);
        if (shapeProperties != null)
        {
            chartLegend.ShapeProperties = shapeProperties;
        }

        var textProperties = BuildChartTitleTextProperties(legend.TextStyle, null);
        if (textProperties != null)
        {
            chartLegend.TxPrTextBody = textProperties;
        }

        return chartLegend;
    }

    /// <summary>
    /// A chart with no series returns null instead of an empty chart space.
    /// </summary>
    private static ChartSpace? BuildModernChartSpace(Bradavel.Coworker.Pptx.Chart chart, SeriesLayout layout)
    {
        if (chart.Series.Count == 0)
        {
            return null;
        }

        // Treemap and sunburst data are built as hierarchies. Box-whisker, funnel and waterfall
        // data go through BuildParetoData.
        var supportsSeriesOwnedData = chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Treemap ||
                                      chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Sunburst;
        var chartData = new ChartData();
        var plotAreaRegion = new PlotAreaRegion();

        for (var i = 0; i < chart.Series.Count; i++)
        {
            var protoSeries = chart.Series[i];
            // The loop index is the data id. For example, the third series gets id 2 for both its
            // ChartData entry and its DataId.
            var dataId = (uint)i;
            if (supportsSeriesOwnedData)
            {
                chartData.Append(BuildHierarchyChartData(protoSeries, dataId));
            }
            else
            {
                chartData.Append(BuildParetoData(protoSeries, dataId));
            }
            var series = BuildChartSeries(protoSeries, layout);
            // Series labels were already added by BuildChartSeries. Chart-level labels fill in
            // only for series that have none, so a series never gets two label elements.
            if (protoSeries.DataLabels == null && chart.DataLabels != null)
            {
                var chartLevelLabels = BuildChartDataLabels(chart.DataLabels);
                if (chartLevelLabels != null)
                {
                    series.Append(chartLevelLabels);
                }
            }

            series.Append(new DataId
            {
                Val = dataId,
            });

            // These layout properties depend on the chart, not the series, and are built once for
            // each series in the loop.
            var layoutProperties = BuildModernSeriesLayoutProperties(chart);
            if (layoutProperties != null)
            {
                series.Append(layoutProperties);
            }

            AppendChartSeriesAxisIds(series, protoSeries);
            plotAreaRegion.Append(series);
        }

        // Axes are added once all series are in the region. The hierarchy flag is passed to
        // AppendModernChartAxes along with the chart.
        var plotArea = new PlotArea(plotAreaRegion);
        AppendModernChartAxes(plotArea, chart, supportsSeriesOwnedData);
        return BuildChartExChartSpace(chart, chartData, plotArea);
    }
}

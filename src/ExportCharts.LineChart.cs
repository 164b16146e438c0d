/*
 * Builds the Open XML line-chart content for a presentation chart, plus axis helpers shared by the
 * chart export code. The axis helpers add a series axis, gridlines and axis-line styling to axis
 * elements the caller has already created. BuildChartForComboGroup turns one combo group into a
 * standalone chart whose unset options fall back to the parent chart. PopulateLineChart then fills
 * a LineChart element in schema order: grouping, vary-colors, each series, chart-level labels,
 * up/down bars, smoothing and finally the two axis ids. Styling and data come from shared builders
 * such as BuildChartShapeProperties, BuildDataLabels and BuildCategoryAndValueData.
 */
using Bradavel.Coworker.Pptx;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using D = DocumentFormat.OpenXml.Drawing;
using Chart = Bradavel.Coworker.Pptx.Chart;
using AxisPosition = DocumentFormat.OpenXml.Drawing.Charts.AxisPosition;
using TickLabelPosition = DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition;
using Crosses = DocumentFormat.OpenXml.Drawing.Charts.Crosses;

internal static partial class ExportCharts
{
    /// <summary>
    /// Adds a series axis at the top with no tick marks, crossing the axis whose id is crossingId.
    /// The children are appended in the order the chart schema expects, so reordering these calls
    /// would produce invalid chart XML.
    /// </summary>
    private static void AppendSeriesAxis(DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea, uint axisId, uint crossingId)
    {
        var axis = new SeriesAxis();
        axis.Append(new AxisId { Val = axisId });
        axis.Append(new Scaling(new Orientation { Val = OrientationValues.MinMax }));
        axis.Append(new Delete { Val = false });
        axis.Append(new AxisPosition { Val = AxisPositionValues.Top });
        axis.Append(new MajorTickMark { Val = TickMarkValues.None });
        axis.Append(new MinorTickMark { Val = TickMarkValues.None });
        axis.Append(new TickLabelPosition { Val = TickLabelPositionValues.NextTo });
        axis.Append(new CrossingAxis { Val = crossingId });
        axis.Append(new Crosses { Val = CrossesValues.AutoZero });
        plotArea.Append(axis);
    }

    /// <summary>
    /// Major gridlines are appended before minor ones to keep schema order. When
    /// BuildChartShapeProperties returns null, an empty gridline element is still added, so the
    /// gridline appears without custom styling.
    /// </summary>
    private static void AppendGridlines(CategoryAxis axis, Line? majorGridlines, Line? minorGridlines)
    {
        if (majorGridlines is not null)
        {
            var gridlines = new MajorGridlines();
            var shapeProperties = BuildChartShapeProperties(null, majorGridlines);
            if (shapeProperties is not null)
            {
                gridlines.Append(shapeProperties);
            }
            axis.Append(gridlines);
        }

        if (minorGridlines is not null)
        {
            var gridlines = new MinorGridlines();
            var shapeProperties = BuildChartShapeProperties(null, minorGridlines);
            if (shapeProperties is not null)
            {
                gridlines.Append(shapeProperties);
            }
            axis.Append(gridlines);
        }
    }

    /// <summary>
    /// Repeats the category-axis logic because CategoryAxis and ValueAxis are separate element
    /// types.
    /// </summary>
    private static void AppendGridlines(ValueAxis axis, Line? majorGridlines, Line? minorGridlines)
    {
        if (majorGridlines is not null)
        {
            var gridlines = new MajorGridlines();
            var shapeProperties = BuildChartShapeProperties(null, majorGridlines);
            if (shapeProperties is not null)
            {
                gridlines.Append(shapeProperties);
            }
            axis.Append(gridlines);
        }

        if (minorGridlines is not null)
        {
            var gridlines = new MinorGridlines();
            var shapeProperties = BuildChartShapeProperties(null, minorGridlines);
            if (shapeProperties is not null)
            {
                gridlines.Append(shapeProperties);
            }
            axis.Append(gridlines);
        }
    }

    /// <summary>
    /// A null axisLine adds nothing. Shape properties are appended at the end of the axis, so the
    /// caller controls their position by when it calls this.
    /// </summary>
    private static void AppendAxisLineShapeProperties(OpenXmlCompositeElement axis, Line? axisLine)
    {
        if (axisLine is null)
            return;

        var shapeProperties = BuildChartShapeProperties(null, axisLine);
        if (shapeProperties is not null)
        {
            axis.Append(shapeProperties);
        }
    }

    /// <summary>
    /// Group values win and the chart's values fill the gaps. For example, a group with null
    /// LineOptions takes chart.LineOptions. BarDirection always comes from the chart, and all
    /// categories are shared while only the group's series are copied.
    /// </summary>
    private static Chart BuildChartForComboGroup(Chart chart, ChartGroup group)
    {
        var scoped = new Chart
        {
            Type = group.Type,
            BarDirection = chart.BarDirection,
            DataLabels = group.DataLabels ?? chart.DataLabels,
            BarOptions = group.BarOptions ?? chart.BarOptions,
            LineOptions = group.LineOptions ?? chart.LineOptions,
            AreaOptions = group.AreaOptions ?? chart.AreaOptions,
            ScatterOptions = group.ScatterOptions ?? chart.ScatterOptions,
            BubbleOptions = group.BubbleOptions ?? chart.BubbleOptions,
            RadarOptions = group.RadarOptions ?? chart.RadarOptions,
        };
        scoped.Categories.AddRange(chart.Categories);
        scoped.Series.AddRange(group.Series);
        return scoped;
    }

    /// <summary>
    /// seriesIndex offsets idx and order so series from several combo groups stay distinct. For
    /// example, with seriesIndex 3 the second series gets idx 4.
    /// </summary>
    private static void PopulateLineChart(
        DocumentFormat.OpenXml.Drawing.Charts.LineChart lineChart,
        Chart chart,
        List<string> categories,
        string categoryReference,
        string valueReference,
        uint categoryAxisId,
        uint valueAxisId,
        int seriesIndex = 0)
    {
        lineChart.Append(new Grouping { Val = GetLineChartGrouping(chart.LineOptions) });
        if (chart.LineOptions?.VaryColors is not null)
        {
            lineChart.Append(new VaryColors { Val = chart.LineOptions.VaryColors });
        }
        // Chart-level labels are built before the loop but appended after every series, because
        // dLbls follows the ser elements.
        var labels = BuildDataLabels(chart);
        for (var seriesOffset = 0; seriesOffset < chart.Series.Count; seriesOffset++)
        {
            var output = chart.Series[seriesOffset];
            // A null entry is skipped but still consumes an offset, so [A, null, B] yields idx 0
            // and 2.
            if (output is null)
            {
                continue;
            }
            var lineChartSeries = new LineChartSeries
            {
                Index = new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = (uint)(seriesIndex + seriesOffset) },
                Order = new Order { Val = (uint)(seriesIndex + seriesOffset) }
            };

            var seriesText = BuildSeriesText(output);
            if (seriesText is not null)
            {
                lineChartSeries.Append(seriesText);
            }

            var shapeProperties = BuildSeriesShapeProperties(output);
            if (shapeProperties is not null)
            {
                lineChartSeries.Append(shapeProperties);
            }

            var marker = BuildMarker(output.Marker, MarkerStyleValues.None);
            if (marker is not null)
            {
                lineChartSeries.Append(marker);
            }

            foreach (var point in BuildDataPoints(output))
            {
                lineChartSeries.Append(point);
            }

            // Series labels merge the series' own settings with the chart's labels, and position
            // checks use the line context.
            var seriesLabels = BuildDataLabels(
                ResolveLineSeriesDataLabels(output, chart.DataLabels),
                DataLabelPositionContext.Line,
                output.DataLabelOverrides,
                DataLabelPositionScope.Chart);
            if (seriesLabels is not null)
            {
                lineChartSeries.Append(seriesLabels);
            }

            AppendTrendlines(lineChartSeries, output);

            // Category and value data come after trendlines and before smooth, matching the series
            // element order.
            var (categoryData, valueData) = BuildCategoryAndValueData(output, categories, categoryReference, valueReference);
            lineChartSeries.Append(categoryData);
            lineChartSeries.Append(valueData);
            // Smooth is written only when the series explicitly has it set, so an unset series
            // omits the element.
            if (output.HasSmooth)
            {
                lineChartSeries.Append(new Smooth { Val = output.Smooth });
            }
            lineChart.Append(lineChartSeries);
        }

        if (labels is not null)
        {
            lineChart.Append(labels);
        }

        // Up/down bars, chart smoothing and axis ids follow the labels in this fixed sequence.
        var upDownBars = BuildUpDownBars(chart.LineOptions?.UpDownBars);
        if (upDownBars is not null)
        {
            lineChart.Append(upDownBars);
        }

        if (chart.LineOptions?.HasSmooth == true)
        {
            lineChart.Append(new Smooth { Val = chart.LineOptions.Smooth });
        }

        // Category id first, then value id. Both must match the ids of axes added to the plot
        // area.
        lineChart.Append(new AxisId { Val = categoryAxisId });
        lineChart.Append(new AxisId { Val = valueAxisId });
    }

    /// <summary>
    /// Returns null for null input so the caller can skip the element entirely.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.UpDownBars? BuildUpDownBars(Bradavel.Coworker.Pptx.UpDownBars? bars)
    {
        if (bars is null)
        {
            return null;
        }

        var upDownBars = new DocumentFormat.OpenXml.Drawing.Charts.UpDownBars();
        if (bars.HasGapWidth)
        {
            // Values above 500 throw instead of being cast. Values up to 500 fit into the ushort.
            if (bars.GapWidth > 500)
            {
                throw new InvalidOperationException($"Chart up/down-bar gap width {bars.GapWidth} exceeds the SDK limit.");
            }
            upDownBars.GapWidth = new GapWidth { Val = (ushort)bars.GapWidth };
        }

        // Up bars and down bars are independent, and either may be absent. Each gets shape
        // properties only when a fill or stroke yields some.
        if (bars.UpBars is not null)
        {
            var upBars = new DocumentFormat.OpenXml.Drawing.Charts.UpBars();
            var shapeProperties = BuildChartShapeProperties(bars.UpBars.Fill, bars.UpBars.Stroke);
            if (shapeProperties is not null)
            {
                upBars.ChartShapeProperties = shapeProperties;
            }
            upDownBars.UpBars = upBars;
        }

        if (bars.DownBars is not null)
        {
            var downBars = new DocumentFormat.OpenXml.Drawing.Charts.DownBars();
            var shapeProperties = BuildChartShapeProperties(bars.DownBars.Fill, bars.DownBars.Stroke);
            if (shapeProperties is not null)
            {
                downBars.ChartShapeProperties = shapeProperties;
            }
            upDownBars.DownBars = downBars;
        }

        return upDownBars;
    }
}

/*
 * Fills Open XML area, bar and 3D bar chart elements from a Chart model, appending children in the
 * order the chart schema expects: grouping and color options, one series element per non-null
 * series, chart-level data labels, bar gap and overlap (and 3D shape), and finally the category
 * and value axis ids. Each Populate method builds its chart-level data labels before the series
 * loop but appends them after it, so the series come first. Series parts come from shared helpers
 * that all receive the same category values and sheet ranges. The bar and 3D bar paths use paired
 * overloads that repeat the same logic for the two element types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using GroupingValues = DocumentFormat.OpenXml.Drawing.Charts.GroupingValues;
using Cx = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using Chart = Bradavel.Coworker.Pptx.Chart;

static partial class ExportCharts
{
    /// <summary>
    /// Each series' index and order are shifted by baseIndex; for example, baseIndex 3 gives series
    /// 0, 1 and 2 the indices 3, 4 and 5.
    /// </summary>
    static void PopulateAreaChart(DocumentFormat.OpenXml.Drawing.Charts.AreaChart areaChart, Chart chart, List<string> categoryValues,
        string categorySheetRange, string valueSheetRange, uint categoryAxisId, uint valueAxisId, int baseIndex = 0)
    {
        // With no AreaOptions, the element gets neither a Grouping nor a VaryColors child.
        if (chart.AreaOptions is { } options)
        {
            // Only the three listed groupings produce a Grouping element; any other AreaGrouping
            // value writes nothing and raises no error.
            if (options.Grouping is AreaGrouping.Standard or AreaGrouping.Stacked or AreaGrouping.PercentStacked)
            {
                GroupingValues? groupingValues = options.Grouping switch
                {
                    AreaGrouping.Standard => GroupingValues.Standard,
                    AreaGrouping.Stacked => GroupingValues.Stacked,
                    AreaGrouping.PercentStacked => GroupingValues.PercentStacked,
                    _ => throw new InvalidOperationException("invalid api state"), // should be unreachable, since we're testing these same three values are specified in the switch in the if-statement
                };
                if (groupingValues != null)
                {
                    areaChart.Append(
                        new C.Grouping { Val = groupingValues }
                    );
                }
            }
            // VaryColors is written only when the option holds a value, and then with that value.
            if (options.VaryColors is { } varyColorsValue)
            {
                areaChart.Append(
                    new C.VaryColors { Val = (BooleanValue)options.VaryColors }
                );
            }
        }

        // The labels are built here but appended after the loop, because series elements must come
        // before the chart's dLbls.
        C.DataLabels? chartDataLabels = BuildDataLabels(chart.DataLabels, DataLabelPositionContext.General);

        // A null entry is skipped but still uses up its position, so with baseIndex 0 a null at
        // position 1 leaves indices 0 and 2.
        for (int seriesIndex = 0; seriesIndex < chart.Series.Count; seriesIndex++)
        {
            var series = chart.Series[seriesIndex];
            if (series is null)
            {
                continue;
            }

            C.AreaChartSeries areaChartSeries = new C.AreaChartSeries();
            areaChartSeries.Index = new C.Index { Val = (uint)(baseIndex + seriesIndex) };
            areaChartSeries.Order = new C.Order { Val = (uint)(baseIndex + seriesIndex) };

            // Optional parts are appended only when their builder returns one, and in the order
            // the series element requires: text, shape properties, points, labels, trendlines,
            // then categories and values.
            var seriesNameSeries = BuildSeriesText(series);
            if (seriesNameSeries != null)
                areaChartSeries.Append(seriesNameSeries);

            var seriesShapeProperties = BuildSeriesShapeProperties(series);
            if (seriesShapeProperties != null)
                areaChartSeries.Append(seriesShapeProperties);

            foreach (var dataPoint in BuildDataPoints(series))
                areaChartSeries.Append(dataPoint);

            // Series labels also carry the series' per-point overrides, unlike the chart-level
            // labels.
            var seriesDataLabels = BuildDataLabels(series.DataLabels, DataLabelPositionContext.General, series.DataLabelOverrides);
            if (seriesDataLabels != null)
                areaChartSeries.Append(seriesDataLabels);

            AppendTrendlines(areaChartSeries, series);

            (var categories, var values) = BuildCategoryAndValueData(series, categoryValues, categorySheetRange, valueSheetRange);
            areaChartSeries.Append(categories);
            areaChartSeries.Append(values);

            areaChart.Append(areaChartSeries);
        }

        if (chartDataLabels != null)
        {
            areaChart.Append(chartDataLabels);
        }

        // The category axis id comes first, then the value axis id.
        areaChart.Append(new C.AxisId { Val = categoryAxisId });
        areaChart.Append(new C.AxisId { Val = valueAxisId });
    }

    /// <summary>
    /// Unlike the area path, a null Series list is tolerated here and simply yields no series.
    /// </summary>
    static void PopulateBarChart(DocumentFormat.OpenXml.Drawing.Charts.BarChart barChart, Chart chart, List<string> categoryValues,
        string categorySheetRange, string valueSheetRange, uint categoryAxisId, uint valueAxisId, int baseIndex = 0)
    {
        ApplyBarChartOptions(barChart, chart);

        // The same resolved position context is used for the chart-level labels and for every
        // series, so the two agree.
        var barDataLabelPositionContext = ResolveBarDataLabelPositionContext(chart);
        C.DataLabels? chartDataLabels = BuildDataLabels(chart.DataLabels, barDataLabelPositionContext);

        if (chart.Series != null)
        {
            for (int seriesIndex = 0; seriesIndex < chart.Series.Count; seriesIndex++)
            {
                var series = chart.Series[seriesIndex];
                if (series is null)
                {
                    continue;
                }

                var barChartSeries = BuildBarChartSeries(baseIndex + seriesIndex, series, categoryValues, categorySheetRange, valueSheetRange, barDataLabelPositionContext);
                barChart.Append(barChartSeries);
            }
        }

        if (chartDataLabels != null)
        {
            barChart.Append(chartDataLabels);
        }

        // Gap width and overlap follow the labels and series and precede the axis ids.
        ApplyBarGapWidthAndOverlap(barChart, chart);

        barChart.Append(new C.AxisId { Val = categoryAxisId });
        barChart.Append(new C.AxisId { Val = valueAxisId });
    }

    /// <summary>
    /// With no baseIndex parameter, series indices here always start at 0, and label positions come
    /// from ResolveDataLabelPositionContext rather than the bar-specific resolver.
    /// </summary>
    static void PopulateBar3DChart(DocumentFormat.OpenXml.Drawing.Charts.Bar3DChart bar3DChart, Chart chart, List<string> categoryValues,
        string categorySheetRange, string valueSheetRange, uint categoryAxisId, uint valueAxisId)
    {
        ApplyBarChartOptions(bar3DChart, chart);

        var bar3DDataLabelPositionContext = ResolveDataLabelPositionContext(chart);
        C.DataLabels? chartDataLabels = BuildDataLabels(chart.DataLabels, bar3DDataLabelPositionContext);

        if (chart.Series != null)
        {
            for (int seriesIndex = 0; seriesIndex < chart.Series.Count; seriesIndex++)
            {
                var series = chart.Series[seriesIndex];
                if (series is null)
                {
                    continue;
                }

                var barChartSeries = BuildBarChartSeries(seriesIndex, series, categoryValues, categorySheetRange, valueSheetRange, bar3DDataLabelPositionContext);
                bar3DChart.Append(barChartSeries);
            }
        }

        if (chartDataLabels != null)
        {
            bar3DChart.Append(chartDataLabels);
        }

        ApplyBarGapWidthAndOverlap(bar3DChart, chart);

        // The shape element is written only when HasBar3DShape is true, after gap width and
        // overlap.
        if (chart.BarOptions?.HasBar3DShape is true)
        {
            bar3DChart.Append(new C.Shape { Val = MapBar3DShape(chart.BarOptions.Bar3DShape) });
        }

        bar3DChart.Append(new C.AxisId { Val = categoryAxisId });
        bar3DChart.Append(new C.AxisId { Val = valueAxisId });
    }

    /// <summary>
    /// Writes barDir, an optional grouping and varyColors, in that order, at the start of the bar
    /// element.
    /// </summary>
    static void ApplyBarChartOptions(C.BarChart barChart, Chart chart)
    {
        // When BarOptions?.Direction yields null, for example because BarOptions is null, the
        // chart's own BarDirection is used.
        BarDirection barDirection = chart.BarOptions?.Direction ?? chart.BarDirection;
        barChart.Append(new C.BarDirection { Val = MapBarDirection(barDirection) });

        BarGrouping? barGrouping = chart.BarOptions?.Grouping;
        // An Unspecified grouping is treated like a missing one and writes no element.
        if (barGrouping != null && barGrouping != BarGrouping.Unspecified)
        {
            barChart.Append(new C.BarGrouping { Val = MapBarGrouping((BarGrouping)barGrouping) });
        }

        // VaryColors is always written; it is true only when HasVaryColors and VaryColors are both
        // true, and false otherwise.
        bool varyColors = chart.BarOptions?.HasVaryColors is true && chart.BarOptions.VaryColors;
        barChart.Append(new C.VaryColors { Val = varyColors });
    }

    /// <summary>
    /// Mirrors the BarChart overload for the 3D element, with the same order and the same rules.
    /// </summary>
    static void ApplyBarChartOptions(C.Bar3DChart bar3DChart, Chart chart)
    {
        BarDirection barDirection = chart.BarOptions?.Direction ?? chart.BarDirection;
        bar3DChart.Append(new C.BarDirection { Val = MapBarDirection(barDirection) });

        BarGrouping? barGrouping = chart.BarOptions?.Grouping;
        if (barGrouping != null && barGrouping != BarGrouping.Unspecified)
        {
            bar3DChart.Append(new C.BarGrouping { Val = MapBarGrouping((BarGrouping)barGrouping) });
        }

        bool varyColors = chart.BarOptions?.HasVaryColors is true && chart.BarOptions.VaryColors;
        bar3DChart.Append(new C.VaryColors { Val = varyColors });
    }

    /// <summary>
    /// Each value is written only when its Has flag is set, so unset options leave the element out.
    /// </summary>
    static void ApplyBarGapWidthAndOverlap(C.BarChart barChart, Chart chart)
    {
        if (chart.BarOptions?.HasGapWidth is true)
        {
            // Gap width is narrowed to ushort and overlap to sbyte, the value types of these
            // elements.
            barChart.Append(new C.GapWidth { Val = (ushort)chart.BarOptions.GapWidth });
        }

        if (chart.BarOptions?.HasOverlap is true)
        {
            barChart.Append(new C.Overlap { Val = (sbyte)chart.BarOptions.Overlap });
        }
    }

    /// <summary>
    /// Mirrors the BarChart overload for the 3D element, with the same flags and casts.
    /// </summary>
    static void ApplyBarGapWidthAndOverlap(C.Bar3DChart bar3DChart, Chart chart)
    {
        if (chart.BarOptions?.HasGapWidth is true)
        {
            bar3DChart.Append(new C.GapWidth { Val = (ushort)chart.BarOptions.GapWidth });
        }

        if (chart.BarOptions?.HasOverlap is true)
        {
            bar3DChart.Append(new C.Overlap { Val = (sbyte)chart.BarOptions.Overlap });
        }
    }
}

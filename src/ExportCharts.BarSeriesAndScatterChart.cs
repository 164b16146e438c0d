/*
 * Builds Open XML chart series for bar charts and fills a scatter chart element, turning each
 * Series into OOXML children appended in the order the schema requires. BuildBarChartSeries makes
 * one bar series from a Series plus the shared categories and format codes. PopulateScatterChart
 * builds every scatter series inline, then appends chart-level data labels and the two axis ids.
 * Both share helpers for series text, shape properties, data points, data labels and trendlines,
 * and skip any element a helper returns as null.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;
using Google.Protobuf.Collections;
using Google.Protobuf;
using Index = DocumentFormat.OpenXml.Drawing.Charts.Index;

internal static partial class ExportCharts
{
    /// <summary>
    /// Index and Order both take seriesIndex, so each series in the plot needs its own index. A
    /// negative value would wrap when cast to uint.
    /// </summary>
    private static BarChartSeries BuildBarChartSeries(
        int seriesIndex,
        Series series,
        List<string> categories,
        string categoryFormatCode,
        string valueFormatCode,
        DataLabelPositionContext dataLabelPositionContext)
    {
        var result = new BarChartSeries(
            new Index { Val = (uint)seriesIndex },
            new Order { Val = (uint)seriesIndex });

        var seriesText = BuildSeriesText(series);
        if (seriesText is not null)
        {
            result.Append(seriesText);
        }

        var shapeProperties = BuildSeriesShapeProperties(series);
        if (shapeProperties is not null)
        {
            result.Append(shapeProperties);
        }

        // The element is written when the flag is set explicitly or any value is negative. In the
        // second case Val is false, so for values {3, -1} with no flag set it writes
        // invertIfNegative with Val=false.
        if (ShouldEmitBarInvertIfNegative(series))
        {
            result.Append(new InvertIfNegative
            {
                Val = series.HasInvertIfNegative ? series.InvertIfNegative : false,
            });
        }

        // OOXML ordering: after shapeProperties → invertIfNegative →
        // pictureOptions → dPt* → dLbls → trendline* → errBars → cat → val.
        foreach (var dataPoint in BuildDataPoints(series))
        {
            // Each point's own invertIfNegative is forced to false, so a point does not invert
            // even when the series-level element above has Val true.
            dataPoint.InvertIfNegative = new InvertIfNegative { Val = false };
            result.Append(dataPoint);
        }

        var dataLabels = BuildDataLabels(
            series.DataLabels,
            dataLabelPositionContext,
            series.DataLabelOverrides,
            DataLabelPositionScope.Chart);
        if (dataLabels is not null)
        {
            result.Append(dataLabels);
        }

        AppendTrendlines(result, series);

        // Category and value data go last, after trendlines. No error bars are appended for bar
        // series here.
        var (categoryData, valueData) = BuildCategoryAndValueData(
            series,
            categories,
            categoryFormatCode,
            valueFormatCode);

        result.Append(categoryData);
        result.Append(valueData);

        return result;
    }

    /// <summary>
    /// Returns true at the first negative value. An empty Values list gives false unless
    /// HasInvertIfNegative is set.
    /// </summary>
    private static bool ShouldEmitBarInvertIfNegative(Series series)
    {
        if (series.HasInvertIfNegative)
        {
            return true;
        }

        foreach (var value in series.Values)
        {
            if (value < 0)
            {
                return true;
            }
        }

        return false;
    }


    private static void PopulateScatterChart(
        ScatterChart scatterChart,
        Bradavel.Coworker.Pptx.Chart chart,
        string? xValuesFormatCode,
        string? yValuesFormatCode,
        uint xAxisId,
        uint yAxisId,
        int seriesIndexOffset = 0)
    {
        // A style is written only when one is present and not Unspecified. Otherwise scatterStyle
        // is omitted entirely.
        if (chart.ScatterOptions is { HasStyle: true } && chart.ScatterOptions.Style != Bradavel.Coworker.Pptx.ScatterStyle.Unspecified)
        {
            scatterChart.Append(
                new DocumentFormat.OpenXml.Drawing.Charts.ScatterStyle
                {
                    Val = MapScatterStyle(chart.ScatterOptions.Style),
                });
        }

        if (chart.ScatterOptions is { HasVaryColors: true })
        {
            scatterChart.Append(new VaryColors { Val = chart.ScatterOptions.VaryColors });
        }

        // Chart-level labels are built before the loop but appended after it, because dLbls
        // follows every ser element in a scatter chart.
        var chartLevelDataLabels = BuildDataLabels(chart);

        if (chart.Series is not null)
        {
            // Index and Order are seriesIndexOffset plus the position. With offset 2, position 1
            // gets 3. A null entry at position 0 is skipped but still uses up index 2, which
            // leaves a gap.
            for (var index = 0; index < chart.Series.Count; index += 1)
            {
                var series = chart.Series[index];
                if (series is null)
                {
                    continue;
                }

                var scatterSeries = new ScatterChartSeries(
                    new Index { Val = (uint)(seriesIndexOffset + index) },
                    new Order { Val = (uint)(seriesIndexOffset + index) });

                var seriesText = BuildSeriesText(series);
                if (seriesText is not null)
                {
                    scatterSeries.Append(seriesText);
                }

                var shapeProperties = BuildSeriesShapeProperties(series);
                if (shapeProperties is not null)
                {
                    scatterSeries.Append(shapeProperties);
                }

                // OOXML ordering per CT_ScatterSer: after spPr comes
                // marker, then dPt*, dLbls, then
                // trendline/errBars, then xVal/yVal.
                var seriesMarker = BuildMarker(series.Marker);
                if (seriesMarker is not null)
                {
                    scatterSeries.Append(seriesMarker);
                }

                foreach (var dataPoint in BuildDataPoints(series))
                {
                    scatterSeries.Append(dataPoint);
                }

                var seriesDataLabels = BuildDataLabels(
                    series.DataLabels,
                    DataLabelPositionContext.Scatter,
                    series.DataLabelOverrides,
                    DataLabelPositionScope.SeriesOrPoint);
                if (seriesDataLabels is not null)
                {
                    scatterSeries.Append(seriesDataLabels);
                }

                AppendTrendlines(scatterSeries, series);
                AppendErrorBars(scatterSeries, series);

                // A series-level X format code takes precedence over the chart-level one passed
                // in.
                var xValues = new XValues();
                PopulateXValues(
                    xValues,
                    series.XValues,
                    series.XFormula,
                    series.XValuesFormatCode ?? xValuesFormatCode);
                scatterSeries.Append(xValues);

                var yValues = new YValues();
                // Both the series and the chart Y format codes are passed, and PopulateYValues
                // chooses between them.
                PopulateYValues(yValues, series.Values, series.Formula, series.ValuesFormatCode, yValuesFormatCode);
                scatterSeries.Append(yValues);

                scatterChart.Append(scatterSeries);
            }
        }

        if (chartLevelDataLabels is not null)
        {
            scatterChart.Append(chartLevelDataLabels);
        }

        // Two axis ids are appended, the x axis first and the y axis second, after all series and
        // labels.
        scatterChart.Append(new AxisId { Val = xAxisId });
        scatterChart.Append(new AxisId { Val = yAxisId });
    }
}

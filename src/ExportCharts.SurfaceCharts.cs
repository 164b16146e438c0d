/*
 * Fills Open XML surface, 3D surface and pie chart elements from a Chart model. Each builder
 * appends child elements in a fixed order and leans on shared ExportCharts helpers for series
 * text, shape properties, data points, data labels and the category and value data tied to
 * sheetName and sheetRef. The two surface overloads differ only in the element type they fill.
 * Both add an optional wireframe flag, one series per non-null model series, optional chart-level
 * labels, then three axis IDs. The pie builder takes its series from BuildPieChartSeriesList and
 * places them between the vary-colors and first-slice-angle settings.
 */
using System;
using System.Collections.Generic;
using Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
    /// <summary>
    /// The three axis IDs are passed in rather than created here, so the caller decides which axes
    /// this chart links to.
    /// </summary>
    private static void PopulateSurfaceChart(DocumentFormat.OpenXml.Drawing.Charts.SurfaceChart surfaceChart, Chart chart, List<string> categories, string sheetName, string sheetRef, uint categoryAxisId, uint valueAxisId, uint seriesAxisId)
    {
        // Wireframe is written only when the option is explicitly true; a null SurfaceOptions or a
        // false value leaves the element out.
        if (chart.SurfaceOptions?.Wireframe == true)
        {
            surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.Wireframe
            {
                Val = true
            });
        }

        // Chart-level labels are built before the loop but appended after all series, because the
        // order of Append calls fixes the element order in the output XML.
        var dataLabels = BuildDataLabels(chart.DataLabels, DataLabelPositionContext.General);
        if (chart.Series != null)
        {
            for (var index = 0; index < chart.Series.Count; index++)
            {
                var series = chart.Series[index];
                if (series == null)
                {
                    continue;
                }

                // Index and Order come from the position in chart.Series, counting skipped nulls,
                // so for series [A, null, B] A gets 0 and B gets 2 and the numbers stay tied to
                // the model list.
                var surfaceSeries = new DocumentFormat.OpenXml.Drawing.Charts.SurfaceChartSeries
                {
                    Index = new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = (uint)index },
                    Order = new DocumentFormat.OpenXml.Drawing.Charts.Order { Val = (uint)index }
                };

                // Optional parts are appended only when their builder returns non-null, which
                // keeps the series children in the order of text, shape properties, data points,
                // labels, then category and value data.
                var seriesText = BuildSeriesText(series);
                if (seriesText != null)
                {
                    surfaceSeries.Append(seriesText);
                }

                var shapeProperties = BuildSeriesShapeProperties(series);
                if (shapeProperties != null)
                {
                    surfaceSeries.Append(shapeProperties);
                }

                foreach (var dataPoint in BuildDataPoints(series))
                {
                    surfaceSeries.Append(dataPoint);
                }

                // Series-level labels receive the per-point overrides along with the series' own
                // label settings.
                var seriesLabels = BuildDataLabels(series.DataLabels, DataLabelPositionContext.General, series.DataLabelOverrides);
                if (seriesLabels != null)
                {
                    surfaceSeries.Append(seriesLabels);
                }

                // Category and value data are always appended, built from the shared categories
                // list and the sheetName and sheetRef location.
                var (categoryData, valueData) = BuildCategoryAndValueData(series, categories, sheetName, sheetRef);
                surfaceSeries.Append(categoryData);
                surfaceSeries.Append(valueData);

                surfaceChart.Append(surfaceSeries);
            }
        }

        if (dataLabels != null)
        {
            surfaceChart.Append(dataLabels);
        }

        // Axis IDs go last, in category, value, then series order.
        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = categoryAxisId });
        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = valueAxisId });
        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = seriesAxisId });
    }

    /// <summary>
    /// Same steps as the 2D overload, applied to the 3D surface element.
    /// </summary>
    private static void PopulateSurfaceChart(DocumentFormat.OpenXml.Drawing.Charts.Surface3DChart surfaceChart, Chart chart, List<string> categories, string sheetName, string sheetRef, uint categoryAxisId, uint valueAxisId, uint seriesAxisId)
    {
        if (chart.SurfaceOptions?.Wireframe == true)
        {
            surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.Wireframe
            {
                Val = true
            });
        }

        var dataLabels = BuildDataLabels(chart.DataLabels, DataLabelPositionContext.General);
        if (chart.Series != null)
        {
            for (var index = 0; index < chart.Series.Count; index++)
            {
                var series = chart.Series[index];
                if (series == null)
                {
                    continue;
                }

                var surfaceSeries = new DocumentFormat.OpenXml.Drawing.Charts.SurfaceChartSeries
                {
                    Index = new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = (uint)index },
                    Order = new DocumentFormat.OpenXml.Drawing.Charts.Order { Val = (uint)index }
                };

                var seriesText = BuildSeriesText(series);
                if (seriesText != null)
                {
                    surfaceSeries.Append(seriesText);
                }

                var shapeProperties = BuildSeriesShapeProperties(series);
                if (shapeProperties != null)
                {
                    surfaceSeries.Append(shapeProperties);
                }

                foreach (var dataPoint in BuildDataPoints(series))
                {
                    surfaceSeries.Append(dataPoint);
                }

                var seriesLabels = BuildDataLabels(series.DataLabels, DataLabelPositionContext.General, series.DataLabelOverrides);
                if (seriesLabels != null)
                {
                    surfaceSeries.Append(seriesLabels);
                }

                var (categoryData, valueData) = BuildCategoryAndValueData(series, categories, sheetName, sheetRef);
                surfaceSeries.Append(categoryData);
                surfaceSeries.Append(valueData);

                surfaceChart.Append(surfaceSeries);
            }
        }

        if (dataLabels != null)
        {
            surfaceChart.Append(dataLabels);
        }

        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = categoryAxisId });
        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = valueAxisId });
        surfaceChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisId { Val = seriesAxisId });
    }

    private static void PopulatePieChart(DocumentFormat.OpenXml.Drawing.Charts.PieChart pieChart, Chart chart, List<string> categories, string sheetName, string sheetRef)
    {
        // HasVaryColors gates the element, so with HasVaryColors true and VaryColors false an
        // explicit false is written.
        if (chart.PieOptions?.HasVaryColors == true)
        {
            pieChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.VaryColors { Val = chart.PieOptions.VaryColors });
        }

        foreach (var series in BuildPieChartSeriesList(chart, categories, sheetName, sheetRef))
        {
            pieChart.Append(series);
        }

        var dataLabels = BuildDataLabels(chart.DataLabels, DataLabelPositionContext.General);
        if (dataLabels != null)
        {
            pieChart.Append(dataLabels);
        }

        if (chart.PieOptions?.HasFirstSliceAngle == true)
        {
            // The angle is emitted whenever HasFirstSliceAngle is set, whatever its value, so an
            // angle of zero is still written; the value is cast to ushort on output.
            pieChart.Append(new DocumentFormat.OpenXml.Drawing.Charts.FirstSliceAngle { Val = (ushort)chart.PieOptions.FirstSliceAngle });
        }
    }
}

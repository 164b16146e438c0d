/*
 * Converts a presentation chart model into an Open XML chart-space element tree, returning null
 * when there is no chart or when its type or combination of types is not handled. BuildChartSpace
 * first writes chart-space settings such as language, rounded corners and style. It then fills one
 * plot area with the chart-type element(s) and the axes they refer to, picking a branch by chart
 * type. Around the plot area it adds the title, 3-D view, legend and display flags, and finally
 * the chart-space fill, line and text style. Elements are appended in the order the chart schema
 * fixes for each parent, so reordering the steps yields parts that consumers may reject.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using Pptx = Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
    /// <summary>
    /// Returns null for a null chart or an unsupported type. It throws InvalidOperationException
    /// when a combo chart has no axis definitions, when a combo group has fewer than two axis ids,
    /// or when a legend is flagged without legend data.
    /// </summary>
    internal static ChartSpace? BuildChartSpace(Pptx.Chart? chart)
    {
        if (chart == null)
        {
            return null;
        }

        // The language element comes first among the chart space's children, and the later appends
        // only add elements that the schema places after it.
        ChartSpace chartSpace = new ChartSpace(new EditingLanguage() { Val = "en-US" });
        // Rounded corners are written only when the source explicitly carried the setting. An
        // absent flag leaves the element out, rather than writing a default value.
        if (chart.HasRoundedCorners)
        {
            chartSpace.Append(new RoundedCorners() { Val = chart.RoundedCorners });
        }
        // A style index of zero or below writes no style element at all.
        if (chart.StyleIndex > 0)
        {
            byte styleIndex = ToByte(chart.StyleIndex);
            // Indices above 48 go in an AlternateContent block. Readers that understand c14 take
            // the Choice with the full index; other readers take the Fallback, whose style byte
            // DeriveLegacyStyleByte derives from the index with 48 as the limit. Indices 1 to 48
            // are written directly as a plain style element.
            if (chart.StyleIndex > 48)
            {
                // Runs before the AlternateContent block is appended, because that block's Choice
                // declares Requires="c14" and refers to that prefix.
                EnsureChartStyleNamespaces(chartSpace);
                AlternateContent alternateContent = new AlternateContent();
                AlternateContentChoice alternateContentChoice = new AlternateContentChoice()
                {
                    Requires = "c14"
                };
                alternateContentChoice.Append(new DocumentFormat.OpenXml.Office2010.Drawing.Charts.Style()
                {
                    Val = styleIndex
                });
                AlternateContentFallback alternateContentFallback = new AlternateContentFallback();
                alternateContentFallback.Append(new DocumentFormat.OpenXml.Drawing.Charts.Style()
                {
                    Val = DeriveLegacyStyleByte(chart.StyleIndex, 48)
                });
                alternateContent.Append(alternateContentChoice);
                alternateContent.Append(alternateContentFallback);
                chartSpace.Append(alternateContent);
            }
            else
            {
                chartSpace.Append(new DocumentFormat.OpenXml.Drawing.Charts.Style() { Val = styleIndex });
            }
        }

        Chart exportedChart = new Chart();
        PlotArea exportedPlotArea = new PlotArea();
        // A manual layout, when there is one, must be the plot area's first child, ahead of any
        // chart-type element and axis.
        Layout? plotAreaLayout = BuildManualLayout(chart.PlotAreaManualLayout);
        if (plotAreaLayout != null)
        {
            exportedPlotArea.Append(plotAreaLayout);
        }

        // Copies the categories into a fresh list that every series builder below shares. A null
        // or empty source list yields an empty list rather than null.
        List<string> categories = new List<string>();
        if (chart.Categories != null && chart.Categories.Count > 0)
        {
            foreach (string category in chart.Categories)
            {
                categories.Add(category);
            }
        }

        // A missing axis gives a null format code, which is passed on unchanged to the series data
        // builders.
        string? xAxisNumberFormat = chart.XAxis?.NumberFormatCode;
        string? yAxisNumberFormat = chart.YAxis?.NumberFormatCode;
        // Built here but appended only after the chart groups, axes and data table, because shape
        // properties are the plot area's last child in the schema.
        ShapeProperties? plotAreaBackground = BuildChartSpaceShapeProperties(chart.PlotAreaFill, chart.PlotAreaLine);

        // Fallback id for the category or X axis when the source axis carries none. Chart-type
        // elements and axis elements must refer to the same id, so both take this value.
        uint xAxisId = 48650112U;
        if (chart.XAxis?.HasId == true)
        {
            xAxisId = chart.XAxis.Id;
        }

        // Fallback id for the value or Y axis, used the same way as the X axis id. Line3D and
        // surface charts derive their series axis id from it by adding one, so with this default
        // that axis gets 48672769.
        uint yAxisId = 48672768U;
        if (chart.YAxis?.HasId == true)
        {
            yAxisId = chart.YAxis.Id;
        }

        // Combo charts are exported one element per chart group. A combo chart with no groups
        // fails this test and falls through to the later type branches, which match no Combo type,
        // so it ends as unsupported.
        if (chart.Type == Pptx.Chart.Types.ChartType.Combo && chart.ChartGroups.Count > 0)
        {
            if (chart.Axes.Count == 0)
            {
                throw new InvalidOperationException("Combo chart export requires c:plotArea axis definitions.");
            }

            // A first pass classifies every group before anything is exported, so a rejected mix
            // never leaves partial output behind.
            bool hasScatterGroup = false;
            bool hasNonScatterGroup = false;
            foreach (Pptx.ChartGroup group in chart.ChartGroups)
            {
                if (UsesScatterAxes(group.Type))
                {
                    hasScatterGroup = true;
                }
                else
                {
                    hasNonScatterGroup = true;
                }
            }
            // Groups that use scatter-style axes cannot share the plot area with category-axis
            // groups in this export. A mix is logged and the whole chart yields null.
            if (hasScatterGroup && hasNonScatterGroup)
            {
                LogUnsupportedChartType(chart.Type);
                return null;
            }

            // Running count of the series exported so far. It is passed to each Populate call, so
            // a group following groups of 2 and 3 series receives 5.
            int seriesOffset = 0;
            foreach (Pptx.ChartGroup group in chart.ChartGroups)
            {
                // Each group must name its own axes. The first id is treated as the X (category)
                // axis and the second as the Y (value) axis, and any further ids are ignored.
                if (group.AxisIds.Count < 2)
                {
                    throw new InvalidOperationException("Combo chart group export requires two c:axId references.");
                }

                uint groupXAxisId = group.AxisIds[0];
                uint groupYAxisId = group.AxisIds[1];
                // Builds a chart model limited to this group, so the shared Populate helpers can
                // serve both combo groups and single-type charts.
                Pptx.Chart groupChart = BuildChartForComboGroup(chart, group);

                switch (group.Type)
                {
                    case Pptx.Chart.Types.ChartType.Area:
                        AreaChart comboAreaChart = new AreaChart();
                        PopulateAreaChart(
                            comboAreaChart,
                            groupChart,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboAreaChart);
                        break;
                    case Pptx.Chart.Types.ChartType.Bar:
                        BarChart comboBarChart = new BarChart();
                        PopulateBarChart(
                            comboBarChart,
                            groupChart,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboBarChart);
                        break;
                    // Bubble and scatter groups take no category list; their X values come from
                    // the series themselves.
                    case Pptx.Chart.Types.ChartType.Bubble:
                        BubbleChart comboBubbleChart = new BubbleChart();
                        PopulateBubbleChart(
                            comboBubbleChart,
                            groupChart,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboBubbleChart);
                        break;
                    case Pptx.Chart.Types.ChartType.Line:
                        LineChart comboLineChart = new LineChart();
                        PopulateLineChart(
                            comboLineChart,
                            groupChart,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboLineChart);
                        break;
                    case Pptx.Chart.Types.ChartType.Scatter:
                        ScatterChart comboScatterChart = new ScatterChart();
                        PopulateScatterChart(
                            comboScatterChart,
                            groupChart,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboScatterChart);
                        break;
                    case Pptx.Chart.Types.ChartType.Radar:
                        RadarChart comboRadarChart = new RadarChart();
                        PopulateRadarChart(
                            comboRadarChart,
                            groupChart,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboRadarChart);
                        break;
                    case Pptx.Chart.Types.ChartType.Stock:
                        StockChart comboStockChart = new StockChart();
                        PopulateStockChart(
                            comboStockChart,
                            groupChart,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat,
                            groupXAxisId,
                            groupYAxisId,
                            seriesOffset);
                        exportedPlotArea.Append(comboStockChart);
                        break;
                    // A group type outside this switch abandons the whole chart, even when earlier
                    // groups were already appended to the plot area. The partly filled plot area
                    // is simply discarded.
                    default:
                        LogUnsupportedChartType(group.Type);
                        return null;
                }

                // Grows the offset only after a group succeeds, so the next group's series are
                // numbered after this group's series.
                seriesOffset += group.Series.Count;
            }

            // Combo axes come from the chart's own axis definitions rather than from the computed
            // xAxisId and yAxisId, so the group axis ids must match those definitions.
            AppendPlotAreaAxes(exportedPlotArea, chart.Axes);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Line)
        {
            // Grouping must be the first child of a line chart element. Its value comes from
            // GetLineChartGrouping even when LineOptions is null.
            LineChart lineChart = new LineChart(new Grouping() { Val = GetLineChartGrouping(chart.LineOptions) });
            if (chart.LineOptions != null)
            {
                lineChart.Append(new VaryColors() { Val = chart.LineOptions.VaryColors });
            }

            // Chart-level labels are built now but appended only after every series, because the
            // schema places the group's data labels after the series elements.
            DataLabels? dataLabels = BuildDataLabels(chart);
            if (chart.Series is not null)
            {
                // The loop position becomes both idx and order. A null entry is skipped without
                // renumbering, so series [A, null, B] export with indices 0 and 2.
                for (int index = 0; index < chart.Series.Count; index++)
                {
                    Pptx.Series series = chart.Series[index];
                    if (series == null)
                    {
                        continue;
                    }

                    // Children of a line series are appended in schema order: text, shape
                    // properties, marker, data points, data labels, trendlines, category and value
                    // data, and finally smooth.
                    LineChartSeries exportedSeries = new LineChartSeries()
                    {
                        Index = new DocumentFormat.OpenXml.Drawing.Charts.Index() { Val = (uint)index },
                        Order = new Order() { Val = (uint)index }
                    };

                    SeriesText? seriesText = BuildSeriesText(series);
                    if (seriesText != null)
                    {
                        exportedSeries.Append(seriesText);
                    }

                    ChartShapeProperties? seriesShapeProperties = BuildSeriesShapeProperties(series);
                    if (seriesShapeProperties != null)
                    {
                        exportedSeries.Append(seriesShapeProperties);
                    }

                    // MarkerStyleValues.None is the fallback style handed to BuildMarker for line
                    // series when the series does not settle the marker itself.
                    Marker? marker = BuildMarker(series.Marker, MarkerStyleValues.None);
                    if (marker != null)
                    {
                        exportedSeries.Append(marker);
                    }

                    foreach (DataPoint dataPoint in BuildDataPoints(series))
                    {
                        exportedSeries.Append(dataPoint);
                    }

                    // ResolveLineSeriesDataLabels merges the series' own labels with the
                    // chart-level ones. Positions are checked against the line context, and the
                    // series' per-point overrides go along with them.
                    DataLabels? seriesDataLabels = BuildDataLabels(
                        ResolveLineSeriesDataLabels(series, chart.DataLabels),
                        DataLabelPositionContext.Line,
                        series.DataLabelOverrides,
                        DataLabelPositionScope.Chart);
                    if (seriesDataLabels != null)
                    {
                        exportedSeries.Append(seriesDataLabels);
                    }

                    AppendTrendlines(exportedSeries, series);

                    (CategoryAxisData categories, Values values) seriesData = BuildCategoryAndValueData(
                        series,
                        categories,
                        xAxisNumberFormat,
                        yAxisNumberFormat);
                    exportedSeries.Append(seriesData.categories);
                    exportedSeries.Append(seriesData.values);

                    // The per-series smooth flag is written only when the source set it, and it
                    // must be the series' last child.
                    if (series.HasSmooth)
                    {
                        exportedSeries.Append(new Smooth() { Val = series.Smooth });
                    }

                    lineChart.Append(exportedSeries);
                }
            }

            if (dataLabels != null)
            {
                lineChart.Append(dataLabels);
            }

            // Up/down bars come after the data labels and before the group-level smooth flag,
            // following the schema's order for the line chart element.
            UpDownBars? upDownBars = BuildUpDownBars(chart.LineOptions?.UpDownBars);
            if (upDownBars != null)
            {
                lineChart.Append(upDownBars);
            }

            if (chart.LineOptions?.HasSmooth == true)
            {
                lineChart.Append(new Smooth() { Val = chart.LineOptions.Smooth });
            }

            // Both axis ids must match the axes appended below, or the chart points at axes that
            // do not exist.
            lineChart.Append(new AxisId() { Val = xAxisId });
            lineChart.Append(new AxisId() { Val = yAxisId });

            exportedPlotArea.Append(lineChart);

            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Line3D)
        {
            // Follows the same steps as the 2-D line branch, with two differences: series get no
            // marker or smooth element, and the group ends with a gap depth and three axis ids.
            Line3DChart lineChart = new Line3DChart(new Grouping() { Val = GetLineChartGrouping(chart.LineOptions) });
            if (chart.LineOptions != null)
            {
                lineChart.Append(new VaryColors() { Val = chart.LineOptions.VaryColors });
            }

            DataLabels? dataLabels = BuildDataLabels(chart);
            if (chart.Series is not null)
            {
                for (int index = 0; index < chart.Series.Count; index++)
                {
                    Pptx.Series series = chart.Series[index];
                    if (series == null)
                    {
                        continue;
                    }

                    LineChartSeries exportedSeries = new LineChartSeries()
                    {
                        Index = new DocumentFormat.OpenXml.Drawing.Charts.Index() { Val = (uint)index },
                        Order = new Order() { Val = (uint)index }
                    };

                    SeriesText? seriesText = BuildSeriesText(series);
                    if (seriesText != null)
                    {
                        exportedSeries.Append(seriesText);
                    }

                    ChartShapeProperties? seriesShapeProperties = BuildSeriesShapeProperties(series);
                    if (seriesShapeProperties != null)
                    {
                        exportedSeries.Append(seriesShapeProperties);
                    }

                    foreach (DataPoint dataPoint in BuildDataPoints(series))
                    {
                        exportedSeries.Append(dataPoint);
                    }

                    DataLabels? seriesDataLabels = BuildDataLabels(
                        ResolveLineSeriesDataLabels(series, chart.DataLabels),
                        DataLabelPositionContext.Line,
                        series.DataLabelOverrides,
                        DataLabelPositionScope.Chart);
                    if (seriesDataLabels != null)
                    {
                        exportedSeries.Append(seriesDataLabels);
                    }

                    AppendTrendlines(exportedSeries, series);

                    (CategoryAxisData categories, Values values) seriesData = BuildCategoryAndValueData(
                        series,
                        categories,
                        xAxisNumberFormat,
                        yAxisNumberFormat);
                    exportedSeries.Append(seriesData.categories);
                    exportedSeries.Append(seriesData.values);

                    lineChart.Append(exportedSeries);
                }
            }

            if (dataLabels != null)
            {
                lineChart.Append(dataLabels);
            }

            if (chart.LineOptions?.HasGapDepth == true)
            {
                // The gap depth is cast straight to ushort, with no range check at this point.
                lineChart.Append(new GapDepth() { Val = (ushort)chart.LineOptions.GapDepth });
            }

            // 3-D line charts need a third, series axis. Its id is one more than the value axis
            // id, for example 48672768 + 1 = 48672769 with the default. If yAxisId is
            // uint.MaxValue, the addition wraps to 0 under C#'s default unchecked arithmetic.
            uint seriesAxisId = yAxisId + 1U;
            lineChart.Append(new AxisId() { Val = xAxisId });
            lineChart.Append(new AxisId() { Val = yAxisId });
            lineChart.Append(new AxisId() { Val = seriesAxisId });

            exportedPlotArea.Append(lineChart);

            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
            // The series axis is added after the category and value axes, and it crosses the value
            // axis whose id it receives.
            AppendSeriesAxis(exportedPlotArea, seriesAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Area || chart.Type == Pptx.Chart.Types.ChartType.Area3D)
        {
            // Holds whichever area element was built, so the append and the axis step are shared
            // by both variants.
            OpenXmlCompositeElement areaChart;
            if (chart.Type == Pptx.Chart.Types.ChartType.Area)
            {
                AreaChart exportedAreaChart = new AreaChart();
                if (chart.AreaOptions != null)
                {
                    // Unmapped grouping values produce no Grouping element, and the chart then
                    // takes the schema default.
                    GroupingValues? grouping = chart.AreaOptions.Grouping switch
                    {
                        Pptx.AreaGrouping.Standard => GroupingValues.Standard,
                        Pptx.AreaGrouping.Stacked => GroupingValues.Stacked,
                        Pptx.AreaGrouping.PercentStacked => GroupingValues.PercentStacked,
                        _ => null
                    };
                    if (grouping != null)
                    {
                        exportedAreaChart.Append(new Grouping() { Val = grouping.Value });
                    }
                }
                // VaryColors is written whenever AreaOptions exists, regardless of any has-flag.
                // Without options the element is omitted.
                if (chart.AreaOptions != null)
                {
                    exportedAreaChart.Append(new VaryColors() { Val = chart.AreaOptions.VaryColors });
                }

                // Unlike the line branches, area charts take the chart-level labels directly, pass
                // no per-point overrides and use the general position context.
                DataLabels? dataLabels = BuildDataLabels(
                    chart.DataLabels,
                    DataLabelPositionContext.General,
                    null,
                    DataLabelPositionScope.Chart);
                if (chart.Series is not null)
                {
                    // Index and order again follow the loop position, and null series are skipped
                    // without renumbering.
                    for (int index = 0; index < chart.Series.Count; index++)
                    {
                        Pptx.Series series = chart.Series[index];
                        if (series == null)
                        {
                            continue;
                        }

                        AreaChartSeries exportedSeries = new AreaChartSeries()
                        {
                            Index = new DocumentFormat.OpenXml.Drawing.Charts.Index() { Val = (uint)index },
                            Order = new Order() { Val = (uint)index }
                        };

                        SeriesText? seriesText = BuildSeriesText(series);
                        if (seriesText != null)
                        {
                            exportedSeries.Append(seriesText);
                        }

                        ChartShapeProperties? seriesShapeProperties = BuildSeriesShapeProperties(series);
                        if (seriesShapeProperties != null)
                        {
                            exportedSeries.Append(seriesShapeProperties);
                        }

                        foreach (DataPoint dataPoint in BuildDataPoints(series))
                        {
                            exportedSeries.Append(dataPoint);
                        }

                        // Series labels here come only from the series itself; no chart-level
                        // labels are merged in.
                        DataLabels? seriesDataLabels = BuildDataLabels(
                            series.DataLabels,
                            DataLabelPositionContext.General,
                            series.DataLabelOverrides,
                            DataLabelPositionScope.Chart);
                        if (seriesDataLabels != null)
                        {
                            exportedSeries.Append(seriesDataLabels);
                        }

                        AppendTrendlines(exportedSeries, series);

                        (CategoryAxisData categories, Values values) seriesData = BuildCategoryAndValueData(
                            series,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat);
                        exportedSeries.Append(seriesData.categories);
                        exportedSeries.Append(seriesData.values);

                        exportedAreaChart.Append(exportedSeries);
                    }
                }

                if (dataLabels != null)
                {
                    exportedAreaChart.Append(dataLabels);
                }

                exportedAreaChart.Append(new AxisId() { Val = xAxisId });
                exportedAreaChart.Append(new AxisId() { Val = yAxisId });
                areaChart = exportedAreaChart;
            }
            else
            {
                // Mirrors the 2-D area branch and adds an optional gap depth before the axis ids.
                // Area3D writes only two axis ids and no series axis.
                Area3DChart exportedAreaChart = new Area3DChart();
                if (chart.AreaOptions != null)
                {
                    GroupingValues? grouping = chart.AreaOptions.Grouping switch
                    {
                        Pptx.AreaGrouping.Standard => GroupingValues.Standard,
                        Pptx.AreaGrouping.Stacked => GroupingValues.Stacked,
                        Pptx.AreaGrouping.PercentStacked => GroupingValues.PercentStacked,
                        _ => null
                    };
                    if (grouping != null)
                    {
                        exportedAreaChart.Append(new Grouping() { Val = grouping.Value });
                    }
                }
                if (chart.AreaOptions != null)
                {
                    exportedAreaChart.Append(new VaryColors() { Val = chart.AreaOptions.VaryColors });
                }

                DataLabels? dataLabels = BuildDataLabels(
                    chart.DataLabels,
                    DataLabelPositionContext.General,
                    null,
                    DataLabelPositionScope.Chart);
                if (chart.Series is not null)
                {
                    for (int index = 0; index < chart.Series.Count; index++)
                    {
                        Pptx.Series series = chart.Series[index];
                        if (series == null)
                        {
                            continue;
                        }

                        AreaChartSeries exportedSeries = new AreaChartSeries()
                        {
                            Index = new DocumentFormat.OpenXml.Drawing.Charts.Index() { Val = (uint)index },
                            Order = new Order() { Val = (uint)index }
                        };

                        SeriesText? seriesText = BuildSeriesText(series);
                        if (seriesText != null)
                        {
                            exportedSeries.Append(seriesText);
                        }

                        ChartShapeProperties? seriesShapeProperties = BuildSeriesShapeProperties(series);
                        if (seriesShapeProperties != null)
                        {
                            exportedSeries.Append(seriesShapeProperties);
                        }

                        foreach (DataPoint dataPoint in BuildDataPoints(series))
                        {
                            exportedSeries.Append(dataPoint);
                        }

                        DataLabels? seriesDataLabels = BuildDataLabels(
                            series.DataLabels,
                            DataLabelPositionContext.General,
                            series.DataLabelOverrides,
                            DataLabelPositionScope.Chart);
                        if (seriesDataLabels != null)
                        {
                            exportedSeries.Append(seriesDataLabels);
                        }

                        AppendTrendlines(exportedSeries, series);

                        (CategoryAxisData categories, Values values) seriesData = BuildCategoryAndValueData(
                            series,
                            categories,
                            xAxisNumberFormat,
                            yAxisNumberFormat);
                        exportedSeries.Append(seriesData.categories);
                        exportedSeries.Append(seriesData.values);

                        exportedAreaChart.Append(exportedSeries);
                    }
                }

                if (dataLabels != null)
                {
                    exportedAreaChart.Append(dataLabels);
                }

                if (chart.AreaOptions?.HasGapDepth == true)
                {
                    exportedAreaChart.Append(new GapDepth() { Val = (ushort)chart.AreaOptions.GapDepth });
                }

                exportedAreaChart.Append(new AxisId() { Val = xAxisId });
                exportedAreaChart.Append(new AxisId() { Val = yAxisId });
                areaChart = exportedAreaChart;
            }

            // Both area variants are placed in the plot area and get the same category and value
            // axes.
            exportedPlotArea.Append(areaChart);

            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Doughnut)
        {
            // Doughnut, pie and of-pie charts add no axis ids and no axes, since these chart types
            // have none.
            DoughnutChart doughnutChart = new DoughnutChart();
            if (chart.DoughnutOptions?.HasVaryColors == true)
            {
                doughnutChart.Append(new VaryColors() { Val = chart.DoughnutOptions.VaryColors });
            }

            // Each series comes from BuildPieChartSeriesList, which the doughnut shares with the
            // pie helpers, and is appended before the group's data labels.
            foreach (PieChartSeries pieChartSeries in BuildPieChartSeriesList(chart, categories, xAxisNumberFormat, yAxisNumberFormat))
            {
                doughnutChart.Append(pieChartSeries);
            }

            DataLabels? dataLabels = BuildDataLabels(chart);
            if (dataLabels != null)
            {
                doughnutChart.Append(dataLabels);
            }

            // The first-slice angle is cast to ushort and the hole size to byte, with no range
            // check at this point. Each is written only when its has-flag is set.
            if (chart.DoughnutOptions?.HasFirstSliceAngle == true)
            {
                doughnutChart.Append(new FirstSliceAngle()
                {
                    Val = (ushort)chart.DoughnutOptions.FirstSliceAngle
                });
            }

            if (chart.DoughnutOptions?.HasHoleSize == true)
            {
                doughnutChart.Append(new HoleSize()
                {
                    Val = (byte)chart.DoughnutOptions.HoleSize
                });
            }

            exportedPlotArea.Append(doughnutChart);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Pie3D)
        {
            // Pie3D and Pie use the same PopulatePieChart helper on different element types.
            Pie3DChart pieChart = new Pie3DChart();
            PopulatePieChart(pieChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat);
            exportedPlotArea.Append(pieChart);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.OfPie)
        {
            OfPieChart ofPieChart = new OfPieChart();
            PopulateOfPieChart(ofPieChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat);
            exportedPlotArea.Append(ofPieChart);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Pie)
        {
            PieChart pieChart = new PieChart();
            PopulatePieChart(pieChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat);
            exportedPlotArea.Append(pieChart);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Bar3D)
        {
            Bar3DChart barChart = new Bar3DChart();
            // Bar3D is populated without a series offset, unlike the 2-D bar helper used by combo
            // groups.
            PopulateBar3DChart(barChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId);
            exportedPlotArea.Append(barChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Bar)
        {
            BarChart barChart = new BarChart();
            // A single-type chart starts at series offset 0, because no earlier group has used any
            // indices.
            PopulateBarChart(barChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId, 0);
            exportedPlotArea.Append(barChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Scatter)
        {
            ScatterChart scatterChart = new ScatterChart();
            PopulateScatterChart(scatterChart, chart, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId, 0);
            exportedPlotArea.Append(scatterChart);
            // Scatter and bubble charts get value-style axes from AppendScatterAxes instead of a
            // category axis, matching how their X values are supplied.
            AppendScatterAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Bubble)
        {
            BubbleChart bubbleChart = new BubbleChart();
            PopulateBubbleChart(bubbleChart, chart, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId, 0);
            exportedPlotArea.Append(bubbleChart);
            AppendScatterAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Radar)
        {
            RadarChart radarChart = new RadarChart();
            PopulateRadarChart(radarChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId, 0);
            exportedPlotArea.Append(radarChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Stock)
        {
            StockChart stockChart = new StockChart();
            PopulateStockChart(stockChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat, xAxisId, yAxisId, 0);
            exportedPlotArea.Append(stockChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Surface3D)
        {
            Surface3DChart surfaceChart = new Surface3DChart();
            // Surface charts use a series axis with id yAxisId + 1, as the Line3D branch does. The
            // id is passed to the populate helper so the chart element and the axis agree.
            uint seriesAxisId = yAxisId + 1U;
            PopulateSurfaceChart(surfaceChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat,
                xAxisId, yAxisId, seriesAxisId);
            exportedPlotArea.Append(surfaceChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
            AppendSeriesAxis(exportedPlotArea, seriesAxisId, yAxisId);
        }
        else if (chart.Type == Pptx.Chart.Types.ChartType.Surface)
        {
            SurfaceChart surfaceChart = new SurfaceChart();
            uint seriesAxisId = yAxisId + 1U;
            PopulateSurfaceChart(surfaceChart, chart, categories, xAxisNumberFormat, yAxisNumberFormat,
                xAxisId, yAxisId, seriesAxisId);
            exportedPlotArea.Append(surfaceChart);
            AppendCategoryValueAxes(exportedPlotArea, chart, xAxisId, yAxisId);
            AppendSeriesAxis(exportedPlotArea, seriesAxisId, yAxisId);
        }
        else
        {
            LogUnsupportedChartType(chart.Type);
            return null;
        }

        // Data table and plot-area shape properties follow the chart groups and axes, in that
        // order, as the schema requires.
        if (chart.DataTable != null)
        {
            exportedPlotArea.Append(BuildChartDataTable(chart.DataTable));
        }

        if (plotAreaBackground != null)
        {
            exportedPlotArea.Append(plotAreaBackground);
        }

        // Any one of a title string, title text or title paragraphs counts as title content.
        bool hasTitle = !string.IsNullOrEmpty(chart.Title)
            || chart.TitleText != null
            || chart.TitleParagraphs.Count > 0;
        bool hasTitleTextStyle = ExportShapesPptx.HasMeaningfulTextStyle(chart.TitleTextStyle);
        bool hasTitleLayout = chart.TitleManualLayout != null;
        // A title element is also written for a style, a layout or an overlay alone. In that case
        // it carries no text, and only the formatting is exported.
        if (hasTitle || hasTitleTextStyle || hasTitleLayout || chart.HasTitleOverlay)
        {
            Title title = new Title();
            if (hasTitle)
            {
                title.Append(BuildChartTitleChartText(chart));
            }
            // Layout, overlay and text properties follow the text inside the title, in the
            // schema's order.
            Layout? layout = BuildManualLayout(chart.TitleManualLayout);
            if (layout != null)
            {
                title.Append(layout);
            }
            if (chart.HasTitleOverlay)
            {
                title.Append(new Overlay() { Val = chart.TitleOverlay });
            }
            TextProperties? titleTextProperties = BuildTextProperties(chart.TitleTextStyle, true);
            if (titleTextProperties != null)
            {
                title.Append(titleTextProperties);
            }
            exportedChart.Append(title);
        }

        // The auto-title-deleted flag is written only when the source set it explicitly.
        if (chart.HasAutoTitleDeleted)
        {
            exportedChart.Append(new AutoTitleDeleted() { Val = chart.AutoTitleDeleted });
        }

        // The 3-D view must come before the plot area within the chart element.
        if (chart.View3D != null)
        {
            exportedChart.Append(BuildView3D(chart.View3D));
        }

        exportedChart.Append(exportedPlotArea);

        // A legend is written only when HasLegend is set. A set flag without legend data is
        // treated as invalid input and throws.
        if (chart.HasLegend)
        {
            Pptx.Legend? exportedLegend = chart.Legend;
            if (exportedLegend == null)
            {
                throw new InvalidOperationException("Chart legend presence requires legend data.");
            }
            Legend legend = new Legend();
            // An Unspecified position omits legendPos, and the legend then uses the schema
            // default.
            if (exportedLegend.Position != Pptx.LegendPosition.Unspecified)
            {
                legend.Append(new LegendPosition() { Val = MapLegendPosition(exportedLegend.Position) });
            }
            // Each deleted index becomes a legend entry marked deleted, so indices [1, 3] hide the
            // legend entries at 1 and 3.
            foreach (uint deletedEntryIndex in exportedLegend.DeletedEntryIndices)
            {
                legend.Append(new LegendEntry(
                    new DocumentFormat.OpenXml.Drawing.Charts.Index() { Val = deletedEntryIndex },
                    new Delete() { Val = true }));
            }
            Layout? legendLayout = BuildManualLayout(exportedLegend.ManualLayout);
            if (legendLayout != null)
            {
                legend.Append(legendLayout);
            }
            if (exportedLegend.HasOverlay)
            {
                legend.Append(new Overlay() { Val = exportedLegend.Overlay });
            }
            ChartShapeProperties? legendShapeProperties = BuildChartShapeProperties(
                exportedLegend.Fill,
                exportedLegend.Stroke);
            if (legendShapeProperties != null)
            {
                legend.Append(legendShapeProperties);
            }
            TextProperties? legendTextProperties = BuildTextProperties(exportedLegend.TextStyle, true);
            if (legendTextProperties != null)
            {
                legend.Append(legendTextProperties);
            }
            exportedChart.Append(legend);
        }

        // Plot-visible-only is always written as true, whatever the source chart holds.
        exportedChart.Append(new PlotVisibleOnly() { Val = true });
        // Blanks handling needs both the has-flag and a specified value; an Unspecified value
        // writes nothing.
        if (chart.HasDisplayBlanksAs && chart.DisplayBlanksAs != Pptx.DisplayBlanksAs.Unspecified)
        {
            exportedChart.Append(new DisplayBlanksAs()
            {
                Val = MapDisplayBlanksAs(chart.DisplayBlanksAs)
            });
        }
        if (chart.HasShowDlblsOverMax)
        {
            exportedChart.Append(new ShowDataLabelsOverMaximum()
            {
                Val = chart.ShowDlblsOverMax
            });
        }

        // The chart element goes in after the style settings and before the chart space's shape
        // and text properties, as the schema's order requires.
        chartSpace.Append(exportedChart);

        // The chart-space fill and line each fall back to the chart's own fill and line on their
        // own, so a chart may take its fill from one source and its line from the other.
        Pptx.Fill? chartSpaceFill = chart.ChartSpaceFill ?? chart.ChartFill;
        Pptx.Line? chartSpaceStroke = chart.ChartSpaceLine ?? chart.ChartLine;
        ShapeProperties? chartSpaceProperties = BuildChartSpaceShapeProperties(chartSpaceFill, chartSpaceStroke);
        if (chartSpaceProperties != null)
        {
            chartSpace.Append(chartSpaceProperties);
        }

        // Text properties are the chart space's last child in the element order used here. They
        // are omitted when BuildTextProperties returns null for the style.
        TextProperties? chartSpaceTextProperties = BuildTextProperties(chart.ChartSpaceTextStyle, false);
        if (chartSpaceTextProperties != null)
        {
            chartSpace.Append(chartSpaceTextProperties);
        }

        return chartSpace;
    }
}

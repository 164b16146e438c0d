/*
 * Turns the chart-type elements of a chart's plot area into a list of ChartGroup values, one per
 * recognised chart element, in document order. ParseComboChartGroups dispatches each element to a
 * per-type group parser and then collects the axis ids that element refers to. Each group parser
 * follows the same steps: fill in the type and type-specific options, append the parsed series,
 * then attach data labels when present. The option parsers copy only the attributes present in the
 * XML, so absent values keep the option objects' defaults. Shape styling for up/down bars and
 * markers goes through ParseChartShapeProperties, which yields a fill/stroke pair.
 */
using System;
using System.Collections.Generic;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using static Bradavel.Coworker.Pptx.Chart.Types;

using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Handles plot areas holding one or several chart types, such as a bar chart overlaid with a
    /// line chart; the result is empty when no child matches a supported type.
    /// </summary>
    private static List<ChartGroup> ParseComboChartGroups(C.PlotArea plotArea)
    {
        var groups = new List<ChartGroup>();

        foreach (var chartElement in plotArea.ChildElements)
        {
            // Children that are not chart types, such as axes, layout or shape properties, fall to
            // the discard arm and yield null.
            var group = chartElement switch
            {
                C.BarChart barChart => ParseBarChartGroup(barChart),
                C.LineChart lineChart => ParseLineChartGroup(lineChart),
                C.AreaChart areaChart => ParseAreaChartGroup(areaChart),
                C.ScatterChart scatterChart => ParseScatterChartGroup(scatterChart),
                C.BubbleChart bubbleChart => ParseBubbleChartGroup(bubbleChart),
                C.RadarChart radarChart => ParseRadarChartGroup(radarChart),
                C.StockChart stockChart => ParseStockChartGroup(stockChart),
                _ => null,
            };

            // Skipping here keeps non-chart children out of the result without affecting later
            // siblings.
            if (group == null)
            {
                continue;
            }

            // A group links to its axes by id, so a combo chart's groups can share axes or sit on
            // separate primary and secondary axes.
            foreach (var axisId in chartElement.Elements<C.AxisId>())
            {
                var axId = axisId.Val?.Value;
                // An AxisId element without a value is ignored rather than added as zero.
                if (axId.HasValue)
                {
                    group.AxisIds.Add(axId.Value);
                }
            }

            groups.Add(group);
        }

        return groups;
    }

    private static ChartGroup ParseBarChartGroup(C.BarChart barChart)
    {
        // Type and options are set first; series and labels are appended afterwards on the same
        // object.
        var group = new ChartGroup
        {
            Type = ChartType.Bar,
            BarOptions = ParseBarOptions(barChart),
        };

        var series = ParseSeries(barChart.Elements<C.BarChartSeries>());
        group.Series.AddRange(series);

        // GetFirstChild returns null when the chart has no group-level data labels, which
        // ParseDataLabels is handed as is.
        var dataLabels = ParseDataLabels(barChart.GetFirstChild<C.DataLabels>());
        // Assigning only on non-null keeps whatever DataLabels the new ChartGroup starts with.
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    private static ChartGroup ParseLineChartGroup(C.LineChart lineChart)
    {
        // Same build order as the bar group: options, then series, then optional data labels.
        var group = new ChartGroup
        {
            Type = ChartType.Line,
            LineOptions = ParseLineOptions(lineChart),
        };

        var series = ParseSeries(lineChart.Elements<C.LineChartSeries>());
        group.Series.AddRange(series);

        var dataLabels = ParseDataLabels(lineChart.GetFirstChild<C.DataLabels>());
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    private static ChartGroup ParseAreaChartGroup(C.AreaChart areaChart)
    {
        // Same build order as the bar group, with area-specific options.
        var group = new ChartGroup
        {
            Type = ChartType.Area,
            AreaOptions = ParseAreaOptions(areaChart),
        };

        var series = ParseSeries(areaChart.Elements<C.AreaChartSeries>());
        group.Series.AddRange(series);

        var dataLabels = ParseDataLabels(areaChart.GetFirstChild<C.DataLabels>());
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    private static ChartGroup ParseScatterChartGroup(C.ScatterChart scatterChart)
    {
        // Same build order as the bar group, with scatter style options.
        var group = new ChartGroup
        {
            Type = ChartType.Scatter,
            ScatterOptions = ParseScatterOptions(scatterChart),
        };

        var series = ParseSeries(scatterChart.Elements<C.ScatterChartSeries>());
        group.Series.AddRange(series);

        var dataLabels = ParseDataLabels(scatterChart.GetFirstChild<C.DataLabels>());
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    private static ChartGroup ParseBubbleChartGroup(C.BubbleChart bubbleChart)
    {
        // Same build order as the bar group, with bubble options; ParseBubbleOptions can throw,
        // which aborts the whole plot-area parse.
        var group = new ChartGroup
        {
            Type = ChartType.Bubble,
            BubbleOptions = ParseBubbleOptions(bubbleChart),
        };

        var series = ParseSeries(bubbleChart.Elements<C.BubbleChartSeries>());
        group.Series.AddRange(series);

        var dataLabels = ParseDataLabels(bubbleChart.GetFirstChild<C.DataLabels>());
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    private static ChartGroup ParseRadarChartGroup(C.RadarChart radarChart)
    {
        // Same build order as the bar group, with radar style options.
        var group = new ChartGroup
        {
            Type = ChartType.Radar,
            RadarOptions = ParseRadarOptions(radarChart),
        };

        var series = ParseSeries(radarChart.Elements<C.RadarChartSeries>());
        group.Series.AddRange(series);

        var dataLabels = ParseDataLabels(radarChart.GetFirstChild<C.DataLabels>());
        if (dataLabels != null)
        {
            group.DataLabels = dataLabels;
        }

        return group;
    }

    /// <summary>
    /// Direction and grouping are always assigned through the map helpers, even when the XML omits
    /// them, while the remaining fields are set only when their value is present.
    /// </summary>
    private static BarOptions ParseBarOptions(C.BarChart barChart)
    {
        var barOptions = new BarOptions
        {
            Direction = MapBarDirection(barChart.BarDirection?.Val?.Value),
            Grouping = MapBarGrouping(barChart.BarGrouping?.Val?.Value),
        };

        // Here a VaryColors element with no value leaves the option unset, unlike the line and
        // radar parsers, which treat a bare element as true.
        if (barChart.VaryColors?.Val != null)
        {
            barOptions.VaryColors = barChart.VaryColors.Val;
        }

        if (barChart.GetFirstChild<C.GapWidth>()?.Val != null)
        {
            // The gap width value is explicitly cast to ushort before it is stored.
            barOptions.GapWidth = (ushort)barChart.GetFirstChild<C.GapWidth>()!.Val!;
        }

        if (barChart.GetFirstChild<C.Overlap>()?.Val != null)
        {
            // Overlap is stored as the raw attribute value.
            barOptions.Overlap = barChart.GetFirstChild<C.Overlap>()!.Val!.Value;
        }

        return barOptions;
    }

    /// <summary>
    /// Null input and any value other than the three listed map to Unspecified, which
    /// ParseLineOptions uses as "leave Grouping unset".
    /// </summary>
    private static LineGrouping MapLineGrouping(C.GroupingValues? grouping)
    {
        return grouping switch
        {
            var v when v == C.GroupingValues.Standard => LineGrouping.Standard,
            var v when v == C.GroupingValues.Stacked => LineGrouping.Stacked,
            var v when v == C.GroupingValues.PercentStacked => LineGrouping.PercentStacked,
            _ => LineGrouping.Unspecified,
        };
    }

    private static LineOptions ParseLineOptions(C.LineChart lineChart)
    {
        var lineOptions = new LineOptions();

        // For example, a missing grouping element gives null, maps to Unspecified, and the
        // LineOptions default is kept.
        var grouping = MapLineGrouping(lineChart.Grouping?.Val?.Value);
        if (grouping != LineGrouping.Unspecified)
        {
            lineOptions.Grouping = grouping;
        }

        var varyColors = lineChart.VaryColors;
        // A VaryColors element present without a value counts as true; an explicit value then
        // overrides it, so val="0" gives false.
        if (varyColors != null)
        {
            lineOptions.VaryColors = true;
            if (varyColors.Val != null)
            {
                lineOptions.VaryColors = varyColors.Val.Value;
            }
        }

        var smooth = lineChart.GetFirstChild<C.Smooth>();
        // Smooth follows the same rule: a bare element means true, an explicit value wins, and no
        // element leaves the default.
        if (smooth != null)
        {
            lineOptions.Smooth = true;
            if (smooth.Val != null)
            {
                lineOptions.Smooth = smooth.Val.Value;
            }
        }

        // ParseUpDownBars returns null when the chart has no up/down bars, so the option is only
        // set for charts that declare them.
        var upDownBars = ParseUpDownBars(lineChart.GetFirstChild<C.UpDownBars>());
        if (upDownBars != null)
        {
            lineOptions.UpDownBars = upDownBars;
        }

        return lineOptions;
    }

    /// <summary>
    /// Returns null for a missing element; otherwise builds an UpDownBars whose up and down styles
    /// exist only if the matching child element exists.
    /// </summary>
    private static UpDownBars? ParseUpDownBars(C.UpDownBars? upDownBars)
    {
        if (upDownBars == null)
        {
            return null;
        }

        var options = new UpDownBars();

        // The pattern match both unwraps the nullable chain and skips the assignment when any link
        // is missing.
        if (upDownBars.GapWidth?.Val?.Value is ushort gapWidth)
        {
            options.GapWidth = gapWidth;
        }

        if (upDownBars.UpBars != null)
        {
            var (fill, stroke) = ParseChartShapeProperties(upDownBars.UpBars.ChartShapeProperties);
            // The style object is created even when neither fill nor stroke is found, so a present
            // but unstyled UpBars element still yields a non-null UpBars.
            options.UpBars = new UpDownBarStyle();
            if (fill != null)
            {
                options.UpBars.Fill = fill;
            }
            if (stroke != null)
            {
                options.UpBars.Stroke = stroke;
            }
        }

        if (upDownBars.DownBars != null)
        {
            var (fill, stroke) = ParseChartShapeProperties(upDownBars.DownBars.ChartShapeProperties);
            // Down bars mirror the up-bar handling, with their own fill and stroke pair.
            options.DownBars = new UpDownBarStyle();
            if (fill != null)
            {
                options.DownBars.Fill = fill;
            }
            if (stroke != null)
            {
                options.DownBars.Stroke = stroke;
            }
        }

        return options;
    }

    private static AreaOptions ParseAreaOptions(C.AreaChart areaChart)
    {
        var areaOptions = new AreaOptions();

        var grouping = areaChart.Grouping?.Val?.Value;
        // Only the three known groupings are mapped; an absent or other value leaves Grouping at
        // its default.
        if (grouping == C.GroupingValues.Standard)
        {
            areaOptions.Grouping = AreaGrouping.Standard;
        }
        else if (grouping == C.GroupingValues.Stacked)
        {
            areaOptions.Grouping = AreaGrouping.Stacked;
        }
        else if (grouping == C.GroupingValues.PercentStacked)
        {
            areaOptions.Grouping = AreaGrouping.PercentStacked;
        }

        // Set only when the element carries a value.
        if (areaChart.VaryColors?.Val != null)
        {
            areaOptions.VaryColors = areaChart.VaryColors.Val;
        }

        return areaOptions;
    }

    private static ScatterOptions ParseScatterOptions(C.ScatterChart scatterChart)
    {
        var scatterOptions = new ScatterOptions();

        // Five scatter styles are recognised; an absent or unlisted value leaves Style at its
        // default.
        var style = scatterChart.ScatterStyle?.Val?.Value;
        if (style == C.ScatterStyleValues.LineMarker)
        {
            scatterOptions.Style = ScatterStyle.LineMarker;
        }
        else if (style == C.ScatterStyleValues.Line)
        {
            scatterOptions.Style = ScatterStyle.Line;
        }
        else if (style == C.ScatterStyleValues.Marker)
        {
            scatterOptions.Style = ScatterStyle.Marker;
        }
        else if (style == C.ScatterStyleValues.Smooth)
        {
            scatterOptions.Style = ScatterStyle.Smooth;
        }
        else if (style == C.ScatterStyleValues.SmoothMarker)
        {
            scatterOptions.Style = ScatterStyle.SmoothMarker;
        }

        // As with bars and areas, a VaryColors element without a value is ignored.
        if (scatterChart.VaryColors?.Val != null)
        {
            scatterOptions.VaryColors = scatterChart.VaryColors.Val;
        }

        return scatterOptions;
    }

    private static BubbleOptions ParseBubbleOptions(C.BubbleChart bubbleChart)
    {
        var bubbleOptions = new BubbleOptions();

        var bubble3d = bubbleChart.GetFirstChild<C.Bubble3D>();
        // Is3D, Scale, ShowNegative and VaryColors are each copied only when their element has a
        // value.
        if (bubble3d?.Val != null)
        {
            bubbleOptions.Is3D = bubble3d.Val;
        }

        var bubbleScale = bubbleChart.GetFirstChild<C.BubbleScale>();
        if (bubbleScale?.Val != null)
        {
            bubbleOptions.Scale = bubbleScale.Val.Value;
        }

        var showNegativeBubbles = bubbleChart.GetFirstChild<C.ShowNegativeBubbles>();
        if (showNegativeBubbles?.Val != null)
        {
            bubbleOptions.ShowNegative = showNegativeBubbles.Val;
        }

        if (bubbleChart.VaryColors?.Val != null)
        {
            bubbleOptions.VaryColors = bubbleChart.VaryColors.Val;
        }

        var sizeRepresents = bubbleChart.GetFirstChild<C.SizeRepresents>()?.Val?.Value;
        // Area and Width are the two accepted values; null leaves SizeRepresents unset.
        if (sizeRepresents == C.SizeRepresentsValues.Area)
        {
            bubbleOptions.SizeRepresents = BubbleOptions.Types.SizeRepresents.Area;
        }
        else if (sizeRepresents == C.SizeRepresentsValues.Width)
        {
            bubbleOptions.SizeRepresents = BubbleOptions.Types.SizeRepresents.Width;
        }
        else if (sizeRepresents != null)
        {
            throw new InvalidOperationException($"Unsupported bubble size representation {sizeRepresents.Value}.");
        }

        return bubbleOptions;
    }

    private static RadarOptions ParseRadarOptions(C.RadarChart radarChart)
    {
        var radarOptions = new RadarOptions();

        // Three radar styles are recognised; anything else keeps the default Style.
        var style = radarChart.RadarStyle?.Val?.Value;
        if (style == C.RadarStyleValues.Standard)
        {
            radarOptions.Style = RadarStyle.Standard;
        }
        else if (style == C.RadarStyleValues.Marker)
        {
            radarOptions.Style = RadarStyle.Marker;
        }
        else if (style == C.RadarStyleValues.Filled)
        {
            radarOptions.Style = RadarStyle.Filled;
        }

        // Same bare-element-means-true rule as ParseLineOptions.
        var varyColors = radarChart.VaryColors;
        if (varyColors != null)
        {
            radarOptions.VaryColors = true;
            if (varyColors.Val != null)
            {
                radarOptions.VaryColors = varyColors.Val.Value;
            }
        }

        return radarOptions;
    }

    /// <summary>
    /// Returns null when there is no marker element; otherwise a Marker carrying only the symbol,
    /// size and styling that the XML specifies.
    /// </summary>
    private static Marker? ParseChartMarker(C.Marker? marker)
    {
        if (marker == null)
        {
            return null;
        }

        var result = new Marker();

        var symbol = marker.Symbol?.Val?.Value;
        // Auto is not mapped, so an automatic symbol leaves Symbol unset, the same as having no
        // symbol at all.
        if (symbol != null && symbol.Value != C.MarkerStyleValues.Auto)
        {
            result.Symbol = MapMarkerSymbol(symbol.Value);
        }

        var size = marker.Size?.Val?.Value;
        if (size != null)
        {
            result.Size = size.Value;
        }

        var shapeProperties = marker.ChartShapeProperties;
        // Fill and stroke are assigned separately, so a marker may end up with only one of them.
        if (shapeProperties != null)
        {
            var (fill, stroke) = ParseChartShapeProperties(shapeProperties);
            if (fill != null)
            {
                result.Fill = fill;
            }

            if (stroke != null)
            {
                result.Stroke = stroke;
            }
        }

        return result;
    }
}

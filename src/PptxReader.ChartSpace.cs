/*
 * Converts a classic DrawingML chart part (c:chartSpace) into the Pptx.Chart proto within a single
 * method. Chart-wide parts are read first: title and its text style, legend, chart and chart-space
 * shapes, rounded corners, 3-D view, plot-area layout, style index and axes, with the X and Y axes
 * chosen from the parsed axis list. The plot area then decides the chart type. Several chart
 * groups make a combo chart whose series are merged from every group; otherwise the first chart
 * element found, in a fixed priority order, supplies the type, its options, its data labels and
 * the series to parse. Display-blank, data-label-over-maximum and legend-overlay settings and the
 * user shapes are applied last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using Bradavel.Coworker.Pptx;
using Chart = Bradavel.Coworker.Pptx.Chart;
using Legend = Bradavel.Coworker.Pptx.Legend;
using View3D = Bradavel.Coworker.Pptx.View3D;
using AxisPosition = Bradavel.Coworker.Pptx.AxisPosition;
using DataLabels = DocumentFormat.OpenXml.Drawing.Charts.DataLabels;
using Shape = DocumentFormat.OpenXml.Drawing.Charts.Shape;
using Layout = DocumentFormat.OpenXml.Drawing.Charts.Layout;
using Style = DocumentFormat.OpenXml.Drawing.Charts.Style;
using Math = System.Math;

public partial class PptxReader
{
    /// <summary>
    /// Returns null when the chart space, its chart element or its plot area is missing. The
    /// plot-area check comes after the chart-wide parts have been read, so that work is discarded
    /// in that case.
    /// </summary>
    public static Chart ExtractFromChartSpace(ChartSpace? chartSpace)
    {
        if (chartSpace == null) return null;

        var chart = chartSpace.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.Chart>();
        if (chart == null) return null;
        var protoChart = new Chart();

        if (chart.Title?.ChartText is {} textElement)
        {
            protoChart.TitleText = ToProtoChartText(textElement);
            protoChart.Title = GetChartTextValue(protoChart.TitleText);
        }

        // An autoTitleDeleted element without a val attribute counts as true; an explicit val
        // overrides that.
        if (chart.AutoTitleDeleted is {} autoTitleDeletedElement)
        {
            protoChart.AutoTitleDeleted = true;
            if (autoTitleDeletedElement.Val is not null)
            {
                protoChart.AutoTitleDeleted = autoTitleDeletedElement.Val.Value;
            }
        }

        if (chart.Title is {} title)
        {
            var textProperties = title.TextProperties;
            // The base title style is the default run properties of the first paragraph in the
            // title's txPr.
            var defaultRunProperties = textProperties?.GetFirstChild<A.Paragraph>()?.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>();
            var titleStyle = DefaultRunPropertiesToTextStyle(defaultRunProperties);

            // The txPr style is kept only when txPr also has body properties. Otherwise the code
            // falls back to the default run properties of the rich text's first paragraph, even if
            // a txPr style was parsed.
            if (titleStyle != null && textProperties?.BodyProperties is A.BodyProperties bodyProps)
            {
                titleStyle.Anchor = AnchorToAnchorType(bodyProps.Anchor?.HasValue == true ? bodyProps.Anchor.Value : null);
                titleStyle.Vertical = VerticalToVerticalType(bodyProps.Vertical?.Value);
                if (bodyProps.Rotation?.Value is int rotation)
                {
                    // Body rotation is stored in 60000ths of a degree and converted to whole
                    // degrees. For example, -5400000 becomes -90, and 2730000 (45.5) rounds to 46.
                    titleStyle.Rotation = (int)Math.Round(rotation / 60000.0);
                }
                protoChart.TitleTextStyle = titleStyle;
            }
            else
            {
                var richTextParagraph = title.ChartText?.RichText?.GetFirstChild<A.Paragraph>();
                var defaultRunPropertiesLayout = richTextParagraph?.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>();
                var titleStyleLayout = DefaultRunPropertiesToTextStyle(defaultRunPropertiesLayout);

                if (titleStyleLayout != null)
                {
                    protoChart.TitleTextStyle = titleStyleLayout;
                }
            }

            // Apply RunProperties overrides from RichText (if any), overriding base styles
            var runProps = title.ChartText?.RichText?.GetFirstChild<A.Paragraph>()?.GetFirstChild<A.Run>()?.RunProperties;
            
            // Properties of the first run in the first rich-text paragraph override the base
            // style. A style object is created when none was found, so the overrides have
            // somewhere to go.
            if (runProps != null)
            {
                protoChart.TitleTextStyle ??= new();
                // Bold is only ever switched on here; b="0" on the run leaves any base bold
                // setting in place.
                if (runProps.Bold is not null && runProps.Bold.Value) protoChart.TitleTextStyle.Bold = true;
                if (ToProtoFill(runProps) is {} fill) protoChart.TitleTextStyle.Fill = fill;
                // FontSize is copied as the run stores it, without unit conversion.
                if (runProps.FontSize?.Value is int size) protoChart.TitleTextStyle.FontSize = size;
                var fontName = runProps.GetFirstChild<A.LatinFont>()?.Typeface?.Value;
                // Only the latin font's typeface is used, and an empty name is ignored.
                if (!string.IsNullOrEmpty(fontName)) protoChart.TitleTextStyle.Typeface = fontName;
            }

            // As with autoTitleDeleted, an overlay element without val means true.
            if (title.Overlay is {} overlayElement)
            {
                protoChart.TitleOverlay = true;
                if (overlayElement.Val is not null)
                {
                    protoChart.TitleOverlay = overlayElement.Val.Value;
                }
            }

            // The title's manual layout is copied only when ParseManualLayout returns one.
            if (ParseManualLayout(title.Layout) is {} titleManualLayout)
            {
                protoChart.TitleManualLayout = titleManualLayout;
            }
        }

        // The legend proto is built whenever the element exists. Position stays unset when
        // legendPos or its val is absent.
        if (chart.Legend is {} legend)
        {
            protoChart.HasLegend = true;
            var legendProto = new Legend();
            if (legend.LegendPosition?.Val?.Value is {} pos)
            {
                legendProto.Position = MapLegendPosition(pos);
            }

            foreach (var entry in legend.Elements<LegendEntry>())
            {
                // Only legend entries with a delete child are considered; other per-entry
                // formatting is ignored.
                if (entry.GetFirstChild<Delete>() is not {} deleteElement)
                {
                    continue;
                }

                // A delete element without an entry index throws, which aborts the whole chart
                // extraction.
                var entryIndex = entry.Index?.Val?.Value ??
                    throw new InvalidOperationException(
                        "A deleted chart legend entry requires an index.");
                // A delete element without val means the entry is deleted, while val="0" keeps it.
                var deleteEntry = true;
                if (deleteElement.Val is not null)
                {
                    deleteEntry = deleteElement.Val.Value;
                }

                if (deleteEntry)
                {
                    legendProto.DeletedEntryIndices.Add(entryIndex);
                }
            }

            if (ParseManualLayout(legend.GetFirstChild<Layout>()) is {} legendManualLayout)
            {
                legendProto.ManualLayout = legendManualLayout;
            }

            var textProps = legend.GetFirstChild<TextProperties>();
            var paragraph = textProps?.GetFirstChild<A.Paragraph>();
            var defaultRunProps = paragraph?.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>();
            var textStyle = DefaultRunPropertiesToTextStyle(defaultRunProps);
            var bodyPropes = textProps?.BodyProperties;
            // As with the title, the legend's text style is adopted only when txPr has body
            // properties. Without them, the parsed style is dropped and there is no fallback.
            if (textStyle != null && bodyPropes != null)
            {
                textStyle.Anchor = AnchorToAnchorType(bodyPropes.Anchor?.HasValue == true ? bodyPropes.Anchor.Value : null);
                textStyle.Vertical = VerticalToVerticalType(bodyPropes.Vertical?.Value);
                if (bodyPropes.Rotation?.Value is int rotation)
                {
                    textStyle.Rotation = (int)Math.Round(rotation / 60000.0);
                }
                legendProto.TextStyle = textStyle;
            }

            // Legend fill and outline are parsed separately, so either can be present without the
            // other.
            if (legend.GetFirstChild<ChartShapeProperties>() is {} legendShapeProps)
            {
                if (ToProtoFill(legendShapeProps) is {} legendFill)
                {
                    legendProto.Fill = legendFill;
                }
                if (ParseLine(legendShapeProps.GetFirstChild<A.Outline>()) is {} legendLine)
                {
                    legendProto.Stroke = legendLine;
                }
            }

            protoChart.Legend = legendProto;
        }

        // Shape properties directly on the chart element feed ChartFill and ChartLine. These are
        // kept apart from the chart-space shape handled next.
        if (chart.GetFirstChild<ChartShapeProperties>() is {} shapeProps)
        {
            if (ToProtoFill(shapeProps) is {} fill)
            {
                protoChart.ChartFill = fill;
            }
            if (shapeProps.GetFirstChild<A.Outline>() is {} outline)
            {
                if (ParseLine(outline) is {} border)
                {
                    protoChart.ChartLine = border;
                }
            }
        }

        if (chartSpace.GetFirstChild<ShapeProperties>() is {} chartShapeProps)
        {
            if (ToProtoFill(chartShapeProps) is {} fill)
            {
                protoChart.ChartSpaceFill = fill;
            }
            if (chartShapeProps.GetFirstChild<A.Outline>() is {} outline)
            {
                if (ParseLine(outline) is {} border)
                {
                    protoChart.ChartSpaceLine = border;
                }
            }
        }

        if (chartSpace.GetFirstChild<RoundedCorners>() is {} roundedCorners)
        {
            // A roundedCorners element without val counts as true.
            protoChart.RoundedCorners = roundedCorners.Val?.Value ?? true;
        }

        // The chart-space txPr supplies the default text style for the chart as a whole.
        if (ParseTextStyle(chartSpace.GetFirstChild<TextProperties>()) is {} textStyleRoot)
        {
            protoChart.ChartSpaceTextStyle = textStyleRoot;
        }

        // Extract View3D if present
        if (chart.View3D is {} view3D)
        {
            // View3D is created whenever the element exists, even if every child is missing, so
            // the element's presence alone is recorded.
            var viewProto = new View3D();
            
            if (view3D.RotateX?.Val != null)
                viewProto.RotX = view3D.RotateX.Val.Value;
            
            if (view3D.RotateY?.Val != null)
                viewProto.RotY = view3D.RotateY.Val.Value;

            if (view3D.RightAngleAxes?.Val is {} val)
                viewProto.RightAngleAxes = val;

            // Perspective is narrowed to byte, and the height and depth percentages below are
            // narrowed to ushort.
            if (view3D.Perspective?.Val is {} persVal)
                viewProto.Perspective = (byte)persVal;
            
            if (view3D.HeightPercent?.Val?.Value is { } heightPercent)
            {
                viewProto.HeightPercent = (ushort)heightPercent;
            }
            
            if (view3D.DepthPercent?.Val?.Value is { } depthPercent)
            {
                viewProto.DepthPercent = (ushort)depthPercent;
            }
            
            protoChart.View3D = viewProto;
        }

        // Extract plot area fill and border
        if (chart.PlotArea is {} plotAreaShapeRoot)
        {
            // The data table is read from the plot area before the plot area's layout and shape.
            PopulateChartDataTable(protoChart, plotAreaShapeRoot);
            if (ParseManualLayout(plotAreaShapeRoot.Layout) is {} plotAreaManualLayout)
            {
                protoChart.PlotAreaManualLayout = plotAreaManualLayout;
            }
            if (plotAreaShapeRoot.GetFirstChild<ShapeProperties>() is {} props)
            {
                if (ToProtoFill(props) is {} fill)
                {
                    protoChart.PlotAreaFill = fill;
                }
                if (props.GetFirstChild<A.Outline>() is {} outline)
                {
                    if (ParseLine(outline) is {} border)
                    {
                        protoChart.PlotAreaLine = border;
                    }
                }
            }
        }

        // The primary c:style value wins. Only when it is absent is the first Office 2010 style
        // element found anywhere under the chart space used instead.
        if (chartSpace.GetFirstChild<Style>()?.Val?.Value is {} primaryStyle)
        {
            protoChart.StyleIndex = primaryStyle;
        }
        else if (chartSpace.Descendants<DocumentFormat.OpenXml.Office2010.Drawing.Charts.Style>().FirstOrDefault()?.Val?.Value is { } oleStyle)
        {
            protoChart.StyleIndex = oleStyle;
        }

        // Extract all axes
        var axes = chart.PlotArea != null ? ParsePlotAreaAxes(chart.PlotArea) : new List<Axis>();
        // All parsed axes are kept in Axes in plot-area order, and XAxis and YAxis below refer to
        // entries of this same list.
        protoChart.Axes.AddRange(axes);

        // Fill XAxis and YAxis from axes list, choosing by position for value-only charts
        var categoryAxes = new List<Axis>();
        var valueAxes = new List<Axis>();
        // Category and date axes count as category axes and value axes are collected separately.
        // Axes of any other kind play no part in the X and Y choice.
        foreach (var axis in axes)
        {
            switch (axis.Kind)
            {
                case Axis.Types.AxisKind.Category:
                case Axis.Types.AxisKind.Date:
                    categoryAxes.Add(axis);
                    break;
                case Axis.Types.AxisKind.Value:
                    valueAxes.Add(axis);
                    break;
            }
        }

        // The first category or date axis becomes XAxis.
        if (categoryAxes.Count > 0)
            protoChart.XAxis = categoryAxes[0];

        if (valueAxes.Count > 0)
        {
            // When a category axis is present, the first value axis becomes Y regardless of its
            // position.
            if (categoryAxes.Count > 0)
            {
                protoChart.YAxis = valueAxes[0];
            }
            else
            {
                // XY/scatter/bubble charts use two value axes. Choose by
                // position so the XAxis field is not a backwards alias
                // holding the vertical axis.
                var sortedValueAxes = new List<Axis>(valueAxes);

                // Positional matches are tried first: X from bottom or top, then Y from left or
                // right. They work on a copy, so valueAxes itself is never passed on.
                var xAxis = TakeAxisByPosition(sortedValueAxes, AxisPosition.Bottom, AxisPosition.Top);
                var yAxis = TakeAxisByPosition(sortedValueAxes, AxisPosition.Left, AxisPosition.Right);

                // Fallbacks follow list order. X takes and removes the first remaining axis so
                // that Y cannot receive the same one; for example, two value axes with no
                // recognised position give X = first and Y = second.
                if (xAxis == null && sortedValueAxes.Count > 0)
                {
                    xAxis = sortedValueAxes[0];
                    sortedValueAxes.RemoveAt(0);
                }

                if (yAxis == null && sortedValueAxes.Count > 0)
                    yAxis = sortedValueAxes[0];

                if (xAxis != null) protoChart.XAxis = xAxis;
                // Either field stays unset when neither a positional match nor a remaining axis is
                // found.
                if (yAxis != null) protoChart.YAxis = yAxis;
            }
        }

        // The plot area is needed to detect the chart type, so a chart that reaches this point
        // without one returns null.
        if (chart.PlotArea is not {} plotArea)
        {
            return null;
        }

        // Detect combo charts: check all chart-specific elements
        var area3DChart = plotArea.GetFirstChild<Area3DChart>();
        // Every chart-type element is looked up in advance, but at most one is used. When the
        // chart is not a combo, the else-if chain below tests them in this fixed order and the
        // first one present wins.
        var areaChart = plotArea.GetFirstChild<AreaChart>();
        var bar3DChart = plotArea.GetFirstChild<Bar3DChart>();
        var barChart = plotArea.GetFirstChild<BarChart>();
        var bubbleChart = plotArea.GetFirstChild<BubbleChart>();
        var doughnutChart = plotArea.GetFirstChild<DoughnutChart>();
        var line3DChart = plotArea.GetFirstChild<Line3DChart>();
        var lineChart = plotArea.GetFirstChild<LineChart>();
        var pie3DChart = plotArea.GetFirstChild<Pie3DChart>();
        var ofPieChart = plotArea.GetFirstChild<OfPieChart>();
        var pieChart = plotArea.GetFirstChild<PieChart>();
        var radarChart = plotArea.GetFirstChild<RadarChart>();
        var scatterChart = plotArea.GetFirstChild<ScatterChart>();
        var stockChart = plotArea.GetFirstChild<StockChart>();
        var surface3DChart = plotArea.GetFirstChild<Surface3DChart>();
        var surfaceChart = plotArea.GetFirstChild<SurfaceChart>();

        // Check for combo chart (multiple chart types) first
        var chartGroups = ParseComboChartGroups(plotArea);
        // Stays null for combo charts, whose series come from the groups rather than from the
        // shared parse at the end.
        IEnumerable<OpenXmlCompositeElement>? linearSeries = null;

        // More than one group makes a combo chart; a single group falls through to the per-type
        // branches below.
        if (chartGroups.Count > 1)
        {
            // This is a combo chart - output each chart type as a ChartGroup
            protoChart.Type = Chart.Types.ChartType.Combo;
            protoChart.ChartGroups.AddRange(chartGroups);

            // Also merge all series together for easier access
            foreach (var group in chartGroups)
            {
                // Series from every group are concatenated into the chart-level list in group
                // order.
                protoChart.Series.AddRange(group.Series);

                // Copy options from first group of each type for convenience
                if (group.BarOptions != null && protoChart.BarOptions == null)
                {
                    // For each kind of option, the first group that has it fills the chart-level
                    // field. BarDirection follows that same group's bar direction.
                    protoChart.BarOptions = group.BarOptions;
                    protoChart.BarDirection = group.BarOptions.Direction;
                }
                if (group.LineOptions != null && protoChart.LineOptions == null)
                    protoChart.LineOptions = group.LineOptions;
                if (group.AreaOptions != null && protoChart.AreaOptions == null)
                    protoChart.AreaOptions = group.AreaOptions;
                if (group.ScatterOptions != null && protoChart.ScatterOptions == null)
                    protoChart.ScatterOptions = group.ScatterOptions;
                if (group.BubbleOptions != null && protoChart.BubbleOptions == null)
                    protoChart.BubbleOptions = group.BubbleOptions;
                if (group.RadarOptions != null && protoChart.RadarOptions == null)
                    protoChart.RadarOptions = group.RadarOptions;
                if (group.DataLabels != null && protoChart.DataLabels == null)
                    protoChart.DataLabels = group.DataLabels;
            }
        }
        else if (area3DChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Area3D;
            linearSeries = area3DChart.Elements<AreaChartSeries>();
            // Area grouping is mapped only for standard, stacked and percent-stacked. Any other
            // value still creates AreaOptions but leaves Grouping unset.
            var grouping = area3DChart.Grouping?.Val?.Value;
            if (grouping is not null)
            {
                if (protoChart.AreaOptions == null) protoChart.AreaOptions = new();
                if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.Standard)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.Standard;
                }
                else if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.Stacked)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.Stacked;
                }
                else if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.PercentStacked)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.PercentStacked;
                }
            }
            if (area3DChart.VaryColors?.Val is not null)
            {
                if (protoChart.AreaOptions == null) protoChart.AreaOptions = new();
                // VaryColors is copied only when the element has a val.
                protoChart.AreaOptions.VaryColors = area3DChart.VaryColors.Val;
            }
            if (area3DChart.GetFirstChild<GapDepth>()?.Val?.Value is {} gapDepth)
            {
                if (protoChart.AreaOptions == null) protoChart.AreaOptions = new();
                // Gap depth is read only for 3-D area charts; the 2-D area branch has no depth
                // setting.
                protoChart.AreaOptions.GapDepth = (uint)gapDepth;
            }
            // Data labels here come from the chart-type element itself, not from individual
            // series.
            if (ParseDataLabels(area3DChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (areaChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Area;
            linearSeries = areaChart.Elements<AreaChartSeries>();
            if (areaChart.Grouping?.Val?.Value is {} grouping)
            {
                if (protoChart.AreaOptions == null) protoChart.AreaOptions = new();
                if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.Standard)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.Standard;
                }
                else if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.Stacked)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.Stacked;
                }
                else if (grouping == DocumentFormat.OpenXml.Drawing.Charts.GroupingValues.PercentStacked)
                {
                    protoChart.AreaOptions.Grouping = AreaGrouping.PercentStacked;
                }
            }
            if (areaChart.VaryColors?.Val is not null)
            {
                if (protoChart.AreaOptions == null) protoChart.AreaOptions = new();
                protoChart.AreaOptions.VaryColors = areaChart.VaryColors.Val;
            }
            if (ParseDataLabels(areaChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (bar3DChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Bar3D;
            linearSeries = bar3DChart.Elements<BarChartSeries>();
            // Bar options are always created for bar charts. Direction and grouping are mapped
            // even when absent, in which case null is passed to the mappers.
            protoChart.BarOptions ??= new();
            protoChart.BarOptions.Direction = MapBarDirection(bar3DChart.BarDirection?.Val?.Value);
            protoChart.BarOptions.Grouping = MapBarGrouping(bar3DChart.BarGrouping?.Val?.Value);
            if (bar3DChart.VaryColors?.Val is not null)
            {
                protoChart.BarOptions.VaryColors = bar3DChart.VaryColors.Val;
            }
            var bar3DGapDepth = bar3DChart.GetFirstChild<GapDepth>();
            if (bar3DGapDepth?.Val is not null)
            {
                // Gap depth applies to 3-D bars only; the 2-D branch reads overlap instead.
                protoChart.BarOptions.GapDepth = (uint)bar3DGapDepth.Val;
            }
            if (bar3DChart.GetFirstChild<GapWidth>()?.Val?.Value is {} gapWidth)
            {
                protoChart.BarOptions.GapWidth = (uint)gapWidth;
            }
            if (bar3DChart.GetFirstChild<Shape>()?.Val?.Value is {} shape)
            {
                protoChart.BarOptions.Bar3DShape = MapBar3DShape(shape);
            }
            if (ParseDataLabels(bar3DChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (barChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Bar;
            linearSeries = barChart.Elements<BarChartSeries>();
            protoChart.BarOptions ??= new();
            protoChart.BarOptions.Direction = MapBarDirection(barChart.BarDirection?.Val?.Value);
            protoChart.BarOptions.Grouping = MapBarGrouping(barChart.BarGrouping?.Val?.Value);
            if (barChart.VaryColors?.Val is not null)
            {
                protoChart.BarOptions.VaryColors = barChart.VaryColors.Val;
            }
            var barGapWidth = barChart.GetFirstChild<GapWidth>();
            if (barGapWidth?.Val is not null)
            {
                protoChart.BarOptions.GapWidth = (uint)barGapWidth.Val;
            }
            var overlap = barChart.GetFirstChild<Overlap>();
            if (overlap?.Val is not null)
            {
                // Overlap is copied as is, with no unit conversion.
                protoChart.BarOptions.Overlap = overlap.Val.Value;
            }
            if (ParseDataLabels(barChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (bubbleChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Bubble;
            linearSeries = bubbleChart.Elements<BubbleChartSeries>();
            // Bubble, line, radar, scatter and stock options come from dedicated parsers, while
            // the other types build their options inline.
            protoChart.BubbleOptions = ParseBubbleOptions(bubbleChart);
            if (ParseDataLabels(bubbleChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (doughnutChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Doughnut;
            linearSeries = doughnutChart.Elements<PieChartSeries>();
            // Doughnut options are created only when at least one of vary colours, first slice
            // angle or hole size is present.
            if (doughnutChart.VaryColors?.Val?.Value is {} varyColors)
            {
                protoChart.DoughnutOptions ??= new();
                protoChart.DoughnutOptions.VaryColors = varyColors;
            }
            if (ParseDataLabels(doughnutChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
            var firstSliceAngle = doughnutChart.GetFirstChild<FirstSliceAngle>();
            if (firstSliceAngle?.Val is not null)
            {
                protoChart.DoughnutOptions ??= new();
                // First slice angle is narrowed to ushort and hole size to byte.
                protoChart.DoughnutOptions.FirstSliceAngle = (ushort)firstSliceAngle.Val;
            }
            var holeSize = doughnutChart.GetFirstChild<HoleSize>();
            if (holeSize?.Val is not null)
            {
                protoChart.DoughnutOptions ??= new();
                protoChart.DoughnutOptions.HoleSize = (byte)holeSize.Val;
            }
        }
        else if (line3DChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Line3D;
            linearSeries = line3DChart.Elements<LineChartSeries>();
            LineOptions? lineOptions = null;
            var line3DGrouping = MapLineGrouping(line3DChart.Grouping?.Val?.Value);
            if (line3DGrouping != LineGrouping.Unspecified)
                lineOptions = new() { Grouping = line3DGrouping };
            if (line3DChart.VaryColors is {} line3DVaryColors)
            {
                lineOptions ??= new LineOptions();
                // A varyColors element without val counts as true here, unlike the area and bar
                // branches, which need an explicit val.
                lineOptions.VaryColors = line3DVaryColors.Val?.Value ?? true;
            }
            var gapDepth = line3DChart.GetFirstChild<GapDepth>();
            if (gapDepth?.Val?.Value is {} gapDepthValue)
            {
                lineOptions ??= new();
                // Gap depth is stored narrowed to ushort.
                lineOptions.GapDepth = (ushort)gapDepthValue;
            }
            if (lineOptions != null)
                protoChart.LineOptions = lineOptions;
            if (ParseDataLabels(line3DChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (lineChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Line;
            linearSeries = lineChart.Elements<LineChartSeries>();
            protoChart.LineOptions = ParseLineOptions(lineChart);
            if (ParseDataLabels(lineChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (pie3DChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Pie3D;
            linearSeries = pie3DChart.Elements<PieChartSeries>();
            // Pie 3-D settings go into PieOptions, the same field plain pie charts use.
            var firstSliceAngle = pie3DChart.GetFirstChild<FirstSliceAngle>();
            if (firstSliceAngle?.Val is not null)
            {
                protoChart.PieOptions ??= new();
                protoChart.PieOptions.FirstSliceAngle = (ushort)firstSliceAngle.Val;
            }
            if (pie3DChart.VaryColors?.Val?.Value is {} varyColors)
            {
                protoChart.PieOptions ??= new();
                protoChart.PieOptions.VaryColors = varyColors;
            }
            if (ParseDataLabels(pie3DChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (ofPieChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.OfPie;
            linearSeries = ofPieChart.Elements<PieChartSeries>();
            OfPieOptions? ofPieOptions = null;
            if (ofPieChart.VaryColors?.Val?.Value is {} varyColors)
            {
                ofPieOptions ??= new();
                ofPieOptions.VaryColors = varyColors;
            }

            var ofPieType = ofPieChart.OfPieType?.Val?.Value;
            if (ofPieType is not null)
            {
                // Of-pie charts also set the chart-level BarDirection: bar-of-pie maps to Bar and
                // any other of-pie type maps to Column.
                protoChart.BarDirection =
                    ofPieType == OfPieValues.Bar
                        ? Bradavel.Coworker.Pptx.BarDirection.Bar
                        : Bradavel.Coworker.Pptx.BarDirection.Column;
                ofPieOptions ??= new();
                ofPieOptions.OfPieType = MapOfPieType(ofPieType.Value);
            }
            var splitType = ofPieChart.GetFirstChild<SplitType>()?.Val?.Value;
            if (splitType is not null)
            {
                ofPieOptions ??= new();
                ofPieOptions.SplitType = MapOfPieSplitType(splitType.Value);
            }
            var splitPosition = ofPieChart.GetFirstChild<SplitPosition>()?.Val?.Value;
            if (splitPosition is not null)
            {
                ofPieOptions ??= new();
                ofPieOptions.SplitPosition = splitPosition.Value;
            }
            var ofPieGapWidth = ofPieChart.GetFirstChild<GapWidth>()?.Val?.Value;
            if (ofPieGapWidth is not null)
            {
                ofPieOptions ??= new();
                ofPieOptions.GapWidth = ofPieGapWidth.Value;
            }
            var secondPieSize = ofPieChart.GetFirstChild<SecondPieSize>()?.Val?.Value;
            if (secondPieSize is not null)
            {
                ofPieOptions ??= new();
                ofPieOptions.SecondPieSize = secondPieSize.Value;
            }
            if (ofPieChart.GetFirstChild<CustomSplit>() is {} customSplit)
            {
                // Custom split points are collected as secondary-plot indices, and points without
                // val are skipped.
                foreach (var point in customSplit.Elements<SecondPiePoint>())
                {
                    var val = point?.Val?.Value;
                    if (val is not null)
                    {
                        ofPieOptions ??= new();
                        ofPieOptions.SecondaryIndices.Add(val.Value);
                    }
                }
                // When custom points exist and no split type was read above, the split type is
                // inferred as Custom. This relies on the split type being read before the custom
                // split.
                if (ofPieOptions?.SecondaryIndices.Count > 0 && !ofPieOptions.HasSplitType)
                    ofPieOptions.SplitType = OfPieOptions.Types.SplitType.Custom;
            }
            // Each series-lines element contributes one stroke, provided its outline parses.
            foreach (var serLines in ofPieChart.Elements<SeriesLines>())
            {
                var line = ParseLine(
                    (serLines.GetFirstChild<ChartShapeProperties>())
                        ?.GetFirstChild<A.Outline>());
                if (line != null)
                {
                    ofPieOptions ??= new();
                    ofPieOptions.SerLines.Add(line);
                }
            }
            // The of-pie first slice angle goes into PieOptions, not OfPieOptions.
            var firstSliceAngle = ofPieChart.GetFirstChild<FirstSliceAngle>();
            if (firstSliceAngle?.Val is not null)
            {
                protoChart.PieOptions ??= new();
                protoChart.PieOptions.FirstSliceAngle = (ushort)firstSliceAngle.Val;
            }
            if (ParseDataLabels(ofPieChart.GetFirstChild<DataLabels>()) is {} ofPieDataLabels)
            {
                protoChart.DataLabels = ofPieDataLabels;
            }
            // OfPieOptions stays unset when none of its settings appeared.
            if (ofPieOptions != null)
                protoChart.OfPieOptions = ofPieOptions;
        }
        else if (pieChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Pie;
            linearSeries = pieChart.Elements<PieChartSeries>();
            if (pieChart.GetFirstChild<FirstSliceAngle>() is {} firstSliceAngle && firstSliceAngle.Val is not null)
            {
                protoChart.PieOptions ??= new();
                protoChart.PieOptions.FirstSliceAngle = (ushort)firstSliceAngle.Val;
            }
            if (pieChart.VaryColors?.Val?.Value is {} varyColors)
            {
                protoChart.PieOptions ??= new();
                protoChart.PieOptions.VaryColors = varyColors;
            }
            if (ParseDataLabels(pieChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (radarChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Radar;
            protoChart.RadarOptions = ParseRadarOptions(radarChart);
            linearSeries = radarChart.Elements<RadarChartSeries>();
            if (ParseDataLabels(radarChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (scatterChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Scatter;
            linearSeries = scatterChart.Elements<ScatterChartSeries>();
            protoChart.ScatterOptions = ParseScatterOptions(scatterChart);
            if (ParseDataLabels(scatterChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (stockChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Stock;
            linearSeries = stockChart.Elements<LineChartSeries>();
            // Stock charts read line series and store their settings as LineOptions.
            var lineOptions = ParseStockOptions(stockChart);
            if (lineOptions != null)
            {
                protoChart.LineOptions = lineOptions;
            }
            if (ParseDataLabels(stockChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (surface3DChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Surface3D;
            if (surface3DChart.Wireframe is not null)
            {
                protoChart.SurfaceOptions ??= new();
                // A wireframe element without val means wireframe is on.
                protoChart.SurfaceOptions.Wireframe = surface3DChart.Wireframe.Val?.Value ?? true;
            }
            linearSeries = surface3DChart.Elements<SurfaceChartSeries>();
            if (ParseDataLabels(surface3DChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        else if (surfaceChart is not null)
        {
            protoChart.Type = Chart.Types.ChartType.Surface;
            if (surfaceChart.Wireframe is not null)
            {
                protoChart.SurfaceOptions ??= new();
                protoChart.SurfaceOptions.Wireframe = surfaceChart.Wireframe.Val?.Value ?? true;
            }
            linearSeries = surfaceChart.Elements<SurfaceChartSeries>();
            if (ParseDataLabels(surfaceChart.GetFirstChild<DataLabels>()) is {} dataLabels)
            {
                protoChart.DataLabels = dataLabels;
            }
        }
        // Series are parsed here exactly once, for the single chart type chosen; combo charts skip
        // this step.
        if (linearSeries is not null)
        {
            var series = ParseSeries(linearSeries);
            protoChart.Series.AddRange(series);
        }

        if (chart.DisplayBlanksAs?.Val?.Value is {} showBlanksAs)
        {
            // The settings from here on apply to combo and single-type charts alike.
            protoChart.DisplayBlanksAs = MapDisplayBlanksAs(showBlanksAs);
        }
        if (chart.ShowDataLabelsOverMaximum?.Val is {} showDataLabelsOverMaximum)
        {
            protoChart.ShowDlblsOverMax = showDataLabelsOverMaximum;
        }

        if (chart.Legend is {} chartLegend)
        {
            // Legend overlay is taken only from an explicit val. The legend proto already exists
            // from the earlier legend block, so the ??= is only a guard.
            if (chartLegend.GetFirstChild<Overlay>() is { } overlay && overlay.Val is not null)
            {
                protoChart.Legend ??= new();
                protoChart.Legend.Overlay = overlay.Val;
            }
        }

        // Extract user shapes from chartSpace level
        PopulateChartUserShapes(protoChart, chartSpace);

        return protoChart;
    }
}

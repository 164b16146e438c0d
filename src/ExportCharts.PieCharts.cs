/*
 * Converts the Pptx chart model into Open XML pie-family chart content: the bodies of of-pie and
 * 3-D pie charts, one pie series per model series, per-point overrides, and shared pieces such as
 * series names, the 3-D view, trendlines and error bars. PopulateOfPieChart and PopulatePieChart
 * append children straight onto a chart element, so the order of their Append calls becomes the
 * child order in the output XML. Both take their series from BuildPieChartSeriesList, which builds
 * each series from BuildSeriesText, BuildSeriesShapeProperties, BuildDataPoints and the
 * category/value builder. Most optional model values are written only when their Has flag is set,
 * so an unset field produces no element at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;

using Pptx = Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
    /// <summary>
    /// Fills an of-pie chart in a fixed sequence: split kind, optional vary-colors, the series,
    /// chart-level labels, gap width, split settings, custom split points, second pie size, then
    /// series lines.
    /// </summary>
    private static void PopulateOfPieChart(
        OfPieChart chart,
        Pptx.Chart model,
        List<string> axisCategories,
        string? categorySheetName,
        string? valueSheetName)
    {
        var options = model.OfPieOptions;
        chart.Append(new OfPieType { Val = ResolveOfPieType(options) });

        // The "== true" comparison makes a null options object behave like an unset flag, so a
        // model without of-pie options still yields a chart with a type and its series.
        if (options?.HasVaryColors == true)
        {
            chart.Append(new VaryColors { Val = options.VaryColors });
        }

        foreach (var pieSeries in BuildPieChartSeriesList(model, axisCategories, categorySheetName, valueSheetName))
        {
            chart.Append(pieSeries);
        }

        var dataLabels = BuildDataLabels(
            model.DataLabels,
            DataLabelPositionContext.General,
            null,
            DataLabelPositionScope.Chart);
        if (dataLabels is not null)
        {
            chart.Append(dataLabels);
        }

        if (options?.HasGapWidth == true)
        {
            // The model value is narrowed with an unchecked cast to the ushort the element takes;
            // it is not range-checked here.
            chart.Append(new GapWidth { Val = (ushort)options.GapWidth });
        }

        // The split type comes from the resolver and may be absent, so this element is optional
        // even when options exist.
        var splitType = ResolveOfPieSplitType(options);
        if (splitType is not null)
        {
            chart.Append(new SplitType { Val = splitType.Value });
        }

        if (options?.HasSplitPosition == true)
        {
            chart.Append(new SplitPosition { Val = options.SplitPosition });
        }

        // A custom split is written only when the split type is explicitly Custom and at least one
        // index is listed; for indices [3, 5] it produces two second-pie points with values 3 and
        // 5. A Custom type with no indices writes no custom split element.
        if (options?.HasSplitType == true &&
            options.SplitType == OfPieOptions.Types.SplitType.Custom &&
            options.SecondaryIndices.Count > 0)
        {
            var customSplit = new CustomSplit();
            foreach (var index in options.SecondaryIndices)
            {
                customSplit.Append(new SecondPiePoint { Val = new UInt32Value(index) });
            }

            chart.Append(customSplit);
        }

        if (options?.HasSecondPieSize == true)
        {
            // Narrowed to ushort in the same way as the gap width.
            chart.Append(new SecondPieSize { Val = (ushort)options.SecondPieSize });
        }

        // Each entry in the model list becomes its own series-lines element; the stroke is passed
        // with no fill.
        if (options?.SerLines is { Count: > 0 } serLines)
        {
            foreach (var line in serLines)
            {
                var seriesLines = new SeriesLines();
                var shape = BuildChartShapeProperties(null, line);
                if (shape is not null)
                {
                    seriesLines.Append(shape);
                }

                // The series-lines element is appended even when no shape properties were
                // produced, leaving it empty.
                chart.Append(seriesLines);
            }
        }
    }

    /// <summary>
    /// Fills a 3-D pie chart with vary-colors, the series and chart-level labels; unlike the of-pie
    /// path it writes no gap or split settings.
    /// </summary>
    private static void PopulatePieChart(
        Pie3DChart chart,
        Pptx.Chart model,
        List<string> axisCategories,
        string? categorySheetName,
        string? valueSheetName)
    {
        if (model.PieOptions?.HasVaryColors == true)
        {
            chart.Append(new VaryColors { Val = model.PieOptions.VaryColors });
        }

        foreach (var pieSeries in BuildPieChartSeriesList(model, axisCategories, categorySheetName, valueSheetName))
        {
            chart.Append(pieSeries);
        }

        var dataLabels = BuildDataLabels(
            model.DataLabels,
            DataLabelPositionContext.General,
            null,
            DataLabelPositionScope.Chart);
        if (dataLabels is not null)
        {
            chart.Append(dataLabels);
        }
    }

    /// <summary>
    /// Returns an empty list for a null or empty series collection, so callers can always iterate
    /// the result.
    /// </summary>
    private static IReadOnlyList<PieChartSeries> BuildPieChartSeriesList(
        Pptx.Chart model,
        List<string> axisCategories,
        string? categorySheetName,
        string? valueSheetName)
    {
        if (model.Series == null || model.Series.Count == 0)
        {
            return [];
        }

        // The label position context is resolved once from the chart and shared by every series.
        var dataLabelContext = ResolveDataLabelPositionContext(model);
        var seriesList = new List<PieChartSeries>(model.Series.Count);
        // The loop counter is a uint because it is written directly into the Index and Order
        // values.
        for (uint i = 0; i < model.Series.Count; i++)
        {
            var coworkerSeries = model.Series[(int)i];
            if (coworkerSeries is null)
            {
                continue;
            }

            // Index and Order take the series' position in the model list, including positions of
            // skipped null entries: with series [A, null, C], C gets index 2, not 1.
            var pieSeries = new PieChartSeries
            {
                Index = new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = i },
                Order = new Order { Val = i }
            };

            // Children are appended as name, shape properties, explosion, data points, labels,
            // then categories and values, and later steps depend on this order being kept.
            var seriesText = BuildSeriesText(coworkerSeries);
            if (seriesText is not null)
            {
                pieSeries.Append(seriesText);
            }

            var shapeProps = BuildSeriesShapeProperties(coworkerSeries);
            if (shapeProps is not null)
            {
                pieSeries.Append(shapeProps);
            }

            if (coworkerSeries.HasExplosion)
            {
                pieSeries.Append(new DocumentFormat.OpenXml.Drawing.Charts.Explosion
                {
                    Val = new UInt32Value(coworkerSeries.Explosion)
                });
            }

            foreach (var dataPoint in BuildDataPoints(coworkerSeries))
            {
                pieSeries.Append(dataPoint);
            }

            // Series labels use the chart-derived context plus the series' own overrides, whereas
            // the chart-level labels above use the general context with no overrides.
            var dataLabels = BuildDataLabels(
                coworkerSeries.DataLabels,
                dataLabelContext,
                coworkerSeries.DataLabelOverrides,
                DataLabelPositionScope.SeriesOrPoint);
            if (dataLabels is not null)
            {
                pieSeries.Append(dataLabels);
            }

            // Category and value data are appended for every non-null series, with no null check
            // on either element.
            var (categoryData, valuesData) = BuildCategoryAndValueData(coworkerSeries, axisCategories, categorySheetName, valueSheetName);
            pieSeries.Append(categoryData);
            pieSeries.Append(valuesData);
            seriesList.Add(pieSeries);
        }

        return seriesList;
    }

    private static void LogUnsupportedChartType(Pptx.Chart.Types.ChartType chartType)
    {
        // Writes the notice to standard error and does nothing else.
        Console.Error.WriteLine($"[chart] skipping unsupported chart type export: {chartType}");
    }

    /// <summary>
    /// Copies each 3-D view setting only when its Has flag is set, narrowing to the integer type
    /// each element takes (rotation X to sbyte, perspective to byte, the rest to ushort); if no
    /// flag is set, the result has no children.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.View3D BuildView3D(Pptx.View3D view3D)
    {
        var result = new DocumentFormat.OpenXml.Drawing.Charts.View3D();
        if (view3D.HasRotX)
        {
            result.RotateX = new RotateX { Val = (sbyte)view3D.RotX };
        }

        if (view3D.HasRotY)
        {
            result.RotateY = new RotateY { Val = (ushort)view3D.RotY };
        }

        if (view3D.HasRightAngleAxes)
        {
            result.RightAngleAxes = new RightAngleAxes { Val = view3D.RightAngleAxes };
        }

        if (view3D.HasPerspective)
        {
            result.Perspective = new Perspective { Val = (byte)view3D.Perspective };
        }

        if (view3D.HasHeightPercent)
        {
            result.HeightPercent = new HeightPercent { Val = (ushort)view3D.HeightPercent };
        }

        if (view3D.HasDepthPercent)
        {
            result.DepthPercent = new DepthPercent { Val = (ushort)view3D.DepthPercent };
        }

        return result;
    }

    private static SeriesText? BuildSeriesText(Pptx.Series series)
    {
        // A non-empty StringCache is used as the formula text of a string reference whose
        // one-point cache holds the series name. For example, StringCache "Sheet1!$B$1" and Name
        // "Sales" give that formula with point 0 cached as "Sales"; a null name is cached as an
        // empty string.
        if (!string.IsNullOrEmpty(series.StringCache))
        {
            var seriesText = new SeriesText();
            var stringReference = new StringReference
            {
                Formula = new Formula { Text = series.StringCache }
            };

            stringReference.StringCache = new StringCache();
            stringReference.StringCache.Append(new PointCount { Val = 1U });
            stringReference.StringCache.Append(new StringPoint
            {
                Index = 0U,
                NumericValue = new NumericValue(series.Name ?? string.Empty)
            });

            seriesText.Append(stringReference);
            return seriesText;
        }

        // With no StringCache, the name is written as a literal value, and when both are empty no
        // series text is produced.
        return string.IsNullOrEmpty(series.Name) ? null : new SeriesText(new NumericValue(series.Name));
    }

    private static ChartShapeProperties? BuildSeriesShapeProperties(Pptx.Series series)
    {
        return BuildChartShapeProperties(series.Fill, series.Stroke);
    }

    /// <summary>
    /// Builds one data point per non-null model point and skips null entries; each point's index
    /// comes from the model's Idx, not from its position in the list.
    /// </summary>
    private static IReadOnlyList<DocumentFormat.OpenXml.Drawing.Charts.DataPoint> BuildDataPoints(Pptx.Series series)
    {
        if (series.Points == null || series.Points.Count == 0)
        {
            return [];
        }

        var dataPoints = new List<DocumentFormat.OpenXml.Drawing.Charts.DataPoint>(series.Points.Count);
        foreach (var coworkerDataPoint in series.Points)
        {
            if (coworkerDataPoint is null)
            {
                continue;
            }

            var point = new DocumentFormat.OpenXml.Drawing.Charts.DataPoint
            {
                Index = new DocumentFormat.OpenXml.Drawing.Charts.Index { Val = (uint)coworkerDataPoint.Idx }
            };

            // A marker is attached only when BuildMarker returns one.
            var marker = BuildMarker(coworkerDataPoint.Marker, null);
            if (marker is not null)
            {
                point.Marker = marker;
            }

            if (coworkerDataPoint.HasExplosion)
            {
                point.Append(new DocumentFormat.OpenXml.Drawing.Charts.Explosion
                {
                    Val = new UInt32Value(coworkerDataPoint.Explosion)
                });
            }

            var shapeProps = BuildChartShapeProperties(coworkerDataPoint.Fill, coworkerDataPoint.Stroke);
            // A shadow needs shape properties to hold its effect list, so they are created here
            // when the point has no fill or stroke; the effect list is appended after any fill and
            // stroke content.
            if (coworkerDataPoint.OuterShadow is not null)
            {
                shapeProps ??= new ChartShapeProperties();
                var effectList = new DocumentFormat.OpenXml.Drawing.EffectList(
                    ExportShapeEffect.CreateOuterShadow(coworkerDataPoint.OuterShadow, false));
                shapeProps.Append(effectList);
            }

            // Shape properties are attached only when the point has a fill, a stroke or a shadow.
            if (shapeProps is not null)
            {
                point.Append(shapeProps);
            }

            dataPoints.Add(point);
        }

        return dataPoints;
    }

    /// <summary>
    /// Appends trendlines to the target in model order, skipping null entries and any that
    /// BuildTrendline cannot build; an empty or null list appends nothing.
    /// </summary>
    private static void AppendTrendlines(OpenXmlCompositeElement target, Pptx.Series series)
    {
        if (series.Trendlines == null || series.Trendlines.Count == 0)
        {
            return;
        }

        foreach (var coworkerTrendline in series.Trendlines)
        {
            if (coworkerTrendline is null)
            {
                continue;
            }

            var trendline = BuildTrendline(coworkerTrendline);
            if (trendline is null)
            {
                continue;
            }

            target.Append(trendline);
        }
    }

    /// <summary>
    /// Mirrors AppendTrendlines for error bars: null entries and failed builds are skipped, and the
    /// rest are appended in model order.
    /// </summary>
    private static void AppendErrorBars(OpenXmlCompositeElement target, Pptx.Series series)
    {
        if (series.ErrorBars == null || series.ErrorBars.Count == 0)
        {
            return;
        }

        foreach (var coworkerErrorBars in series.ErrorBars)
        {
            if (coworkerErrorBars is null)
            {
                continue;
            }

            var errorBars = BuildErrorBars(coworkerErrorBars);
            if (errorBars is null)
            {
                continue;
            }

            target.Append(errorBars);
        }
    }
}

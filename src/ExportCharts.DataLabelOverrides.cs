/*
 * Turns the Coworker presentation model's point-level data labels, markers, error-bar enums and
 * high-low lines into Open XML chart elements, and fills a stock chart with its series. Each
 * builder returns null when the model gives it nothing to write, and callers append only non-null
 * results, so a missing model setting leaves the matching XML element out. Children are appended
 * in the sequence the chart schema requires, so the order of the Append calls matters. Marker
 * sizes out of range and unrecognised marker symbols raise InvalidOperationException rather than
 * yielding a part that fails validation.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using CoworkerPptx = Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
    /// <summary>
    /// Chart family a data label belongs to; it is handed with the requested position to
    /// ResolveDataLabelPosition.
    /// </summary>
    private enum DataLabelPositionContext
    {
        General,
        Line,
        Automatic,
        Radar,
        Scatter,
        Bubble,
        Bar,
        StackedBar
    }

    /// <summary>
    /// Tells ResolveDataLabelPosition whether a position is for the chart-wide label settings or
    /// for a single series or point override.
    /// </summary>
    private enum DataLabelPositionScope
    {
        Chart,
        SeriesOrPoint
    }
    /// <summary>
    /// Builds one point-level label override, or returns null when the model label has a negative
    /// index; General is used when the caller names no chart family.
    /// </summary>
    private static DataLabel? BuildDataLabelOverride(CoworkerPptx.DataLabel label, DataLabelPositionContext positionContext = DataLabelPositionContext.General)
    {
        if (label.Idx < 0)
            return null;

        // The index comes first, and every later Append follows the schema order of layout, text,
        // shape properties, text properties, position, show flags and separator, so reordering
        // these blocks would make the part fail validation.
        DataLabel dataLabel = new DataLabel(new C.Index { Val = (uint)label.Idx });
        Layout? manualLayout = BuildManualLayout(label.ManualLayout);
        if (manualLayout != null)
            dataLabel.Append(manualLayout);

        // An explicit ChartText takes precedence; plain Text is used only when no ChartText is
        // set, and with neither no text element is written.
        if (label.ChartText != null)
            dataLabel.Append(BuildClassicChartText(label.ChartText));
        else if (label.HasText)
        {
            // Wraps the plain text in one paragraph with one run; the inline lambda runs at once
            // to build run properties carrying the label's text style.
            C.ChartText chartText = new C.ChartText(
                new C.RichText(
                    new A.BodyProperties(),
                    new A.ListStyle(),
                    new A.Paragraph(
                        new A.Run(
                            ((Func<A.RunProperties>)(() =>
                        {
                            A.RunProperties runProperties = new A.RunProperties();
                            ExportDrawingUtils.ApplyTextStyleToRunProperties(label.TextStyle, runProperties);
                            return runProperties;
                        }))(),
                        new A.Text { Text = label.Text })
                    )
                )
            );
            dataLabel.Append(chartText);
        }


        C.ChartShapeProperties? chartShapeProperties = BuildChartShapeProperties(label.Fill, label.Stroke);
        if (chartShapeProperties != null)
            dataLabel.Append(chartShapeProperties);

        // The same text style is also written as label-wide text properties, alongside the run
        // properties above.
        TextProperties? textProperties = BuildTextProperties(label.TextStyle, true);
        if (textProperties != null)
            dataLabel.Append(textProperties);

        if (label.HasPosition)
        {
            // A null result means no position element is written for this label.
            DataLabelPositionValues? position = ResolveDataLabelPosition(
                label.Position,
                positionContext,
                DataLabelPositionScope.SeriesOrPoint);
            if (position != null)
                dataLabel.Append(new DataLabelPosition { Val = position.Value });
        }

        // Each show flag is written only when the model marks it as set, so an unset flag is left
        // out rather than written as false.
        if (label.HasShowLegendKey)
            dataLabel.Append(new ShowLegendKey { Val = label.ShowLegendKey });

        if (label.HasShowValue)
            dataLabel.Append(new ShowValue { Val = label.ShowValue });

        if (label.HasShowCategoryName)
            dataLabel.Append(new ShowCategoryName { Val = label.ShowCategoryName });

        if (label.HasShowSeriesName)
            dataLabel.Append(new ShowSeriesName { Val = label.ShowSeriesName });

        if (label.HasShowPercent)
            dataLabel.Append(new ShowPercent { Val = label.ShowPercent });

        if (label.HasShowBubbleSize)
            dataLabel.Append(new ShowBubbleSize { Val = label.ShowBubbleSize });

        // The separator text is written as given whenever HasSeparator is set.
        if (label.HasSeparator)
            dataLabel.Append(new Separator(label.Separator));

        return dataLabel;
    }

    /// <summary>
    /// Returns null for a missing marker unless a default symbol is supplied; then the marker
    /// carries only that symbol, so a null marker with defaultSymbol None yields a marker whose
    /// symbol is none.
    /// </summary>
    private static C.Marker? BuildMarker(CoworkerPptx.Marker? marker, MarkerStyleValues? defaultSymbol = null)
    {
        if (marker == null)
        {
            return defaultSymbol.HasValue
                ? new C.Marker
                {
                    Symbol = new C.Symbol
                    {
                        Val = defaultSymbol.Value
                    }
                }
                : null;
        }

        C.Marker sdkMarker = new C.Marker();
        // Unspecified maps to null, so no symbol element is written.
        MarkerStyleValues? symbol = MapMarkerSymbol(marker.Symbol);
        if (symbol != null)
            sdkMarker.Symbol = new C.Symbol { Val = symbol.Value };

        if (marker.HasSize)
        {
            // Sizes 2 through 72 inclusive are accepted; checking first also keeps the byte cast
            // below from wrapping, so a size of 1 or 73 throws instead.
            if (marker.Size < 2 || marker.Size > 72)
                throw new InvalidOperationException($"Chart marker size {marker.Size} is outside the SDK range.");

            sdkMarker.Size = new C.Size { Val = (byte)marker.Size };
        }

        C.ChartShapeProperties? chartShapeProperties =
            BuildChartShapeProperties(marker.Fill, marker.Stroke);
        if (chartShapeProperties != null)
            sdkMarker.ChartShapeProperties = chartShapeProperties;

        return sdkMarker;
    }

    /// <summary>
    /// Any direction other than X, including values outside the enum, falls back to Y.
    /// </summary>
    private static ErrorBarDirectionValues MapErrorBarDirection(CoworkerPptx.ErrorBarDirection direction) =>
        direction switch
        {
            CoworkerPptx.ErrorBarDirection.X => ErrorBarDirectionValues.X,
            CoworkerPptx.ErrorBarDirection.Y => ErrorBarDirectionValues.Y,
            _ => ErrorBarDirectionValues.Y
        };

    /// <summary>
    /// Values outside the three known types fall back to Both.
    /// </summary>
    private static ErrorBarValues MapErrorBarType(CoworkerPptx.ErrorBarType type) =>
        type switch
        {
            CoworkerPptx.ErrorBarType.Both => ErrorBarValues.Both,
            CoworkerPptx.ErrorBarType.Plus => ErrorBarValues.Plus,
            CoworkerPptx.ErrorBarType.Minus => ErrorBarValues.Minus,
            _ => ErrorBarValues.Both
        };

    /// <summary>
    /// Values outside the five known types fall back to FixedValue.
    /// </summary>
    private static ErrorValues MapErrorBarValueType(CoworkerPptx.ErrorBarValueType type) =>
        type switch
        {
            CoworkerPptx.ErrorBarValueType.FixedValue => ErrorValues.FixedValue,
            CoworkerPptx.ErrorBarValueType.Percentage => ErrorValues.Percentage,
            CoworkerPptx.ErrorBarValueType.StandardDeviation => ErrorValues.StandardDeviation,
            CoworkerPptx.ErrorBarValueType.StandardError => ErrorValues.StandardError,
            CoworkerPptx.ErrorBarValueType.Custom => ErrorValues.Custom,
            _ => ErrorValues.FixedValue
        };

    /// <summary>
    /// Unlike the error-bar mappings, an unrecognised symbol throws rather than falling back, while
    /// Unspecified returns null so callers omit the symbol.
    /// </summary>
    private static MarkerStyleValues? MapMarkerSymbol(CoworkerPptx.MarkerSymbol symbol) =>
        symbol switch
        {
            CoworkerPptx.MarkerSymbol.Unspecified => null,
            CoworkerPptx.MarkerSymbol.None => MarkerStyleValues.None,
            CoworkerPptx.MarkerSymbol.Dot => MarkerStyleValues.Dot,
            CoworkerPptx.MarkerSymbol.Circle => MarkerStyleValues.Circle,
            CoworkerPptx.MarkerSymbol.Square => MarkerStyleValues.Square,
            CoworkerPptx.MarkerSymbol.Diamond => MarkerStyleValues.Diamond,
            CoworkerPptx.MarkerSymbol.Triangle => MarkerStyleValues.Triangle,
            CoworkerPptx.MarkerSymbol.X => MarkerStyleValues.X,
            CoworkerPptx.MarkerSymbol.Star => MarkerStyleValues.Star,
            CoworkerPptx.MarkerSymbol.Plus => MarkerStyleValues.Plus,
            CoworkerPptx.MarkerSymbol.Dash => MarkerStyleValues.Dash,
            _ => throw new InvalidOperationException($"Unsupported chart marker symbol {symbol}.")
        };

    /// <summary>
    /// Returns null when there is no line, so no high-low lines are written; otherwise only the
    /// line's stroke is used, with no fill.
    /// </summary>
    private static C.HighLowLines? BuildHighLowLines(CoworkerPptx.Line? line)
    {
        if (line == null)
            return null;

        C.HighLowLines highLowLines = new C.HighLowLines();
        C.ChartShapeProperties? chartShapeProperties = BuildChartShapeProperties(null, line);
        if (chartShapeProperties != null)
            highLowLines.ChartShapeProperties = chartShapeProperties;

        return highLowLines;
    }

    /// <summary>
    /// Fills a stock chart element with line series built from the chart model, then appends
    /// chart-level labels, high-low lines, up-down bars and the two axis ids in the order the
    /// schema lists them after the series.
    /// </summary>
    private static void PopulateStockChart(
        C.StockChart target,
        CoworkerPptx.Chart chart,
        List<string> categories,
        string sheetName,
        string categoryReference,
        uint categoryAxisId,
        uint valueAxisId,
        int firstSeriesIndex = 0)
    {
        // Built once with Chart scope before the loop, but appended only after all series because
        // the schema places chart-level labels after the last series.
        C.DataLabels? dataLabels = BuildDataLabels(
            chart.DataLabels,
            DataLabelPositionContext.General,
            null,
            DataLabelPositionScope.Chart);

        for (int seriesIndex = 0; seriesIndex < chart.Series.Count; seriesIndex++)
        {
            CoworkerPptx.Series series = chart.Series[seriesIndex];
            // Index and order share one value offset by firstSeriesIndex; with firstSeriesIndex 3
            // the second series (seriesIndex 1) gets idx and order 4.
            uint sdkSeriesIndex = (uint)(firstSeriesIndex + seriesIndex);
            LineChartSeries sdkSeries = new LineChartSeries(
                new C.Index { Val = sdkSeriesIndex },
                new C.Order { Val = sdkSeriesIndex });

            C.SeriesText? seriesText = BuildSeriesText(series);
            if (seriesText != null)
                sdkSeries.Append(seriesText);

            C.ChartShapeProperties? seriesShapeProperties = BuildSeriesShapeProperties(series);
            if (seriesShapeProperties != null)
                sdkSeries.Append(seriesShapeProperties);

            // No default symbol is passed, so a series without a marker gets no marker element.
            C.Marker? marker = BuildMarker(series.Marker);
            if (marker != null)
                sdkSeries.Append(marker);

            foreach (DataPoint dataPoint in BuildDataPoints(series))
                sdkSeries.Append(dataPoint);

            AppendTrendlines(sdkSeries, series);

            // Category and value references are appended last, after points and trendlines, to
            // match the series schema order.
            var (categoryData, valueRef) = BuildCategoryAndValueData(
                series, categories, sheetName, categoryReference);

            sdkSeries.Append(categoryData, valueRef);

            target.Append(sdkSeries);
        }

        if (dataLabels != null)
            target.Append(dataLabels);

        // LineOptions may be null; the null-conditional then passes null to the builders, which
        // return null and nothing is appended.
        C.HighLowLines? highLowLines = BuildHighLowLines(chart.LineOptions?.HighLowLine);
        if (highLowLines != null)
            target.Append(highLowLines);

        C.UpDownBars? upDownBars = BuildUpDownBars(chart.LineOptions?.UpDownBars);
        if (upDownBars != null)
            target.Append(upDownBars);

        // The category axis id is written before the value axis id.
        target.Append(new C.AxisId { Val = categoryAxisId });
        target.Append(new C.AxisId { Val = valueAxisId });
    }
}

/*
 * Turns Open XML chart markup for error bars, trendlines, trendline labels and plot-area axes into
 * the Pptx model objects. Each parser walks the source children in document order and sets a model
 * property only when the source holds a usable value. Trendline and label parsers return null when
 * nothing usable was found, so an empty element adds nothing to the model. Axis parsing collects
 * axes from the plot area in order. A date axis is built from its direct properties first, then
 * passed through shared helpers for identity, crossing, gridlines and title.
 */
using A = DocumentFormat.OpenXml.Drawing;
using Pptx = Bradavel.Coworker.Pptx;
using System.Collections.Generic;
using C = DocumentFormat.OpenXml.Drawing.Charts;


public partial class PptxReader
{
    /// <summary>
    /// A null value, or any value not listed here, falls through every comparison and maps to
    /// Unspecified.
    /// </summary>
    private static Pptx.ErrorBarType MapErrorBarType(C.ErrorBarValues? value)
    {
        if (value == C.ErrorBarValues.Both) { return Pptx.ErrorBarType.Both; }
        if (value == C.ErrorBarValues.Plus) { return Pptx.ErrorBarType.Plus; }
        if (value == C.ErrorBarValues.Minus) { return Pptx.ErrorBarType.Minus; }
        return Pptx.ErrorBarType.Unspecified;
    }

    /// <summary>
    /// Same mapping pattern as the error bar type: a missing attribute or an unlisted value yields
    /// Unspecified.
    /// </summary>
    private static Pptx.ErrorBarValueType MapErrorBarValueType(C.ErrorValues? value)
    {
        if (value == C.ErrorValues.FixedValue) { return Pptx.ErrorBarValueType.FixedValue; }
        if (value == C.ErrorValues.Percentage) { return Pptx.ErrorBarValueType.Percentage; }
        if (value == C.ErrorValues.StandardDeviation) { return Pptx.ErrorBarValueType.StandardDeviation; }
        if (value == C.ErrorValues.StandardError) { return Pptx.ErrorBarValueType.StandardError; }
        if (value == C.ErrorValues.Custom) { return Pptx.ErrorBarValueType.Custom; }
        return Pptx.ErrorBarValueType.Unspecified;
    }

    /// <summary>
    /// Returns null for a null element, and also when no child set a property, as tracked by
    /// hasData. Inside the switch, continue skips a child without setting hasData, while break
    /// records it. A trendline holding only an empty name therefore parses to null.
    /// </summary>
    private static Pptx.Trendline ParseTrendline(C.Trendline element)
    {
        if (element == null) { return null; }

        var trendline = new Pptx.Trendline();
        var hasData = false;
        foreach (var child in element.ChildElements)
        {
            switch (child)
            {
                case C.TrendlineName name:
                    {
                        var text = name.Text;
                        if (string.IsNullOrEmpty(text)) { continue; }
                        trendline.Name = text;
                        hasData = true;
                        break;
                    }
                case C.ChartShapeProperties shapeProperties:
                    {
                        var line = ParseLine(shapeProperties.GetFirstChild<A.Outline>());
                        if (line == null) { continue; }
                        trendline.Stroke = line;
                        hasData = true;
                        break;
                    }
                case C.TrendlineType type:
                    {
                        // The type child counts as data even when its Val is missing;
                        // MapTrendlineType then receives null.
                        trendline.Type = MapTrendlineType(type.Val?.Value);
                        hasData = true;
                        break;
                    }
                case C.PolynomialOrder order:
                    {
                        if (order.Val == null) { continue; }
                        trendline.Order = order.Val.Value;
                        hasData = true;
                        break;
                    }
                case C.Period period:
                    {
                        if (period.Val == null) { continue; }
                        trendline.Period = period.Val.Value;
                        hasData = true;
                        break;
                    }
                case C.Forward forward:
                    {
                        if (forward.Val == null) { continue; }
                        trendline.Forward = forward.Val.Value;
                        hasData = true;
                        break;
                    }
                case C.Backward backward:
                    {
                        if (backward.Val == null) { continue; }
                        trendline.Backward = backward.Val.Value;
                        hasData = true;
                        break;
                    }
                case C.Intercept intercept:
                    {
                        if (intercept.Val == null) { continue; }
                        trendline.Intercept = intercept.Val.Value;
                        hasData = true;
                        break;
                    }
                case C.DisplayRSquaredValue displayRSquared:
                    {
                        // An element with no val attribute means on, so a bare dispRSqr element
                        // yields DisplayRSquared true.
                        var show = displayRSquared.Val?.Value;
                        trendline.DisplayRSquared = show ?? true;
                        hasData = true;
                        break;
                    }
                case C.DisplayEquation displayEquation:
                    {
                        var show = displayEquation.Val?.Value;
                        // Same rule as the R-squared flag: a missing val means the equation is
                        // shown.
                        trendline.DisplayEquation = show ?? true;
                        hasData = true;
                        break;
                    }
                case C.TrendlineLabel labelElement:
                    {
                        var label = ParseTrendlineLabel(labelElement);
                        if (label == null) { continue; }
                        trendline.Label = label;
                        hasData = true;
                        break;
                    }
                // Extension lists and any child kinds not matched above are skipped without
                // affecting hasData.
                case C.ExtensionList _: break;
            }
        }
        return hasData ? trendline : null;
    }

    /// <summary>
    /// The label is created lazily through ??= by the first child that yields something, so it
    /// stays null when nothing does. The default style read from chart text is applied only after
    /// the loop. That makes the result independent of whether TextProperties comes before or after
    /// ChartText.
    /// </summary>
    private static Pptx.TrendlineLabel ParseTrendlineLabel(C.TrendlineLabel element)
    {
        if (element == null) { return null; }

        Pptx.TrendlineLabel label = null;
        Pptx.TextStyle defaultStyle = null;

        foreach (var child in element.ChildElements)
        {
            switch (child)
            {
                case C.Layout layout:
                    {
                        var manualLayout = ParseManualLayout(layout);
                        if (manualLayout == null) { continue; }
                        label ??= new Pptx.TrendlineLabel();
                        label.ManualLayout = manualLayout;
                        break;
                    }
                case C.ChartText chartText:
                    {
                        // InnerText joins all nested text, so the label keeps a flat Text
                        // alongside the structured TextRuns below.
                        var text = chartText.InnerText;
                        if (!string.IsNullOrEmpty(text))
                        {
                            label ??= new Pptx.TrendlineLabel();
                            label.Text = text;
                        }

                        var runs = ParseTrendlineLabelRuns(chartText);
                        if (runs != null)
                        {
                            label ??= new Pptx.TrendlineLabel();
                            label.TextRuns.AddRange(runs);
                        }

                        // This is kept even if no label exists yet, and a later ChartText child
                        // overwrites it. It is dropped when the label never gets created.
                        defaultStyle = ParseChartTextDefaultStyle(chartText);
                        break;
                    }
                case C.NumberingFormat numberingFormat:
                    {
                        // The format code and the source-linked flag are taken independently, so
                        // either may be set without the other.
                        if (!string.IsNullOrEmpty(numberingFormat.FormatCode?.Value))
                        {
                            label ??= new Pptx.TrendlineLabel();
                            label.NumberFormatCode = numberingFormat.FormatCode.Value;
                        }
                        var sourceLinked = numberingFormat.SourceLinked?.Value;
                        if (sourceLinked == null) { continue; }
                        label ??= new Pptx.TrendlineLabel();
                        label.NumberFormatSourceLinked = numberingFormat.SourceLinked.Value;
                        break;
                    }
                case C.ChartShapeProperties shapeProperties:
                    {
                        // The fill is stored before the outline check, so a shape with a fill but
                        // no usable outline still sets Fill.
                        var fill = ToProtoFill(shapeProperties);
                        var line = ParseLine(shapeProperties.GetFirstChild<A.Outline>());
                        if (fill != null)
                        {
                            label ??= new Pptx.TrendlineLabel();
                            label.Fill = fill;
                        }
                        if (line == null) { continue; }
                        label ??= new Pptx.TrendlineLabel();
                        label.Stroke = line;
                        break;
                    }
                case C.TextProperties textProperties:
                    {
                        var style = ParseTextStyle(textProperties);
                        if (style == null) { continue; }
                        label ??= new Pptx.TrendlineLabel();
                        label.TextStyle = style;
                        break;
                    }
                case C.ExtensionList _: break;
            }
        }

        // Explicit TextProperties take precedence; the paragraph's default run style is only a
        // fallback.
        if (label != null && label.TextStyle == null && defaultStyle != null) { label.TextStyle = defaultStyle; }

        return label;
    }

    /// <summary>
    /// Reads only the first paragraph of the rich text. Runs with empty text are dropped and line
    /// breaks become a "\n" run. For example, run "y", a break, then run "R²" gives three entries.
    /// Returns null rather than an empty list, so the caller's null check skips AddRange.
    /// </summary>
    private static List<Pptx.TrendlineLabelRun> ParseTrendlineLabelRuns(C.ChartText chartText)
    {
        var paragraph = chartText?.RichText?.GetFirstChild<A.Paragraph>();
        if (paragraph == null) { return null; }

        var runs = new List<Pptx.TrendlineLabelRun>();
        foreach (var child in paragraph.ChildElements)
        {
            switch (child)
            {
                case A.Run run:
                    {
                        var text = run.Text?.Text;
                        if (string.IsNullOrEmpty(text)) { continue; }

                        var labelRun = new Pptx.TrendlineLabelRun { Text = text };

                        var style = new Pptx.TextStyle();
                        // A style object is attached only when the helper returns true; otherwise
                        // the run has no TextStyle.
                        if (PopulateTextStyleFromRunProperties(style, run.RunProperties)) { labelRun.TextStyle = style; }

                        runs.Add(labelRun);
                        break;
                    }
                case A.Break _:
                    {
                        runs.Add(new Pptx.TrendlineLabelRun { Text = "\n" });
                        break;
                    }
            }
        }
        return runs.Count > 0 ? runs : null;
    }

    /// <summary>
    /// Follows the first paragraph to its paragraph-level default run properties. If any link in
    /// that chain is missing, null is passed to the converter.
    /// </summary>
    private static Pptx.TextStyle ParseChartTextDefaultStyle(C.ChartText chartText)
    {
        var paragraph = chartText?.RichText?.GetFirstChild<A.Paragraph>();
        var defaultRunProperties = paragraph?.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>();
        return DefaultRunPropertiesToTextStyle(defaultRunProperties);
    }

    /// <summary>
    /// Axes are returned in plot-area document order. Chart groups, layout and other plot-area
    /// children are ignored. plotArea must be non-null, since its ChildElements are read directly.
    /// </summary>
    private static List<Pptx.Axis> ParsePlotAreaAxes(C.PlotArea plotArea)
    {
        var axes = new List<Pptx.Axis>();
        foreach (var child in plotArea.ChildElements)
        {
            switch (child)
            {
                case C.CategoryAxis categoryAxis: { axes.Add(ParseCategoryAxis(categoryAxis)); break; }
                case C.DateAxis dateAxis: { axes.Add(ParseDateAxis(dateAxis)); break; }
                case C.ValueAxis valueAxis: { axes.Add(ParseValueAxis(valueAxis)); break; }
                case C.SeriesAxis seriesAxis:
                    {
                        axes.Add(ParseSeriesAxis(seriesAxis));
                        break;
                    }
            }
        }
        return axes;
    }

    /// <summary>
    /// Kind is always set. Id and CrossingAxisId are assigned only when present, leaving the model
    /// defaults otherwise.
    /// </summary>
    private static void ApplyAxisIdentity(Pptx.Axis axis, Pptx.Axis.Types.AxisKind kind, uint? id, uint? crossingAxisId)
    {
        axis.Kind = kind;
        if (id.HasValue) { axis.Id = id.Value; }
        if (crossingAxisId.HasValue) { axis.CrossingAxisId = crossingAxisId.Value; }
    }

    private static Pptx.Axis ParseDateAxis(C.DateAxis dateAxis)
    {
        var scaling = dateAxis.Scaling;
        var axis = new Pptx.Axis
        {
            TextStyle = ParseTextStyle(dateAxis.TextProperties),
            Line = ParseLine(dateAxis.ChartShapeProperties?.GetFirstChild<A.Outline>()),
            Position = MapAxisPosition(dateAxis.AxisPosition?.Val?.Value),
            Orientation = MapAxisOrientation(scaling?.Orientation?.Val?.Value),
            MajorTickMark = MapTickMark(dateAxis.MajorTickMark?.Val?.Value),
            MinorTickMark = MapTickMark(dateAxis.MinorTickMark?.Val?.Value),
            TickLabelPosition = MapTickLabelPosition(dateAxis.TickLabelPosition?.Val?.Value)
        };

        // Identity is applied after the initializer, so Kind and the ids are set on the
        // already-built object.
        ApplyAxisIdentity(axis, Pptx.Axis.Types.AxisKind.Date, (uint?)dateAxis.AxisId?.Val?.Value, (uint?)dateAxis.CrossingAxis?.Val?.Value);
        // Only the first Crosses and first CrossesAt children are handed to the crossing helper.
        ApplyAxisCrossing(axis, dateAxis.GetFirstChild<C.Crosses>(), dateAxis.GetFirstChild<C.CrossesAt>());

        // The pattern match on double filters out missing elements and attributes, so Min and Max
        // stay unset rather than zero.
        if (scaling?.MinAxisValue?.Val?.Value is double min) { axis.Min = min; }
        if (scaling?.MaxAxisValue?.Val?.Value is double max) { axis.Max = max; }

        // The offset is kept as the raw unsigned percentage from the file.
        if (dateAxis.GetFirstChild<C.LabelOffset>()?.Val?.Value is ushort labelOffset) { axis.LabelOffsetPercent = labelOffset; }
        if (dateAxis.GetFirstChild<C.MajorUnit>()?.Val?.Value is double majorUnit) { axis.MajorUnit = majorUnit; }
        if (dateAxis.GetFirstChild<C.MinorUnit>()?.Val?.Value is double minorUnit) { axis.MinorUnit = minorUnit; }
        // Each time unit is mapped only when its element and value exist; absent units leave the
        // model field untouched.
        if (dateAxis.GetFirstChild<C.BaseTimeUnit>()?.Val?.Value is var baseTimeUnit && baseTimeUnit.HasValue) { axis.BaseTimeUnit = MapTimeUnit(baseTimeUnit.GetValueOrDefault()); }
        if (dateAxis.GetFirstChild<C.MajorTimeUnit>()?.Val?.Value is var majorTimeUnit && majorTimeUnit.HasValue) { axis.MajorTimeUnit = MapTimeUnit(majorTimeUnit.GetValueOrDefault()); }
        if (dateAxis.GetFirstChild<C.MinorTimeUnit>()?.Val?.Value is var minorTimeUnit && minorTimeUnit.HasValue) { axis.MinorTimeUnit = MapTimeUnit(minorTimeUnit.GetValueOrDefault()); }

        var numberingFormat = dateAxis.NumberingFormat;
        // Unlike the trendline label, an empty format code is still copied here; only a missing
        // one is skipped.
        if (numberingFormat?.FormatCode?.Value != null) { axis.NumberFormatCode = numberingFormat.FormatCode.Value; }
        if (numberingFormat?.SourceLinked?.Value is var sourceLinked && sourceLinked.HasValue) { axis.NumberFormatSourceLinked = numberingFormat.SourceLinked.Value; }

        // The helper sets gridlines only when an outline parses to a line.
        ApplyAxisGridlines(axis, dateAxis.MajorGridlines, dateAxis.MinorGridlines);

        // Deleted is assigned only when the delete element carries a value.
        if (dateAxis.Delete?.Val is not null) { axis.Deleted = dateAxis.Delete.Val; }

        ApplyAxisTitle(axis, dateAxis.Title);

        return axis;
    }

    /// <summary>
    /// A gridlines element with no shape properties or no outline leaves the gridline property
    /// unset, same as an absent element.
    /// </summary>
    private static void ApplyAxisGridlines(Pptx.Axis axis, C.MajorGridlines majorGridlines, C.MinorGridlines minorGridlines)
    {
        if (ParseLine(majorGridlines?.ChartShapeProperties?.GetFirstChild<A.Outline>()) is var majorLine and not null) { axis.MajorGridlines = majorLine; }
        if (ParseLine(minorGridlines?.ChartShapeProperties?.GetFirstChild<A.Outline>()) is var minorLine and not null) { axis.MinorGridlines = minorLine; }
    }

    /// <summary>
    /// Any Title element first sets Title to an empty string, so a title is recorded as present
    /// even without text. Non-empty chart text then replaces it. Style comes from the title's
    /// TextProperties, falling back to the rich-text paragraph defaults, and first-run properties
    /// are layered on top.
    /// </summary>
    private static void ApplyAxisTitle(Pptx.Axis axis, C.Title title)
    {
        if (title == null) { return; }

        axis.Title = string.Empty;

        if (title.ChartText is C.ChartText chartText)
        {
            // The full chart text is stored before its plain value is extracted, so TitleText is
            // kept even when that value is empty.
            axis.TitleText = ToProtoChartText(chartText);
            var text = GetChartTextValue(axis.TitleText);
            if (!string.IsNullOrEmpty(text)) { axis.Title = text; }
        }

        if (ParseManualLayout(title.Layout) is var manualLayout and not null) { axis.TitleManualLayout = manualLayout; }

        // A bare overlay element means true; an explicit val, such as val="0", overrides it to
        // false.
        if (title.Overlay is C.Overlay overlay)
        {
            axis.TitleOverlay = true;
            if (overlay.Val is not null && overlay.Val.HasValue) { axis.TitleOverlay = overlay.Val.Value; }
        }

        var textProperties = title.TextProperties;
        var paragraph = textProperties?.GetFirstChild<A.Paragraph>();

        // Precedence is title TextProperties first, then the default run properties of the chart
        // text's first paragraph.
        var style = ParseTextStyle(textProperties);
        if (style == null) { style = ParseChartTextDefaultStyle(title.ChartText); }
        if (style != null) { axis.TitleTextStyle = style; }

        // Prefers the first run in the TextProperties paragraph, otherwise the first run of the
        // rich text's first paragraph.
        var runProperties = paragraph?.GetFirstChild<A.Run>()?.RunProperties ?? title.ChartText?.RichText?.GetFirstChild<A.Paragraph>()?.GetFirstChild<A.Run>()?.RunProperties;
        if (runProperties != null)
        {
            // Creates a style when neither earlier source produced one, so run-level formatting
            // alone still yields TitleTextStyle.
            axis.TitleTextStyle ??= new Pptx.TextStyle();
            // Bold is only ever switched on here; an explicit false leaves any earlier value in
            // place.
            if (runProperties.Bold is not null && runProperties.Bold.Value) { axis.TitleTextStyle.Bold = true; }
            if (ToProtoFill(runProperties) is var fill and not null) { axis.TitleTextStyle.Fill = fill; }
            // The font size is copied as the raw DrawingML value in hundredths of a point, so 1800
            // stands for 18 pt.
            if (runProperties.FontSize?.Value is int fontSize) { axis.TitleTextStyle.FontSize = fontSize; }
            // The typeface is taken only when the Latin font names a non-empty face.
            if (runProperties.GetFirstChild<A.LatinFont>()?.Typeface?.Value is var typeface and not null && !string.IsNullOrEmpty(typeface)) { axis.TitleTextStyle.Typeface = typeface; }
        }
    }
}

/*
 * Converts the series elements of an Open XML chart into `Bradavel.Coworker.Pptx.Series` objects,
 * one output series per non-null input element, in input order. `ParseSeries` reads each element's
 * own children: styling, name, categories, X values, values, bubble sizes, per-series flags,
 * markers, smoothing, data labels, per-point overrides, trendlines, error bars, index and the
 * uniqueId extension. Numeric text is always parsed with the invariant culture.
 * `PopulateSeriesValues` fills the value list from either a reference cache or a literal.
 * `ParseErrorBars` builds error bars through the helpers below it and returns null when the
 * element yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using DocumentFormat.OpenXml.Packaging;
using Explosion = DocumentFormat.OpenXml.Drawing.Charts.Explosion;
using LineChartSeries = DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries;
using RadarChartSeries = DocumentFormat.OpenXml.Drawing.Charts.RadarChartSeries;
using ScatterChartSeries = DocumentFormat.OpenXml.Drawing.Charts.ScatterChartSeries;
using DataLabel = DocumentFormat.OpenXml.Drawing.Charts.DataLabel;
using AreaChartSeries = DocumentFormat.OpenXml.Drawing.Charts.AreaChartSeries;
using BarChartSeries = DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries;
using BubbleChartSeries = DocumentFormat.OpenXml.Drawing.Charts.BubbleChartSeries;
using PieChartSeries = DocumentFormat.OpenXml.Drawing.Charts.PieChartSeries;
using SurfaceChartSeries = DocumentFormat.OpenXml.Drawing.Charts.SurfaceChartSeries;

public partial class PptxReader
{
    /// <summary>
    /// Takes any mix of series element types (bar, line, pie, scatter and so on) and treats them
    /// uniformly. Features that only some types carry are picked out with type checks further down.
    /// A null sequence yields an empty list rather than null.
    /// </summary>
    public static List<Bradavel.Coworker.Pptx.Series> ParseSeries(IEnumerable<OpenXmlCompositeElement> seriesElements)
    {
        var seriesList = new List<Bradavel.Coworker.Pptx.Series>();
        if (seriesElements == null)
            return seriesList;

        foreach (var element in seriesElements)
        {
            if (element == null)
                continue;

            var series = new Bradavel.Coworker.Pptx.Series();

            // Series-level fill and outline come from the series' own shape properties. A point's
            // shape properties are handled separately in the data point loop.
            var chartShapeProperties = element.GetFirstChild<ChartShapeProperties>();
            if (chartShapeProperties != null)
            {
                series.Fill = ToProtoFill(chartShapeProperties);
                var line = ParseLine(chartShapeProperties.GetFirstChild<Outline>());
                if (line != null)
                    series.Stroke = line;
            }

            // Series name (v, tx)
            var seriesText = element.GetFirstChild<SeriesText>();
            // A name held as a reference takes priority over a literal name. The literal branch
            // only runs when no string reference exists.
            var seriesNameRef = seriesText?.StringReference;
            if (seriesNameRef != null)
            {
                // Only the first cached point supplies the name. The reference's formula text is
                // kept in StringCache, so the cell address survives alongside its cached text.
                var pt = seriesNameRef.StringCache?.GetFirstChild<StringPoint>();
                var name = pt?.NumericValue?.Text;
                if (name != null)
                    series.Name = name;
                if (!string.IsNullOrEmpty(seriesNameRef.Formula?.Text))
                    series.StringCache = seriesNameRef.Formula.Text;
            }
            else if (seriesText != null)
            {
                var literalName = seriesText.NumericValue?.Text;
                if (!string.IsNullOrEmpty(literalName))
                    series.Name = literalName;
            }

            // Categories (cat)
            var categoryAxisData = element.GetFirstChild<CategoryAxisData>();
            // `categoryPaths` and `categoryIndices` are read below without null checks, so this
            // helper is relied on to return lists even when `categoryAxisData` is null.
            var (parsedCategories, categoryIndices, categoryPointCount, categoryFormula, categoryPaths) =
                ParseCategoriesFromSeries(categoryAxisData);
            if (parsedCategories != null)
                series.Categories.AddRange(parsedCategories);
            if (categoryPaths.Count > 0)
                series.CategoryPaths.AddRange(categoryPaths);
            if (categoryIndices.Count > 0)
                series.CategoryIndices.AddRange(categoryIndices);
            if (categoryPointCount.HasValue)
                series.CategoryPointCount = categoryPointCount.Value;
            if (categoryFormula != null)
                series.CategoryFormula = categoryFormula;
            // The category format code is taken only from a numeric reference cache. String or
            // literal categories leave `CategoryFormatCode` unset.
            var categoryFormatCode = categoryAxisData?.NumberReference?.NumberingCache?.FormatCode?.Text;
            if (!string.IsNullOrEmpty(categoryFormatCode))
                series.CategoryFormatCode = categoryFormatCode;

            // X values (xVal)
            var xValues = element.GetFirstChild<XValues>();
            var xValueRef = xValues?.NumberReference;
            if (!string.IsNullOrEmpty(xValueRef?.Formula?.Text))
                series.XFormula = xValueRef.Formula.Text;
            // Both `NumberingCache` and `NumberLiteral` derive from `NumberDataType`, so the cast
            // lets the cached values of a reference be preferred, with a literal used only when
            // there is no cache.
            var x = (NumberDataType)xValueRef?.NumberingCache ?? xValues?.NumberLiteral;
            if (x != null)
            {
                var xFormatCode = x.FormatCode?.Text;
                if (!string.IsNullOrEmpty(xFormatCode))
                    series.XValuesFormatCode = xFormatCode;

                foreach (var xPoint in x.Elements<NumericPoint>())
                {
                    // Float plus AllowThousands under the invariant culture turns "1,234.5" into
                    // 1234.5. A point whose text fails to parse is skipped silently, so `XValues`
                    // can hold fewer entries than the cache has points.
                    if (double.TryParse(
                            xPoint.NumericValue?.Text,
                            NumberStyles.Float | NumberStyles.AllowThousands,
                            CultureInfo.InvariantCulture,
                            out double xVal))
                    {
                        series.XValues.Add(xVal);
                    }
                }
            }

            // Values (val or yVal)
            var values = element.GetFirstChild<Values>();
            var yValues = element.GetFirstChild<YValues>();
            // A `val` child wins over `yVal`, so the same code handles category-based charts and
            // scatter or bubble charts.
            var valuesOrYValues = (OpenXmlElement)values ?? yValues;
            var seriesValue = valuesOrYValues?.GetFirstChild<NumberReference>();
            if (!string.IsNullOrEmpty(seriesValue?.Formula?.Text))
                series.Formula = seriesValue.Formula.Text;
            var numberCache = seriesValue?.NumberingCache;
            if (numberCache != null)
            {
                var formatCode = numberCache.FormatCode?.Text;
                if (!string.IsNullOrEmpty(formatCode))
                    series.ValuesFormatCode = formatCode;

                PopulateSeriesValues(series, numberCache);
            }
            else
            {
                // The literal fallback is used only when there is no reference cache, so one
                // series never mixes cached and literal values.
                var literal = (values?.NumberLiteral ?? yValues?.NumberLiteral);
                if (literal != null)
                {
                    var literalFormatCode = literal.FormatCode?.Text;
                    if (!string.IsNullOrEmpty(literalFormatCode))
                        series.ValuesFormatCode = literalFormatCode;

                    PopulateSeriesValues(series, literal);
                }
            }

            // Bubble sizes (bSize)
            var bubbleSize = element.GetFirstChild<BubbleSize>();
            var bubbleSizeReference = bubbleSize?.NumberReference;
            if (!string.IsNullOrEmpty(bubbleSizeReference?.Formula?.Text))
                series.BubbleSizeFormula = bubbleSizeReference.Formula.Text;
            // Same preference as the X values: the cached values of a reference first, otherwise
            // the literal.
            var bubbleValueData = (NumberDataType)bubbleSizeReference?.NumberingCache ?? bubbleSize?.NumberLiteral;
            if (bubbleValueData != null)
            {
                var bubbleFormatCode = bubbleValueData.FormatCode?.Text;
                if (!string.IsNullOrEmpty(bubbleFormatCode))
                    series.BubbleSizesFormatCode = bubbleFormatCode;

                foreach (var point in bubbleValueData.Elements<NumericPoint>())
                {
                    var numericText = point.NumericValue?.Text;
                    // Unlike X values and values, which skip unreadable points, an unreadable
                    // bubble size aborts the whole parse with an exception.
                    if (numericText == null || !double.TryParse(
                            numericText,
                            NumberStyles.Float | NumberStyles.AllowThousands,
                            CultureInfo.InvariantCulture,
                            out double bubbleSizeValue))
                    {
                        throw new InvalidOperationException("A bubble-size cache point requires a numeric value.");
                    }

                    series.BubbleSizes.Add(bubbleSizeValue);
                }
            }

            var invertIfNegative = element.GetFirstChild<InvertIfNegative>();
            if (invertIfNegative?.Val != null)
            {
                series.InvertIfNegative = invertIfNegative.Val;
            }

            var explosion = element.GetFirstChild<Explosion>();
            if (explosion?.Val != null)
            {
                series.Explosion = explosion.Val;
            }

            // Only line, radar and scatter series have a marker here. Every other type passes null
            // to `ParseChartMarker`, and a null result leaves the series marker unset.
            DocumentFormat.OpenXml.Drawing.Charts.Marker marker = null;
            if (element is LineChartSeries lineSeries)
            {
                marker = lineSeries.Marker;
            }
            else if (element is RadarChartSeries radarSeries)
            {
                marker = radarSeries.Marker;
            }
            else if (element is ScatterChartSeries scatterSeries)
            {
                marker = scatterSeries.Marker;
            }

            var chartMarker = ParseChartMarker(marker);
            if (chartMarker != null)
            {
                series.Marker = chartMarker;
            }

            Smooth smooth = null;
            if (element is LineChartSeries smoothLineSeries)
            {
                smooth = smoothLineSeries.GetFirstChild<Smooth>();
            }
            else if (element is ScatterChartSeries smoothScatterSeries)
            {
                smooth = smoothScatterSeries.GetFirstChild<Smooth>();
            }

            // An empty smooth element with no val attribute counts as true. An explicit val then
            // overrides that default.
            if (smooth != null)
            {
                series.Smooth = true;
                if (smooth.Val != null)
                {
                    series.Smooth = smooth.Val.Value;
                }
            }

            var seriesDataLabels = element.GetFirstChild<DataLabels>();
            if (seriesDataLabels != null)
            {
                // Per-point label overrides are collected first because `ParseSeriesDataLabels`
                // below receives this list. Reordering these two steps would hand it an empty
                // list.
                foreach (var pointDataLabel in seriesDataLabels.Elements<DataLabel>())
                {
                    var parsedDataLabel = ParsePointDataLabel(pointDataLabel);
                    if (parsedDataLabel != null)
                    {
                        series.DataLabelOverrides.Add(parsedDataLabel);
                    }
                }
            }

            // The data labels range is looked up per concrete series type. An element of any type
            // not listed leaves it null.
            DataLabelsRange dataLabelsRange = null;
            if (element is AreaChartSeries areaSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(areaSeries);
            }
            else if (element is BarChartSeries barSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(barSeries);
            }
            else if (element is BubbleChartSeries bubbleSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(bubbleSeries);
            }
            else if (element is LineChartSeries dataLabelLineSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(dataLabelLineSeries);
            }
            else if (element is PieChartSeries pieSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(pieSeries);
            }
            else if (element is RadarChartSeries dataLabelRadarSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(dataLabelRadarSeries);
            }
            else if (element is ScatterChartSeries dataLabelScatterSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(dataLabelScatterSeries);
            }
            else if (element is SurfaceChartSeries surfaceSeries)
            {
                dataLabelsRange = GetSeriesDataLabelsRange(surfaceSeries);
            }

            var seriesDataLabelsConfig = ParseSeriesDataLabels(
                seriesDataLabels,
                dataLabelsRange,
                series.DataLabelOverrides);
            if (seriesDataLabelsConfig != null)
            {
                series.DataLabels = seriesDataLabelsConfig;
            }

            foreach (var dataPoint in element.Elements<DataPoint>())
            {
                // A data point without an index cannot be matched to a value, so it is dropped
                // rather than given a default index.
                var idx = dataPoint.Index?.Val?.Value;
                if (idx == null)
                    continue;

                var protoPoint = new Bradavel.Coworker.Pptx.DataPoint
                {
                    Idx = (int)idx.Value
                };

                var chartShapeProps = dataPoint.ChartShapeProperties;
                if (chartShapeProps != null)
                {
                    var fill = ToProtoFill(chartShapeProps);
                    if (fill != null)
                    {
                        protoPoint.Fill = fill;
                    }

                    var line = ParseLine(chartShapeProps.GetFirstChild<Outline>());
                    if (line != null)
                    {
                        protoPoint.Stroke = line;
                    }

                    // The shadow is copied only when the converted effect's `Shadow` is a
                    // `ShadowEffect`. Any other result, or no effect list, leaves `OuterShadow`
                    // unset.
                    var shadow = ToProtoShadowEffect(chartShapeProps.GetFirstChild<EffectList>()?.OuterShadow);
                    if (shadow?.Shadow is Bradavel.Coworker.Pptx.ShadowEffect outerShadow)
                    {
                        protoPoint.OuterShadow = outerShadow;
                    }
                }

                var explosionValue = dataPoint.Explosion?.Val?.Value;
                if (explosionValue != null)
                {
                    protoPoint.Explosion = explosionValue.Value;
                }

                var pointMarker = ParseChartMarker(dataPoint.Marker);
                if (pointMarker != null)
                {
                    protoPoint.Marker = pointMarker;
                }

                series.Points.Add(protoPoint);
            }

            // Children are walked in document order, so trendlines and error bars keep the order
            // they have in the XML.
            foreach (var child in element.ChildElements)
            {
                if (child is Trendline trendline)
                {
                    var parsedTrendline = ParseTrendline(trendline);
                    if (parsedTrendline != null)
                    {
                        series.Trendlines.Add(parsedTrendline);
                    }
                    continue;
                }

                // When a trendline child loads as an `OpenXmlUnknownElement`, its inner XML is
                // copied into a new typed `Trendline`. That way it goes through the same
                // `ParseTrendline` path as a recognised one.
                if (child is OpenXmlUnknownElement trendlineElement
                    && trendlineElement.LocalName == "trendline")
                {
                    var parsedTrendline = ParseTrendline(new Trendline
                    {
                        InnerXml = trendlineElement.InnerXml
                    });
                    if (parsedTrendline != null)
                    {
                        series.Trendlines.Add(parsedTrendline);
                    }
                    continue;
                }

                if (child is ErrorBars errorBars)
                {
                    var parsedErrorBars = ParseErrorBars(errorBars);
                    if (parsedErrorBars != null)
                    {
                        series.ErrorBars.Add(parsedErrorBars);
                    }
                }
            }

            // The numeric series index becomes the string Id, so an index of 3 gives "3"
            // regardless of the current culture.
            var indexValue = element.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.Index>()?.Val?.Value;
            if (indexValue != null)
            {
                series.Id = indexValue.Value.ToString(CultureInfo.InvariantCulture);
            }

            var extensionList = element.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.ExtensionList>();
            if (extensionList != null)
            {
                // Extensions are scanned in order. The first one holding a uniqueId child with a
                // non-empty val sets `UniqueId`, and the `break` stops any later one from
                // replacing it.
                foreach (var extension in extensionList.Elements<DocumentFormat.OpenXml.Drawing.Charts.Extension>())
                {
                    var uniqueIdElement = extension.ChildElements
                        .FirstOrDefault(e => e.LocalName == "uniqueId");
                    if (uniqueIdElement == null)
                    {
                        continue;
                    }

                    // The val attribute is looked up with an empty namespace, which matches an
                    // unprefixed attribute on the uniqueId element.
                    var uniqueIdAttribute = uniqueIdElement.GetAttribute("val", string.Empty);
                    if (!string.IsNullOrEmpty(uniqueIdAttribute.Value))
                    {
                        series.UniqueId = uniqueIdAttribute.Value;
                        break;
                    }
                }
            }

            seriesList.Add(series);
        }

        return seriesList;
    }

    /// <summary>
    /// Sets `ValuePointCount` from the cache's declared count when present. That count can differ
    /// from the number of points actually parsed.
    /// </summary>
    private static void PopulateSeriesValues(
        Bradavel.Coworker.Pptx.Series series,
        NumberDataType numberCache)
    {
        if (numberCache.PointCount?.Val?.Value is uint pointCount)
        {
            series.ValuePointCount = pointCount;
        }

        var values = new List<double>();
        var valueIndices = new List<uint>();
        // Indices are kept only when every parsed point carries one. For points idx 0 "5" and idx
        // 2 "7", `Values` becomes [5, 7] and `ValueIndices` [0, 2]. If either lacked an idx,
        // `ValueIndices` would stay empty.
        bool hasCompleteSparseIndices = true;
        foreach (var point in numberCache.Elements<NumericPoint>())
        {
            if (double.TryParse(
                    point.NumericValue?.Text,
                    NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture,
                    out var value))
            {
                // An index is recorded only for a point whose value parsed. That keeps
                // `valueIndices` aligned position by position with `values`.
                values.Add(value);

                var idx = point.Index?.Value;
                if (idx != null)
                {
                    valueIndices.Add(idx.Value);
                }
                else
                {
                    hasCompleteSparseIndices = false;
                }
            }
        }

        series.Values.AddRange(values);
        if (hasCompleteSparseIndices && valueIndices.Count == values.Count)
        {
            series.ValueIndices.AddRange(valueIndices);
        }
    }

    /// <summary>
    /// `hasProtoFields` records whether any field was set. Error bars whose every part is missing
    /// or unspecified come back as null and are not added to the series.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ErrorBars ParseErrorBars(ErrorBars errorBars)
    {
        var parsed = new Bradavel.Coworker.Pptx.ErrorBars();
        bool hasProtoFields = false;

        var direction = MapErrorBarDirection(errorBars.ErrorDirection?.Val?.Value);
        if (direction != Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified)
        {
            parsed.Direction = direction;
            hasProtoFields = true;
        }

        var type = MapErrorBarType(errorBars.ErrorBarType?.Val?.Value);
        if (type != Bradavel.Coworker.Pptx.ErrorBarType.Unspecified)
        {
            parsed.Type = type;
            hasProtoFields = true;
        }

        var valueType = MapErrorBarValueType(errorBars.ErrorBarValueType?.Val?.Value);
        if (valueType != Bradavel.Coworker.Pptx.ErrorBarValueType.Unspecified)
        {
            parsed.ValueType = valueType;
            hasProtoFields = true;
        }

        if (errorBars.NoEndCap != null)
        {
            // An `noEndCap` element without a val attribute is read as true, the same
            // present-means-true rule used for smoothing.
            parsed.NoEndCap = errorBars.NoEndCap.Val?.Value ?? true;
            hasProtoFields = true;
        }

        if (errorBars.ErrorBarValue?.Val?.Value is double constantValue)
        {
            parsed.Value = constantValue;
            hasProtoFields = true;
        }

        // Plus and minus custom values are parsed independently, so an error bar can carry either
        // one, both or neither.
        var plus = ParseErrorBarValueData(errorBars.Plus);
        if (plus != null)
        {
            parsed.Plus = plus;
            hasProtoFields = true;
        }

        var minus = ParseErrorBarValueData(errorBars.Minus);
        if (minus != null)
        {
            parsed.Minus = minus;
            hasProtoFields = true;
        }

        // Fill and outline each count as content on their own, so error bars with only styling are
        // still returned.
        var (fill, line) = ParseChartShapeProperties(errorBars.ChartShapeProperties);
        if (fill != null)
        {
            parsed.Fill = fill;
            hasProtoFields = true;
        }
        if (line != null)
        {
            parsed.Stroke = line;
            hasProtoFields = true;
        }

        return hasProtoFields ? parsed : null;
    }

    /// <summary>
    /// Returns null for a null input, and also when it finds no values, no formula and no format
    /// code.
    /// </summary>
    private static Bradavel.Coworker.Pptx.NumberDataSource ParseErrorBarValueData(
        NumberDataSourceType valueData)
    {
        if (valueData == null)
        {
            return null;
        }

        var parsed = new Bradavel.Coworker.Pptx.NumberDataSource();
        var numberReference = valueData.NumberReference;
        // Cached reference values are preferred over a literal, matching how the series values are
        // read.
        var numberCache = (NumberDataType)numberReference?.NumberingCache
            ?? valueData.NumberLiteral;
        if (numberCache != null)
        {
            foreach (var child in numberCache.ChildElements)
            {
                // Only `NumericPoint` children whose text parses are added. Other children, such
                // as the point count, and unreadable points are passed over.
                if (child is NumericPoint point
                    && double.TryParse(
                        point.NumericValue?.Text,
                        NumberStyles.Float | NumberStyles.AllowThousands,
                        CultureInfo.InvariantCulture,
                        out var value))
                {
                    parsed.Values.Add(value);
                }
            }
        }

        if (!string.IsNullOrEmpty(numberReference?.Formula?.Text))
        {
            parsed.Formula = numberReference.Formula.Text;
        }

        // The format code comes from whichever source supplied the values, cache or literal. It
        // stays unset when neither exists.
        var formatCode = numberCache?.FormatCode?.Text;
        if (!string.IsNullOrEmpty(formatCode))
        {
            parsed.ValuesFormatCode = formatCode;
        }

        return parsed.Values.Count == 0
            && string.IsNullOrEmpty(parsed.Formula)
            && !parsed.HasValuesFormatCode
            ? null
            : parsed;
    }

    /// <summary>
    /// Returns a null pair for null properties so callers can test each part without checking the
    /// input first.
    /// </summary>
    private static (
        Bradavel.Coworker.Pptx.Fill fill,
        Bradavel.Coworker.Pptx.Line line) ParseChartShapeProperties(
        ChartShapeProperties properties)
    {
        if (properties == null)
        {
            return (null, null);
        }

        var fill = ToProtoFill(properties);
        Outline outline = null;
        // Only the first `Outline` child is used. Any later outline is ignored.
        foreach (var child in properties.ChildElements)
        {
            if (child is Outline candidate && outline == null)
            {
                outline = candidate;
            }
        }

        return (fill, ParseLine(outline));
    }

    /// <summary>
    /// A null direction or any value other than X or Y maps to `Unspecified`, which
    /// `ParseErrorBars` treats as not set.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ErrorBarDirection MapErrorBarDirection(
        ErrorBarDirectionValues? direction)
    {
        if (direction == ErrorBarDirectionValues.X)
        {
            return Bradavel.Coworker.Pptx.ErrorBarDirection.X;
        }
        if (direction == ErrorBarDirectionValues.Y)
        {
            return Bradavel.Coworker.Pptx.ErrorBarDirection.Y;
        }
        return Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified;
    }
}

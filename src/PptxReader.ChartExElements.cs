/*
 * Converts Open XML chart elements, from both the classic chart schema and the 2016 chartex
 * schema, into Bradavel.Coworker.Pptx model objects. Text sources are validated as they are
 * converted: each text must have exactly one source, and required formulas, indexes and values
 * must be present, or an InvalidOperationException is thrown. Axis parsing builds on the text
 * helpers: it converts an axis title with ToProtoChartText and then flattens the result with
 * GetChartTextValue into a plain title string. Data labels, data points and the data table all
 * pass their shape properties to the same ToProtoFill and ParseLine helpers. Every method is
 * static and none of them keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Drawing;
using OpenXmlDrawing = DocumentFormat.OpenXml.Drawing;
using DrawingChart = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;

public partial class PptxReader
{
    /// <summary>
    /// Counts how many of the three classic text sources are present and requires exactly one. Rich
    /// text plus a string reference gives a count of 2, and a text with no source gives 0; both
    /// throw.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartText ToProtoChartText(OpenXmlDrawing.Charts.ChartText chartText)
    {
        var result = new Bradavel.Coworker.Pptx.ChartText();
        var sourceCount = 0;

        var richText = chartText.RichText;
        if (richText is not null)
        {
            // Body properties are required even though only the paragraphs are converted, so rich
            // text without them is rejected before any paragraph is read.
            if (richText.BodyProperties is null) throw new InvalidOperationException("Classic chart rich text requires body properties.");
            // Only paragraph children are passed on, so any other children of the rich-text
            // element are not carried into the model.
            result.RichText = ToProtoChartRichText(richText.Elements<OpenXmlDrawing.Paragraph>());
            sourceCount++;
        }

        var stringReference = chartText.StringReference;
        if (stringReference is not null) { result.StringReference = ToProtoChartStringReference(stringReference); sourceCount++; }

        var stringLiteral = chartText.StringLiteral;
        if (stringLiteral is not null) { result.StringLiteral = ToProtoChartStringData(stringLiteral); sourceCount++; }

        if (sourceCount != 1) throw new InvalidOperationException("Classic chart text requires exactly one rich-text, string-reference, or string-literal source.");
        return result;
    }

    /// <summary>
    /// ChartEx counterpart of the classic overload, with two possible sources: rich text or text
    /// data. The same exactly-one rule applies.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartText ToProtoChartText(DrawingChart.Text text)
    {
        var result = new Bradavel.Coworker.Pptx.ChartText();
        var sourceCount = 0;

        var richText = text.RichTextBody;
        if (richText is not null)
        {
            if (richText.BodyProperties is null) throw new InvalidOperationException("ChartEx rich text requires body properties.");
            result.RichText = ToProtoChartRichText(richText.Elements<OpenXmlDrawing.Paragraph>());
            sourceCount++;
        }

        var textData = text.TextData;
        if (textData is not null)
        {
            var textDataResult = new Bradavel.Coworker.Pptx.ChartTextData();
            // Formula and value are each read from the first matching child and assigned only when
            // present. A text-data element holding both keeps both and still counts as a single
            // source.
            var formula = textData.GetFirstChild<DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.Formula>()?.Text; if (formula is not null) textDataResult.Formula = formula;
            var value = textData.GetFirstChild<DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.VXsdstring>()?.Text; if (value is not null) textDataResult.Value = value;
            // Because fields are assigned only for non-null text, a text-data element with neither
            // a formula child nor a value child ends up with neither set and is rejected.
            if (!textDataResult.HasFormula && !textDataResult.HasValue) throw new InvalidOperationException("ChartEx text data requires a formula or value.");
            result.TextData = textDataResult;
            sourceCount++;
        }

        if (sourceCount != 1) throw new InvalidOperationException("ChartEx text requires exactly one rich-text or text-data source.");
        return result;
    }

    /// <summary>
    /// The formula is mandatory but the cache is optional. Without a cache, GetChartTextValue
    /// yields no text for this reference.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartStringReference ToProtoChartStringReference(DocumentFormat.OpenXml.Drawing.Charts.StringReference reference)
    {
        var result = new Bradavel.Coworker.Pptx.ChartStringReference();
        var formula = reference.Formula?.Text;
        if (formula is null) throw new InvalidOperationException("A classic chart string reference requires a formula.");
        result.Formula = formula;
        var stringCache = reference.StringCache;
        if (stringCache is not null) result.Cache = ToProtoChartStringData(stringCache);
        return result;
    }

    /// <summary>
    /// Copies the optional point count and every string point. The count is not checked against the
    /// number of points actually listed.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartStringData ToProtoChartStringData(DocumentFormat.OpenXml.Drawing.Charts.StringDataType stringData)
    {
        var result = new Bradavel.Coworker.Pptx.ChartStringData();
        uint count;
        // The point count is only copied when the attribute is present; otherwise PointCount stays
        // unset.
        if (stringData.PointCount?.Val?.Value is { } pointCount) { count = pointCount; result.PointCount = count; }

        foreach (var point in stringData.Elements<OpenXmlDrawing.Charts.StringPoint>())
        {
            uint index;
            // Each point must carry an index and a value. Points are added in document order, and
            // indexes are neither sorted nor checked for duplicates.
            if (point.Index?.Value is { } value) index = value; else throw new InvalidOperationException("A classic chart string point requires an index.");
            // In the SDK, the point's text value element is exposed as NumericValue. Its text is
            // stored unchanged as a string.
            var numericValue = point.NumericValue?.Text;
            if (numericValue is null) throw new InvalidOperationException("A classic chart string point requires a value.");
            var stringPoint = new Bradavel.Coworker.Pptx.ChartStringPoint { Index = index, Value = numericValue };
            result.Points.Add(stringPoint);
        }
        return result;
    }

    /// <summary>
    /// Yields a style only when the rich text has exactly one paragraph with exactly one run. A
    /// null body makes paragraphs null, and null != 1, so it returns null. The style is cloned so
    /// the result does not share an instance with the parsed paragraph.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TextStyle ParseSingleRunRichTextStyle(DrawingChart.RichTextBody richText)
    {
        var paragraphs = ParseParagraphs(richText?.Elements<Paragraph>(), null);
        if (paragraphs?.Count != 1)
        {
            return null;
        }

        var runs = paragraphs[0].Runs;
        if (runs.Count != 1)
        {
            return null;
        }

        return runs[0].TextStyle?.Clone();
    }

    /// <summary>
    /// Layers a style from three places in turn: the first paragraph's default run properties, then
    /// the properties of its run (used only when there is exactly one run), then the body
    /// properties. Later layers write into the style built by earlier ones.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TextStyle ParseTextStyle(DrawingChart.TxPrTextBody txPrTextBody)
    {
        if (txPrTextBody is null)
        {
            return null;
        }

        var paragraph = txPrTextBody.GetFirstChild<Paragraph>();
        var textStyle = DefaultRunPropertiesToTextStyle(paragraph?.ParagraphProperties?.GetFirstChild<DefaultRunProperties>(), null);
        var runs = paragraph?.Elements<P.Run>().ToList();
        var runProperties = runs?.Count == 1 ? runs[0].RunProperties : null;
        if (runProperties is not null)
        {
            // When a default style already exists, run properties are merged into it whatever the
            // populate call returns.
            if (textStyle is not null)
            {
                PopulateTextStyleFromRunProperties(textStyle, runProperties, null);
            }
            else
            {
                // With no default style, a fresh candidate is kept only if populating it reports
                // that it set something, so empty run properties still yield null.
                var candidate = new Bradavel.Coworker.Pptx.TextStyle();
                if (PopulateTextStyleFromRunProperties(candidate, runProperties, null))
                {
                    textStyle = candidate;
                }
            }
        }

        var bodyProperties = txPrTextBody.BodyProperties;
        if (bodyProperties is not null)
        {
            // Body properties either amend the existing style or fill a new one. The new one is
            // kept only if something was populated, so a style is never created from empty body
            // properties.
            var candidate = textStyle ?? new Bradavel.Coworker.Pptx.TextStyle();
            if (PopulateTextStyleFromBodyProperties(candidate, bodyProperties))
            {
                textStyle = candidate;
            }
        }

        return textStyle;
    }

    /// <summary>
    /// Maps the four sides. Any other value maps to Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartTitlePosition MapChartTitlePosition(DrawingChart.SidePos sidePosition)
    {
        if (sidePosition == DrawingChart.SidePos.L) return Bradavel.Coworker.Pptx.ChartTitlePosition.Left;
        if (sidePosition == DrawingChart.SidePos.T) return Bradavel.Coworker.Pptx.ChartTitlePosition.Top;
        if (sidePosition == DrawingChart.SidePos.R) return Bradavel.Coworker.Pptx.ChartTitlePosition.Right;
        if (sidePosition == DrawingChart.SidePos.B) return Bradavel.Coworker.Pptx.ChartTitlePosition.Bottom;
        return Bradavel.Coworker.Pptx.ChartTitlePosition.Unspecified;
    }

    /// <summary>
    /// Only min, center and max are recognised; anything else becomes Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartTitleAlignment MapChartTitleAlignment(DrawingChart.PosAlign posAlign)
    {
        if (posAlign == DrawingChart.PosAlign.Min) return Bradavel.Coworker.Pptx.ChartTitleAlignment.Min;
        if (posAlign == DrawingChart.PosAlign.Ctr) return Bradavel.Coworker.Pptx.ChartTitleAlignment.Center;
        if (posAlign == DrawingChart.PosAlign.Max) return Bradavel.Coworker.Pptx.ChartTitleAlignment.Max;
        return Bradavel.Coworker.Pptx.ChartTitleAlignment.Unspecified;
    }

    /// <summary>
    /// Parses the axis id text as an unsigned integer in the invariant culture. For example, "2"
    /// gives 2, while "-1" or "x" gives null instead of throwing.
    /// </summary>
    private static uint? ParseChartSeriesAxisId(DrawingChart.AxisId axis)
    {
        if (uint.TryParse(axis.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id)) return id;
        return null;
    }

    /// <summary>
    /// The axis kind is decided by which scaling child exists, with category scaling checked first.
    /// An axis with neither kind of scaling returns null.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Axis ParseChartAxis(DrawingChart.Axis axis)
    {
        var scaling = axis.GetFirstChild<DrawingChart.CategoryAxisScaling>();
        var valueScaling = axis.GetFirstChild<DrawingChart.ValueAxisScaling>();
        var result = new Bradavel.Coworker.Pptx.Axis();
        if (axis.Id?.Value is { } axisId) result.Id = axisId;
        // The chartex hidden flag is stored as Deleted.
        if (axis.Hidden?.Value is { } deleted) result.Deleted = deleted;
        if (scaling is not null)
        {
            result.Kind = Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Category;
            var gapWidth = scaling.GapWidth?.Value;
            // Numbers are parsed in the invariant culture and thousands separators are allowed, so
            // "1,500" becomes 1500. Text that does not parse leaves the field unset without an
            // error.
            if (!string.IsNullOrEmpty(gapWidth) && double.TryParse(gapWidth, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedGapWidth))
            {
                result.CategoryGapWidth = parsedGapWidth;
            }
        }
        else if (valueScaling is not null)
        {
            result.Kind = Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Value;
            var min = valueScaling.Min?.Value;
            if (!string.IsNullOrEmpty(min) && double.TryParse(min, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedMin))
            {
                result.Min = parsedMin;
            }

            var max = valueScaling.Max?.Value;
            if (!string.IsNullOrEmpty(max) && double.TryParse(max, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedMax))
            {
                result.Max = parsedMax;
            }

            var majorUnit = valueScaling.MajorUnit?.Value;
            if (!string.IsNullOrEmpty(majorUnit) && double.TryParse(majorUnit, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedMajorUnit))
            {
                result.MajorUnit = parsedMajorUnit;
            }

            var minorUnit = valueScaling.MinorUnit?.Value;
            if (!string.IsNullOrEmpty(minorUnit) && double.TryParse(minorUnit, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsedMinorUnit))
            {
                result.MinorUnit = parsedMinorUnit;
            }
        }
        else
        {
            return null;
        }

        // Only the percentage unit is recorded. Any other unit, or none, leaves Unit unset.
        if (axis.GetFirstChild<DrawingChart.AxisUnits>()?.Unit?.Value == DrawingChart.AxisUnit.Percentage)
        {
            result.Unit = Bradavel.Coworker.Pptx.Axis.Types.AxisUnit.Percentage;
        }

        var numberFormat = axis.GetFirstChild<DrawingChart.NumberFormat>();
        if (numberFormat?.FormatCode?.Value is not null) { result.NumberFormatCode = numberFormat.FormatCode.Value; }
        if (numberFormat?.SourceLinked?.Value is { } numberFormatSourceLinked) { result.NumberFormatSourceLinked = numberFormatSourceLinked; }

        var axisTitle = axis.GetFirstChild<DrawingChart.AxisTitle>();
        if (axisTitle is not null)
        {
            // Title is first set to empty, so the presence of a title element is recorded even
            // when it has no text. It is replaced by the flattened text only when that text is
            // non-empty. Malformed title text throws from ToProtoChartText and aborts the whole
            // axis.
            result.Title = string.Empty;
            if (axisTitle.Text is { } title)
            {
                result.TitleText = ToProtoChartText(title);
                var titleText = GetChartTextValue(result.TitleText);
                if (!string.IsNullOrEmpty(titleText))
                {
                    result.Title = titleText;
                }
            }

            // A title style from txPr takes precedence. Otherwise the style of a single-run
            // rich-text title is used.
            var titleStyle = ParseTextStyle(axisTitle.TxPrTextBody)
                ?? ParseSingleRunRichTextStyle(axisTitle.Text?.RichTextBody);
            if (titleStyle is not null)
            {
                result.TitleTextStyle = titleStyle;
            }
        }

        // Only the presence of major gridlines is recorded, as an empty Line. Their properties are
        // not read.
        if (axis.GetFirstChild<DrawingChart.MajorGridlinesGridlines>() is not null)
        {
            result.MajorGridlines = new Bradavel.Coworker.Pptx.Line();
        }

        // Any tick-labels element is recorded as the NextTo position.
        if (axis.GetFirstChild<DrawingChart.TickLabels>() is not null)
        {
            result.TickLabelPosition = Bradavel.Coworker.Pptx.TickLabelPosition.NextTo;
        }

        // An Unspecified mapping, including a missing element, is treated as absent and not
        // stored.
        var majorTickMark = MapChartExTickMark(axis.GetFirstChild<DrawingChart.MajorTickMarksTickMarks>()?.Type?.Value);
        if (majorTickMark != Bradavel.Coworker.Pptx.TickMark.Unspecified)
        {
            result.MajorTickMark = majorTickMark;
        }

        var minorTickMark = MapChartExTickMark(axis.GetFirstChild<DrawingChart.MinorTickMarksTickMarks>()?.Type?.Value);
        if (minorTickMark != Bradavel.Coworker.Pptx.TickMark.Unspecified)
        {
            result.MinorTickMark = minorTickMark;
        }

        return result;
    }

    private static Bradavel.Coworker.Pptx.DataLabels ParseChartDataLabels(DrawingChart.DataLabels dataLabels)
    {
        // Null input yields null, so callers can pass an optional element straight through.
        if (dataLabels is null)
        {
            return null;
        }

        var result = new Bradavel.Coworker.Pptx.DataLabels();
        if (dataLabels.Pos?.Value is { } position)
        {
            result.Position = MapChartDataLabelPosition(position);
        }

        var separator = dataLabels.SeparatorXsdstring;
        if (separator is not null)
        {
            // A separator element with no text is stored as an empty string, which is distinct
            // from having no separator at all.
            result.Separator = separator.Text ?? string.Empty;
        }

        var numberFormat = dataLabels.NumberFormat;
        var numberFormatCode = numberFormat?.FormatCode?.Value;
        if (numberFormatCode is not null)
        {
            result.NumberFormatCode = numberFormatCode;
        }

        var numberFormatSourceLinked = numberFormat?.SourceLinked?.Value;
        if (numberFormatSourceLinked.HasValue)
        {
            result.NumberFormatSourceLinked = numberFormatSourceLinked.Value;
        }

        // Each visibility flag is copied only when its attribute is present, so an unset flag is
        // distinguishable from false.
        var visibility = dataLabels.DataLabelVisibilities;
        if (visibility is not null)
        {
            var boolValue = visibility.Value?.Value;
            if (boolValue.HasValue)
            {
                var showValue = boolValue.Value;
                result.ShowValue = showValue;
            }

            boolValue = visibility.CategoryName?.Value;
            if (boolValue.HasValue)
            {
                var showCategoryName = boolValue.Value;
                result.ShowCategoryName = showCategoryName;
            }

            boolValue = visibility.SeriesName?.Value;
            if (boolValue.HasValue)
            {
                var showSeriesName = boolValue.Value;
                result.ShowSeriesName = showSeriesName;
            }
        }

        var shapeProperties = dataLabels.ShapeProperties;
        if (shapeProperties is not null)
        {
            // Fill and outline are converted by the shared helpers. A null result from either
            // leaves that field unset.
            var fill = ToProtoFill(shapeProperties, null);
            if (fill is not null)
            {
                result.Fill = fill;
            }

            var stroke = ParseLine(shapeProperties.GetFirstChild<Outline>(), null);
            if (stroke is not null)
            {
                result.Stroke = stroke;
            }
        }

        return result;
    }

    /// <summary>
    /// Only outside end, inside end and center positions are mapped; others become Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.DataLabelPosition MapChartDataLabelPosition(DrawingChart.DataLabelPos position)
    {
        if (position == DrawingChart.DataLabelPos.OutEnd) return Bradavel.Coworker.Pptx.DataLabelPosition.OutEnd;
        if (position == DrawingChart.DataLabelPos.InEnd) return Bradavel.Coworker.Pptx.DataLabelPosition.InEnd;
        if (position == DrawingChart.DataLabelPos.Ctr) return Bradavel.Coworker.Pptx.DataLabelPosition.Center;
        return Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified;
    }

    private static Bradavel.Coworker.Pptx.DataPoint ParseChartDataPoint(DrawingChart.DataPoint dataPoint)
    {
        // A data point without an index is dropped by returning null.
        if (dataPoint.Idx?.Value is not { } index) return null;
        var result = new Bradavel.Coworker.Pptx.DataPoint { Idx = (int)index };

        var shapeProperties = dataPoint.ShapeProperties;
        if (shapeProperties is not null)
        {
            var fill = ToProtoFill(shapeProperties, null);
            if (fill is not null)
            {
                result.Fill = fill;
            }

            var stroke = ParseLine(shapeProperties.GetFirstChild<Outline>(), null);
            if (stroke is not null)
            {
                result.Stroke = stroke;
            }

            // Reads the outer shadow from the effect list, if any. The null-conditional chain
            // yields null when the list, the shadow or the converted effect is missing.
            var outerShadow = ToProtoShadowEffect(shapeProperties.GetFirstChild<EffectList>()?.OuterShadow)?.Shadow;
            if (outerShadow is not null)
            {
                result.OuterShadow = outerShadow;
            }
        }

        return result;
    }

    /// <summary>
    /// Writes into the chart passed in rather than returning a value. Without a data table element,
    /// chart.DataTable is left untouched.
    /// </summary>
    private static void PopulateChartDataTable(Bradavel.Coworker.Pptx.Chart chart, OpenXmlDrawing.Charts.PlotArea plotArea)
    {
        var table = plotArea.GetFirstChild<OpenXmlDrawing.Charts.DataTable>();
        if (table is null)
        {
            return;
        }

        var result = new Bradavel.Coworker.Pptx.ChartDataTable();
        if (table.ShowHorizontalBorder?.Val?.Value is { } showHorizontalBorder) { result.ShowHorizontalBorder = showHorizontalBorder; }
        if (table.ShowVerticalBorder?.Val?.Value is { } showVerticalBorder) { result.ShowVerticalBorder = showVerticalBorder; }
        if (table.ShowOutlineBorder?.Val?.Value is { } showOutlineBorder) { result.ShowOutlineBorder = showOutlineBorder; }
        // The show-keys flag maps to ShowLegendKey. Each flag is copied only when its value is
        // present.
        if (table.ShowKeys?.Val?.Value is { } showKeys) { result.ShowLegendKey = showKeys; }

        var shapeProperties = table.ChartShapeProperties;
        if (shapeProperties is not null)
        {
            var fill = ToProtoFill(shapeProperties, null);
            if (fill is not null)
            {
                result.Fill = fill;
            }

            var stroke = ParseLine(shapeProperties.GetFirstChild<Outline>(), null);
            if (stroke is not null)
            {
                result.Stroke = stroke;
            }
        }

        chart.DataTable = result;
    }

    /// <summary>
    /// Flattens converted chart text into one string by collecting parts and concatenating them.
    /// For rich text, paragraphs are joined by "\n": a paragraph "Total" followed by one with runs
    /// "Q", a line break and "4" gives "Total\nQ\n4".
    /// </summary>
    private static string GetChartTextValue(Bradavel.Coworker.Pptx.ChartText chartText)
    {
        var parts = new List<string>();
        switch (chartText.ContentCase)
        {
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.RichText:
                for (var paragraphIndex = 0; paragraphIndex < chartText.RichText.Paragraphs.Count; paragraphIndex++)
                {
                    if (paragraphIndex > 0) parts.Add("\n");
                    foreach (var run in chartText.RichText.Paragraphs[paragraphIndex].Runs)
                    {
                        switch (run.ContentCase)
                        {
                            case Bradavel.Coworker.Pptx.ChartTextRun.ContentOneofCase.Text: parts.Add(run.Text); break;
                            case Bradavel.Coworker.Pptx.ChartTextRun.ContentOneofCase.LineBreak: parts.Add("\n"); break;
                            // Field runs contribute only when they have text, and runs of any
                            // other kind add nothing.
                            case Bradavel.Coworker.Pptx.ChartTextRun.ContentOneofCase.Field: if (run.Field.HasText) parts.Add(run.Field.Text); break;
                        }
                    }
                }
                break;
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.StringReference:
                // A reference with no cache contributes nothing. Cached points are joined with no
                // separator, so points "A" and "B" give "AB".
                if (chartText.StringReference.Cache is not null)
                    foreach (var point in chartText.StringReference.Cache.Points) { if (point.HasValue) parts.Add(point.Value); }
                break;
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.StringLiteral:
                foreach (var point in chartText.StringLiteral.Points) { if (point.HasValue) parts.Add(point.Value); }
                break;
            // Formula-only text data gives an empty string, as does text with no content case set.
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.TextData:
                if (chartText.TextData.HasValue) parts.Add(chartText.TextData.Value);
                break;
        }
        return string.Concat(parts);
    }
}

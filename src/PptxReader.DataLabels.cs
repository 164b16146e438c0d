/*
 * Reads chart data-label settings from Open XML chart elements into the program's DataLabels and
 * DataLabel objects. ParseSeriesDataLabels calls ParseDataLabels on a series' dLbls element.
 * ParseDataLabels also hands back any Office 2013 data-labels-range extension it finds there. If
 * there is none, the caller's series-level range is used instead; that range comes from one of the
 * GetSeriesDataLabelsRange overloads for area, bar, bubble, line, pie, radar, scatter and surface
 * series. ApplyDataLabelsRange then writes the range's cached texts into the shared pointLabels
 * list, reusing entries whose Idx matches and appending new ones. ParsePointDataLabel builds a
 * single per-point label, including its first rich-text run and a text style merged from several
 * property layers.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DGM = DocumentFormat.OpenXml.Drawing.Diagrams;
using Bradavel.Coworker.Pptx;
using C14 = DocumentFormat.OpenXml.Office2010.Drawing.Charts;
using C15 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;

public partial class PptxReader
{
    /// <summary>
    /// A field of the result is set only when its child element is present, so absent elements
    /// leave the object's defaults. The out parameter carries the first c15 data-labels-range found
    /// in the dLbls extension list, or null, so a caller can fall back to a series-level range.
    /// </summary>
    private static DataLabels ParseDataLabels(C.DataLabels element, out C15.DataLabelsRange dataLabelsRange)
    {
        // The out parameter must be assigned on every path; null here means no range extension was
        // found inside this element.
        dataLabelsRange = null;
        DataLabels dataLabels = new DataLabels();

        // A delete element without a val attribute counts as deleted; an explicit val overrides
        // that, so val="0" leaves Deleted false.
        C.Delete delete = element.GetFirstChild<C.Delete>();
        if (delete != null)
        {
            dataLabels.Deleted = true;
            if (delete.Val != null)
                dataLabels.Deleted = delete.Val.Value;
        }

        // Each Show flag follows the same rule. An element without val means true, an element with
        // val uses its value, and a missing element leaves the property untouched.
        C.ShowValue showValue = element.GetFirstChild<C.ShowValue>();
        if (showValue != null)
            dataLabels.ShowValue = showValue.Val?.Value ?? true;

        C.ShowCategoryName showCategoryName = element.GetFirstChild<C.ShowCategoryName>();
        if (showCategoryName != null)
            dataLabels.ShowCategoryName = showCategoryName.Val?.Value ?? true;

        C.ShowSeriesName showSeriesName = element.GetFirstChild<C.ShowSeriesName>();
        if (showSeriesName != null)
            dataLabels.ShowSeriesName = showSeriesName.Val?.Value ?? true;

        C.ShowLegendKey showLegendKey = element.GetFirstChild<C.ShowLegendKey>();
        if (showLegendKey != null)
            dataLabels.ShowLegendKey = showLegendKey.Val?.Value ?? true;

        C.ShowPercent showPercent = element.GetFirstChild<C.ShowPercent>();
        if (showPercent != null)
            dataLabels.ShowPercent = showPercent.Val?.Value ?? true;

        C.ShowBubbleSize showBubbleSize = element.GetFirstChild<C.ShowBubbleSize>();
        if (showBubbleSize != null)
            dataLabels.ShowBubbleSize = showBubbleSize.Val?.Value ?? true;

        C.ShowLeaderLines showLeaderLines = element.GetFirstChild<C.ShowLeaderLines>();
        if (showLeaderLines != null)
            dataLabels.ShowLeaderLines = showLeaderLines.Val?.Value ?? true;

        // Position is read as a nullable enum, so a missing element or a missing val skips the
        // mapping call entirely.
        C.DataLabelPositionValues? position = element.GetFirstChild<C.DataLabelPosition>()?.Val?.Value;
        if (position != null)
            dataLabels.Position = PptxReader.MapDataLabelPosition(position);

        C.NumberingFormat numberingFormat = element.GetFirstChild<C.NumberingFormat>();
        // The format code and the source-linked flag are applied independently, so a numFmt
        // carrying only one of the two attributes sets only that property.
        string formatCode = numberingFormat?.FormatCode?.Value;
        if (formatCode != null)
            dataLabels.NumberFormatCode = formatCode;
        bool sourceLinkedValue;
        bool? sourceLinked = numberingFormat?.SourceLinked?.Value;
        if (sourceLinked != null)
        {
            sourceLinkedValue = sourceLinked.GetValueOrDefault();
            dataLabels.NumberFormatSourceLinked = sourceLinkedValue;
        }

        // A separator element with no text still sets Separator, to an empty string.
        C.Separator separator = element.GetFirstChild<C.Separator>();
        if (separator != null)
        {
            dataLabels.Separator = separator.Text ?? string.Empty;
        }

        // The text style comes only from the defRPr of the first paragraph in txPr; any later
        // paragraphs are not read. Each null step in the chain passes null on, and the result is
        // assigned only when the helper returns non-null.
        C.TextProperties? textProperties = element.GetFirstChild<C.TextProperties>();
        D.Paragraph paragraph = textProperties?.GetFirstChild<D.Paragraph>();
        D.DefaultRunProperties? defaultRunProperties = paragraph?.ParagraphProperties?.GetFirstChild<D.DefaultRunProperties>();
        TextStyle textStyle = PptxReader.DefaultRunPropertiesToTextStyle(defaultRunProperties);
        if (textStyle != null)
            dataLabels.TextStyle = textStyle;

        // Fill and outline both come from spPr, and each is assigned only when its parser returns
        // non-null.
        C.ChartShapeProperties shapeProperties = element.GetFirstChild<C.ChartShapeProperties>();
        if (shapeProperties != null)
        {
            Fill fill = PptxReader.ToProtoFill(shapeProperties);
            if (fill != null)
                dataLabels.Fill = fill;
            Line stroke = PptxReader.ParseLine(shapeProperties.GetFirstChild<D.Outline>());
            if (stroke != null)
                dataLabels.Stroke = stroke;
        }

        C15.LeaderLines leaderLinesExtension = null;
        C15.ShowDataLabelsRange showDataLabelsRange = null;

        // The extensions are scanned in document order, keeping the first match of each of the
        // three c15 children even when they sit in different extensions. The loop stops as soon as
        // all three have been found. For example, leaderLines in the first extension and both
        // range elements in the second give all three after two passes.
        C.DLblsExtensionList extensionList = element.GetFirstChild<C.DLblsExtensionList>();
        if (extensionList != null)
        {
            foreach (C.DLblsExtension extension in extensionList.Elements<C.DLblsExtension>())
            {
                if (leaderLinesExtension == null)
                {
                    leaderLinesExtension = extension.GetFirstChild<C15.LeaderLines>();
                }
                if (showDataLabelsRange == null)
                {
                    showDataLabelsRange = extension.GetFirstChild<C15.ShowDataLabelsRange>();
                }
                if (dataLabelsRange == null)
                {
                    dataLabelsRange = extension.GetFirstChild<C15.DataLabelsRange>();
                }

                if (leaderLinesExtension != null && showDataLabelsRange != null && dataLabelsRange != null)
                    break;
            }
        }

        // The outline under the standard c:leaderLines spPr is preferred. The c15 leaderLines
        // extension is consulted only when the first lookup yields no line.
        Line line =
            PptxReader.ParseLine(element.GetFirstChild<C.LeaderLines>()?.GetFirstChild<C.ChartShapeProperties>()?.GetFirstChild<D.Outline>());
        if (line == null)
            line = PptxReader.ParseLine(leaderLinesExtension?.ChartShapeProperties?.GetFirstChild<D.Outline>());

        if (line != null)
            dataLabels.LeaderLine = line;

        // Same rule as the Show flags: a showDataLabelsRange element without val means true.
        if (showDataLabelsRange != null)
            dataLabels.ShowDataLabelsRange = showDataLabelsRange.Val?.Value ?? true;

        // This records only the formula from this element's own extension. ApplyDataLabelsRange
        // may set the formula again later from whichever range is chosen.
        string? rangeFormula = dataLabelsRange?.Formula?.Text;
        if (!string.IsNullOrEmpty(rangeFormula))
            dataLabels.DataLabelsRangeFormula = rangeFormula;

        return dataLabels;
    }

    /// <summary>
    /// Returns null when the series has no dLbls element. A range found inside dLbls takes
    /// precedence over seriesRange. With neither, the parsed labels are returned and pointLabels is
    /// left untouched.
    /// </summary>
    private static DataLabels? ParseSeriesDataLabels(C.DataLabels? element, C15.DataLabelsRange? seriesRange, IList<DataLabel> pointLabels)
    {
        if (element == null)
            return null;

        DataLabels dataLabels = PptxReader.ParseDataLabels(element, out C15.DataLabelsRange? range);
        if (range == null)
            range = seriesRange;

        if (range == null)
            return dataLabels;

        PptxReader.ApplyDataLabelsRange(dataLabels, range, pointLabels);
        return dataLabels;
    }

    /// <summary>
    /// The formula is copied before the ShowDataLabelsRange check, so it is recorded even when
    /// range texts are not shown. Cached texts reach pointLabels only when ShowDataLabelsRange is
    /// true and the range has a cache.
    /// </summary>
    private static void ApplyDataLabelsRange(DataLabels dataLabels, C15.DataLabelsRange range, IList<DataLabel> pointLabels)
    {
        string formula = range.Formula?.Text;
        if (!string.IsNullOrEmpty(formula))
        {
            dataLabels.DataLabelsRangeFormula = formula;
        }

        if (!dataLabels.ShowDataLabelsRange)
            return;

        C15.DataLabelsRangeChache? cache = range.DataLabelsRangeChache;
        if (cache == null)
            return;

        // Every cache point must carry an index that fits in an int and a value; otherwise an
        // InvalidOperationException ends the parse. Labels written for earlier points stay in
        // pointLabels.
        foreach (C.StringPoint point in cache.Elements<C.StringPoint>())
        {
            uint? index = point.Index?.Value;
            uint idx;
            if (index.HasValue)
            {
                idx = index.GetValueOrDefault();
            }
            else
            {
                throw new System.InvalidOperationException("A data-label range cache point requires an index.");
            }
            // 2147483647 is int.MaxValue. Rejecting larger indices keeps the cast below from
            // wrapping: 2147483648 would otherwise become -2147483648.
            if (idx > 2147483647u)
            {
                throw new System.InvalidOperationException($"Data-label range cache point index {idx} exceeds the proto limit.");
            }

            string text = point.NumericValue?.Text;
            if (text == null)
            {
                throw new System.InvalidOperationException("A data-label range cache point requires a value.");
            }

            int labelIndex = (int)idx;
            DataLabel label = null;
            // A linear search over the existing labels, where the first entry with the same Idx
            // wins. If the cache repeats an index, the later point's text replaces the earlier one
            // on the same label.
            foreach (DataLabel existing in pointLabels)
            {
                if (existing.Idx == labelIndex)
                {
                    label = existing;
                    break;
                }
            }

            // A label created here carries only Idx and, once the next step runs, Text; all its
            // other settings stay at their defaults.
            if (label == null)
            {
                label = new DataLabel
                {
                    Idx = labelIndex
                };
                pointLabels.Add(label);
            }

            label.Text = text;
        }
    }

    /// <summary>
    /// Each overload reads its series type's extension list and returns the first c15
    /// data-labels-range found in any extension. It returns null when the list or the range is
    /// absent.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.AreaChartSeries series)
    {
        C.AreaSerExtensionList? extensionList = series.GetFirstChild<C.AreaSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.AreaSerExtension extension in extensionList.Elements<C.AreaSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for bar series, through the bar-specific extension list type.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.BarChartSeries series)
    {
        C.BarSerExtensionList? extensionList = series.GetFirstChild<C.BarSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.BarSerExtension extension in extensionList.Elements<C.BarSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for bubble series.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.BubbleChartSeries series)
    {
        C.BubbleSerExtensionList? extensionList = series.GetFirstChild<C.BubbleSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.BubbleSerExtension extension in extensionList.Elements<C.BubbleSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for line series.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.LineChartSeries series)
    {
        C.LineSerExtensionList? extensionList = series.GetFirstChild<C.LineSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.LineSerExtension extension in extensionList.Elements<C.LineSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for pie series.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.PieChartSeries series)
    {
        C.PieSerExtensionList? extensionList = series.GetFirstChild<C.PieSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.PieSerExtension extension in extensionList.Elements<C.PieSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for radar series.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.RadarChartSeries series)
    {
        C.RadarSerExtensionList? extensionList = series.GetFirstChild<C.RadarSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.RadarSerExtension extension in extensionList.Elements<C.RadarSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for scatter series.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.ScatterChartSeries series)
    {
        C.ScatterSerExtensionList? extensionList = series.GetFirstChild<C.ScatterSerExtensionList>();
        if (extensionList == null)
            return null;

        foreach (C.ScatterSerExtension extension in extensionList.Elements<C.ScatterSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Same lookup for surface series; here the extension list is reached through the typed
    /// property rather than GetFirstChild.
    /// </summary>
    private static C15.DataLabelsRange? GetSeriesDataLabelsRange(C.SurfaceChartSeries series)
    {
        C.SurfaceSerExtensionList? extensionList = series.SurfaceSerExtensionList;
        if (extensionList == null)
            return null;

        foreach (C.SurfaceSerExtension extension in extensionList.Elements<C.SurfaceSerExtension>())
        {
            C15.DataLabelsRange? range = extension.GetFirstChild<C15.DataLabelsRange>();
            if (range != null)
                return range;
        }

        return null;
    }

    /// <summary>
    /// Returns null for a null element or for a dLbl without an idx value, so callers must handle a
    /// null result. All other settings are filled only from child elements that are present.
    /// </summary>
    public static DataLabel ParsePointDataLabel(C.DataLabel element)
    {
        if (element == null)
            return null;

        uint? index = element.Index?.Val?.Value;
        if (index == null)
            return null;

        DataLabel label = new DataLabel
        {
            Idx = (int)index.Value
        };

        ManualLayout? manualLayout = PptxReader.ParseManualLayout(element.GetFirstChild<C.Layout>());
        if (manualLayout != null)
        {
            label.ManualLayout = manualLayout;
        }

        // chartText is kept in scope because the text-style merge further down also reads its
        // rich-text paragraphs.
        C.ChartText chartText = element.GetFirstChild<C.ChartText>();
        if (chartText != null)
        {
            label.ChartText = PptxReader.ToProtoChartText(chartText);

            // Plain Text is taken only when the first paragraph's first run is a text run with
            // non-empty text; any further runs and paragraphs are not read. For example, runs "Q1"
            // and " total" give Text "Q1".
            if (label.ChartText.ContentCase == ChartText.ContentOneofCase.RichText
                && label.ChartText.RichText.Paragraphs.Count > 0
                && label.ChartText.RichText.Paragraphs[0].Runs.Count > 0)
            {
                ChartTextRun chartTextRun = label.ChartText.RichText.Paragraphs[0].Runs[0];
                if (chartTextRun.ContentCase == ChartTextRun.ContentOneofCase.Text
                    && !string.IsNullOrEmpty(chartTextRun.Text))
                {
                    label.Text = chartTextRun.Text;
                }
            }
        }

        // Position, separator and the Show flags use the same present, absent and missing-val
        // rules as the series-level parser.
        C.DataLabelPositionValues? position = element.GetFirstChild<C.DataLabelPosition>()?.Val?.Value;
        if (position != null)
            label.Position = PptxReader.MapDataLabelPosition(position);

        C.Separator? separator = element.GetFirstChild<C.Separator>();
        if (separator != null)
        {
            label.Separator = separator.Text ?? string.Empty;
        }

        C.ShowValue? showValue = element.GetFirstChild<C.ShowValue>();
        if (showValue != null)
            label.ShowValue = showValue.Val?.Value ?? true;

        C.ShowCategoryName? showCategoryName = element.GetFirstChild<C.ShowCategoryName>();
        if (showCategoryName != null)
            label.ShowCategoryName = showCategoryName.Val?.Value ?? true;

        C.ShowSeriesName? showSeriesName = element.GetFirstChild<C.ShowSeriesName>();
        if (showSeriesName != null)
            label.ShowSeriesName = showSeriesName.Val?.Value ?? true;

        C.ShowLegendKey? showLegendKey = element.GetFirstChild<C.ShowLegendKey>();
        if (showLegendKey != null)
            label.ShowLegendKey = showLegendKey.Val?.Value ?? true;

        C.ShowPercent? showPercent = element.GetFirstChild<C.ShowPercent>();
        if (showPercent != null)
            label.ShowPercent = showPercent.Val?.Value ?? true;

        C.ShowBubbleSize? showBubbleSize = element.GetFirstChild<C.ShowBubbleSize>();
        if (showBubbleSize != null)
            label.ShowBubbleSize = showBubbleSize.Val?.Value ?? true;

        // Three property sources are fed into one TextStyle in this order: the txPr first
        // paragraph's defRPr, then the defRPr of the paragraph returned from the rich text, then
        // the run properties returned with it. TextStyle is assigned only if at least one call
        // reports it populated something.
        C.TextProperties? textProperties = element.GetFirstChild<C.TextProperties>();
        D.Paragraph paragraph = textProperties?.GetFirstChild<D.Paragraph>();
        D.DefaultRunProperties? defaultRunProperties = paragraph?.ParagraphProperties?.GetFirstChild<D.DefaultRunProperties>();
        TextStyle textStyle = new TextStyle();
        bool hasTextStyle = PptxReader.PopulateTextStyleFromRunProperties(textStyle, defaultRunProperties);
        // The helper receives the rich-text paragraphs, or null when there is no chart text or it
        // has no rich text.
        var (singleParagraph, singleRunProperties) = PptxReader.GetSingleChartTextParagraphAndRunProperties(chartText?.RichText?.Elements<D.Paragraph>());
        D.Paragraph chartParagraph = singleParagraph;
        D.TextCharacterPropertiesType runProperties = singleRunProperties;
        D.DefaultRunProperties paragraphRunProperties = chartParagraph?.ParagraphProperties?.GetFirstChild<D.DefaultRunProperties>();
        if (PptxReader.PopulateTextStyleFromRunProperties(textStyle, paragraphRunProperties))
            hasTextStyle = true;
        if (PptxReader.PopulateTextStyleFromRunProperties(textStyle, runProperties))
            hasTextStyle = true;
        if (hasTextStyle)
            label.TextStyle = textStyle;

        // As at series level, fill and outline come from spPr and are assigned only when their
        // parsers return non-null.
        C.ChartShapeProperties shapeProperties = element.GetFirstChild<C.ChartShapeProperties>();
        if (shapeProperties != null)
        {
            Fill fill = PptxReader.ToProtoFill(shapeProperties);
            if (fill != null)
                label.Fill = fill;
            Line line = PptxReader.ParseLine(shapeProperties.GetFirstChild<D.Outline>());
            if (line != null)
                label.Stroke = line;
        }

        return label;
    }
}

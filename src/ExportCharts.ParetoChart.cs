/*
 * Converts a chart model into Office 2016 ChartEx XML for Pareto charts. BuildParetoChartSpace
 * first gives a data id to each series that has no owner index and emits its category and value
 * data. It then walks the series again, in the same order, to add a clustered column series for
 * each of those and a Pareto line series for each owned one. Next it adds the chart's axes, or
 * default histogram axes when none are set, and wraps everything with the title, legend and fills.
 * The text helpers turn chart text, paragraphs and title styles into DrawingML text bodies, and
 * they throw on missing or unsupported content rather than skipping it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Y = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using Bradavel.Coworker.Pptx;
using System;
using System.Collections.Generic;
using System.Globalization;
using Chart = Bradavel.Coworker.Pptx.Chart;
using BodyProperties = DocumentFormat.OpenXml.Drawing.BodyProperties;
internal static partial class ExportCharts
{
    /// <summary>
    /// Rich text becomes a rich text body and text data becomes a formula and/or cached value.
    /// Classic string references or literals, empty content and unknown cases all throw.
    /// </summary>
    private static Y.Text BuildChartExText(ChartText text)
    {
        var result = new Y.Text();
        switch (text.ContentCase)
        {
            case ChartText.ContentOneofCase.RichText:
                // A rich text with no paragraphs is rejected here, so no body is ever emitted
                // without at least one paragraph.
                if (text.RichText.Paragraphs.Count == 0)
                {
                    throw new InvalidOperationException("ChartEx rich text requires at least one paragraph.");
                }

                var richText = new Y.RichTextBody();
                // Body properties and the list style go in before the paragraphs, which is the
                // child order the DrawingML text body schema requires.
                richText.Append(new BodyProperties());
                richText.Append(new ListStyle());
                foreach (var paragraph in text.RichText.Paragraphs)
                {
                    richText.Append(BuildChartTextParagraph(paragraph));
                }

                result.RichTextBody = richText;
                break;
            case ChartText.ContentOneofCase.TextData:
                // At least one of formula or value must be present. When both are present, the
                // formula is appended before the value.
                if (!text.TextData.HasFormula && !text.TextData.HasValue)
                {
                    throw new InvalidOperationException("ChartEx text data requires a formula or value.");
                }

                var textData = new Y.TextData();
                if (text.TextData.HasFormula)
                {
                    textData.Append(new Y.Formula(text.TextData.Formula));
                }

                if (text.TextData.HasValue)
                {
                    textData.Append(new Y.VXsdstring(text.TextData.Value));
                }

                result.TextData = textData;
                break;
            case ChartText.ContentOneofCase.StringReference:
            // This shares the throw with the string reference case, because neither classic string
            // form has a ChartEx text equivalent.
            case ChartText.ContentOneofCase.StringLiteral:
                throw new InvalidOperationException("Classic chart string data cannot be exported as ChartEx text.");
            case ChartText.ContentOneofCase.None:
                throw new InvalidOperationException("ChartEx text content is required.");
            default:
                throw new NotSupportedException($"Unsupported ChartEx text content {text.ContentCase}.");
        }

        return result;
    }

    /// <summary>
    /// A paragraph properties element is attached only when the paragraph style wrote something or
    /// the text style is meaningful. Each run then maps in order to a run, a line break or a field
    /// element.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Paragraph BuildChartTextParagraph(ChartTextParagraph paragraph)
    {
        var result = new DocumentFormat.OpenXml.Drawing.Paragraph();
        var hasParagraphProperties = false;
        DocumentFormat.OpenXml.Drawing.ParagraphProperties paragraphProperties = null;

        if (paragraph.ParagraphStyle is not null)
        {
            paragraphProperties = new DocumentFormat.OpenXml.Drawing.ParagraphProperties();
            // The Wrote flag decides whether these properties are kept. A style object that writes
            // nothing leaves hasParagraphProperties false, and the element is dropped at the check
            // below.
            hasParagraphProperties = ExportParagraph.ApplyParagraphStyle(
                paragraphProperties,
                paragraph.ParagraphStyle,
                ExportParagraph.RawAutoNumbering).Wrote;
        }

        if (ExportShapesPptx.HasMeaningfulTextStyle(paragraph.TextStyle))
        {
            // This reuses the properties element created for the paragraph style, if there is one,
            // so the default run properties are appended after whatever that style wrote.
            paragraphProperties ??= new DocumentFormat.OpenXml.Drawing.ParagraphProperties();
            var paragraphDefaultRunProperties = new DocumentFormat.OpenXml.Drawing.DefaultRunProperties();
            ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(paragraph.TextStyle, paragraphDefaultRunProperties);
            paragraphProperties.Append(paragraphDefaultRunProperties);
            hasParagraphProperties = true;
        }

        // The properties are attached only when some content was written into them. This covers a
        // present paragraph style that produced nothing and has no meaningful text style.
        if (hasParagraphProperties && paragraphProperties is not null)
        {
            result.ParagraphProperties = paragraphProperties;
        }

        foreach (var run in paragraph.Runs)
        {
            // A new run properties object is built for each run, so no element is shared between
            // two runs of the paragraph.
            var runProperties = new DocumentFormat.OpenXml.Drawing.RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(run.TextStyle, runProperties);
            // Runs whose style produces no property content get no run properties element at all.
            var hasRunStyle = ExportRun.HasRunPropertyContent(runProperties);

            switch (run.ContentCase)
            {
                case ChartTextRun.ContentOneofCase.Text:
                    var text = new DocumentFormat.OpenXml.Drawing.Run
                    {
                        Text = new DocumentFormat.OpenXml.Drawing.Text(run.Text)
                    };

                    if (hasRunStyle)
                    {
                        text.RunProperties = runProperties;
                    }

                    result.Append(text);
                    break;
                case ChartTextRun.ContentOneofCase.LineBreak:
                    var lineBreak = new DocumentFormat.OpenXml.Drawing.Break();

                    if (hasRunStyle)
                    {
                        lineBreak.RunProperties = runProperties;
                    }

                    result.Append(lineBreak);
                    break;
                case ChartTextRun.ContentOneofCase.Field:
                    // The field id is mandatory and its absence throws. The text and type are
                    // copied only when they are set.
                    if (!run.Field.HasId)
                    {
                        throw new InvalidOperationException("A chart text field requires an id.");
                    }

                    var field = new DocumentFormat.OpenXml.Drawing.Field();
                    if (hasRunStyle)
                    {
                        field.RunProperties = runProperties;
                    }

                    if (run.Field.HasText)
                    {
                        field.Text = new DocumentFormat.OpenXml.Drawing.Text(run.Field.Text);
                    }

                    if (run.Field.HasType)
                    {
                        field.Type = run.Field.Type;
                    }

                    field.Id = run.Field.Id;
                    result.Append(field);
                    break;
                case ChartTextRun.ContentOneofCase.None:
                    throw new InvalidOperationException("Chart text run requires text, a line break, or a field.");
                default:
                    throw new NotSupportedException($"Unsupported chart text run content {run.ContentCase}.");
            }
        }

        // A paragraph without runs still receives an end-paragraph run properties element after
        // any paragraph properties.
        if (paragraph.Runs.Count == 0)
        {
            result.Append(new DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties());
        }

        return result;
    }

    /// <summary>
    /// Returns null when the style has nothing meaningful and there is no overlay text, so the
    /// caller can omit the text properties. Otherwise it builds a one-paragraph body whose default
    /// run properties carry the style.
    /// </summary>
    private static Y.TxPrTextBody BuildChartTitleTextProperties(TextStyle? style, string? overlayText = null)
    {
        // An empty string counts as no overlay, the same as null.
        var hasOverlay = !string.IsNullOrEmpty(overlayText);
        if (!ExportShapesPptx.HasMeaningfulTextStyle(style) && !hasOverlay)
        {
            return null;
        }

        var bodyProperties = new DocumentFormat.OpenXml.Drawing.BodyProperties();
        ExportDrawingUtils.ApplyTextStyleToBodyProperties(style, bodyProperties);

        var paragraphDefaultRunProperties = new DocumentFormat.OpenXml.Drawing.DefaultRunProperties();
        ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(style, paragraphDefaultRunProperties);

        var paragraph = new DocumentFormat.OpenXml.Drawing.Paragraph();
        paragraph.ParagraphProperties = new DocumentFormat.OpenXml.Drawing.ParagraphProperties();
        paragraph.ParagraphProperties.Append(paragraphDefaultRunProperties);

        // The overlay text is written as one run that carries the same style as the paragraph
        // defaults.
        if (hasOverlay)
        {
            var runProperties = new DocumentFormat.OpenXml.Drawing.RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(style, runProperties);
            paragraph.Append(new DocumentFormat.OpenXml.Drawing.Run(
                runProperties,
                new DocumentFormat.OpenXml.Drawing.Text(overlayText!)));
        }

        // The body properties, list style and paragraph are appended in the schema's required
        // order.
        var txPr = new Y.TxPrTextBody();
        txPr.Append(bodyProperties);
        txPr.Append(new DocumentFormat.OpenXml.Drawing.ListStyle());
        txPr.Append(paragraph);
        return txPr;
    }

    /// <summary>
    /// Maps the model's title side to the ChartEx side position. Any value not listed throws.
    /// </summary>
    private static Y.SidePos MapChartTitlePosition(ChartTitlePosition position)
    {
        return position switch
        {
            ChartTitlePosition.Left => Y.SidePos.L,
            ChartTitlePosition.Top => Y.SidePos.T,
            ChartTitlePosition.Right => Y.SidePos.R,
            ChartTitlePosition.Bottom => Y.SidePos.B,
            _ => throw new InvalidOperationException($"Unsupported chart title position {position}")
        };
    }

    /// <summary>
    /// Center maps to Ctr, while Min and Max map to themselves. Any other value throws.
    /// </summary>
    private static Y.PosAlign MapChartTitleAlignment(ChartTitleAlignment alignment)
    {
        return alignment switch
        {
            ChartTitleAlignment.Min => Y.PosAlign.Min,
            ChartTitleAlignment.Center => Y.PosAlign.Ctr,
            ChartTitleAlignment.Max => Y.PosAlign.Max,
            _ => throw new InvalidOperationException($"Unsupported chart title alignment {alignment}")
        };
    }

    /// <summary>
    /// Builds a values-only data block. The point count prefers the explicit ValuePointCount: for
    /// example, 3 values with ValuePointCount 5 give ptCount 5 but only 3 written points.
    /// </summary>
    private static Y.Data BuildHistogramData(Series series, uint id)
    {
        var valuesLevel = new Y.NumericLevel
        {
            PtCount = series.HasValuePointCount ? series.ValuePointCount : (uint)series.Values.Count
        };

        if (series.HasValuesFormatCode)
        {
            valuesLevel.FormatCode = series.ValuesFormatCode;
        }

        for (var i = 0; i < series.Values.Count; i++)
        {
            // Explicit indices are used only when ValueIndices has exactly one entry per value.
            // For example, values [4, 7] with indices [2, 5] get idx 2 and 5, but with indices [2]
            // they fall back to 0 and 1.
            var index = series.ValueIndices.Count == series.Values.Count ? (uint)series.ValueIndices[i] : (uint)i;
            // Invariant culture keeps the decimal point as a period, so 1.5 is never written as
            // 1,5.
            valuesLevel.Append(new Y.NumericValue(series.Values[i].ToString(CultureInfo.InvariantCulture))
            {
                Idx = index
            });
        }

        var values = new Y.NumericDimension
        {
            Type = Y.NumericDimensionType.Val
        };

        // The formula, when present, is appended before the cached level.
        if (!string.IsNullOrEmpty(series.Formula))
        {
            values.Append(new Y.Formula(series.Formula));
        }

        values.Append(valuesLevel);
        return new Y.Data(values)
        {
            Id = id
        };
    }

    /// <summary>
    /// Returns null when the chart has no series, or when every series has an owner index and so no
    /// data could be built.
    /// </summary>
    private static Y.ChartSpace? BuildParetoChartSpace(Chart chart)
    {
        if (chart.Series.Count == 0)
        {
            return null;
        }

        // This dictionary maps a series position to its data id, and the ids count up from 0 over
        // the unowned series only. For example, series [A, B owned, C] give A id 0 and C id 1.
        var itemsById = new Dictionary<int, uint>();
        var data = new Y.ChartData();
        uint nextId = 0;
        for (var i = 0; i < chart.Series.Count; i++)
        {
            var series = chart.Series[i];
            // Owned series get no data element of their own. They are emitted later as Pareto line
            // series without a data id.
            if (series.HasOwnerIndex)
            {
                continue;
            }

            itemsById[i] = nextId;
            data.Append(BuildParetoData(series, nextId));
            nextId++;
        }

        if (itemsById.Count == 0)
        {
            return null;
        }

        var region = new Y.PlotAreaRegion();
        // The second pass keeps the original series order in the plot region. The itemsById lookup
        // cannot miss here, because the first pass recorded every unowned index.
        for (var i = 0; i < chart.Series.Count; i++)
        {
            var series = chart.Series[i];
            region.Append(series.HasOwnerIndex
                ? BuildParetoLineSeries(series)
                : BuildParetoColumnSeries(series, chart.HistogramOptions, itemsById[i]));
        }

        var plotArea = new Y.PlotArea(region);
        // Explicit axes replace the default histogram axes entirely; the two sets are never mixed.
        if (chart.Axes.Count > 0)
        {
            foreach (var axis in chart.Axes)
            {
                plotArea.Append(BuildChartAxis(axis));
            }
        }
        else
        {
            foreach (var axis in BuildDefaultHistogramAxes(chart))
            {
                plotArea.Append(BuildChartAxis(axis));
            }
        }

        return BuildChartExChartSpace(chart, data, plotArea);
    }

    /// <summary>
    /// The plot area fill and line are appended after the region and axes. The chart takes its
    /// children in the order title, plot area, legend, and the chart space holds data, chart, then
    /// its own shape properties.
    /// </summary>
    private static Y.ChartSpace BuildChartExChartSpace(Chart chart, Y.ChartData data, Y.PlotArea plotArea)
    {
        var plotAreaShapeProperties = BuildDrawingShapeProperties(chart.PlotAreaFill, chart.PlotAreaLine);
        if (plotAreaShapeProperties is not null)
        {
            plotArea.Append(plotAreaShapeProperties);
        }

        var result = new Y.Chart();
        var title = BuildChartTitle(chart);
        if (title is not null)
        {
            result.Append(title);
        }
        result.Append(plotArea);

        var legend = BuildExtendedChartLegend(chart);
        if (legend is not null)
        {
            result.Append(legend);
        }

        var chartSpace = new Y.ChartSpace(data, result);

        var chartSpaceShapeProperties = BuildDrawingShapeProperties(chart.ChartSpaceFill, chart.ChartSpaceLine);
        if (chartSpaceShapeProperties is not null)
        {
            chartSpace.Append(chartSpaceShapeProperties);
        }

        return chartSpace;
    }

    /// <summary>
    /// Builds a data block holding a category dimension followed by a value dimension. Both use the
    /// same point count and index rules as BuildHistogramData.
    /// </summary>
    private static Y.Data BuildParetoData(Series series, uint id)
    {
        var categories = new Y.StringDimension
        {
            Type = Y.StringDimensionType.Cat
        };
        if (!string.IsNullOrEmpty(series.CategoryFormula))
        {
            categories.Append(new Y.Formula(series.CategoryFormula));
        }

        var categoryLevel = new Y.StringLevel
        {
            PtCount = series.HasCategoryPointCount ? series.CategoryPointCount : (uint)series.Categories.Count
        };
        for (var i = 0; i < series.Categories.Count; i++)
        {
            // Category indices follow the same rule as values: explicit indices only when there is
            // one per category, otherwise the list positions.
            var index = series.CategoryIndices.Count == series.Categories.Count ? (uint)series.CategoryIndices[i] : (uint)i;
            categoryLevel.Append(new Y.ChartStringValue(series.Categories[i])
            {
                Index = index
            });
        }

        categories.Append(categoryLevel);

        var values = new Y.NumericDimension
        {
            Type = Y.NumericDimensionType.Val
        };
        if (!string.IsNullOrEmpty(series.Formula))
        {
            values.Append(new Y.Formula(series.Formula));
        }

        var valuesLevel = new Y.NumericLevel
        {
            PtCount = series.HasValuePointCount ? series.ValuePointCount : (uint)series.Values.Count
        };
        if (series.HasValuesFormatCode)
        {
            valuesLevel.FormatCode = series.ValuesFormatCode;
        }

        for (var i = 0; i < series.Values.Count; i++)
        {
            var index = series.ValueIndices.Count == series.Values.Count ? (uint)series.ValueIndices[i] : (uint)i;
            valuesLevel.Append(new Y.NumericValue(series.Values[i].ToString(CultureInfo.InvariantCulture))
            {
                Idx = index
            });
        }
        values.Append(valuesLevel);

        // Categories are placed before values inside the data element.
        return new Y.Data(categories, values)
        {
            Id = id
        };
    }

    /// <summary>
    /// The column series points at its data through the DataId, followed by histogram layout
    /// properties built from the options, which may be null.
    /// </summary>
    private static Y.Series BuildParetoColumnSeries(Series series, HistogramOptions? options, uint dataId)
    {
        var result = BuildChartSeries(series, Y.SeriesLayout.ClusteredColumn);
        result.Append(new Y.DataId { Val = dataId });
        result.Append(BuildHistogramSeriesLayoutProperties(options));
        AppendChartSeriesAxisIds(result, series);
        return result;
    }

    /// <summary>
    /// A Pareto line series carries no DataId, only its layout and axis ids.
    /// </summary>
    private static Y.Series BuildParetoLineSeries(Series series)
    {
        var result = BuildChartSeries(series, Y.SeriesLayout.ParetoLine);
        AppendChartSeriesAxisIds(result, series);
        return result;
    }
}

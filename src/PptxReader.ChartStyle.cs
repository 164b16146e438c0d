using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using Google.Protobuf;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;
using TextAlignmentTypeValues = DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues;
using TextCapsValues = DocumentFormat.OpenXml.Drawing.TextCapsValues;

public partial class PptxReader
{
    private static Bradavel.Coworker.Pptx.ChartRichText ToProtoChartRichText(
        IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> paragraphs)
    {
        var result = new Bradavel.Coworker.Pptx.ChartRichText();
        foreach (var paragraph in paragraphs)
        {
            var paragraphProto = new Bradavel.Coworker.Pptx.ChartTextParagraph();
            var paragraphProperties = paragraph.ParagraphProperties;
            var paragraphStyle = ExtractParagraphStyle(paragraphProperties);
            if (paragraphStyle != null)
            {
                paragraphProto.ParagraphStyle = paragraphStyle;
            }

            var default_text_style = DefaultRunPropertiesToTextStyle(paragraphProperties
                ?.GetFirstChild<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>());
            var alignment = paragraphProperties?.Alignment?.Value;
            if (alignment != null)
            {
                default_text_style ??= new Bradavel.Coworker.Pptx.TextStyle();
                default_text_style.Alignment = AlignmentToAlignmentType(alignment);
            }

            if (default_text_style != null)
            {
                paragraphProto.TextStyle = default_text_style;
            }
            foreach (var child in paragraph.ChildElements)
            {
                switch (child)
                {
                    case DocumentFormat.OpenXml.Drawing.Run run:
                    {
                        if (run.Text?.Text == null)
                        {
                            throw new InvalidOperationException(
                                "A chart text run requires an a:t child.");
                        }
                        var runProto = new Bradavel.Coworker.Pptx.ChartTextRun
                        {
                            Text = run.Text.Text
                        };
                        var style = new Bradavel.Coworker.Pptx.TextStyle();
                        if (PopulateTextStyleFromRunProperties(style, run.RunProperties))
                        {
                            runProto.TextStyle = style;
                        }
                        paragraphProto.Runs.Add(runProto);
                        break;
                    }
                    case DocumentFormat.OpenXml.Drawing.Field field:
                    {
                        var fieldProto = new Bradavel.Coworker.Pptx.ChartTextField();
                        if (field.Text?.Text != null)
                        {
                            fieldProto.Text = field.Text.Text;
                        }
                        if (field.Type?.Value != null)
                        {
                            fieldProto.Type = field.Type.Value;
                        }
                        if (field.Id?.Value != null)
                        {
                            fieldProto.Id = field.Id.Value;
                        }
                        var runProto = new Bradavel.Coworker.Pptx.ChartTextRun
                        {
                            Field = fieldProto
                        };
                        var style = new Bradavel.Coworker.Pptx.TextStyle();
                        if (PopulateTextStyleFromRunProperties(
                            style, field.RunProperties))
                        {
                            runProto.TextStyle = style;
                        }
                        paragraphProto.Runs.Add(runProto);
                        break;
                    }
                    case DocumentFormat.OpenXml.Drawing.Break lineBreak:
                    {
                        var runProto = new Bradavel.Coworker.Pptx.ChartTextRun
                        {
                            LineBreak = true
                        };
                        var style = new Bradavel.Coworker.Pptx.TextStyle();
                        if (PopulateTextStyleFromRunProperties(
                            style, lineBreak.RunProperties))
                        {
                            runProto.TextStyle = style;
                        }
                        paragraphProto.Runs.Add(runProto);
                        break;
                    }
                    case DocumentFormat.OpenXml.Drawing.ParagraphProperties:
                    case DocumentFormat.OpenXml.Drawing.EndParagraphRunProperties:
                        break;
                    case DocumentFormat.OpenXml.Office2010.Drawing.TextMath:
                        throw new NotSupportedException(
                            "Math content in chart text is not supported.");
                    default:
                        throw new NotSupportedException(
                            $"Unsupported chart text paragraph child {child.GetType().Name}.");
                }
            }
            result.Paragraphs.Add(paragraphProto);
        }
        if (result.Paragraphs.Count == 0)
        {
            throw new InvalidOperationException(
                "Chart rich text requires at least one paragraph.");
        }
        return result;
    }

    private static void ApplyChartStyle(Bradavel.Coworker.Pptx.Chart result, ExtendedChartPart ecPart)
    {
        if (result.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram)
        {
            foreach (var axis in result.Axes)
            {
                if (result.XAxis == null && axis.Kind == Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Category)
                {
                    result.XAxis = axis;
                }
                if (result.YAxis == null && axis.Kind == Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Value)
                {
                    result.YAxis = axis;
                }
                if (result.XAxis != null && result.YAxis != null)
                {
                    break;
                }
            }
        }

        var styleXml = ecPart.ChartStyleParts
            .FirstOrDefault()?.ChartStyle;
        var colorStyleXml = ecPart.ChartColorStyleParts
            .FirstOrDefault()?.ColorStyle;
        if (styleXml == null && colorStyleXml == null)
        {
            return;
        }

        result.Style = new Bradavel.Coworker.Pptx.ChartStyleRef();

        if (styleXml?.Id?.Value is uint styleId)
        {
            result.Style.StyleId = (int)styleId;
        }

        if (styleXml != null)
        {
            foreach (var child in styleXml.ChildElements)
            {
                switch (child)
                {
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.AxisTitle axisTitle:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            axisTitle,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.AxisTitle));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.CategoryAxis categoryAxis:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            categoryAxis,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.CategoryAxis));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartArea chartArea:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            chartArea,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ChartArea));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataLabel dataLabel:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataLabel,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataLabel));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataLabelCallout dataLabelCallout:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataLabelCallout,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataLabelCallout));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataPoint dataPoint:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataPoint,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPoint));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataPoint3D dataPoint3D:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataPoint3D,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPoint3D));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataPointLine dataPointLine:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataPointLine,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointLine));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataPointMarker dataPointMarker:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataPointMarker,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointMarker));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.MarkerLayoutProperties markerLayout:
                        result.Style.ChartStyleMarkerLayout =
                            ParseChartStyleMarkerLayout(markerLayout);
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataPointWireframe dataPointWireframe:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataPointWireframe,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointWireframe));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DataTableStyle dataTableStyle:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dataTableStyle,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataTable));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DownBar downBar:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            downBar,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DownBar));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.DropLine dropLine:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            dropLine,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DropLine));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ErrorBar errorBar:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            errorBar,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ErrorBar));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.Floor floor:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            floor,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Floor));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.GridlineMajor gridlineMajor:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            gridlineMajor,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.GridlineMajor));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.GridlineMinor gridlineMinor:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            gridlineMinor,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.GridlineMinor));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.HiLoLine hiLoLine:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            hiLoLine,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.HiLoLine));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.LeaderLine leaderLine:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            leaderLine,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.LeaderLine));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.LegendStyle legendStyle:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            legendStyle,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Legend));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.PlotArea plotArea:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            plotArea,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.PlotArea));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.PlotArea3D plotArea3D:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            plotArea3D,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.PlotArea3D));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.SeriesAxis seriesAxis:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            seriesAxis,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.SeriesAxis));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.SeriesLine seriesLine:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            seriesLine,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.SeriesLine));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.TitleStyle titleStyle:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            titleStyle,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Title));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.TrendlineStyle trendline:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            trendline,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Trendline));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.TrendlineLabel trendlineLabel:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            trendlineLabel,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.TrendlineLabel));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.UpBar upBar:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            upBar,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.UpBar));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ValueAxis valueAxis:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            valueAxis,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ValueAxis));
                        break;
                    case DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.Wall wall:
                        result.Style.ChartStyleEntries.Add(ParseChartStyleEntry(
                            wall,
                            Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Wall));
                        break;
                }
            }
        }

        if (colorStyleXml?.Id?.Value is uint colorStyleId)
        {
            result.Style.ColorStyleId = (int)colorStyleId;
        }

        if (colorStyleXml?.Method?.Value is string colorStyleMethod)
        {
            result.Style.ColorStyleMethod = colorStyleMethod;
        }

        if (colorStyleXml != null)
        {
            foreach (var child in colorStyleXml.ChildElements)
            {
                if (child is DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ColorStyleVariation variation)
                {
                    var colorTransform = ParseColorTransform(variation);
                    if (colorTransform == null)
                    {
                        result.Style.ColorStyleVariations.Add(
                            new Bradavel.Coworker.Pptx.ColorTransform());
                    }
                    else
                    {
                        result.Style.ColorStyleVariations.Add(colorTransform);
                    }
                    continue;
                }

                var color = ToProtoColor(child);
                if (color != null)
                {
                    result.Style.Palette.Add(color);
                }
            }
        }

        if (result.Type != Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram)
        {
            return;
        }

        foreach (var entry in result.Style.ChartStyleEntries)
        {
            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ChartArea)
            {
                if (result.ChartFill == null && result.ChartSpaceFill == null &&
                    entry.Fill != null)
                {
                    result.ChartFill = ApplyChartStyleFillReference(
                        result, entry.Fill, entry.FillReference);
                }
                if (result.ChartLine == null && result.ChartSpaceLine == null &&
                    entry.Line != null)
                {
                    result.ChartLine = ApplyChartStyleLineReference(
                        result, entry.Line, entry.LineReference);
                }
                continue;
            }

            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Title)
            {
                if (result.TitleText != null || result.TitleParagraphs.Count != 0 ||
                    !string.IsNullOrEmpty(result.Title))
                {
                    var style = ApplyChartStyleTextStyle(result, entry);
                    if (style != null)
                    {
                        if (result.TitleTextStyle == null)
                        {
                            result.TitleTextStyle = style;
                        }
                        else
                        {
                            if (!result.TitleTextStyle.HasBold && style.HasBold)
                            {
                                result.TitleTextStyle.Bold = style.Bold;
                            }
                            if (!result.TitleTextStyle.HasFontSize && style.HasFontSize)
                            {
                                result.TitleTextStyle.FontSize = style.FontSize;
                            }
                            if (!result.TitleTextStyle.HasCharacterSpacing &&
                                style.HasCharacterSpacing)
                            {
                                result.TitleTextStyle.CharacterSpacing =
                                    style.CharacterSpacing;
                            }
                            if (!result.TitleTextStyle.HasCapitalization &&
                                style.HasCapitalization)
                            {
                                result.TitleTextStyle.Capitalization =
                                    style.Capitalization;
                            }
                            if (result.TitleTextStyle.Fill == null && style.Fill != null)
                            {
                                result.TitleTextStyle.Fill = style.Fill.Clone();
                            }
                        }
                    }
                }
                continue;
            }

            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.CategoryAxis)
            {
                ApplyChartStyleAxis(result, result.XAxis, entry);
                continue;
            }

            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ValueAxis)
            {
                ApplyChartStyleAxis(result, result.YAxis, entry);
                continue;
            }

            if (entry.Kind ==
                Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.GridlineMajor)
            {
                ApplyChartStyleMajorGridlines(result, result.YAxis, entry);
                continue;
            }

            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataLabel)
            {
                var style = ApplyChartStyleTextStyle(result, entry);
                if (style != null)
                {
                    if (result.DataLabels != null && result.DataLabels.TextStyle == null)
                    {
                        result.DataLabels.TextStyle = style.Clone();
                    }
                    foreach (var series in result.Series)
                    {
                        if (series.DataLabels != null && series.DataLabels.TextStyle == null)
                        {
                            series.DataLabels.TextStyle = style.Clone();
                        }
                    }
                }
                continue;
            }

            if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPoint)
            {
                var fill = ApplyChartStyleFillReference(
                    result, entry.Fill, entry.FillReference);
                Bradavel.Coworker.Pptx.Line stroke = null;
                if (entry.Line != null)
                {
                    stroke = ApplyChartStyleLineReference(
                        result, entry.Line, entry.LineReference);
                }

                foreach (var series in result.Series)
                {
                    if (series.Fill == null && fill != null)
                    {
                        series.Fill = fill.Clone();
                    }
                    if (series.Stroke == null && stroke != null)
                    {
                        series.Stroke = stroke.Clone();
                    }
                }
            }
        }
    }

    private static Bradavel.Coworker.Pptx.Color ResolveChartStyleColor(
        Bradavel.Coworker.Pptx.Chart result,
        Bradavel.Coworker.Pptx.Color color,
        string styleColor)
    {
        var reference = !string.IsNullOrEmpty(styleColor) && styleColor != "auto"
            ? null
            : result.Style?.Palette.FirstOrDefault()?.Clone();
        if (color == null)
        {
            return reference;
        }
        if (color.Value == "phClr" && reference != null)
        {
            var resolved = reference.Clone();
            if (color.Transform != null)
            {
                resolved.Transform ??= new Bradavel.Coworker.Pptx.ColorTransform();
                resolved.Transform.MergeFrom(color.Transform);
            }
            return resolved;
        }
        return color.Clone();
    }

    private static Bradavel.Coworker.Pptx.Fill ApplyChartStyleFillReference(
        Bradavel.Coworker.Pptx.Chart result,
        Bradavel.Coworker.Pptx.Fill fill,
        Bradavel.Coworker.Pptx.ChartStyleReference reference)
    {
        if (fill == null)
        {
            return null;
        }
        var clone = fill.Clone();
        var resolved = ResolveChartStyleColor(
            result, reference?.Color, reference?.StyleColor);
        var inheritedFillColor = clone.Color != null
            ? ResolveChartStyleColor(result, clone.Color, reference?.StyleColor)
            : resolved;
        if (inheritedFillColor != null)
        {
            clone.Color = inheritedFillColor;
        }
        foreach (var stop in clone.GradientStops)
        {
            var stopColor = ResolveChartStyleColor(result, stop.Color, reference?.StyleColor);
            if (stopColor != null)
            {
                stop.Color = stopColor;
            }
        }
        if (clone.Pattern?.Color != null)
        {
            var patternColor = ResolveChartStyleColor(
                result, clone.Pattern.Color, reference?.StyleColor);
            if (patternColor != null)
            {
                clone.Pattern.Color = patternColor;
            }
        }
        return clone;
    }
}

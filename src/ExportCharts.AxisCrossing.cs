/*
 * Translates the program's own chart model into Open XML chart elements and enum values for
 * classic charts. Most members are one-to-one mappings. An unset input either becomes null, so the
 * caller writes no element, or becomes a fixed default. An input with no valid mapping throws
 * InvalidOperationException. All four AppendAxisCrossing overloads share BuildAxisCrossing, and
 * each appends c:crossAx followed by at most one of c:crossesAt or c:crosses.
 * ResolveChartTitleText yields the same ChartText type that BuildClassicChartText turns into c:tx
 * content.
 */
using System;
using DocumentFormat.OpenXml.Drawing.Charts;
using Axis = Bradavel.Coworker.Pptx.Axis;
using DataLabelPosition = Bradavel.Coworker.Pptx.DataLabelPosition;
using DisplayBlanksAs = Bradavel.Coworker.Pptx.DisplayBlanksAs;
using LegendPosition = Bradavel.Coworker.Pptx.LegendPosition;
using RadarStyle = Bradavel.Coworker.Pptx.RadarStyle;
using ScatterStyle = Bradavel.Coworker.Pptx.ScatterStyle;
using TickLabelPosition = Bradavel.Coworker.Pptx.TickLabelPosition;
using TickMark = Bradavel.Coworker.Pptx.TickMark;

internal static partial class ExportCharts
{
    /// <summary>
    /// A null result means no dLblPos is written and default placement applies. The checks run in a
    /// fixed order: unset, then line and radar, then automatic, then scatter and bubble, then
    /// stacked bar, then the plain mapping. For example, Top on a line chart returns null, while
    /// Center on a line chart maps to Center.
    /// </summary>
    private static DataLabelPositionValues? ResolveDataLabelPosition(
        DataLabelPosition position,
        DataLabelPositionContext context,
        DataLabelPositionScope scope)
    {
        if (position == DataLabelPosition.Unspecified)
        {
            return null;
        }
        // Line contexts keep only Center, and radar drops every position. Both drop quietly rather
        // than throwing.
        if ((context == DataLabelPositionContext.Line && position != DataLabelPosition.Center)
            || context == DataLabelPositionContext.Radar)
        {
            return null;
        }
        // This case only writes a warning to standard error, so the export carries on without a
        // position.
        if (context == DataLabelPositionContext.Automatic)
        {
            // crates/pptx ignores fixed placement inside a scheme/layout, where Codex's inherited
            // dLblPos values are ambiguous. The required automatic placement is the XML default.
            Console.Error.WriteLine($"[chart] ignoring unsupported data label position: {position}; using automatic placement");
            return null;
        }
        // Scatter and bubble labels accept only Left, Right, Bottom, Top and Center. Any other
        // position enters this block and is either dropped or rejected.
        if ((context == DataLabelPositionContext.Scatter || context == DataLabelPositionContext.Bubble)
            && position != DataLabelPosition.Left
            && position != DataLabelPosition.Right
            && position != DataLabelPosition.Bottom
            && position != DataLabelPosition.Top
            && position != DataLabelPosition.Center)
        {
            // Only scatter at series-or-point scope is lenient. For example, BestFit there returns
            // null, but BestFit on a bubble series throws. A value outside the four listed here
            // falls through to the switch below, which throws on it.
            if (context == DataLabelPositionContext.Scatter
                && scope == DataLabelPositionScope.SeriesOrPoint)
            {
                if (position == DataLabelPosition.OutEnd
                    || position == DataLabelPosition.InEnd
                    || position == DataLabelPosition.InsideBase
                    || position == DataLabelPosition.BestFit)
                {
                    return null;
                }
            }
            else
            {
                // ToLowerInvariant puts "scatter" or "bubble" into the message.
                throw new InvalidOperationException($"Data label position {position} is not valid for a {context.ToString().ToLowerInvariant()} series.");
            }
        }
        // On stacked bars, OutEnd is rewritten to InsideEnd instead of being rejected. An explicit
        // InEnd reaches the same value through the switch.
        if (context == DataLabelPositionContext.StackedBar && position == DataLabelPosition.OutEnd)
        {
            return DataLabelPositionValues.InsideEnd;
        }

        // This switch is reached only after the context rules above. InEnd and OutEnd become
        // InsideEnd and OutsideEnd, and any enum value not listed throws.
        return position switch
        {
            DataLabelPosition.Center => DataLabelPositionValues.Center,
            DataLabelPosition.InEnd => DataLabelPositionValues.InsideEnd,
            DataLabelPosition.OutEnd => DataLabelPositionValues.OutsideEnd,
            DataLabelPosition.Left => DataLabelPositionValues.Left,
            DataLabelPosition.Right => DataLabelPositionValues.Right,
            DataLabelPosition.Top => DataLabelPositionValues.Top,
            DataLabelPosition.Bottom => DataLabelPositionValues.Bottom,
            DataLabelPosition.InsideBase => DataLabelPositionValues.InsideBase,
            DataLabelPosition.BestFit => DataLabelPositionValues.BestFit,
            _ => throw new InvalidOperationException($"Unsupported data label position {position}."),
        };
    }

    /// <summary>
    /// Unspecified and Gap both produce Gap, so this mapping always yields a value. Only an
    /// out-of-range enum value throws.
    /// </summary>
    private static DisplayBlanksAsValues MapDisplayBlanksAs(DisplayBlanksAs value)
    {
        return value switch
        {
            DisplayBlanksAs.Gap => DisplayBlanksAsValues.Gap,
            DisplayBlanksAs.Zero => DisplayBlanksAsValues.Zero,
            DisplayBlanksAs.Span => DisplayBlanksAsValues.Span,
            // crates/pptx omits an unset field to use PowerPoint's default gap mode.
            DisplayBlanksAs.Unspecified => DisplayBlanksAsValues.Gap,
            _ => throw new InvalidOperationException($"Unsupported display blanks value {value}"),
        };
    }

    /// <summary>
    /// There is no fallback arm, so any value other than these five throws.
    /// </summary>
    private static LegendPositionValues MapLegendPosition(LegendPosition position)
    {
        return position switch
        {
            LegendPosition.Left => LegendPositionValues.Left,
            LegendPosition.Right => LegendPositionValues.Right,
            LegendPosition.Top => LegendPositionValues.Top,
            LegendPosition.Bottom => LegendPositionValues.Bottom,
            LegendPosition.TopRight => LegendPositionValues.TopRight,
            _ => throw new InvalidOperationException($"Unsupported legend position {position}"),
        };
    }

    /// <summary>
    /// Any value other than Marker or Filled quietly becomes Standard; this mapping never throws.
    /// </summary>
    private static RadarStyleValues MapRadarStyle(RadarStyle style)
    {
        return style switch
        {
            RadarStyle.Marker => RadarStyleValues.Marker,
            RadarStyle.Filled => RadarStyleValues.Filled,
            _ => RadarStyleValues.Standard,
        };
    }

    /// <summary>
    /// Any unlisted value quietly becomes LineMarker; this mapping never throws.
    /// </summary>
    private static ScatterStyleValues MapScatterStyle(ScatterStyle style)
    {
        return style switch
        {
            ScatterStyle.LineMarker => ScatterStyleValues.LineMarker,
            ScatterStyle.Line => ScatterStyleValues.Line,
            ScatterStyle.Marker => ScatterStyleValues.Marker,
            ScatterStyle.Smooth => ScatterStyleValues.Smooth,
            ScatterStyle.SmoothMarker => ScatterStyleValues.SmoothMarker,
            _ => ScatterStyleValues.LineMarker,
        };
    }

    /// <summary>
    /// Unspecified yields NextTo, so an unset field still produces a concrete value.
    /// </summary>
    private static TickLabelPositionValues MapTickLabelPosition(TickLabelPosition position)
    {
        return position switch
        {
            TickLabelPosition.High => TickLabelPositionValues.High,
            TickLabelPosition.Low => TickLabelPositionValues.Low,
            TickLabelPosition.NextTo => TickLabelPositionValues.NextTo,
            TickLabelPosition.None => TickLabelPositionValues.None,
            // crates/pptx omits an unset field to use PowerPoint's default next-to placement.
            TickLabelPosition.Unspecified => TickLabelPositionValues.NextTo,
            _ => throw new InvalidOperationException($"Unsupported tick label position {position}"),
        };
    }

    /// <summary>
    /// Unspecified yields None, so an unset field shows no tick marks.
    /// </summary>
    private static TickMarkValues MapTickMark(TickMark mark)
    {
        return mark switch
        {
            TickMark.None => TickMarkValues.None,
            TickMark.Inside => TickMarkValues.Inside,
            TickMark.Outside => TickMarkValues.Outside,
            TickMark.Cross => TickMarkValues.Cross,
            // crates/pptx omits an unset tick mark field rather than forcing a visible mark.
            TickMark.Unspecified => TickMarkValues.None,
            _ => throw new InvalidOperationException($"Unsupported tick mark {mark}"),
        };
    }

    /// <summary>
    /// Only days, months and years are mapped; any other unit throws.
    /// </summary>
    private static TimeUnitValues MapTimeUnit(Axis.Types.TimeUnit unit)
    {
        return unit switch
        {
            Axis.Types.TimeUnit.Days => TimeUnitValues.Days,
            Axis.Types.TimeUnit.Months => TimeUnitValues.Months,
            Axis.Types.TimeUnit.Years => TimeUnitValues.Years,
            _ => throw new InvalidOperationException($"Unsupported chart axis time unit {unit}."),
        };
    }

    /// <summary>
    /// c:crossAx is appended first so that it comes before c:crosses or c:crossesAt in the axis's
    /// child order. The three overloads that follow repeat this sequence for date, value and series
    /// axes.
    /// </summary>
    private static void AppendAxisCrossing(CategoryAxis axis, Axis? source, uint axisId)
    {
        axis.Append(new CrossingAxis { Val = axisId });
        var crossing = BuildAxisCrossing(source);
        // BuildAxisCrossing returns at most one non-null element, and when both are null nothing
        // follows crossAx.
        if (crossing.CrossesAt is not null)
        {
            axis.Append(crossing.CrossesAt);
        }
        else if (crossing.Crosses is not null)
        {
            axis.Append(crossing.Crosses);
        }
    }

    private static void AppendAxisCrossing(DateAxis axis, Axis? source, uint axisId)
    {
        axis.Append(new CrossingAxis { Val = axisId });
        var crossing = BuildAxisCrossing(source);
        if (crossing.CrossesAt is not null)
        {
            axis.Append(crossing.CrossesAt);
        }
        else if (crossing.Crosses is not null)
        {
            axis.Append(crossing.Crosses);
        }
    }

    private static void AppendAxisCrossing(ValueAxis axis, Axis? source, uint axisId)
    {
        axis.Append(new CrossingAxis { Val = axisId });
        var crossing = BuildAxisCrossing(source);
        if (crossing.CrossesAt is not null)
        {
            axis.Append(crossing.CrossesAt);
        }
        else if (crossing.Crosses is not null)
        {
            axis.Append(crossing.Crosses);
        }
    }

    private static void AppendAxisCrossing(SeriesAxis axis, Axis? source, uint axisId)
    {
        axis.Append(new CrossingAxis { Val = axisId });
        var crossing = BuildAxisCrossing(source);
        if (crossing.CrossesAt is not null)
        {
            axis.Append(crossing.CrossesAt);
        }
        else if (crossing.Crosses is not null)
        {
            axis.Append(crossing.Crosses);
        }
    }

    /// <summary>
    /// Returns a pair in which at most one element is set. For Crosses=At with CrossValue 2.5, the
    /// result is (null, crossesAt 2.5). For Crosses=Max, it is (crosses maximum, null). For a null
    /// axis or an Unspecified mode, it is (null, null).
    /// </summary>
    private static (Crosses? Crosses, CrossesAt? CrossesAt) BuildAxisCrossing(Axis? axis)
    {
        // Mirrors axis_model.rs::apply_crossing_to_chart: an explicit crossing value uses c:crossesAt,
        // an unset crossing emits nothing, and a symbolic crossing emits c:crosses.
        if (axis is { HasCrossValue: true, Crosses: not Bradavel.Coworker.Pptx.Crosses.At })
        {
            throw new InvalidOperationException("A chart axis crossing value requires crossing mode AT.");
        }

        // The null-conditional access lets a null axis skip this branch and reach the empty result
        // below.
        if (axis?.Crosses == Bradavel.Coworker.Pptx.Crosses.At)
        {
            if (!axis.HasCrossValue)
            {
                throw new InvalidOperationException("Chart axis crossing mode AT requires a crossing value.");
            }

            return (null, new CrossesAt { Val = axis.CrossValue });
        }

        if (axis is null || axis.Crosses == Bradavel.Coworker.Pptx.Crosses.Unspecified)
        {
            return (null, null);
        }

        CrossesValues value;
        if (axis.Crosses == Bradavel.Coworker.Pptx.Crosses.Min)
        {
            value = CrossesValues.Minimum;
        }
        else if (axis.Crosses == Bradavel.Coworker.Pptx.Crosses.Max)
        {
            value = CrossesValues.Maximum;
        }
        else if (axis.Crosses == Bradavel.Coworker.Pptx.Crosses.AutoZero)
        {
            value = CrossesValues.AutoZero;
        }
        else
        {
            // Any crossing mode other than Min, Max or AutoZero throws, since At and Unspecified
            // were handled above.
            throw new InvalidOperationException($"Unsupported chart axis crossing mode {axis.Crosses}.");
        }

        return (new Crosses { Val = value }, null);
    }

    /// <summary>
    /// Appends lblAlgn before noMultiLvlLbl, and a null source appends neither. A LabelAlignment
    /// outside Center, Left and Right leaves alignment null, so nothing is written even though the
    /// field is set.
    /// </summary>
    private static void AppendCategoryAxisLabelOptions(CategoryAxis axis, Axis? source)
    {
        if (source is not null && source.HasLabelAlignment)
        {
            LabelAlignmentValues? alignment = null;
            if (source.LabelAlignment == Axis.Types.LabelAlignment.Center)
            {
                alignment = LabelAlignmentValues.Center;
            }
            else if (source.LabelAlignment == Axis.Types.LabelAlignment.Left)
            {
                alignment = LabelAlignmentValues.Left;
            }
            else if (source.LabelAlignment == Axis.Types.LabelAlignment.Right)
            {
                alignment = LabelAlignmentValues.Right;
            }

            if (alignment is not null)
            {
                axis.Append(new LabelAlignment { Val = alignment.Value });
            }
        }

        if (source is not null && source.HasNoMultiLevelLabels)
        {
            // The flag is written whenever the field is present, including when its value is
            // false.
            axis.Append(new NoMultiLevelLabels { Val = source.NoMultiLevelLabels });
        }
    }

    /// <summary>
    /// A ready TitleText takes precedence over TitleParagraphs. With neither, the result is null
    /// and the chart gets no title text. Otherwise the paragraphs and their runs are rebuilt as a
    /// rich-text ChartText.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ChartText? ResolveChartTitleText(Bradavel.Coworker.Pptx.Chart chart)
    {
        if (chart.TitleText is not null)
        {
            return chart.TitleText;
        }

        // Returning null here means an empty paragraph list never reaches BuildClassicChartText,
        // which would throw on zero paragraphs.
        if (chart.TitleParagraphs.Count == 0)
        {
            return null;
        }

        var title = new Bradavel.Coworker.Pptx.ChartRichText();
        foreach (var sourceParagraph in chart.TitleParagraphs)
        {
            // A source paragraph with no runs still yields an empty paragraph in the title.
            var paragraph = new Bradavel.Coworker.Pptx.ChartTextParagraph();
            if (sourceParagraph.TextStyle is not null)
            {
                paragraph.TextStyle = sourceParagraph.TextStyle;
            }
            if (sourceParagraph.ParagraphStyle is not null)
            {
                paragraph.ParagraphStyle = sourceParagraph.ParagraphStyle;
            }
            foreach (var sourceRun in sourceParagraph.Runs)
            {
                // Each run keeps its text and, when present, its text style.
                var run = new Bradavel.Coworker.Pptx.ChartTextRun { Text = sourceRun.Text };
                if (sourceRun.TextStyle is not null)
                {
                    run.TextStyle = sourceRun.TextStyle;
                }
                paragraph.Runs.Add(run);
            }
            title.Paragraphs.Add(paragraph);
        }

        // Wraps the paragraphs in the rich-text case that BuildClassicChartText handles.
        return new Bradavel.Coworker.Pptx.ChartText { RichText = title };
    }

    /// <summary>
    /// Dispatches on the oneof case of the source. Rich text, string references and string literals
    /// each fill the matching child of c:tx. Text data, an empty case and any unknown case all
    /// throw.
    /// </summary>
    private static global::DocumentFormat.OpenXml.Drawing.Charts.ChartText BuildClassicChartText(Bradavel.Coworker.Pptx.ChartText source)
    {
        var output = new global::DocumentFormat.OpenXml.Drawing.Charts.ChartText();
        switch (source.ContentCase)
        {
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.RichText:
                // A TitleText supplied directly can still hold zero paragraphs, so the check is
                // repeated here.
                if (source.RichText.Paragraphs.Count == 0)
                {
                    throw new InvalidOperationException("Classic chart rich text requires at least one paragraph.");
                }
                var richText = new global::DocumentFormat.OpenXml.Drawing.Charts.RichText
                {
                    // c:rich expects bodyPr and lstStyle ahead of its paragraphs. Both are set as
                    // empty elements before any paragraph is appended.
                    BodyProperties = new global::DocumentFormat.OpenXml.Drawing.BodyProperties(),
                    ListStyle = new global::DocumentFormat.OpenXml.Drawing.ListStyle(),
                };
                foreach (var paragraph in source.RichText.Paragraphs)
                {
                    richText.Append(BuildChartTextParagraph(paragraph));
                }
                output.RichText = richText;
                break;
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.StringReference:
            {
                // A reference without a formula is rejected even when it carries a cache.
                if (!source.StringReference.HasFormula)
                {
                    throw new InvalidOperationException("A classic chart string reference requires a formula.");
                }
                var reference = new global::DocumentFormat.OpenXml.Drawing.Charts.StringReference
                {
                    Formula = new global::DocumentFormat.OpenXml.Drawing.Charts.Formula(source.StringReference.Formula),
                };
                // The cache is optional; without it, only the formula is written.
                if (source.StringReference.Cache is not null)
                {
                    var cache = new global::DocumentFormat.OpenXml.Drawing.Charts.StringCache();
                    PopulateChartStringData(cache, source.StringReference.Cache);
                    reference.StringCache = cache;
                }
                output.StringReference = reference;
                break;
            }
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.StringLiteral:
            {
                var literal = new global::DocumentFormat.OpenXml.Drawing.Charts.StringLiteral();
                PopulateChartStringData(literal, source.StringLiteral);
                output.StringLiteral = literal;
                break;
            }
            // Text data belongs to the ChartEx format and has no classic counterpart, so it is
            // rejected.
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.TextData:
                throw new InvalidOperationException("ChartEx text data cannot be exported as classic chart text.");
            case Bradavel.Coworker.Pptx.ChartText.ContentOneofCase.None:
                throw new InvalidOperationException("Classic chart text content is required.");
            default:
                throw new NotSupportedException($"Unsupported classic chart text content {source.ContentCase}.");
        }
        return output;
    }
}

/*
 * Turns chart values and data-label settings from the Pptx model into Open XML chart elements.
 * Number lists become either a cell-backed reference or an inline literal, depending on whether a
 * source reference is given. Fill and stroke pairs become shape properties, which the data-label
 * builder also uses for label boxes and leader lines. Data labels are built with per-point
 * overrides first and shared settings after them. ResolveLineSeriesDataLabels calls that builder
 * as a probe to decide whether a series' own labels produce anything.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;
using Line = Bradavel.Coworker.Pptx.Line;
using Fill = Bradavel.Coworker.Pptx.Fill;
using Chart = Bradavel.Coworker.Pptx.Chart;
using Series = Bradavel.Coworker.Pptx.Series;
using BarGrouping = Bradavel.Coworker.Pptx.BarGrouping;
using DataLabels = Bradavel.Coworker.Pptx.DataLabels;
using O2013DrawingChart = DocumentFormat.OpenXml.Office2013.Drawing.Chart;

internal static partial class ExportCharts
{
    /// <summary>
    /// Builds an inline number cache. The declared point count can exceed the number of values when
    /// an override is passed, so gaps are allowed. Per-value indices are used only when their count
    /// matches the values; otherwise points are numbered 0, 1, 2 and so on. Example: values [5, 7],
    /// indices [0, 3] and override 4 give ptCount 4, with point 0 = "5" and point 3 = "7".
    /// </summary>
    private static NumberLiteral BuildNumberLiteral(IList<double> values, string formatCode, IList<uint>? pointIndices = null, uint? pointCountOverride = null)
    {
        var formatCodeElement = new NumberLiteral { FormatCode = new FormatCode(formatCode) };
        int pointCount = pointCountOverride.HasValue ? (int)pointCountOverride.Value : values.Count;
        formatCodeElement.Append(new PointCount { Val = (uint)pointCount });
        for (uint index = 0; index < values.Count; index++)
        {
            // A mismatched index list is ignored as a whole rather than partly applied, so every
            // value still gets exactly one index.
            uint outputIndex = pointIndices != null && pointIndices.Count == values.Count
                ? pointIndices[(int)index]
                : index;
            // Values are written with the invariant culture, so 1.5 is always "1.5" and never
            // "1,5", whatever the thread culture is.
            formatCodeElement.Append(new NumericPoint
            {
                Index = outputIndex,
                NumericValue = new NumericValue(values[(int)index].ToString(System.Globalization.CultureInfo.InvariantCulture)),
            });
        }
        return formatCodeElement;
    }

    /// <summary>
    /// Null values become an empty list and an empty format becomes "General". Exactly one of the
    /// reference or the literal is set on the X values.
    /// </summary>
    private static void PopulateXValues(XValues axisData, IList<double> values, string? sourceReference, string? formatCode)
    {
        var list = values != null ? new List<double>(values) : new List<double>();
        string normalizedFormatCode = !string.IsNullOrEmpty(formatCode) ? formatCode : "General";
        // A non-empty source reference takes precedence; the literal branch is used only when
        // there is no reference.
        if (!string.IsNullOrEmpty(sourceReference))
        {
            axisData.NumberReference = BuildNumberReference(sourceReference, list, normalizedFormatCode);
        }
        else
        {
            axisData.NumberLiteral = BuildNumberLiteral(list, normalizedFormatCode);
        }
    }

    private static void PopulateYValues(YValues yValues, IList<double> values, string? sourceReference, string? preferredAxisFormatCode, string? pointFormatCode)
    {
        var list = values != null ? new List<double>(values) : new List<double>();
        // The axis format wins over the point format. For example, axis "" and point "0.0%" give
        // "0.0%", and both empty give "General".
        string formatCode = ChartNumberFormatOrGeneral(!string.IsNullOrEmpty(preferredAxisFormatCode) ? preferredAxisFormatCode : pointFormatCode);
        if (!string.IsNullOrEmpty(sourceReference))
        {
            yValues.NumberReference = BuildNumberReference(sourceReference, list, formatCode);
        }
        else
        {
            yValues.NumberLiteral = BuildNumberLiteral(list, formatCode);
        }
    }

    private static string ChartNumberFormatOrGeneral(string? formatCode)
    {
        return !string.IsNullOrEmpty(formatCode) ? formatCode : "General";
    }

    /// <summary>
    /// Returns null when both fill and stroke are absent, so callers can skip adding an spPr
    /// element altogether.
    /// </summary>
    private static ChartShapeProperties? BuildChartShapeProperties(Fill? fill, Line? stroke)
    {
        if (fill == null && stroke == null) return null;
        var sp = new ChartShapeProperties();
        // The fill is appended before the outline, matching the child order the schema expects.
        var fillElem = ExportDrawingUtils.FromProtoFill(fill);
        if (fillElem != null) sp.Append(fillElem);
        if (stroke != null)
        {
            var outline = new Outline();
            // The EMU width is cast to int for the outline's width attribute.
            if (stroke.HasWidthEmu) outline.Width = (int)stroke.WidthEmu;
            var strokeFill = ExportDrawingUtils.FromProtoFill(stroke.Fill);
            if (strokeFill != null) outline.Append(strokeFill);
            var presetDash = ExportDrawingUtils.MapLineStyleToPresetDash(stroke.Style);
            // Solid strokes get no preset dash even when the mapping returns one, because solid is
            // already the default.
            if (presetDash.HasValue && stroke.Style != Line.Types.LineStyle.Solid)
            {
                outline.Append(new PresetDash { Val = presetDash.Value });
            }
            var compoundStyle = MapCompoundLine(stroke.Compound);
            if (compoundStyle.HasValue)
            {
                outline.CompoundLineType = compoundStyle.Value;
            }
            sp.Append(outline);
        }
        return sp;
    }

    /// <summary>
    /// Same construction as BuildChartShapeProperties, but it produces the C.ShapeProperties
    /// element type instead of ChartShapeProperties.
    /// </summary>
    private static C.ShapeProperties? BuildChartSpaceShapeProperties(Fill? fill, Line? stroke)
    {
        if (fill == null && stroke == null) return null;
        var sp = new C.ShapeProperties();
        var fillElem = ExportDrawingUtils.FromProtoFill(fill);
        if (fillElem != null) sp.Append(fillElem);
        if (stroke != null)
        {
            var outline = new Outline();
            if (stroke.HasWidthEmu) outline.Width = (int)stroke.WidthEmu;
            var strokeFill = ExportDrawingUtils.FromProtoFill(stroke.Fill);
            if (strokeFill != null) outline.Append(strokeFill);
            var presetDash = ExportDrawingUtils.MapLineStyleToPresetDash(stroke.Style);
            if (presetDash.HasValue && stroke.Style != Line.Types.LineStyle.Solid)
            {
                outline.Append(new PresetDash { Val = presetDash.Value });
            }
            var compoundStyle = MapCompoundLine(stroke.Compound);
            if (compoundStyle.HasValue)
            {
                outline.CompoundLineType = compoundStyle.Value;
            }
            sp.Append(outline);
        }
        return sp;
    }

    /// <summary>Maps pptx.Line.Types.CompoundStyle to DocumentFormat.OpenXml.Drawing.CompoundLineValues.</summary>
    private static CompoundLineValues? MapCompoundLine(Line.Types.CompoundStyle style)
    {
        switch (style)
        {
            case Line.Types.CompoundStyle.Single:
                return CompoundLineValues.Single;
            case Line.Types.CompoundStyle.Double:
                return CompoundLineValues.Double;
            case Line.Types.CompoundStyle.ThickThin:
                return CompoundLineValues.ThickThin;
            case Line.Types.CompoundStyle.ThinThick:
                return CompoundLineValues.ThinThick;
            case Line.Types.CompoundStyle.Triple:
                return CompoundLineValues.Triple;
            // Unrecognised or unset styles return null, so the caller leaves the compound
            // attribute off.
            default:
                return null;
        }
    }

    /// <summary>
    /// Stacked and PercentStacked groupings select the stacked-bar position context. Any other
    /// grouping, including a chart with no BarOptions, selects the plain bar context.
    /// </summary>
    private static DataLabelPositionContext ResolveBarDataLabelPositionContext(Chart chart)
    {
        var grouping = chart.BarOptions?.Grouping ?? BarGrouping.Unspecified;
        return grouping == BarGrouping.Stacked || grouping == BarGrouping.PercentStacked
            ? DataLabelPositionContext.StackedBar
            : DataLabelPositionContext.Bar;
    }

    /// <summary>
    /// With no per-point overrides, the series labels are returned unchanged, even when they are
    /// null. Otherwise the series labels are built alone, with overrides excluded, in the line
    /// context. If that yields an element with children, the series labels are kept; if it yields
    /// nothing or null, the fallback is used.
    /// </summary>
    private static DataLabels? ResolveLineSeriesDataLabels(Series series, DataLabels? fallback)
    {
        if (series.DataLabelOverrides.Count == 0)
        {
            return series.DataLabels;
        }

        // Null series labels and no overrides make BuildDataLabels return null, so this evaluates
        // to false.
        bool hasSeriesLevelLabels = BuildDataLabels(
                                        series.DataLabels,
                                        DataLabelPositionContext.Line,
                                        (IEnumerable<Bradavel.Coworker.Pptx.DataLabel>?)null,
                                        DataLabelPositionScope.Chart)
                                        ?.HasChildren ??
            false;
        return hasSeriesLevelLabels ? series.DataLabels : fallback;
    }

    /// <summary>
    /// Assembles a dLbls element. The optional label overrides become dLbl children. The shared
    /// settings are then appended in a fixed order: delete, number format, shape, text, position,
    /// show flags, separator, leader lines, extensions.
    /// </summary>
    private static C.DataLabels? BuildDataLabels(
        Bradavel.Coworker.Pptx.DataLabels? dataLabels,
        DataLabelPositionContext positionContext = DataLabelPositionContext.General,
        IEnumerable<Bradavel.Coworker.Pptx.DataLabel>? labelOverrides = null,
        DataLabelPositionScope positionScope = DataLabelPositionScope.Chart)
    {
        // Overrides are converted first because they must precede the group-level settings.
        // Overrides that convert to null are dropped.
        var dataLabelOverrides = new List<C.DataLabel>();
        if (labelOverrides != null)
        {
            foreach (Bradavel.Coworker.Pptx.DataLabel labelOverride in labelOverrides)
            {
                C.DataLabel? outputLabel = BuildDataLabelOverride(labelOverride, positionContext);
                if (outputLabel != null)
                {
                    dataLabelOverrides.Add(outputLabel);
                }
            }
        }
        // Returns null only when there are neither group settings nor any surviving override.
        if (dataLabels == null && dataLabelOverrides.Count == 0)
        {
            return null;
        }
        var o = new C.DataLabels();
        foreach (C.DataLabel labelOverride in dataLabelOverrides)
        {
            o.Append(labelOverride);
        }
        // With overrides alone, the element holds only dLbl children.
        if (dataLabels == null)
        {
            return o;
        }
        if (dataLabels.HasDeleted) o.Append(new Delete { Val = dataLabels.Deleted });
        // A number format element is emitted when either the code or the source-linked flag is
        // present, and each attribute is set only if it is itself present.
        if (dataLabels.HasNumberFormatCode || dataLabels.HasNumberFormatSourceLinked)
        {
            var nf = new NumberingFormat();
            if (dataLabels.HasNumberFormatCode) nf.FormatCode = dataLabels.NumberFormatCode;
            if (dataLabels.HasNumberFormatSourceLinked) nf.SourceLinked = dataLabels.NumberFormatSourceLinked;
            o.Append(nf);
        }
        var shapeProps = BuildChartShapeProperties(dataLabels.Fill, dataLabels.Stroke);
        if (shapeProps != null) o.Append(shapeProps);
        // The true flag is passed through to BuildTextProperties as its second argument.
        var textProps = BuildTextProperties(dataLabels.TextStyle, true);
        if (textProps != null) o.Append(textProps);
        // A position is written only when the resolver returns a value for this context and scope,
        // so positions it rejects are omitted rather than emitted.
        if (ResolveDataLabelPosition(dataLabels.Position, positionContext, positionScope) is DataLabelPositionValues pos)
        {
            o.Append(new C.DataLabelPosition { Val = pos });
        }
        // Each show flag is written only when explicitly set, leaving unset flags to the
        // consumer's defaults.
        if (dataLabels.HasShowLegendKey) o.Append(new ShowLegendKey { Val = dataLabels.ShowLegendKey });
        if (dataLabels.HasShowValue) o.Append(new ShowValue { Val = dataLabels.ShowValue });
        if (dataLabels.HasShowCategoryName) o.Append(new ShowCategoryName { Val = dataLabels.ShowCategoryName });
        if (dataLabels.HasShowSeriesName) o.Append(new ShowSeriesName { Val = dataLabels.ShowSeriesName });
        if (dataLabels.HasShowPercent) o.Append(new ShowPercent { Val = dataLabels.ShowPercent });
        if (dataLabels.HasShowBubbleSize) o.Append(new ShowBubbleSize { Val = dataLabels.ShowBubbleSize });
        if (dataLabels.HasSeparator) o.Append(new Separator(dataLabels.Separator));
        if (dataLabels.HasShowLeaderLines) o.Append(new ShowLeaderLines { Val = dataLabels.ShowLeaderLines });
        // Leader lines take only a stroke (no fill), and an empty leaderLines element is still
        // appended when that stroke yields no properties.
        if (dataLabels.LeaderLine != null)
        {
            var leaderLines = new LeaderLines();
            var leaderShapeProps = BuildChartShapeProperties(null, dataLabels.LeaderLine);
            if (leaderShapeProps != null) leaderLines.Append(leaderShapeProps);
            o.Append(leaderLines);
        }
        // The label-range flag and formula go in an Office 2013 extension identified by the fixed
        // Uri. The extension is created only if at least one of the two is present.
        if (dataLabels.HasShowDataLabelsRange || dataLabels.HasDataLabelsRangeFormula)
        {
            var dataLabelExtensionList = new C.DLblsExtensionList();
            var dataLabelExtension = new C.DLblsExtension
            {
                Uri = "{CE6537A1-D6FC-4f65-9D91-7224C49458BB}"
            };
            if (dataLabels.HasShowDataLabelsRange)
            {
                dataLabelExtension.Append(new O2013DrawingChart.ShowDataLabelsRange
                {
                    Val = dataLabels.ShowDataLabelsRange
                });
            }
            if (dataLabels.HasDataLabelsRangeFormula)
            {
                var dataLabelsRange = new O2013DrawingChart.DataLabelsRange
                {
                    Formula = new O2013DrawingChart.Formula(dataLabels.DataLabelsRangeFormula)
                };
                dataLabelExtension.Append(dataLabelsRange);
            }
            dataLabelExtensionList.Append(dataLabelExtension);
            o.Append(dataLabelExtensionList);
        }
        return o;
    }
}

/*
 * Builds the OpenXML axis elements of a chart's plot area from the Bradavel.Coworker.Pptx chart
 * model. AppendScatterAxes turns the model's XAxis and YAxis into two ValueAxis elements that name
 * each other as crossing axes, and it fills in defaults wherever a model axis or one of its
 * settings is absent. AppendPlotAreaAxes walks a list of model axes and hands each one to the
 * builder for its kind. Both methods append into the PlotArea they are given, and mapping helpers
 * from the same partial class convert the model's enums into OpenXML values.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using Axis = Bradavel.Coworker.Pptx.Axis;
using Chart = Bradavel.Coworker.Pptx.Chart;
using ProtoAxisPosition = Bradavel.Coworker.Pptx.AxisPosition;
using ProtoTickMark = Bradavel.Coworker.Pptx.TickMark;
using ProtoTickLabelPosition = Bradavel.Coworker.Pptx.TickLabelPosition;
using AxisPosition = DocumentFormat.OpenXml.Drawing.Charts.AxisPosition;
using TickLabelPosition = DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition;
using CrossBetween = DocumentFormat.OpenXml.Drawing.Charts.CrossBetween;

internal static partial class ExportCharts
{
    /// <summary>
    /// Builds the two value axes of a scatter chart, where X is numeric too, from chart.XAxis and
    /// chart.YAxis. The X axis gets primaryAxisId and the Y axis gets secondaryAxisId. Either model
    /// axis may be null. For example, a null XAxis still yields an axis with Delete false, position
    /// Bottom, no title, a numFmt without sourceLinked, no tickLblPos and no crossBetween.
    /// </summary>
    private static void AppendScatterAxes(
        PlotArea area,
        Chart chart,
        uint primaryAxisId,
        uint secondaryAxisId)
    {
        var primaryAxis = chart.XAxis;
        var secondaryAxis = chart.YAxis;

        var valueAxis = new ValueAxis(
            new AxisId { Val = primaryAxisId });
        valueAxis.Append(BuildValueAxisScaling(primaryAxis));
        valueAxis.Append(new Delete { Val = primaryAxis != null && primaryAxis.Deleted });
        // An absent axis and an Unspecified position are treated alike, and both fall back to
        // Bottom for the X axis.
        valueAxis.Append(new AxisPosition
        {
            Val = (primaryAxis == null ? ProtoAxisPosition.Unspecified : primaryAxis.Position) == ProtoAxisPosition.Unspecified
                ? AxisPositionValues.Bottom
                : MapAxisPosition(
                    primaryAxis == null ? ProtoAxisPosition.Unspecified : primaryAxis.Position)
        });
        var valueNumberFormatCode =
            primaryAxis == null ? null : primaryAxis.NumberFormatCode;
        // Stays null unless the model explicitly carries the source-linked flag, so the
        // sourceLinked attribute is left out rather than written as false.
        bool? valueSourceLinked =
            primaryAxis == null ||
            !primaryAxis.HasNumberFormatSourceLinked
                ? default(bool?)
                : primaryAxis.NumberFormatSourceLinked;
        AppendGridlines(
            valueAxis,
            primaryAxis == null ? null : primaryAxis.MajorGridlines,
            primaryAxis == null ? null : primaryAxis.MinorGridlines);
        var primaryTitle = BuildAxisTitle(primaryAxis);
        if (primaryTitle != null)
        {
            valueAxis.Append(primaryTitle);
        }
        // Appended whether or not the model has a format code, so the numFmt element is present on
        // this axis in every case.
        valueAxis.Append(new NumberingFormat
        {
            FormatCode = ChartNumberFormatOrGeneral(valueNumberFormatCode),
            SourceLinked = valueSourceLinked.HasValue ? (BooleanValue)valueSourceLinked.Value : null
        });

        var valueAxis2 = new ValueAxis(
            new AxisId { Val = secondaryAxisId });
        valueAxis2.Append(BuildValueAxisScaling(secondaryAxis));
        valueAxis2.Append(new Delete { Val = secondaryAxis != null && secondaryAxis.Deleted });
        // The Y axis falls back to Left in the same way that the X axis falls back to Bottom.
        valueAxis2.Append(new AxisPosition
        {
            Val = (secondaryAxis == null ? ProtoAxisPosition.Unspecified : secondaryAxis.Position) == ProtoAxisPosition.Unspecified
                ? AxisPositionValues.Left
                : MapAxisPosition(
                    secondaryAxis == null ? ProtoAxisPosition.Unspecified : secondaryAxis.Position)
        });
        var secondaryNumberFormatCode =
            secondaryAxis == null ? null : secondaryAxis.NumberFormatCode;
        bool? secondarySourceLinked =
            secondaryAxis == null ||
            !secondaryAxis.HasNumberFormatSourceLinked
                ? default(bool?)
                : secondaryAxis.NumberFormatSourceLinked;
        AppendGridlines(
            valueAxis2,
            secondaryAxis == null ? null : secondaryAxis.MajorGridlines,
            secondaryAxis == null ? null : secondaryAxis.MinorGridlines);
        var secondaryTitle = BuildAxisTitle(secondaryAxis);
        if (secondaryTitle != null)
        {
            valueAxis2.Append(secondaryTitle);
        }
        valueAxis2.Append(new NumberingFormat
        {
            FormatCode = ChartNumberFormatOrGeneral(secondaryNumberFormatCode),
            SourceLinked = secondarySourceLinked.HasValue ? (BooleanValue)secondarySourceLinked.Value : null
        });
        // The work alternates between the two axes, but each axis's own children are still
        // appended in the sequence order the chart schema requires for a value axis. Moving an
        // append within one axis would produce invalid XML.
        valueAxis.Append(new MajorTickMark
        {
            Val = MapTickMark(
                primaryAxis == null ? ProtoTickMark.Unspecified : primaryAxis.MajorTickMark)
        });
        valueAxis.Append(new MinorTickMark
        {
            Val = MapTickMark(
                primaryAxis == null ? ProtoTickMark.Unspecified : primaryAxis.MinorTickMark)
        });
        var valueLabelPosition =
            (primaryAxis == null
                ? ProtoTickLabelPosition.Unspecified
                : primaryAxis.TickLabelPosition);
        // tickLblPos is written only when the model sets it explicitly.
        if (valueLabelPosition != ProtoTickLabelPosition.Unspecified)
        {
            valueAxis.Append(new TickLabelPosition
            {
                Val = MapTickLabelPosition(valueLabelPosition)
            });
        }
        AppendAxisLineShapeProperties(
            valueAxis,
            primaryAxis == null ? null : primaryAxis.Line);
        // Text properties need both a model axis and a text style, and BuildTextProperties may
        // still return null, so the result is checked before it is appended.
        if (primaryAxis != null && primaryAxis.TextStyle != null)
        {
            var valueAxisTextProperties = BuildTextProperties(
                primaryAxis.TextStyle,
                true);
            if (valueAxisTextProperties != null)
            {
                valueAxis.Append(valueAxisTextProperties);
            }
        }
        valueAxis2.Append(new MajorTickMark
        {
            Val = MapTickMark(
                secondaryAxis == null ? ProtoTickMark.Unspecified : secondaryAxis.MajorTickMark)
        });
        valueAxis2.Append(new MinorTickMark
        {
            Val = MapTickMark(
                secondaryAxis == null ? ProtoTickMark.Unspecified : secondaryAxis.MinorTickMark)
        });
        var secondaryLabelPosition =
            (secondaryAxis == null
                ? ProtoTickLabelPosition.Unspecified
                : secondaryAxis.TickLabelPosition);
        if (secondaryLabelPosition != ProtoTickLabelPosition.Unspecified)
        {
            valueAxis2.Append(new TickLabelPosition
            {
                Val = MapTickLabelPosition(secondaryLabelPosition)
            });
        }
        AppendAxisLineShapeProperties(
            valueAxis2,
            secondaryAxis == null ? null : secondaryAxis.Line);
        // Same null guards as for the X axis's text properties.
        if (secondaryAxis != null && secondaryAxis.TextStyle != null)
        {
            var secondaryAxisTextProperties = BuildTextProperties(
                secondaryAxis.TextStyle,
                true);
            if (secondaryAxisTextProperties != null)
            {
                valueAxis2.Append(secondaryAxisTextProperties);
            }
        }

        // Each axis names the other as its crossing axis: X crosses at secondaryAxisId and Y at
        // primaryAxisId. These calls must come after the tick, line and text elements to keep the
        // schema order.
        AppendAxisCrossing(
            valueAxis,
            chart.XAxis,
            secondaryAxisId);
        // crossBetween is omitted when the model has no axis or leaves this setting Unspecified.
        if (chart.XAxis != null &&
            chart.XAxis.CrossBetween != Bradavel.Coworker.Pptx.CrossBetween.Unspecified)
        {
            valueAxis.Append(new CrossBetween
            {
                Val = MapCrossBetween(chart.XAxis.CrossBetween)
            });
        }
        AppendAxisCrossing(
            valueAxis2,
            chart.YAxis,
            primaryAxisId);
        if (chart.YAxis != null &&
            chart.YAxis.CrossBetween != Bradavel.Coworker.Pptx.CrossBetween.Unspecified)
        {
            valueAxis2.Append(new CrossBetween
            {
                Val = MapCrossBetween(chart.YAxis.CrossBetween)
            });
        }
        // Units come last among each axis's children. The Y axis is handled first here, but that
        // does not matter, because each call touches a separate element.
        AppendValueAxisUnits(valueAxis2, chart.YAxis);
        AppendValueAxisUnits(valueAxis, chart.XAxis);

        // The plot area receives the Y axis before the X axis.
        area.Append(valueAxis2);
        area.Append(valueAxis);
    }

    /// <summary>
    /// Appends axes for a chart that carries an explicit axis list, as the combo-chart error
    /// message indicates. Date and value axes get their own id and their crossing id through the
    /// Required* helpers, while category and series axes are passed to builders that take only the
    /// axis.
    /// </summary>
    private static void AppendPlotAreaAxes(
        PlotArea area,
        IEnumerable<Axis> axes)
    {
        foreach (var axis in axes)
        {
            switch (axis.Kind)
            {
                case Axis.Types.AxisKind.Category:
                    AppendCategoryAxis(area, axis);
                    break;
                case Axis.Types.AxisKind.Date:
                    AppendDateAxis(
                        area,
                        axis,
                        RequiredAxisId(axis, "date"),
                        RequiredCrossingAxisId(axis));
                    break;
                case Axis.Types.AxisKind.Value:
                    AppendValueAxis(
                        area,
                        axis,
                        RequiredAxisId(axis, "value"),
                        RequiredCrossingAxisId(axis));
                    break;
                case Axis.Types.AxisKind.Series:
                    AppendSeriesAxisFromProto(area, axis);
                    break;
                // Any other kind throws. Axes already appended stay in the plot area, so a failure
                // can leave it partly filled.
                default:
                    throw new InvalidOperationException(
                        "Combo chart axis export requires an axis kind.");
            }
        }
    }
}

/*
 * Writes the category and value axis pair for a chart into its plot area. A date-kind category
 * axis is handed to AppendDateAxis and AppendValueAxis, each given the other's id as its crossing
 * axis. Otherwise both axes are built side by side here, with missing specs replaced by defaults.
 * The category axis goes into the plot area before the value axis.
 */
using System;
using DocumentFormat.OpenXml.Drawing.Charts;
using Pptx = Bradavel.Coworker.Pptx;
using BarDirection = Bradavel.Coworker.Pptx.BarDirection;
using Axis = Bradavel.Coworker.Pptx.Axis;
using AxisOrientation = Bradavel.Coworker.Pptx.AxisOrientation;
using TickMark = Bradavel.Coworker.Pptx.TickMark;

internal static partial class ExportCharts
{
        /// <summary>
        /// Either spec may be null. Nulls fall back to Unspecified values, false delete flags,
        /// Bottom and Left positions and a Between cross-between, so a chart with no axis specs
        /// still gets a full pair.
        /// </summary>
        static void AppendCategoryValueAxes(PlotArea plotArea, Axis? categoryAxis, Axis? valueAxis, BarDirection direction, uint categoryAxisId, uint valueAxisId)
        {
            // For a date category axis a missing value axis throws InvalidOperationException. The
            // two ids are swapped between the calls so each axis crosses the other.
            if (categoryAxis is { Kind: Axis.Types.AxisKind.Date })
            {
                if (valueAxis is null)
                {
                    throw new InvalidOperationException("Date-axis chart export requires a value axis.");
                }

                AppendDateAxis(plotArea, categoryAxis, categoryAxisId, valueAxisId);
                AppendValueAxis(plotArea, valueAxis, valueAxisId, categoryAxisId);
                return;
            }
            // Titles are built up front from the possibly null specs; a null result means that
            // axis gets no title.
            var categoryTitle = BuildAxisTitle(categoryAxis);
            var valueTitle = BuildAxisTitle(valueAxis);

            var axis = new CategoryAxis(
                new AxisId { Val = categoryAxisId },
                new Scaling(new Orientation { Val = MapAxisOrientation(categoryAxis?.Orientation ?? AxisOrientation.Unspecified) }),
                new Delete { Val = categoryAxis?.Deleted ?? false });

            var categoryAxisPosition = categoryAxis is not null
                && categoryAxis.Position != Pptx.AxisPosition.Unspecified
                    ? MapAxisPosition(categoryAxis.Position)
                    : AxisPositionValues.Bottom;

            var valueAxisPosition = valueAxis is not null
                && valueAxis.Position != Pptx.AxisPosition.Unspecified
                    ? MapAxisPosition(valueAxis.Position)
                    : AxisPositionValues.Left;

            // Horizontal bars put the category axis on the Left and the value axis at the Bottom,
            // overriding the specs. For example, a value axis spec set to Right still ends up at
            // Bottom.
            if (direction == BarDirection.Bar)
            {
                categoryAxisPosition = AxisPositionValues.Left;
                valueAxisPosition = AxisPositionValues.Bottom;
            }

            axis.Append(new AxisPosition { Val = categoryAxisPosition });

            // BuildValueAxisScaling receives the nullable spec directly.
            var value = new ValueAxis(
                new AxisId { Val = valueAxisId },
                BuildValueAxisScaling(valueAxis),
                new Delete { Val = valueAxis?.Deleted ?? false },
                new AxisPosition { Val = valueAxisPosition });

            // Children are added to both axes in step, each keeping its own schema order:
            // gridlines, title, number format, tick marks, label position, line, text properties,
            // then crossing.
            if (categoryAxis is not null)
            {
                AppendGridlines(axis, categoryAxis.MajorGridlines, categoryAxis.MinorGridlines);
            }
            if (categoryTitle is not null)
            {
                axis.Append(categoryTitle);
            }
            if (valueAxis is not null)
            {
                AppendGridlines(value, valueAxis.MajorGridlines, valueAxis.MinorGridlines);
            }
            if (valueTitle is not null)
            {
                value.Append(valueTitle);
            }
            // SourceLinked is written only when the spec exists and sets its source-linked flag;
            // otherwise it stays null and the attribute is omitted.
            axis.Append(new NumberingFormat
            {
                FormatCode = ChartNumberFormatOrGeneral(categoryAxis?.NumberFormatCode),
                SourceLinked = categoryAxis is { HasNumberFormatSourceLinked: true }
                    ? categoryAxis.NumberFormatSourceLinked
                    : null
            });
            value.Append(new NumberingFormat
            {
                FormatCode = ChartNumberFormatOrGeneral(valueAxis?.NumberFormatCode),
                SourceLinked = valueAxis is { HasNumberFormatSourceLinked: true }
                    ? valueAxis.NumberFormatSourceLinked
                    : null
            });

            // A missing spec reaches MapTickMark as Unspecified for both tick marks.
            var categoryMajorTick = MapTickMark(categoryAxis?.MajorTickMark ?? TickMark.Unspecified);
            var categoryMinorTick = MapTickMark(categoryAxis?.MinorTickMark ?? TickMark.Unspecified);

            axis.Append(new MajorTickMark { Val = categoryMajorTick });
            axis.Append(new MinorTickMark { Val = categoryMinorTick });

            // Tick label position is written only for a present spec with a set value.
            var categoryLabelPosition = categoryAxis?.TickLabelPosition ?? Pptx.TickLabelPosition.Unspecified;
            if (categoryLabelPosition != Pptx.TickLabelPosition.Unspecified)
            {
                axis.Append(new TickLabelPosition { Val = MapTickLabelPosition(categoryLabelPosition) });
            }

            var valueMajorTick = MapTickMark(valueAxis?.MajorTickMark ?? TickMark.Unspecified);
            var valueMinorTick = MapTickMark(valueAxis?.MinorTickMark ?? TickMark.Unspecified);

            value.Append(new MajorTickMark { Val = valueMajorTick });
            value.Append(new MinorTickMark { Val = valueMinorTick });

            var valueLabelPosition = valueAxis?.TickLabelPosition ?? Pptx.TickLabelPosition.Unspecified;
            if (valueLabelPosition != Pptx.TickLabelPosition.Unspecified)
            {
                value.Append(new TickLabelPosition { Val = MapTickLabelPosition(valueLabelPosition) });
            }

            // Line and text properties for each axis follow the tick elements and come before
            // crossing, as both sequences require.
            AppendAxisLineShapeProperties(axis, categoryAxis?.Line);
            if (categoryAxis?.TextStyle is not null)
            {
                var textProperties = BuildTextProperties(categoryAxis.TextStyle, true);
                if (textProperties is not null)
                {
                    axis.Append(textProperties);
                }
            }

            AppendAxisLineShapeProperties(value, valueAxis?.Line);
            if (valueAxis?.TextStyle is not null)
            {
                var textProperties = BuildTextProperties(valueAxis.TextStyle, true);
                if (textProperties is not null)
                {
                    value.Append(textProperties);
                }
            }

            // The category axis crosses the value axis id; the value axis gets the reverse further
            // down.
            AppendAxisCrossing(axis, categoryAxis, valueAxisId);

            AppendCategoryAxisLabelOptions(axis, categoryAxis);
            // Label offset and skip elements go through AddChild so the SDK places them by schema
            // position after the label options.
            if (categoryAxis is { HasLabelOffsetPercent: true })
            {
                axis.AddChild(new LabelOffset { Val = (ushort)categoryAxis.LabelOffsetPercent });
            }
            // Zero intervals are skipped. The Math.Min clamp keeps the checked cast in range, so
            // an interval above int.MaxValue becomes int.MaxValue.
            if (categoryAxis is { HasTickLabelInterval: true, TickLabelInterval: > 0 })
            {
                axis.AddChild(new TickLabelSkip { Val = checked((int)Math.Min(categoryAxis.TickLabelInterval, (uint)int.MaxValue)) });
            }
            if (categoryAxis is { HasTickMarkInterval: true, TickMarkInterval: > 0 })
            {
                axis.AddChild(new TickMarkSkip { Val = checked((int)Math.Min(categoryAxis.TickMarkInterval, (uint)int.MaxValue)) });
            }

            AppendAxisCrossing(value, valueAxis, categoryAxisId);

            // A missing spec or an Unspecified cross-between becomes Between.
            var crossBetween = valueAxis?.CrossBetween ?? Pptx.CrossBetween.Unspecified;
            value.Append(new CrossBetween
            {
                Val = crossBetween == Pptx.CrossBetween.Unspecified
                    ? CrossBetweenValues.Between
                    : MapCrossBetween(crossBetween)
            });
            // Units follow crossBetween, as the value-axis sequence expects.
            AppendValueAxisUnits(value, valueAxis);

            // Category axis first, then value axis.
            plotArea.Append(axis);
            plotArea.Append(value);
        }
}

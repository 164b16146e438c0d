/*
 * Builds category-axis and date-axis elements for a chart plot area from an axis spec. Each method
 * creates the axis element and appends its children in the sequence the chart schema fixes. It
 * then adds the finished axis to the plot area, so call order decides axis order there. The
 * category axis reads its own id and crossing id from the spec through RequiredAxisId and
 * RequiredCrossingAxisId, while the date axis takes both ids from its caller. Both share the
 * helpers for gridlines, titles, tick marks, line and text properties, and crossing settings.
 */
using System;

internal static partial class ExportCharts
{
    private static void AppendCategoryAxis(DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea, Bradavel.Coworker.Pptx.Axis axisSpec)
    {
        // Axis id, scaling, delete flag and position are built together because they open the axis
        // sequence; every later child is appended after them in schema order. Scaling carries only
        // the orientation here, and an Unspecified position falls back to Bottom.
        var axis = new DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis(new DocumentFormat.OpenXml.OpenXmlElement[] {
            new DocumentFormat.OpenXml.Drawing.Charts.AxisId()
            {
                Val = RequiredAxisId(axisSpec, "category")
            },
            new DocumentFormat.OpenXml.Drawing.Charts.Scaling(new DocumentFormat.OpenXml.OpenXmlElement[] {
                new DocumentFormat.OpenXml.Drawing.Charts.Orientation()
                {
                    Val = MapAxisOrientation(axisSpec.Orientation)
                },
            }),
            new DocumentFormat.OpenXml.Drawing.Charts.Delete()
            {
                Val = axisSpec.Deleted
            },
            new DocumentFormat.OpenXml.Drawing.Charts.AxisPosition() {
                Val = (axisSpec.Position == Bradavel.Coworker.Pptx.AxisPosition.Unspecified ? DocumentFormat.OpenXml.Drawing.Charts.AxisPositionValues.Bottom : MapAxisPosition(axisSpec.Position))
            },
        });

        // Gridlines must come after the position and before the title, so this call sits between
        // them.
        AppendAxisGridlines(axis, axisSpec.MajorGridlines, axisSpec.MinorGridlines);

        var titleElement = BuildAxisTitle(axisSpec);
        // BuildAxisTitle can return null, and then no title element is written.
        if (titleElement != null) axis.Append(titleElement);

        // SourceLinked stays null when the spec has no source-linked flag, so the attribute is
        // omitted rather than written as false.
        axis.Append(new DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat()
        {
            FormatCode = ChartNumberFormatOrGeneral(axisSpec.NumberFormatCode),
            SourceLinked = !axisSpec.HasNumberFormatSourceLinked ? (DocumentFormat.OpenXml.BooleanValue?)null : axisSpec.NumberFormatSourceLinked
        });

        axis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark() { Val = MapTickMark(axisSpec.MajorTickMark) });
        axis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MinorTickMark() { Val = MapTickMark(axisSpec.MinorTickMark) });

        // An Unspecified tick label position leaves the element out entirely.
        if (axisSpec.TickLabelPosition != Bradavel.Coworker.Pptx.TickLabelPosition.Unspecified)
        {
            axis.Append(new DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition()
            {
                Val = MapTickLabelPosition(axisSpec.TickLabelPosition)
            });
        }

        AppendAxisLineShapeProperties(axis, axisSpec.Line);

        if (axisSpec.TextStyle != null)
        {
            // BuildTextProperties may yield null for a style with nothing to emit, so the result
            // is checked before appending.
            var tp = BuildTextProperties(axisSpec.TextStyle, true);
            if (tp != null) axis.Append(tp);
        }

        // Crossing settings name the other axis by the id RequiredCrossingAxisId reads from the
        // spec. They must follow the line and text properties in the sequence.
        AppendAxisCrossing(axis, axisSpec, RequiredCrossingAxisId(axisSpec));
        // Label options come between the crossing settings and the label offset and skip elements
        // added below.
        AppendCategoryAxisLabelOptions(axis, axisSpec);

        // The remaining children use AddChild, which the Open XML SDK places by schema position
        // rather than simply at the end.
        if (axisSpec.HasLabelOffsetPercent)
        {
            axis.AddChild(new DocumentFormat.OpenXml.Drawing.Charts.LabelOffset()
            {
                Val = (ushort)axisSpec.LabelOffsetPercent
            });
        }

        // A zero interval writes nothing. The value is clamped to int.MaxValue before the cast, so
        // 3,000,000,000 becomes 2,147,483,647 instead of wrapping negative.
        if (axisSpec.HasTickLabelInterval && axisSpec.TickLabelInterval > 0)
        {
            axis.AddChild(new DocumentFormat.OpenXml.Drawing.Charts.TickLabelSkip()
            {
                Val = (int)Math.Min(axisSpec.TickLabelInterval, (uint)int.MaxValue)
            });
        }

        // Tick-mark skip uses the same zero check and clamp as tick-label skip.
        if (axisSpec.HasTickMarkInterval && axisSpec.TickMarkInterval > 0)
        {
            axis.AddChild(new DocumentFormat.OpenXml.Drawing.Charts.TickMarkSkip()
            {
                Val = (int)Math.Min(axisSpec.TickMarkInterval, (uint)int.MaxValue)
            });
        }

        // The axis joins the plot area only after all its children are in place.
        plotArea.Append(axis);
    }

    /// <summary>
    /// Unlike AppendCategoryAxis, this takes both ids from the caller and uses full scaling from
    /// BuildAxisScaling. It also ends with time-unit children that a category axis does not have.
    /// </summary>
    private static void AppendDateAxis(DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea, Bradavel.Coworker.Pptx.Axis axisSpec, uint axisId, uint crossingAxisId)
    {
        // Create date axis
        var dateAxis = new DocumentFormat.OpenXml.Drawing.Charts.DateAxis(
            new DocumentFormat.OpenXml.Drawing.Charts.AxisId() { Val = axisId });

        // Scaling must follow the axis id directly, so it is appended first.
        dateAxis.Append(BuildAxisScaling(axisSpec));
        // Append Delete element (axis visibility)
        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.Delete() { Val = axisSpec.Deleted });

        // An Unspecified position falls back to Bottom, the same default as the category axis.
        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.AxisPosition()
        {
            Val = (axisSpec.Position == Bradavel.Coworker.Pptx.AxisPosition.Unspecified
                ? DocumentFormat.OpenXml.Drawing.Charts.AxisPositionValues.Bottom
                : MapAxisPosition(axisSpec.Position))
        });

        AppendAxisGridlines(dateAxis, axisSpec.MajorGridlines, axisSpec.MinorGridlines);

        var titleElement = BuildAxisTitle(axisSpec);
        if (titleElement != null)
        {
            dateAxis.Append(titleElement);
        }

        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat()
        {
            FormatCode = ChartNumberFormatOrGeneral(axisSpec.NumberFormatCode),
            SourceLinked = !axisSpec.HasNumberFormatSourceLinked ? (DocumentFormat.OpenXml.BooleanValue?)null : axisSpec.NumberFormatSourceLinked
        });

        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark()
        {
            Val = MapTickMark(axisSpec.MajorTickMark)
        });

        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MinorTickMark()
        {
            Val = MapTickMark(axisSpec.MinorTickMark)
        });

        if (axisSpec.TickLabelPosition != Bradavel.Coworker.Pptx.TickLabelPosition.Unspecified)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition()
            {
                Val = MapTickLabelPosition(axisSpec.TickLabelPosition)
            });
        }

        AppendAxisLineShapeProperties(dateAxis, axisSpec.Line);

        if (axisSpec.TextStyle != null)
        {
            var tp = BuildTextProperties(axisSpec.TextStyle, true);
            if (tp != null) dateAxis.Append(tp);
        }

        // The crossing element names crossingAxisId; AppendCategoryValueAxes passes the value axis
        // id here.
        AppendAxisCrossing(dateAxis, axisSpec, crossingAxisId);
        // AutoLabeled is always written as true, and it must precede the label offset in the
        // date-axis sequence.
        dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.AutoLabeled() { Val = true });
        if (axisSpec.HasLabelOffsetPercent)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.LabelOffset()
            {
                Val = (ushort)axisSpec.LabelOffsetPercent
            });
        }

        // Base unit, major unit, major time unit, minor unit and minor time unit are each written
        // only when the spec flags them. They are appended in that fixed order, which the schema
        // requires.
        if (axisSpec.HasBaseTimeUnit)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.BaseTimeUnit()
            {
                Val = MapTimeUnit(axisSpec.BaseTimeUnit)
            });
        }

        if (axisSpec.HasMajorUnit)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MajorUnit()
            {
                Val = axisSpec.MajorUnit
            });
        }

        if (axisSpec.HasMajorTimeUnit)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MajorTimeUnit()
            {
                Val = MapTimeUnit(axisSpec.MajorTimeUnit)
            });
        }

        if (axisSpec.HasMinorUnit)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MinorUnit()
            {
                Val = axisSpec.MinorUnit
            });
        }

        if (axisSpec.HasMinorTimeUnit)
        {
            dateAxis.Append(new DocumentFormat.OpenXml.Drawing.Charts.MinorTimeUnit()
            {
                Val = MapTimeUnit(axisSpec.MinorTimeUnit)
            });
        }

        // Appending last keeps the plot area from holding a partly built axis.
        plotArea.Append(dateAxis);
    }
}

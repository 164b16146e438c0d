/*
 * Builds the value-axis (c:valAx) and series-axis (c:serAx) elements of a chart's plot area from
 * an axis description and appends them to that plot area. Each axis element's children are
 * appended one after another in the sequence the chart schema requires, and shared helpers supply
 * the scaling, gridlines, unit and display-unit pieces. Optional parts are written only when the
 * input marks them as present. Invalid or incomplete input raises an exception instead of
 * producing a partial axis.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;

internal static partial class ExportCharts {
    /// <summary>
    /// Children are appended in schema order: id, scaling, delete, position, gridlines, title,
    /// number format, tick marks, tick label position, line, text, crossing, crossBetween, then
    /// units. Append does not reorder, so moving a step would write out-of-sequence XML. The caller
    /// passes both ids; the axis description's own ids are not read here.
    /// </summary>
    private static void AppendValueAxis(
        PlotArea plotArea,
        Bradavel.Coworker.Pptx.Axis axis,
        uint axisId,
        uint crossingAxisId)
    {
        var valueAx = new ValueAxis(
            new AxisId { Val = axisId }
        );
        valueAx.Append(BuildValueAxisScaling(axis));
        valueAx.Append(new Delete { Val = axis.Deleted });
        // An unspecified position falls back to Left rather than being omitted, so c:axPos is
        // always written.
        valueAx.Append(
            new AxisPosition {
                Val = axis.Position == Bradavel.Coworker.Pptx.AxisPosition.Unspecified
                    ? AxisPositionValues.Left
                    : MapAxisPosition(axis.Position)
            }
        );
        AppendAxisGridlines(
            valueAx,
            axis.MajorGridlines,
            axis.MinorGridlines
        );
        var title = BuildAxisTitle(axis);
        if (title != null) {
            valueAx.Append(title);
        }
        // The number format is always written. SourceLinked stays null when the input has no
        // explicit flag, so the attribute is left off instead of being written as false.
        valueAx.Append(
            new NumberingFormat {
                FormatCode = ChartNumberFormatOrGeneral(
                    axis.NumberFormatCode
                ),
                SourceLinked = axis.HasNumberFormatSourceLinked
                    ? axis.NumberFormatSourceLinked
                    : null
            }
        );
        valueAx.Append(
            new MajorTickMark {
                Val = MapTickMark(axis.MajorTickMark)
            }
        );
        valueAx.Append(
            new MinorTickMark {
                Val = MapTickMark(axis.MinorTickMark)
            }
        );
        // c:tickLblPos is written only for a specified value; Unspecified omits the element
        // entirely.
        if (axis.TickLabelPosition != Bradavel.Coworker.Pptx.TickLabelPosition.Unspecified) {
            valueAx.Append(
                new TickLabelPosition {
                    Val = MapTickLabelPosition(axis.TickLabelPosition)
                }
            );
        }
        AppendAxisLineShapeProperties(valueAx, axis.Line);
        // BuildTextProperties can return null even for a non-null style, so both checks are needed
        // before appending.
        if (axis.TextStyle != null) {
            var textProperties = BuildTextProperties(axis.TextStyle, true);
            if (textProperties != null) {
                valueAx.Append(textProperties);
            }
        }
        AppendAxisCrossing(valueAx, axis, crossingAxisId);
        // c:crossBetween is always written and defaults to Between. It must come after the
        // crossing elements and before the unit elements.
        valueAx.Append(
            new CrossBetween {
                Val = axis.CrossBetween == Bradavel.Coworker.Pptx.CrossBetween.Unspecified
                    ? CrossBetweenValues.Between
                    : MapCrossBetween(axis.CrossBetween)
            }
        );
        AppendValueAxisUnits(valueAx, axis);
        plotArea.Append(valueAx);
    }
    /// <summary>
    /// Unlike the value axis, both ids come from the axis description, and a missing one throws.
    /// The position defaults to Top. No gridlines, title, number format, min/max or log base are
    /// written.
    /// </summary>
    private static void AppendSeriesAxisFromProto(
        PlotArea plotArea, Bradavel.Coworker.Pptx.Axis axis) {
        // The scaling here carries only orientation, so any Min or Max on the axis is ignored for
        // this element.
        var seriesAx = new SeriesAxis(
            new AxisId { Val = RequiredAxisId(axis, "series") },
            new Scaling(
                new Orientation {
                    Val = MapAxisOrientation(axis.Orientation)
                }
            ),
            new Delete { Val = axis.Deleted },
            new AxisPosition {
                Val =
                    axis.Position == Bradavel.Coworker.Pptx.AxisPosition.Unspecified
                    ? A.Charts.AxisPositionValues.Top
                    : MapAxisPosition(axis.Position)
            },
            new MajorTickMark {
                Val = MapTickMark(axis.MajorTickMark)
            },
            new MinorTickMark {
                Val = MapTickMark(axis.MinorTickMark)
            }
        );
        if (axis.TickLabelPosition != Bradavel.Coworker.Pptx.TickLabelPosition.Unspecified) {
            seriesAx.Append(
                new TickLabelPosition {
                    Val = MapTickLabelPosition(axis.TickLabelPosition)
                }
            );
        }
        AppendAxisLineShapeProperties(seriesAx, axis.Line);
        if (axis.TextStyle != null) {
            var textProperties = BuildTextProperties(axis.TextStyle, true);
            if (textProperties != null) {
                seriesAx.Append(textProperties);
            }
        }
        AppendAxisCrossing(
            seriesAx, axis, RequiredCrossingAxisId(axis));
        plotArea.Append(seriesAx);
    }
    /// <summary>
    /// A null axis is tolerated: orientation maps from Unspecified and no bounds are added. For
    /// example, HasMin true with Min 0 and HasMax false gives a scaling with only a minimum of 0.
    /// </summary>
    private static Scaling BuildAxisScaling(Bradavel.Coworker.Pptx.Axis axis) {
        var scaling = new Scaling(
            new Orientation {
                Val = MapAxisOrientation(axis?.Orientation ??
                    Bradavel.Coworker.Pptx.AxisOrientation.Unspecified)
            }
        );
        if (axis?.HasMin == true) {
            scaling.MinAxisValue = new MinAxisValue { Val = axis.Min };
        }
        if (axis?.HasMax == true) {
            scaling.MaxAxisValue = new MaxAxisValue { Val = axis.Max };
        }
        return scaling;
    }
    /// <summary>
    /// The log base must be finite and within 2 to 1000 inclusive. For example, 10 passes, while
    /// 1.5, 1001 or NaN throws before anything is added to the scaling.
    /// </summary>
    private static Scaling BuildValueAxisScaling(Bradavel.Coworker.Pptx.Axis axis) {
        var scaling = BuildAxisScaling(axis);
        if (axis?.HasLogBase == true) {
            if (!double.IsFinite(axis.LogBase) || axis.LogBase < 2 ||
                    axis.LogBase > 1000) {
                throw new InvalidOperationException(
                    $"Chart logarithmic axis base {axis.LogBase} is " +
                    "outside the SDK range.");
            }
            scaling.LogBase = new LogBase { Val = axis.LogBase };
        }
        return scaling;
    }
    /// <summary>
    /// Major unit, minor unit and display units are appended in that order because they are the
    /// last children of c:valAx. Each unit is written only when its Has flag is set.
    /// </summary>
    private static void AppendValueAxisUnits(
        ValueAxis valueAx, Bradavel.Coworker.Pptx.Axis axis) {
        if (axis?.HasMajorUnit == true) {
            valueAx.Append(new MajorUnit { Val = axis.MajorUnit });
        }
        if (axis?.HasMinorUnit == true) {
            valueAx.Append(new MinorUnit { Val = axis.MinorUnit });
        }
        var displayUnits =
            BuildAxisDisplayUnits(axis?.DisplayUnits);
        if (displayUnits != null) {
            valueAx.Append(displayUnits);
        }
    }
    /// <summary>
    /// Returns null when there are no display units, so the caller appends nothing. Exactly one
    /// unit choice must be set. None, an unspecified built-in unit, or an unrecognised choice all
    /// throw.
    /// </summary>
    private static DisplayUnits BuildAxisDisplayUnits(
        Bradavel.Coworker.Pptx.AxisDisplayUnits displayUnits) {
        if (displayUnits == null) {
            return null;
        }
        var result = new DisplayUnits();
        switch (displayUnits.UnitCase) {
            case Bradavel.Coworker.Pptx.AxisDisplayUnits.UnitOneofCase.None:
                throw new InvalidOperationException(
                    "Chart axis display units require a built-in or " +
                    "custom unit.");
            case Bradavel.Coworker.Pptx.AxisDisplayUnits.UnitOneofCase.BuiltInUnit:
                if (displayUnits.BuiltInUnit ==
                        Bradavel.Coworker.Pptx.AxisDisplayUnits.Types.BuiltInUnit.Unspecified) {
                    throw new InvalidOperationException(
                        "Chart axis built-in display units cannot be " +
                        "unspecified.");
                }
                // The unit element is appended before the optional label, matching the schema
                // order within c:dispUnits.
                result.Append(new BuiltInUnit {
                    Val = MapAxisDisplayUnit(displayUnits.BuiltInUnit)
                });
                break;
            case Bradavel.Coworker.Pptx.AxisDisplayUnits.UnitOneofCase.CustomUnit:
                result.Append(new CustomDisplayUnit {
                    Val = displayUnits.CustomUnit
                });
                break;
            default:
                throw new NotSupportedException(
                    "Unsupported chart axis display-unit choice " +
                    $"{displayUnits.UnitCase}.");
        }
        if (displayUnits.Label != null) {
            result.Append(BuildAxisDisplayUnitLabel(displayUnits.Label));
        }
        return result;
    }
    /// <summary>
    /// Each part of the label is optional and is assigned through the typed properties. The SDK
    /// places those properties in schema order regardless of the order they are set here.
    /// </summary>
    private static DisplayUnitsLabel BuildAxisDisplayUnitLabel(
        Bradavel.Coworker.Pptx.AxisDisplayUnitLabel label) {
        var result = new DisplayUnitsLabel();
        var layout = BuildManualLayout(label.ManualLayout);
        if (layout != null) {
            result.Layout = layout;
        }
        if (label.ChartText != null) {
            result.ChartText = BuildClassicChartText(label.ChartText);
        }
        var shapeProperties = BuildChartShapeProperties(
            label.Fill, label.Stroke);
        if (shapeProperties != null) {
            result.ChartShapeProperties = shapeProperties;
        }
        var textProperties = BuildTextProperties(label.TextStyle, true);
        if (textProperties != null) {
            result.TextProperties = textProperties;
        }
        return result;
    }
    /// <summary>
    /// The role appears only in the error text. For example, "series" gives "Combo chart series
    /// axis export requires c:axId."
    /// </summary>
    private static uint RequiredAxisId(Bradavel.Coworker.Pptx.Axis axis, string role) {
        if (!axis.HasId) {
            throw new InvalidOperationException(
                $"Combo chart {role} axis export requires c:axId.");
        }
        return axis.Id;
    }
    private static uint RequiredCrossingAxisId(Bradavel.Coworker.Pptx.Axis axis) {
        if (!axis.HasCrossingAxisId) {
            throw new InvalidOperationException(
                "Combo chart axis export requires c:crossAx.");
        }
        return axis.CrossingAxisId;
    }
    /// <summary>
    /// A non-null line always produces its gridline element. Shape properties are added inside it
    /// only when the builder returns some, so an empty element is possible. Major gridlines are
    /// appended before minor ones to follow the schema order.
    /// </summary>
    private static void AppendAxisGridlines(
        OpenXmlCompositeElement axis,
        Bradavel.Coworker.Pptx.Line major,
        Bradavel.Coworker.Pptx.Line minor) {
        if (major != null) {
            var element = new MajorGridlines();
            var properties = BuildChartShapeProperties(null, major);
            if (properties != null) {
                element.Append(properties);
            }
            axis.Append(element);
        }
        if (minor != null) {
            var element = new MinorGridlines();
            var properties = BuildChartShapeProperties(null, minor);
            if (properties != null) {
                element.Append(properties);
            }
            axis.Append(element);
        }
    }
}

/*
 * Turns Open XML chart axis elements into the reader's `Axis` model, with separate paths for value
 * axes and series axes. Each axis is built in one pass by copying optional attributes only when
 * present and calling shared helpers for identity, crossing, display units and title. The crossing
 * and display-unit helpers reject contradictory or incomplete markup by throwing
 * `InvalidOperationException`. `ParseManualLayout` and `ParseTextStyle` return null unless at
 * least one field is set. `TakeAxisByPosition` removes the axis it returns from the caller's list.
 */
using System;
using System.Collections.Generic;
using Bradavel.Coworker.Pptx;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Dml = DocumentFormat.OpenXml.Drawing;
using Math = System.Math;

public partial class PptxReader
{
    /// <summary>
    /// Returns the paragraph only when the sequence holds exactly one paragraph. It returns that
    /// paragraph's run properties only when exactly one run or field exists. For example, one
    /// paragraph with two runs gives (paragraph, null), and two paragraphs give (null, null)
    /// however many runs they hold. A paragraph with a single run gives that run's `RunProperties`,
    /// which may itself be null.
    /// </summary>
    private static (Dml.Paragraph? Paragraph, Dml.TextCharacterPropertiesType? RunProperties)
        GetSingleChartTextParagraphAndRunProperties(IEnumerable<Dml.Paragraph>? paragraphs)
    {
        // A null sequence is treated the same as an empty one.
        if (paragraphs is null)
        {
            return (null, null);
        }

        Dml.Paragraph? firstParagraph = null;
        Dml.TextCharacterPropertiesType? firstRunProperties = null;
        var paragraphCount = 0;
        var fragmentCount = 0;

        // The loop walks every paragraph rather than stopping at the second, so the fragment count
        // covers all paragraphs, although a count above one paragraph discards it anyway.
        foreach (var paragraph in paragraphs)
        {
            paragraphCount++;
            if (paragraphCount == 1)
            {
                firstParagraph = paragraph;
            }

            foreach (var child in paragraph.ChildElements)
            {
                Dml.TextCharacterPropertiesType? runProperties = null;

                if (child is Dml.Run run)
                {
                    runProperties = run.RunProperties;
                }
                else if (child is Dml.Field field)
                {
                    runProperties = field.RunProperties;
                }
                else
                {
                    // Children that are neither runs nor fields, such as paragraph properties or
                    // breaks, are skipped and do not count as fragments.
                    continue;
                }

                // A run or field is counted even when it has no run properties, so a second
                // property-less run still clears the result to null.
                fragmentCount++;
                if (fragmentCount == 1)
                {
                    firstRunProperties = runProperties;
                }
            }
        }

        if (paragraphCount != 1)
        {
            return (null, null);
        }

        return (firstParagraph, fragmentCount == 1 ? firstRunProperties : null);
    }

    /// <summary>
    /// Text style here comes only from the first paragraph's default run properties plus body
    /// properties. Paragraph alignment and explicit run properties are not read on this path,
    /// unlike `ParseTextStyle`.
    /// </summary>
    private static Axis ParseValueAxis(Dml.Charts.ValueAxis v)
    {
        var axis = new Axis();
        ApplyAxisIdentity(
            axis,
            Axis.Types.AxisKind.Value,
            v.AxisId?.Val?.Value,
            v.CrossingAxis?.Val?.Value);

        var shapeProps = v.ChartShapeProperties;
        var outline = shapeProps?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();

        var textProps = v.TextProperties;
        var para = textProps?.GetFirstChild<Dml.Paragraph>();
        var defaultRunProps = para?.ParagraphProperties
            ?.GetFirstChild<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>();

        // `textStyle` may be null when there are no default run properties. In that case the body
        // properties below are not applied at all.
        var textStyle = DefaultRunPropertiesToTextStyle(defaultRunProps);
        axis.TextStyle = textStyle;

        axis.Line = ParseLine(outline);

        // Body properties: text orientation, rotation, insets, anchor.
        var bodyProps = textProps?.BodyProperties;
        if (textStyle is not null && bodyProps is not null)
        {
            // Anchor and vertical mode are assigned whenever body properties exist, so absent
            // attributes still pass null through the mapping functions.
            textStyle.Anchor = AnchorToAnchorType(bodyProps.Anchor?.HasValue == true ? bodyProps.Anchor.Value : null);
            textStyle.Vertical = VerticalToVerticalType(bodyProps.Vertical?.Value);
            if (bodyProps.Rotation?.Value is int rot)
            {
                // DrawingML angles are in 60000ths of a degree, so rot = -2700000 becomes -45, and
                // 5400000 becomes 90.
                textStyle.Rotation = (int)Math.Round(rot / 60000.0);
            }
            // Insets are copied unchanged in their stored DrawingML units (EMUs), without
            // conversion.
            if (bodyProps.BottomInset?.Value is int bió)
            {
                textStyle.BottomInset = bió;
            }
            if (bodyProps.LeftInset?.Value is int liot)
            {
                textStyle.LeftInset = liot;
            }
            if (bodyProps.RightInset?.Value is int riot)
            {
                textStyle.RightInset = riot;
            }
            if (bodyProps.TopInset?.Value is int tiot)
            {
                textStyle.TopInset = tiot;
            }
        }

        var nf = v.NumberingFormat;
        // The format code and source-linked flag are each assigned only when present, so a missing
        // attribute leaves the `Axis` default in place.
        if (nf?.FormatCode?.Value is not null)
        {
            axis.NumberFormatCode = nf.FormatCode.Value;
        }

        if (nf?.SourceLinked?.Value is bool nffsl)
        {
            axis.NumberFormatSourceLinked = nf.SourceLinked.Value;
        }

        var scaling = v.Scaling;
        // Min, max and log base are set individually when present. Orientation is mapped whenever
        // a scaling element exists, even if its orientation child is missing.
        if (scaling is not null)
        {
            if (scaling.MinAxisValue?.Val?.Value is double min)
            {
                axis.Min = min;
            }
            if (scaling.MaxAxisValue?.Val?.Value is double max)
            {
                axis.Max = max;
            }
            if (scaling.LogBase?.Val?.Value is double logBase)
            {
                axis.LogBase = logBase;
            }
            axis.Orientation = MapAxisOrientation(scaling.Orientation?.Val?.Value);
        }

        // Major and minor units are located with `GetFirstChild` and set only when their value is
        // present.
        if (v.GetFirstChild<Dml.Charts.MajorUnit>()?.Val?.Value is double majUnit)
        {
            axis.MajorUnit = majUnit;
        }

        if (v.GetFirstChild<Dml.Charts.MinorUnit>()?.Val?.Value is double minUnit)
        {
            axis.MinorUnit = minUnit;
        }

        // May throw if the display units element is incomplete or contradictory.
        ApplyAxisDisplayUnits(axis, v.GetFirstChild<Dml.Charts.DisplayUnits>());

        var majGridlines = v.MajorGridlines?.ChartShapeProperties
            ?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();
        // Gridlines are recorded only when `ParseLine` yields a stroke for their outline. A
        // gridlines element without a usable outline leaves the property unset.
        var majGridlinesStroke = ParseLine(majGridlines);
        if (majGridlinesStroke is not null)
        {
            axis.MajorGridlines = majGridlinesStroke;
        }

        var minGridlines = v.MinorGridlines?.ChartShapeProperties
            ?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();
        var minGridlinesStroke = ParseLine(minGridlines);
        if (minGridlinesStroke is not null)
        {
            axis.MinorGridlines = minGridlinesStroke;
        }

        // Position, tick marks and tick label position are always assigned, passing null to the
        // mappers when the element is missing.
        axis.Position = MapAxisPosition(v.AxisPosition?.Val?.Value);
        axis.MajorTickMark = MapTickMark(v.MajorTickMark?.Val?.Value);
        axis.MinorTickMark = MapTickMark(v.MinorTickMark?.Val?.Value);
        axis.TickLabelPosition = MapTickLabelPosition(v.TickLabelPosition?.Val?.Value);

        var cb = v.GetFirstChild<C.CrossBetween>();
        axis.CrossBetween = MapCrossBetween(cb?.Val?.Value);

        // May throw when both crosses and crossesAt are present, or when the present one has no
        // value.
        ApplyAxisCrossing(
            axis,
            v.GetFirstChild<C.Crosses>(),
            v.GetFirstChild<C.CrossesAt>());

        // The delete flag is copied only when its value attribute exists, otherwise `Deleted`
        // keeps its default.
        if (v.Delete?.Val is not null)
        {
            axis.Deleted = v.Delete.Val;
        }

        ApplyAxisTitle(axis, v.Title);

        return axis;
    }

    /// <summary>
    /// Requires exactly one of a built-in or custom unit, each with a value, and throws otherwise.
    /// Nothing is written to `axis` until every check has passed, so a throw leaves the axis
    /// without display units.
    /// </summary>
    private static void ApplyAxisDisplayUnits(Axis axis, C.DisplayUnits? displayUnits)
    {
        if (displayUnits is null)
        {
            return;
        }

        var protoDisplayUnits = new AxisDisplayUnits();
        var builtInUnit = displayUnits.GetFirstChild<C.BuiltInUnit>();
        var customUnit = displayUnits.GetFirstChild<C.CustomDisplayUnit>();

        // Both units present is rejected before either is inspected.
        if (builtInUnit is not null && customUnit is not null)
        {
            throw new InvalidOperationException(
                "Chart axis display units cannot contain both built-in and custom units.");
        }

        if (builtInUnit is not null)
        {
            if (builtInUnit.Val?.Value is not { } value)
            {
                throw new InvalidOperationException(
                    "A built-in chart axis display unit requires a value.");
            }

            protoDisplayUnits.BuiltInUnit = MapAxisDisplayUnit(value);
        }
        else if (customUnit is not null)
        {
            if (customUnit.Val?.Value is not { } value)
            {
                throw new InvalidOperationException(
                    "A custom chart axis display unit requires a value.");
            }

            protoDisplayUnits.CustomUnit = value;
        }
        else
        {
            throw new InvalidOperationException(
                "Chart axis display units require a built-in or custom unit.");
        }

        // The label is optional. When present it becomes an `AxisDisplayUnitLabel` even if every
        // field below is absent.
        var label = displayUnits.GetFirstChild<C.DisplayUnitsLabel>();
        if (label is not null)
        {
            // Preserve a self-closing label even when it has no direct presentation data.
            var protoLabel = new AxisDisplayUnitLabel();

            if (label.ChartText is { } chartText)
            {
                protoLabel.ChartText = ToProtoChartText(chartText);
            }

            if (ParseManualLayout(label.Layout) is { } layout)
            {
                protoLabel.ManualLayout = layout;
            }

            // Explicit text properties take precedence. The default style from the chart text is
            // consulted only when `ParseTextStyle` returns null.
            if ((ParseTextStyle(label.TextProperties)
                    ?? ParseChartTextDefaultStyle(label.ChartText)) is { } textStyle)
            {
                protoLabel.TextStyle = textStyle;
            }

            // Fill and stroke are assigned independently, so a label can carry one without the
            // other.
            var (fill, stroke) = ParseChartShapeProperties(label.ChartShapeProperties);
            if (fill is not null)
            {
                protoLabel.Fill = fill;
            }

            if (stroke is not null)
            {
                protoLabel.Stroke = stroke;
            }

            protoDisplayUnits.Label = protoLabel;
        }

        axis.DisplayUnits = protoDisplayUnits;
    }

    /// <summary>
    /// Reads a smaller set of fields than `ParseValueAxis`: no number format, scaling limits,
    /// units, gridlines, cross-between or title. Unlike the value-axis path, it uses the full
    /// `ParseTextStyle`.
    /// </summary>
    private static Axis ParseSeriesAxis(Dml.Charts.SeriesAxis s)
    {
        var shapeProps = s.ChartShapeProperties;
        var outline = shapeProps?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();

        var axis = new Axis
        {
            TextStyle = ParseTextStyle(s.TextProperties),
            Line = ParseLine(outline),
            Position = MapAxisPosition(s.AxisPosition?.Val?.Value),
            Orientation = MapAxisOrientation(s.Scaling?.Orientation?.Val?.Value),
            MajorTickMark = MapTickMark(s.MajorTickMark?.Val?.Value),
            MinorTickMark = MapTickMark(s.MinorTickMark?.Val?.Value),
            TickLabelPosition = MapTickLabelPosition(s.TickLabelPosition?.Val?.Value)
        };
        // Identity is applied after the initializer, so any fields it sets come after those above.
        ApplyAxisIdentity(
            axis,
            Axis.Types.AxisKind.Series,
            s.AxisId?.Val?.Value,
            s.CrossingAxis?.Val?.Value);

        ApplyAxisCrossing(
            axis,
            s.GetFirstChild<C.Crosses>(),
            s.GetFirstChild<C.CrossesAt>());

        if (s.Delete?.Val is not null)
        {
            axis.Deleted = s.Delete.Val;
        }

        return axis;
    }

    /// <summary>
    /// Both crossing elements present throws. A `crossesAt` sets the numeric crossing value and
    /// marks the mode as `At`. A `crosses` element maps its value. Neither leaves the axis
    /// unchanged.
    /// </summary>
    private static void ApplyAxisCrossing(
        Axis axis,
        C.Crosses? crosses,
        C.CrossesAt? crossesAt)
    {
        if (crosses is not null && crossesAt is not null)
        {
            throw new InvalidOperationException(
                "A chart axis cannot contain both crosses and crossesAt.");
        }

        // The value check throws before any assignment, so a failing `crossesAt` leaves
        // `CrossValue` and `Crosses` untouched.
        if (crossesAt is not null)
        {
            if (crossesAt.Val?.Value is not { } c)
            {
                throw new InvalidOperationException(
                    "A chart axis crossesAt element requires a value.");
            }

            axis.CrossValue = c;
            axis.Crosses = Bradavel.Coworker.Pptx.Crosses.At;
            return;
        }

        if (crosses is not null)
        {
            if (crosses.Val?.Value is not { } c)
            {
                throw new InvalidOperationException(
                    "A chart axis crosses element requires a value.");
            }

            axis.Crosses = MapCrosses(c);
        }
    }

    /// <summary>
    /// Two full passes make a primary match anywhere in the list win over an earlier fallback
    /// match. For [Left, Bottom] with primary Bottom and fallback Left, it returns Bottom and
    /// leaves [Left]. The matched axis is removed, so repeated calls never return the same axis
    /// twice. With no match it returns null and the list is unchanged.
    /// </summary>
    private static Axis? TakeAxisByPosition(
        List<Axis> axes, AxisPosition primary, AxisPosition fallback)
    {
        for (var i = 0; i < axes.Count; i++)
        {
            if (axes[i].Position == primary)
            {
                var axis = axes[i];
                axes.RemoveAt(i);
                return axis;
            }
        }

        for (var i = 0; i < axes.Count; i++)
        {
            if (axes[i].Position == fallback)
            {
                var axis = axes[i];
                axes.RemoveAt(i);
                return axis;
            }
        }

        return null;
    }

    /// <summary>
    /// Creates the result lazily on the first field that is present. A layout with no values, or
    /// only target and mode values that map to `Unspecified`, yields null rather than an empty
    /// object.
    /// </summary>
    private static ManualLayout? ParseManualLayout(Dml.Charts.Layout? layout)
    {
        if (layout is null)
        {
            return null;
        }

        var ml = layout.ManualLayout;
        if (ml is null)
        {
            return null;
        }

        ManualLayout? result = null;

        if (ml.Left?.Val is not null)
        {
            result ??= new ManualLayout();
            result.X = ml.Left.Val.Value;
        }

        if (ml.Top?.Val is not null)
        {
            result ??= new ManualLayout();
            result.Y = ml.Top.Val.Value;
        }

        if (ml.Width?.Val is not null)
        {
            result ??= new ManualLayout();
            result.W = ml.Width.Val.Value;
        }

        if (ml.Height?.Val is not null)
        {
            result ??= new ManualLayout();
            result.H = ml.Height.Val.Value;
        }

        // An unrecognized target maps to `Unspecified` and is dropped, so it neither sets a field
        // nor forces creation of the result.
        if (ml.LayoutTarget?.Val?.Value is { } target)
        {
            var mapped = MapManualLayoutTarget(target);
            if (mapped != ManualLayout.Types.LayoutTarget.Unspecified)
            {
                result ??= new ManualLayout();
                result.LayoutTarget = mapped;
            }
        }

        // Each mode uses the same rule as the target: only `Edge` or `Factor` are stored. Any
        // other value is ignored.
        if (ml.LeftMode?.Val is not null)
        {
            var mapped = MapManualLayoutMode(ml.LeftMode.Val.Value);
            if (mapped != ManualLayout.Types.LayoutMode.Unspecified)
            {
                result ??= new ManualLayout();
                result.XMode = mapped;
            }
        }

        if (ml.TopMode?.Val is not null)
        {
            var mapped = MapManualLayoutMode(ml.TopMode.Val.Value);
            if (mapped != ManualLayout.Types.LayoutMode.Unspecified)
            {
                result ??= new ManualLayout();
                result.YMode = mapped;
            }
        }

        if (ml.WidthMode?.Val is not null)
        {
            var mapped = MapManualLayoutMode(ml.WidthMode.Val.Value);
            if (mapped != ManualLayout.Types.LayoutMode.Unspecified)
            {
                result ??= new ManualLayout();
                result.WMode = mapped;
            }
        }

        if (ml.HeightMode?.Val is not null)
        {
            var mapped = MapManualLayoutMode(ml.HeightMode.Val.Value);
            if (mapped != ManualLayout.Types.LayoutMode.Unspecified)
            {
                result ??= new ManualLayout();
                result.HMode = mapped;
            }
        }

        return result;
    }

    /// <summary>
    /// Anything other than `Inner` or `Outer` becomes `Unspecified`, which `ParseManualLayout`
    /// treats as absent.
    /// </summary>
    private static ManualLayout.Types.LayoutTarget MapManualLayoutTarget(
        C.LayoutTargetValues target) =>
        target == C.LayoutTargetValues.Inner ?
            ManualLayout.Types.LayoutTarget.Inner :
            target == C.LayoutTargetValues.Outer ?
                ManualLayout.Types.LayoutTarget.Outer :
                ManualLayout.Types.LayoutTarget.Unspecified;

    /// <summary>
    /// Anything other than `Edge` or `Factor` becomes `Unspecified`, which `ParseManualLayout`
    /// treats as absent.
    /// </summary>
    private static ManualLayout.Types.LayoutMode MapManualLayoutMode(
        C.LayoutModeValues mode) =>
        mode == C.LayoutModeValues.Edge ?
            ManualLayout.Types.LayoutMode.Edge :
            mode == C.LayoutModeValues.Factor ?
                ManualLayout.Types.LayoutMode.Factor :
                ManualLayout.Types.LayoutMode.Unspecified;

    /// <summary>
    /// Builds the style in layers: default run properties, then paragraph alignment, then body
    /// properties, then the first run's properties. Only the first paragraph and its first run are
    /// read. Null input or no usable data returns null.
    /// </summary>
    private static TextStyle? ParseTextStyle(C.TextProperties? tp)
    {
        if (tp is null)
        {
            return null;
        }

        var paragraph = tp.GetFirstChild<Dml.Paragraph>();
        var paraProps = paragraph?.ParagraphProperties;
        var defaultRunProps = paraProps?.GetFirstChild<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>();

        TextStyle? ts = DefaultRunPropertiesToTextStyle(defaultRunProps);
        if (paraProps?.Alignment?.Value is { } alignment)
        {
            ts ??= new TextStyle();
            ts.Alignment = AlignmentToAlignmentType(alignment);
        }

        var bodyProps = tp.BodyProperties;
        if (bodyProps is not null)
        {
            // When a style already exists, `candidate` is that same object, so population changes
            // it in place whatever `populated` returns. A fresh object is kept only if something
            // was populated, and is otherwise discarded.
            var candidate = ts ?? new TextStyle();
            var populated = PopulateTextStyleFromBodyProperties(candidate, bodyProps);
            if (populated)
            {
                ts = candidate;
            }
        }

        // Only the first `Run` is read. Fields and later runs in the paragraph do not contribute.
        var runProps = paragraph?.GetFirstChild<Dml.Run>()?.RunProperties;
        if (runProps is not null)
        {
            // Same adopt-only-if-populated rule as for body properties, applied after them.
            var candidate = ts ?? new TextStyle();
            var populated = PopulateTextStyleFromRunProperties(candidate, runProps);
            if (populated)
            {
                ts = candidate;
            }
        }

        return ts;
    }

    /// <summary>
    /// Null and any value outside the six listed kinds both map to `Unspecified`.
    /// </summary>
    private static TrendlineType MapTrendlineType(C.TrendlineValues? v)
    {
        if (v is not { } value)
        {
            return TrendlineType.Unspecified;
        }

        return value == C.TrendlineValues.Linear ? TrendlineType.Linear :
               value == C.TrendlineValues.Exponential ? TrendlineType.Exponential :
               value == C.TrendlineValues.Logarithmic ? TrendlineType.Logarithmic :
               value == C.TrendlineValues.Polynomial ? TrendlineType.Polynomial :
               value == C.TrendlineValues.Power ? TrendlineType.Power :
               value == C.TrendlineValues.MovingAverage ? TrendlineType.MovingAverage :
               TrendlineType.Unspecified;
    }
}

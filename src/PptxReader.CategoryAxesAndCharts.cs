/*
 * Converts chart and shape data read from a presentation package into the program's own model
 * types. ApplyTransform maps an element's bounding box through a group transform and mirrors it on
 * negative scales. ParseCategoryAxis builds an Axis from a c:catAx element.
 * ParseCategoriesFromSeries reads series category labels from one of six sources. Its string and
 * numeric caches pass through NormalizeCategoryCache, which drops indices and point count when
 * they carry no extra information. ExtractCharts walks classic chart parts and then extended chart
 * parts, and ApplyChartExAxes picks the X and Y axes for extended charts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public partial class PptxReader
{
    /// <summary>
    /// A negative scale mirrors the box, so its far edge becomes the new near edge and the matching
    /// flip flag is toggled. Example: ScaleX -1, XEmu 100, WidthEmu 50, OffsetX 1000 gives XEmu
    /// -1*(100+50)+1000 = 850, WidthEmu 50, and HorizontalFlip inverted. The casts to long truncate
    /// toward zero, and Rotation is copied unchanged.
    /// </summary>
    public static void ApplyTransform(Bradavel.Coworker.Pptx.Element element, GroupTransform transform)
    {
        // An element with no box has nothing to place, so it is returned untouched.
        if (element.Bbox == null) return;
        var original = element.Bbox;
        var hFlip = original.HorizontalFlip;
        var vFlip = original.VerticalFlip;
        if (transform.ScaleX < 0) hFlip = !hFlip;
        if (transform.ScaleY < 0) vFlip = !vFlip;
        // A new BoundingBox replaces the reference; the original object is not modified.
        element.Bbox = new Bradavel.Coworker.Pptx.BoundingBox
        {
            XEmu = (long)(transform.ScaleX * (original.XEmu + (transform.ScaleX < 0 ? original.WidthEmu : 0))) + transform.OffsetX,
            YEmu = (long)(transform.ScaleY * (original.YEmu + (transform.ScaleY < 0 ? original.HeightEmu : 0))) + transform.OffsetY,
            WidthEmu = (long)(Math.Abs(transform.ScaleX) * original.WidthEmu),
            HeightEmu = (long)(Math.Abs(transform.ScaleY) * original.HeightEmu),
            Rotation = original.Rotation,
            HorizontalFlip = hFlip,
            VerticalFlip = vFlip,
        };
    }

    /// <summary>
    /// Scalar axis settings are mapped in the initializer. Shared helpers then apply identity,
    /// crossing, gridlines and title. Optional child elements are copied only when present, so the
    /// model keeps its defaults for anything the XML omits.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Axis ParseCategoryAxis(
        DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis cat)
    {
        var result = new Bradavel.Coworker.Pptx.Axis
        {
            TextStyle = ParseTextStyle(cat.TextProperties),
            Line = ParseLine(cat.ChartShapeProperties?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>()),
            Position = MapAxisPosition(cat.AxisPosition?.Val?.Value),
            Orientation = MapAxisOrientation(cat.Scaling?.Orientation?.Val?.Value),
            MajorTickMark = MapTickMark(cat.MajorTickMark?.Val?.Value),
            MinorTickMark = MapTickMark(cat.MinorTickMark?.Val?.Value),
            TickLabelPosition = MapTickLabelPosition(cat.TickLabelPosition?.Val?.Value),
        };
        // The Category kind is passed here together with the axis id and the crossing-axis id,
        // each of which may be null.
        ApplyAxisIdentity(
            result,
            Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Category,
            cat.AxisId?.Val?.Value,
            cat.CrossingAxis?.Val?.Value);
        ApplyAxisCrossing(result, cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.Crosses>(),
            cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.CrossesAt>());
        var numberingFormat = cat.NumberingFormat;
        // Format code and source-linked flag are copied separately, because either one can be
        // present without the other.
        if (numberingFormat?.FormatCode?.Value != null)
        {
            result.NumberFormatCode = numberingFormat.FormatCode.Value;
        }
        if (numberingFormat?.SourceLinked?.Value is { } numberFormatSourceLinked)
        {
            result.NumberFormatSourceLinked = numberFormatSourceLinked;
        }
        ApplyAxisGridlines(result, cat.MajorGridlines, cat.MinorGridlines);
        // Skip values of zero or less are ignored, so the cast to uint only ever sees a positive
        // number.
        if (cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.TickLabelSkip>()?.Val?.Value is { } labelSkip
            && labelSkip > 0)
        {
            result.TickLabelInterval = (uint)labelSkip;
        }
        if (cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.TickMarkSkip>()?.Val?.Value is { } markSkip
            && markSkip > 0)
        {
            result.TickMarkInterval = (uint)markSkip;
        }
        if (cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.LabelOffset>()?.Val?.Value is { } labelOffset)
        {
            result.LabelOffsetPercent = labelOffset;
        }
        if (cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.LabelAlignment>()?.Val?.Value is { } labelAlignment)
        {
            // Any alignment other than center, left or right maps to Unspecified.
            result.LabelAlignment = labelAlignment switch
            {
                var v when v == DocumentFormat.OpenXml.Drawing.Charts.LabelAlignmentValues.Center =>
                    Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment.Center,
                var v when v == DocumentFormat.OpenXml.Drawing.Charts.LabelAlignmentValues.Left =>
                    Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment.Left,
                var v when v == DocumentFormat.OpenXml.Drawing.Charts.LabelAlignmentValues.Right =>
                    Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment.Right,
                _ => Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment.Unspecified,
            };
        }
        if (cat.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.NoMultiLevelLabels>()?.Val?.Value is { } noMultiLevelLabels)
        {
            result.NoMultiLevelLabels = noMultiLevelLabels;
        }
        if (cat.Delete?.Val?.Value is { } deleted)
        {
            result.Deleted = deleted;
        }
        ApplyAxisTitle(result, cat.Title);
        return result;
    }

    /// <summary>
    /// Parse <c>c:cat</c>. The six source-form variants are genuine OOXML alternatives.
    /// A multi-level cache is exposed as display levels as well as joined label strings.
    /// </summary>
    private static (List<string> Labels, List<uint> LabelIndices,
        uint? CategoryPointCount, string? CategoryFormula,
        List<Bradavel.Coworker.Pptx.CategoryPath> CategoryPaths)
        ParseCategoriesFromSeries(DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData? catData)
    {
        // With no c:cat element, Labels is null while the lists are empty, so callers must handle
        // a null Labels.
        if (catData == null)
            return (null!, [], null, null, []);

        // Sources are tried in a fixed order: string reference cache, string literal, numeric
        // reference cache, numeric reference formula only, numeric literal, then multi-level
        // string cache. The first match wins.
        if (catData.StringReference?.StringCache is { } stringCache)
        {
            var (labels, indices, pointCount) = ParseStringCategoryCache(stringCache);
            return (labels, indices, pointCount, catData.StringReference.Formula?.Text, []);
        }
        if (catData.StringLiteral is { } literal)
        {
            var (labels, indices, pointCount) = ParseStringCategoryCache(literal);
            return (labels, indices, pointCount, null, []);
        }
        if (catData.NumberReference?.NumberingCache is { } reference)
        {
            var (labels, indices, pointCount) = ParseNumericCategoryCache(reference);
            return (labels, indices, pointCount, catData.NumberReference.Formula?.Text, []);
        }
        // A numeric reference without a cache yields only its formula, with null labels. If the
        // formula is empty, the checks fall through to the remaining sources.
        if (catData.NumberReference is { } numberReference)
        {
            var formula = numberReference.Formula?.Text;
            if (!string.IsNullOrEmpty(formula)) return (null!, [], null, formula, []);
        }
        if (catData.NumberLiteral is { } numberLiteral)
        {
            var (labels, indices, pointCount) = ParseNumericCategoryCache(numberLiteral);
            return (labels, indices, pointCount, null, []);
        }
        if (catData.MultiLevelStringReference?.MultiLevelStringCache is { } multiLevelCache)
        {
            var levels = multiLevelCache.Elements<DocumentFormat.OpenXml.Drawing.Charts.Level>().ToList();
            // A multi-level cache with no levels keeps only its formula.
            if (levels.Count == 0)
                return (null!, [], null, catData.MultiLevelStringReference.Formula?.Text, []);

            var cachesByLevel =
                new List<Dictionary<uint, string>>(levels.Count);
            foreach (var level in levels)
            {
                var cache = new Dictionary<uint, string>();
                foreach (var point in level.Elements<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>())
                {
                    // A point missing idx throws. A repeated idx within one level also throws,
                    // from Dictionary.Add.
                    var index = point.Index?.Value
                        ?? throw new InvalidOperationException(
                            "A multi-level chart category point requires c:pt@idx.");
                    cache.Add(index, point.NumericValue?.Text ?? string.Empty);
                }
                cachesByLevel.Add(cache);
            }
            // The point count is required here because it, not the number of points, sets how many
            // category paths are produced.
            var pointCount = multiLevelCache.PointCount?.Val?.Value
                ?? throw new InvalidOperationException(
                    "A multi-level chart category cache requires c:ptCount.");
            // Checked conversion throws OverflowException when the count exceeds int.MaxValue.
            var count = checked((int)pointCount);
            var flattened = new List<string>(count);
            var paths = new List<Bradavel.Coworker.Pptx.CategoryPath>(count);
            // Each index takes one label per level, and an index missing from a level yields an
            // empty string. Example: level 0 {0:"A",1:"B"}, level 1 {0:"East"}, ptCount 2 gives "A
            // | East" and "B | ".
            for (uint i = 0; i < pointCount; i++)
            {
                var labelsForPath = new List<string>(cachesByLevel.Count);
                foreach (var cache in cachesByLevel)
                {
                    labelsForPath.Add(cache.TryGetValue(i, out var label)
                        ? label
                        : string.Empty);
                }
                flattened.Add(string.Join(" | ", labelsForPath));
                var path = new Bradavel.Coworker.Pptx.CategoryPath();
                path.Levels.AddRange(labelsForPath);
                paths.Add(path);
            }
            // Multi-level results never carry indices, but they always report the point count.
            return (flattened, [], pointCount,
                catData.MultiLevelStringReference.Formula?.Text, paths);
        }

        // A c:cat with none of the recognized sources yields the same empty result as a null
        // element.
        return (null!, [], null, null, []);
    }

    /// <summary>
    /// Labels follow document order, using empty text when a value is missing. A single point
    /// without idx marks the whole index list incomplete.
    /// </summary>
    private static (List<string> Labels, List<uint> Indices, uint? PointCount)
        ParseStringCategoryCache(DocumentFormat.OpenXml.Drawing.Charts.StringDataType cache)
    {
        var labels = new List<string>();
        var indices = new List<uint>();
        var indexComplete = true;
        foreach (var pt in cache.Elements<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>())
        {
            labels.Add(pt.NumericValue?.Text ?? string.Empty);
            if (pt.Index?.Value is { } index) indices.Add(index);
            else indexComplete = false;
        }
        return NormalizeCategoryCache(labels, indices, indexComplete, cache.PointCount?.Val?.Value);
    }

    /// <summary>
    /// Numeric categories are kept as their raw text, not parsed as numbers.
    /// </summary>
    private static (List<string> Labels, List<uint> Indices, uint? PointCount)
        ParseNumericCategoryCache(DocumentFormat.OpenXml.Drawing.Charts.NumberDataType cache)
    {
        var labels = new List<string>();
        var indices = new List<uint>();
        var indexComplete = true;
        foreach (var pt in cache.Elements<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
        {
            labels.Add(pt.NumericValue?.Text ?? string.Empty);
            if (pt.Index?.Value is { } index) indices.Add(index);
            else indexComplete = false;
        }
        return NormalizeCategoryCache(labels, indices, indexComplete, cache.PointCount?.Val?.Value);
    }

    /// <summary>
    /// Indices and point count survive only when they say more than the label list does. Example: 3
    /// labels, indices [0,1,2], ptCount 3 returns no indices and a null count. 2 labels, indices
    /// [0,2], ptCount 3 keeps both. Indices [0,2] with ptCount 2 keeps the indices but returns a
    /// null count.
    /// </summary>
    private static (List<string> Labels, List<uint> Indices, uint? PointCount) NormalizeCategoryCache(
        List<string> labels, List<uint> indices, bool indexComplete, uint? pointCount)
    {
        // True when a declared count exists and differs from the number of labels read.
        var ptCount = pointCount.HasValue && (ulong)pointCount.Value != (ulong)labels.Count;
        var hasNonSequentialIndex = false;
        if (indexComplete && indices.Count == labels.Count)
        {
            for (var i = 0; i < indices.Count; i++)
            {
                if (indices[i] != i)
                {
                    hasNonSequentialIndex = true;
                    break;
                }
            }
        }
        // Indices are dropped when any point lacked idx, when counts disagree, or when they are
        // plain 0..n-1 and the count matches.
        if (!indexComplete || indices.Count != labels.Count || (!ptCount && !hasNonSequentialIndex))
            indices.Clear();
        return ptCount ? (labels, indices, pointCount) : (labels, indices, null);
    }

    private static void ApplyChartExAxes(Bradavel.Coworker.Pptx.Chart chart,
        DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.PlotArea? plot)
    {
        Bradavel.Coworker.Pptx.Axis? xAxis = null, yAxis = null;
        // The caller must pass a non-null plot area, because it is dereferenced directly.
        foreach (var axis in plot!.Elements<DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.Axis>())
        {
            var parsed = ParseChartAxis(axis);
            // Axes the parser rejects are skipped and not added to Axes.
            if (parsed == null) continue;
            chart.Axes.Add(parsed);
            // Every parsed axis goes into Axes. Only the first category or date axis becomes
            // XAxis, and only the first value axis becomes YAxis.
            if (xAxis == null && parsed.Kind is Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Category
                or Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Date)
                xAxis = parsed;
            if (yAxis == null && parsed.Kind == Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Value)
                yAxis = parsed;
        }
        // When no matching axis is found, any existing XAxis or YAxis is left as it was.
        if (xAxis != null) chart.XAxis = xAxis;
        if (yAxis != null) chart.YAxis = yAxis;
    }

    /// <summary>
    /// The result lists classic charts first and extended charts after them, each in part
    /// enumeration order. Parts whose extraction returns null are omitted. Each chart's Id is its
    /// part URI.
    /// </summary>
    private static List<Bradavel.Coworker.Pptx.Chart> ExtractCharts(
        IEnumerable<DocumentFormat.OpenXml.Packaging.ChartPart> chartParts,
        IEnumerable<DocumentFormat.OpenXml.Packaging.ExtendedChartPart> extendedChartParts)
    {
        var charts = new List<Bradavel.Coworker.Pptx.Chart>();

        foreach (var chartPart in chartParts)
        {
            var chart = ExtractFromChartSpace(chartPart.ChartSpace);
            if (chart != null)
            {
                chart.Id = chartPart.Uri.ToString();
                charts.Add(chart);
            }
        }

        foreach (var chartPart in extendedChartParts)
        {
            var chart = ExtractFromExtendedChartSpace(chartPart.ChartSpace);
            if (chart != null)
            {
                // Style and external data are applied here only to extended charts, after
                // extraction and before the chart is added.
                ApplyChartStyle(chart, chartPart);
                ApplyExternalData(chart, chartPart);
                chart.Id = chartPart.Uri.ToString();
                charts.Add(chart);
            }
        }

        return charts;
    }
}

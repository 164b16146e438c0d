/*
 * Builds the Office 2016 ChartEx pieces that modern chart types need: the category-and-size data
 * block for a series, the series layout properties for box-and-whisker, treemap and waterfall
 * charts, and the authored axes. It also maps the project's chart enums onto OpenXML enum values.
 * Data flows one way, from the Series or Chart model into newly created OpenXML elements that are
 * handed back to the rest of the partial class, and nothing here keeps state between calls.
 * Several mappers turn an Unspecified value into a default and throw InvalidOperationException for
 * any value they do not list.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using System.Globalization;
using Bradavel.Coworker.Pptx;
using AxisOrientation = Bradavel.Coworker.Pptx.AxisOrientation;
using AxisPosition = Bradavel.Coworker.Pptx.AxisPosition;
using BarDirection = Bradavel.Coworker.Pptx.BarDirection;
using BarGrouping = Bradavel.Coworker.Pptx.BarGrouping;
using Chart = Bradavel.Coworker.Pptx.Chart;
using CrossBetween = Bradavel.Coworker.Pptx.CrossBetween;
using Series = Bradavel.Coworker.Pptx.Series;
using TickMark = Bradavel.Coworker.Pptx.TickMark;
using Data = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.Data;
using DataLabels = DocumentFormat.OpenXml.Drawing.Charts.DataLabels;
using Formula = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.Formula;
using NumericLevel = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.NumericLevel;
using NumericValue = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.NumericValue;
using PlotArea = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.PlotArea;
using QuartileMethod = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.QuartileMethod;
using StringLevel = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.StringLevel;
using UnsignedIntegerType = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.UnsignedIntegerType;

internal static partial class ExportCharts
{

    /// <summary>
    /// Returns a Data element tagged with dataId that holds one category dimension and one size
    /// dimension. Categories come either from multi-level paths or from the flat Categories list,
    /// never both; when any paths exist they take priority and the flat list is ignored.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.Data BuildHierarchyChartData(Series series, uint dataId)
    {
        // The category dimension gets the optional formula first, then its string levels, so the
        // formula reference comes before the cached strings.
        var cat = new StringDimension { Type = StringDimensionType.Cat };
        if (!string.IsNullOrEmpty(series.CategoryFormula))
        {
            cat.Append(new Formula(series.CategoryFormula));
        }
        // The level count is the depth of the deepest path. For example, paths ["A","A1"] and
        // ["B"] give levelCount 2: level 0 holds both points and level 1 holds only the first one.
        if (series.CategoryPaths.Count > 0)
        {
            var levelCount = 0;
            foreach (var categoryPath in series.CategoryPaths)
            {
                if (categoryPath.Levels.Count > levelCount)
                {
                    levelCount = categoryPath.Levels.Count;
                }
            }
            for (var level = 0; level < levelCount; level++)
            {
                // PtCount is the full path count at every level, even when shorter paths add no
                // value there, so shallower points show up as gaps at deeper levels.
                var stringLevel = new StringLevel { PtCount = (uint)series.CategoryPaths.Count };
                for (var pointIndex = 0; pointIndex < series.CategoryPaths.Count; pointIndex++)
                {
                    var categoryPath = series.CategoryPaths[pointIndex];
                    if (level >= categoryPath.Levels.Count)
                    {
                        continue;
                    }
                    var stringIndex = (uint)pointIndex;
                    // Stored category indices replace the position only when their count exactly
                    // matches the path count. A list of any other length is ignored and pointIndex
                    // is used instead.
                    if (series.CategoryIndices.Count == series.CategoryPaths.Count)
                    {
                        stringIndex = series.CategoryIndices[pointIndex];
                    }
                    stringLevel.Append(new ChartStringValue(categoryPath.Levels[level]) { Index = stringIndex });
                }
                cat.Append(stringLevel);
            }
        }
        else if (series.Categories.Count > 0)
        {
            var ptCount = (uint)series.Categories.Count;
            // The flat-list branch lets an explicit point count override Categories.Count, so
            // PtCount may be larger than the number of strings written. The path branch above has
            // no such override.
            if (series.HasCategoryPointCount)
            {
                ptCount = series.CategoryPointCount;
            }
            var stringLevel = new StringLevel { PtCount = ptCount };
            for (var pointIndex = 0; pointIndex < series.Categories.Count; pointIndex++)
            {
                var stringIndex = (uint)pointIndex;
                if (series.CategoryIndices.Count == series.Categories.Count)
                {
                    stringIndex = series.CategoryIndices[pointIndex];
                }
                stringLevel.Append(new ChartStringValue(series.Categories[pointIndex]) { Index = stringIndex });
            }
            cat.Append(stringLevel);
        }

        // The size dimension is always written, with its numeric level. An empty Values list still
        // gives a level with PtCount 0, or ValuePointCount when that flag is set.
        var size = new NumericDimension { Type = NumericDimensionType.Size };
        if (!string.IsNullOrEmpty(series.Formula))
        {
            size.Append(new Formula(series.Formula));
        }
        var valuePtCount = (uint)series.Values.Count;
        if (series.HasValuePointCount)
        {
            valuePtCount = series.ValuePointCount;
        }
        var numericLevel = new NumericLevel { PtCount = valuePtCount };
        if (series.HasValuesFormatCode)
        {
            numericLevel.FormatCode = series.ValuesFormatCode;
        }
        for (var pointIndex = 0; pointIndex < series.Values.Count; pointIndex++)
        {
            var valueIndex = (uint)pointIndex;
            // As with categories, explicit value indices are used only when their count equals
            // Values.Count; otherwise each value keeps its position.
            if (series.ValueIndices.Count == series.Values.Count)
            {
                valueIndex = series.ValueIndices[pointIndex];
            }
            // Invariant culture keeps the decimal separator a period whatever the thread culture,
            // so 1.5 is written as "1.5" and not "1,5".
            numericLevel.Append(new NumericValue(series.Values[pointIndex].ToString(CultureInfo.InvariantCulture)) { Idx = valueIndex });
        }
        size.Append(numericLevel);
        return new Data(cat, size) { Id = dataId };
    }

    /// <summary>
    /// Returns layout properties only for box-and-whisker charts that have options, treemaps with a
    /// parent label layout, and waterfalls with subtotals. Every other case returns null, so the
    /// caller can leave the element out.
    /// </summary>
    private static SeriesLayoutProperties? BuildModernSeriesLayoutProperties(Chart chart)
    {
        if (chart.Type == Chart.Types.ChartType.BoxWhisker && chart.BoxWhiskerOptions != null)
        {
            var options = chart.BoxWhiskerOptions;
            SeriesLayoutProperties? props = null;
            // The visibility element is created only when at least one flag is present, and each
            // attribute is set only when its own Has flag is true, so unset visibilities are left
            // out of the output.
            if (options.HasShowMeanLine || options.HasShowMeanMarker || options.HasShowNonOutliers || options.HasShowOutliers)
            {
                props = new SeriesLayoutProperties();
                var visibility = new SeriesElementVisibilities();
                if (options.HasShowMeanLine)
                {
                    visibility.MeanLine = options.ShowMeanLine;
                }
                if (options.HasShowMeanMarker)
                {
                    visibility.MeanMarker = options.ShowMeanMarker;
                }
                if (options.HasShowNonOutliers)
                {
                    visibility.Nonoutliers = options.ShowNonOutliers;
                }
                if (options.HasShowOutliers)
                {
                    visibility.Outliers = options.ShowOutliers;
                }
                props.SeriesElementVisibilities = visibility;
            }
            // With no quartile method, props may still be null here, when no visibility flag was
            // set either.
            if (!options.HasQuartileMethod)
            {
                return props;
            }
            QuartileMethod quartileMethod;
            switch (options.QuartileMethod)
            {
                case BoxWhiskerOptions.Types.QuartileMethod.Inclusive:
                    quartileMethod = QuartileMethod.Inclusive;
                    break;
                case BoxWhiskerOptions.Types.QuartileMethod.Exclusive:
                    quartileMethod = QuartileMethod.Exclusive;
                    break;
                default:
                    throw new InvalidOperationException($"Unsupported box-and-whisker quartile method {options.QuartileMethod}.");
            }
            // The ??= creates props when only the quartile method was set; the statistics element
            // is appended after any visibilities.
            props ??= new SeriesLayoutProperties();
            props.Append(new Statistics { QuartileMethod = quartileMethod });
            return props;
        }
        if (chart.Type == Chart.Types.ChartType.Treemap)
        {
            var options = chart.TreemapOptions;
            // The == true comparison also covers a null TreemapOptions. Without a layout, the code
            // falls through to the waterfall check, which fails for a treemap, so the method
            // returns null.
            if (options?.HasParentLabelLayout == true)
            {
                ParentLabelLayoutVal layout;
                switch (chart.TreemapOptions.ParentLabelLayout)
                {
                    case TreemapOptions.Types.ParentLabelLayout.None:
                        layout = ParentLabelLayoutVal.None;
                        break;
                    case TreemapOptions.Types.ParentLabelLayout.Banner:
                        layout = ParentLabelLayoutVal.Banner;
                        break;
                    case TreemapOptions.Types.ParentLabelLayout.Overlapping:
                        layout = ParentLabelLayoutVal.Overlapping;
                        break;
                    default:
                        throw new InvalidOperationException($"Unsupported treemap parent label layout {chart.TreemapOptions.ParentLabelLayout}.");
                }
                return new SeriesLayoutProperties
                {
                    ParentLabelLayout = new ParentLabelLayout { ParentLabelLayoutVal = layout }
                };
            }
        }
        // If WaterfallOptions is null, the null-conditional gives a null count and the comparison
        // is false, so no subtotals are written.
        if (chart.Type == Chart.Types.ChartType.Waterfall && chart.WaterfallOptions?.SubtotalIndices.Count > 0)
        {
            var subtotals = new Subtotals();
            foreach (var subtotalIndex in chart.WaterfallOptions.SubtotalIndices)
            {
                // Each index becomes its own element in listed order; duplicates are not removed.
                subtotals.Append(new UnsignedIntegerType { Val = subtotalIndex });
            }
            return new SeriesLayoutProperties(subtotals);
        }
        return null;
    }

    /// <summary>
    /// When the caller has made synthetic axes, nothing is appended. Otherwise the chart must carry
    /// at least one authored axis, and each one is built and appended in the order of chart.Axes.
    /// </summary>
    private static void AppendModernChartAxes(PlotArea plotArea, Chart chart, bool hasSyntheticAxes)
    {
        if (hasSyntheticAxes)
        {
            return;
        }
        if (chart.Axes.Count == 0)
        {
            throw new InvalidOperationException($"{chart.Type} export requires authored ChartEx axes.");
        }
        foreach (var axis in chart.Axes)
        {
            plotArea.Append(BuildChartAxis(axis));
        }
    }

    /// <summary>
    /// Maps the nine listed units one by one; any other value of the enum throws instead of falling
    /// back to a default.
    /// </summary>
    private static BuiltInUnitValues MapAxisDisplayUnit(AxisDisplayUnits.Types.BuiltInUnit unit)
    {
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.Hundreds)
        {
            return BuiltInUnitValues.Hundreds;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.Thousands)
        {
            return BuiltInUnitValues.Thousands;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.TenThousands)
        {
            return BuiltInUnitValues.TenThousands;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.HundredThousands)
        {
            return BuiltInUnitValues.HundredThousands;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.Millions)
        {
            return BuiltInUnitValues.Millions;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.TenMillions)
        {
            return BuiltInUnitValues.TenMillions;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.HundredMillions)
        {
            return BuiltInUnitValues.HundredMillions;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.Billions)
        {
            return BuiltInUnitValues.Billions;
        }
        if (unit == AxisDisplayUnits.Types.BuiltInUnit.Trillions)
        {
            return BuiltInUnitValues.Trillions;
        }
        throw new InvalidOperationException($"Unsupported chart axis display unit {unit}.");
    }

    /// <summary>
    /// Unspecified maps to MinMax, the same as an explicit MinMax.
    /// </summary>
    private static OrientationValues MapAxisOrientation(AxisOrientation orientation)
    {
        return orientation switch
        {
            AxisOrientation.MinMax => OrientationValues.MinMax,
            AxisOrientation.MaxMin => OrientationValues.MaxMin,
            AxisOrientation.Unspecified => OrientationValues.MinMax,
            _ => throw new InvalidOperationException($"Unsupported axis orientation {orientation}")
        };
    }

    /// <summary>
    /// Unspecified maps to Bottom.
    /// </summary>
    private static AxisPositionValues MapAxisPosition(AxisPosition position)
    {
        return position switch
        {
            AxisPosition.Left => AxisPositionValues.Left,
            AxisPosition.Right => AxisPositionValues.Right,
            AxisPosition.Top => AxisPositionValues.Top,
            AxisPosition.Bottom => AxisPositionValues.Bottom,
            AxisPosition.Unspecified => AxisPositionValues.Bottom,
            _ => throw new InvalidOperationException($"Unsupported axis position {position}")
        };
    }

    /// <summary>
    /// Unspecified maps to Box.
    /// </summary>
    private static ShapeValues MapBar3DShape(Bar3DShape shape)
    {
        return shape switch
        {
            Bar3DShape.Box => ShapeValues.Box,
            Bar3DShape.ConeToMax => ShapeValues.ConeToMax,
            Bar3DShape.Cylinder => ShapeValues.Cylinder,
            Bar3DShape.Unspecified => ShapeValues.Box,
            _ => throw new InvalidOperationException($"Unsupported bar 3D shape {shape}")
        };
    }
    /// <summary>
    /// Unspecified maps to Column.
    /// </summary>
    private static BarDirectionValues MapBarDirection(BarDirection direction)
    {
        return direction switch
        {
            BarDirection.Bar => BarDirectionValues.Bar,
            BarDirection.Column => BarDirectionValues.Column,
            BarDirection.Unspecified => BarDirectionValues.Column,
            _ => throw new InvalidOperationException($"Unsupported bar direction {direction}")
        };
    }

    /// <summary>
    /// Unspecified maps to Clustered.
    /// </summary>
    private static BarGroupingValues MapBarGrouping(BarGrouping grouping)
    {
        return grouping switch
        {
            BarGrouping.Clustered => BarGroupingValues.Clustered,
            BarGrouping.Stacked => BarGroupingValues.Stacked,
            BarGrouping.PercentStacked => BarGroupingValues.PercentStacked,
            BarGrouping.Unspecified => BarGroupingValues.Clustered,
            _ => throw new InvalidOperationException($"Unsupported bar grouping {grouping}")
        };
    }

    /// <summary>
    /// This mapper has no fallback case: any value other than the four listed, including an unset
    /// one, throws.
    /// </summary>
    private static TickMarksType MapChartExTickMark(TickMark tickMark)
    {
        return tickMark switch
        {
            TickMark.None => TickMarksType.None,
            TickMark.Inside => TickMarksType.In,
            TickMark.Outside => TickMarksType.Out,
            TickMark.Cross => TickMarksType.Cross,
            _ => throw new InvalidOperationException($"Unsupported chartEx tick mark {tickMark}")
        };
    }

    /// <summary>
    /// Only MidpointCategory keeps its meaning; every other value, including an unset one, becomes
    /// Between, so this mapper never throws.
    /// </summary>
    private static CrossBetweenValues MapCrossBetween(CrossBetween crossBetween)
    {
        return crossBetween == CrossBetween.MidpointCategory
            ? CrossBetweenValues.MidpointCategory
            : CrossBetweenValues.Between;
    }

    /// <summary>
    /// Builds chart-level labels from chart.DataLabels, with a position context derived from the
    /// chart type, null for the third argument and the Chart scope.
    /// </summary>
    private static DataLabels BuildDataLabels(Chart chart)
    {
        return BuildDataLabels(chart.DataLabels, ResolveDataLabelPositionContext(chart), null, DataLabelPositionScope.Chart);
    }

    /// <summary>
    /// Line and Line3D share the Line context, Doughnut and Bar3D use Automatic, Scatter has its
    /// own context, Bar is resolved by a separate helper, and every other type gets General.
    /// </summary>
    private static DataLabelPositionContext ResolveDataLabelPositionContext(Chart chart)
    {
        switch (chart.Type)
        {
            case Chart.Types.ChartType.Line:
            case Chart.Types.ChartType.Line3D:
                return DataLabelPositionContext.Line;
            case Chart.Types.ChartType.Doughnut:
            case Chart.Types.ChartType.Bar3D:
                return DataLabelPositionContext.Automatic;
            case Chart.Types.ChartType.Scatter:
                return DataLabelPositionContext.Scatter;
            case Chart.Types.ChartType.Bar:
                return ResolveBarDataLabelPositionContext(chart);
            default:
                return DataLabelPositionContext.General;
        }
    }
}

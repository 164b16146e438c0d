/*
 * Turns chart model enums and series data into Open XML chart elements. BuildCategoryAndValueData
 * picks the series' own categories or the fallback list, then passes categories to
 * AppendCategoryData and values to PopulateValues, and returns both built elements. Categories
 * become a reference when a formula is present and a literal otherwise, and they are numeric only
 * when every entry parses as a finite double. Values follow the same reference-or-literal choice
 * through BuildNumberReference or BuildNumberLiteral. In each builder, a supplied index list is
 * used only when its length matches the data, and the point count defaults to the data length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;
using ManualLayout = Bradavel.Coworker.Pptx.ManualLayout;
using TrendlineType = Bradavel.Coworker.Pptx.TrendlineType;

internal static partial class ExportCharts
{
    /// <summary>
    /// Only Inner and Outer are accepted; any other target throws instead of writing a default.
    /// </summary>
    private static LayoutTargetValues MapManualLayoutTarget(ManualLayout.Types.LayoutTarget target)
    {
        return target switch
        {
            ManualLayout.Types.LayoutTarget.Inner => LayoutTargetValues.Inner,
            ManualLayout.Types.LayoutTarget.Outer => LayoutTargetValues.Outer,
            _ => throw new InvalidOperationException($"Unsupported manual layout target {target}.")
        };
    }

    /// <summary>
    /// Only Edge and Factor are accepted; any other mode throws.
    /// </summary>
    private static LayoutModeValues MapManualLayoutMode(ManualLayout.Types.LayoutMode mode)
    {
        return mode switch
        {
            ManualLayout.Types.LayoutMode.Edge => LayoutModeValues.Edge,
            ManualLayout.Types.LayoutMode.Factor => LayoutModeValues.Factor,
            _ => throw new InvalidOperationException($"Unsupported manual layout mode {mode}.")
        };
    }

    /// <summary>
    /// Unlike the layout mappers, an unrecognised trendline type does not throw and falls back to
    /// Linear.
    /// </summary>
    private static TrendlineValues MapTrendlineType(TrendlineType type)
    {
        return type switch
        {
            TrendlineType.Linear => TrendlineValues.Linear,
            TrendlineType.Exponential => TrendlineValues.Exponential,
            TrendlineType.Logarithmic => TrendlineValues.Logarithmic,
            TrendlineType.Polynomial => TrendlineValues.Polynomial,
            TrendlineType.Power => TrendlineValues.Power,
            TrendlineType.MovingAverage => TrendlineValues.MovingAverage,
            _ => TrendlineValues.Linear
        };
    }

    private static OfPieValues ResolveOfPieType(OfPieOptions? options)
    {
        // Covers null options, an unset type and an explicit Unspecified value; all three fall
        // through to the pie default.
        if (options?.HasOfPieType == true && options.OfPieType != OfPieOptions.Types.OfPieType.Unspecified)
        {
            return MapOfPieType(options.OfPieType);
        }

        return new OfPieValues("pie");
    }

    private static OfPieValues MapOfPieType(OfPieOptions.Types.OfPieType type)
    {
        // Only Bar maps to a bar secondary chart; every other value, including Unspecified,
        // becomes pie.
        return type switch
        {
            OfPieOptions.Types.OfPieType.Bar => new OfPieValues("bar"),
            _ => new OfPieValues("pie")
        };
    }

    private static SplitValues? ResolveOfPieSplitType(OfPieOptions? options)
    {
        // A null result means no split type was given, whether the options are null or the field
        // is simply unset.
        if (options?.HasSplitType != true)
        {
            return null;
        }

        return MapOfPieSplitType(options.SplitType);
    }

    private static SplitValues? MapOfPieSplitType(OfPieOptions.Types.SplitType type)
    {
        // Unrecognised split types also give null, the same result as an unset field.
        return type switch
        {
            OfPieOptions.Types.SplitType.Auto => new SplitValues("auto"),
            OfPieOptions.Types.SplitType.Position => new SplitValues("pos"),
            OfPieOptions.Types.SplitType.Value => new SplitValues("val"),
            OfPieOptions.Types.SplitType.Percent => new SplitValues("percent"),
            OfPieOptions.Types.SplitType.Custom => new SplitValues("cust"),
            _ => null
        };
    }

    private static (CategoryAxisData Category, Values Value) BuildCategoryAndValueData(
        Series series,
        List<string> fallbackCategories,
        string fallbackCategoryFormula,
        string fallbackValueFormat)
    {
        // The fallback categories are copied, so later changes to this list never touch the
        // caller's list.
        var categoryValues = new List<string>(fallbackCategories);
        IList<uint>? categoryIndices = null;
        uint? categoryPointCount = null;
        // Series categories replace the fallback only when non-empty. Indices and point count are
        // read only in that case, so fallback categories always get sequential indices and a count
        // equal to their length.
        if (series.Categories is not null && series.Categories.Count > 0)
        {
            categoryValues = new List<string>(series.Categories);
            // A length mismatch drops the indices entirely. For example, 2 indices for 3
            // categories gives indices 0, 1, 2.
            if (series.CategoryIndices.Count == series.Categories.Count)
            {
                categoryIndices = series.CategoryIndices;
            }

            if (series.HasCategoryPointCount)
            {
                categoryPointCount = series.CategoryPointCount;
            }
        }

        var category = new CategoryAxisData();
        AppendCategoryData(
            category,
            categoryValues,
            series.CategoryFormula,
            series.CategoryFormatCode,
            fallbackCategoryFormula,
            categoryIndices,
            categoryPointCount);

        var value = new Values();
        // Value indices are passed through unchecked here; BuildNumberReference ignores them when
        // their length differs from the values.
        PopulateValues(
            value,
            series.Values,
            series.Formula,
            series.ValuesFormatCode,
            fallbackValueFormat,
            series.ValueIndices,
            series.HasValuePointCount ? series.ValuePointCount : null);

        return (category, value);
    }

    private static void AppendCategoryData(
        CategoryAxisData axisData,
        List<string> categories,
        string? categoryFormula,
        string? categoryFormatCode,
        string fallbackFormat,
        IList<uint>? categoryIndices = null,
        uint? categoryPointCount = null)
    {
        var chartFormat = string.IsNullOrEmpty(categoryFormatCode)
            ? fallbackFormat
            : categoryFormatCode;
        // The series format code wins when non-empty, and the result is passed through
        // ChartNumberFormatOrGeneral before use.
        var formatCode = ChartNumberFormatOrGeneral(chartFormat);
        var hasCategoryReference = !string.IsNullOrEmpty(categoryFormula);
        // Starting from the count makes an empty list non-numeric, so empty categories produce a
        // string element.
        var allNumeric = categories.Count > 0;

        foreach (var category in categories)
        {
            // Any entry that fails to parse or is infinite or NaN makes the whole axis textual.
            // For example, "1","2.5" stays numeric, while "1","n/a" or "NaN" switches to strings.
            if (!double.TryParse(category, NumberStyles.Float, CultureInfo.InvariantCulture, out var numericValue)
                || !double.IsFinite(numericValue))
            {
                allNumeric = false;
                break;
            }
        }

        if (hasCategoryReference)
        {
            // Numeric categories with a formula become a number reference that carries the format
            // code in its cache.
            if (allNumeric)
            {
                var numberReference = new NumberReference
                {
                    Formula = new Formula(categoryFormula!),
                    NumberingCache = new NumberingCache(
                        new FormatCode(formatCode),
                        new PointCount { Val = (uint)(categoryPointCount ?? (uint)categories.Count) })
                };

                for (var i = 0u; i < categories.Count; i++)
                {
                    var value = categories[(int)i];
                    // With indices [0,2,4] for three categories, the points get idx 0, 2 and 4;
                    // otherwise the loop position is used.
                    var index = categoryIndices is not null && categoryIndices.Count == (uint)categories.Count
                        ? categoryIndices[(int)i]
                        : i;
                    numberReference.NumberingCache.Append(
                        new NumericPoint
                        {
                            Index = index,
                            NumericValue = new NumericValue(value)
                        });
                }

                axisData.Append(numberReference);
                return;
            }

            // Textual categories with a formula become a string reference, whose cache holds no
            // format code.
            var stringReference = new StringReference
            {
                Formula = new Formula(categoryFormula!),
                StringCache = new StringCache(new PointCount { Val = (uint)(categoryPointCount ?? (uint)categories.Count) })
            };
            for (var i = 0u; i < categories.Count; i++)
            {
                var value = categories[(int)i];
                var index = categoryIndices is not null && categoryIndices.Count == (uint)categories.Count
                    ? categoryIndices[(int)i]
                    : i;
                stringReference.StringCache.Append(
                    new StringPoint
                    {
                        Index = index,
                        NumericValue = new NumericValue(value ?? string.Empty)
                    });
            }
            axisData.Append(stringReference);
            return;
        }

        // Without a formula, the same numeric test picks between a number literal and a string
        // literal.
        if (allNumeric)
        {
            var numberLiteral = new NumberLiteral
            {
                FormatCode = new FormatCode(formatCode),
                PointCount = new PointCount { Val = (uint)(categoryPointCount ?? (uint)categories.Count) }
            };

            for (var i = 0u; i < categories.Count; i++)
            {
                var value = categories[(int)i];
                var index = categoryIndices is not null && categoryIndices.Count == (uint)categories.Count
                    ? categoryIndices[(int)i]
                    : i;
                numberLiteral.Append(
                    new NumericPoint
                    {
                        Index = index,
                        NumericValue = new NumericValue(value)
                    });
            }

            axisData.Append(numberLiteral);
            return;
        }

        // This is the last case: no formula and at least one non-numeric entry, or an empty list.
        var stringLiteral = new StringLiteral
        {
            PointCount = new PointCount { Val = (uint)(categoryPointCount ?? (uint)categories.Count) }
        };
        for (var i = 0u; i < categories.Count; i++)
        {
            var value = categories[(int)i];
            var index = categoryIndices is not null && categoryIndices.Count == (uint)categories.Count
                ? categoryIndices[(int)i]
                : i;
            stringLiteral.Append(
                new StringPoint
                {
                    Index = index,
                    NumericValue = new NumericValue(value ?? string.Empty)
                });
        }
        axisData.Append(stringLiteral);
    }

    private static void PopulateValues(
        Values values,
        IList<double>? doubles,
        string? formula,
        string? formatCode,
        string fallbackFormat,
        IList<uint>? valueIndices = null,
        uint? pointCount = null)
    {
        // A null list becomes empty, so the cache or literal has no points and a count of zero
        // unless pointCount is given.
        var source = doubles is null ? new List<double>() : new List<double>(doubles);
        var chartFormat = string.IsNullOrEmpty(formatCode) ? fallbackFormat : formatCode;
        var format = ChartNumberFormatOrGeneral(chartFormat);

        if (!string.IsNullOrEmpty(formula))
        {
            // A non-empty formula means a reference, and the early return leaves NumberLiteral
            // unset so only one source is written.
            var reference = BuildNumberReference(formula, source, format, valueIndices, pointCount);
            values.NumberReference = reference;
            return;
        }

        var literal = BuildNumberLiteral(source, format, valueIndices, pointCount);
        values.NumberLiteral = literal;
    }

    private static NumberReference BuildNumberReference(
        string formula,
        IList<double> values,
        string formatCode,
        IList<uint>? valueIndices = null,
        uint? pointCount = null)
    {
        var reference = new NumberReference
        {
            Formula = new Formula(formula)
        };

        // The count defaults to the number of values; for example, 4 values and no pointCount give
        // ptCount 4.
        var cache = new NumberingCache(
            new FormatCode(formatCode),
            new PointCount { Val = pointCount ?? (uint)values.Count });

        for (var i = 0u; i < values.Count; i++)
        {
            // Index remapping follows the same length-match rule as the category builders.
            var index = valueIndices is not null && valueIndices.Count == (uint)values.Count
                ? valueIndices[(int)i]
                : i;
            cache.Append(
                new NumericPoint
                {
                    Index = index,
                    NumericValue = new NumericValue(values[(int)i].ToString(CultureInfo.InvariantCulture))
                });
        }

        // The cache is attached only after all points are appended.
        reference.NumberingCache = cache;
        return reference;
    }
}

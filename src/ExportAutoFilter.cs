/*
 * Converts the book-side auto-filter and sort model into OpenXml Spreadsheet elements for writing
 * an xlsx. BuildAutoFilter sends each filter column through BuildFilterColumn, which picks one
 * criterion kind and hands it to a per-kind builder, then appends the SortState that
 * BuildSortState assembles from its SortConditions. Optional attributes are copied only when the
 * source's Has* flag is set, and enum values go through switch mappers that return null for
 * unlisted members, so the attribute is simply left off. Builders return null for elements that
 * would carry nothing, and callers skip those nulls. The one hard failure is a DateGroupItem
 * without a usable grouping, which throws InvalidOperationException.
 */
using System;
using DocumentFormat.OpenXml;
using D = DocumentFormat.OpenXml.Drawing;
using DXml = DocumentFormat.OpenXml;
using DWp = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using X = DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Xlsx;

/// <summary>
/// AutoFilter と SortState を OpenXml Spreadsheet のオブジェクトに変換する（export / book → xlsx）。
///
/// 構造:
///   AutoFilter
///     ├── FilterColumn[] (0..N)
///     │     ├── Filters                  手動リスト（DateGroupItem を含む）
///     │     ├── CustomFilters
///     │     ├── DynamicFilter
///     │     ├── Top10
///     │     ├── ColorFilter
///     │     └── IconFilter
///     └── SortState (0..1)
///           └── SortCondition[] (0..N)
///
/// DateGroupItem は book 側の DateTimeGrouping と Year / Month / Day / Hour / Minute / Second の各値から
/// OpenXml の DateGroupItem を組み立て直します。
/// </summary>
internal static class ExportAutoFilter
{
    /// <summary>Bradavel.Coworker.Xlsx.AutoFilter を OpenXml AutoFilter に変換します。null を渡すと null を返します。</summary>
    internal static X.AutoFilter? BuildAutoFilter(Bradavel.Coworker.Xlsx.AutoFilter? source)
    {
        // A null source yields null, so callers can pass an optional sheet property straight
        // through without checking it first.
        if (source == null) return null;

        var af = new X.AutoFilter();
        // An empty Ref is treated like a missing one: Reference stays null, and the emptiness
        // check before the return relies on that.
        if (!string.IsNullOrEmpty(source.Ref)) af.Reference = source.Ref;

        foreach (var fc in source.Columns)
        {
            // Columns with a negative ColId come back as null and are dropped; the surviving
            // columns keep their source order.
            var built = BuildFilterColumn(fc);
            if (built != null) af.Append(built);
        }

        // The sort state is appended after every filter column, which matches the child order the
        // spreadsheet schema requires inside autoFilter.
        var sortState = BuildSortState(source.SortState);
        if (sortState != null) af.Append(sortState);

        // 空 AutoFilter（Ref も子要素もない）は Sheet に残しても意味がないので null にする。
        if (af.Reference == null && !af.HasChildren)
            return null;

        // Example: Ref "", one column with ColId -1 and no SortState gives no reference and no
        // children, so null is returned above rather than an empty element.
        return af;
    }

    /// <summary>Bradavel.Coworker.Xlsx.SortState を OpenXml SortState に変換します。null を渡すと null を返します。</summary>
    internal static X.SortState? BuildSortState(Bradavel.Coworker.Xlsx.SortState? source)
    {
        if (source == null) return null;

        // Each attribute below is set only when the source marks it as present, so unset flags do
        // not appear in the XML as explicit false values.
        var ss = new X.SortState();
        if (!string.IsNullOrEmpty(source.Ref)) ss.Reference = source.Ref;
        if (source.HasColumnSort) ss.ColumnSort = source.ColumnSort;
        if (source.HasCaseSensitive) ss.CaseSensitive = source.CaseSensitive;
        if (source.HasSortMethod)
        {
            // A SortMethod the mapper does not list leaves the attribute unset instead of failing
            // the export.
            var m = MapSortMethod(source.SortMethod);
            if (m != null) ss.SortMethod = m.Value;
        }

        foreach (var c in source.Conditions)
        {
            // Conditions with an empty Ref come back as null and are skipped.
            var cond = BuildSortCondition(c);
            if (cond != null) ss.Append(cond);
        }

        // Same emptiness rule as the auto-filter: with no Ref and no surviving conditions, nothing
        // is emitted.
        if (ss.Reference == null && !ss.HasChildren)
            return null;

        return ss;
    }

    // ---------- FilterColumn ----------

    /// <summary>
    /// FilterColumn を 1 つ構築します。
    /// 優先順位: Filters > CustomFilters > DynamicFilter > Top10 > ColorFilter > IconFilter。
    /// いずれの条件フィルタも無い場合は ShowButton / HiddenButton 等の素の列指定だけが残ります。
    /// </summary>
    private static X.FilterColumn? BuildFilterColumn(FilterColumn source)
    {
        // A negative ColId cannot be cast to the unsigned ColumnId, so the whole column is skipped
        // and the caller drops it.
        if (source.ColId < 0) return null;

        var fc = new X.FilterColumn { ColumnId = (uint)source.ColId };
        if (source.HasHiddenButton) fc.HiddenButton = source.HiddenButton;
        if (source.HasShowButton) fc.ShowButton = source.ShowButton;

        // Only the first non-null criterion in this chain is written. If, for example, both
        // Filters and Top10 are set, only Filters is kept and Top10 is silently ignored.
        if (source.Filters != null)
        {
            fc.Append(BuildFilters(source.Filters));
        }
        else if (source.CustomFilters != null)
        {
            var cf = BuildCustomFilters(source.CustomFilters);
            // CustomFilters can come back null when it has no usable content; the column is then
            // still returned with only its button attributes.
            if (cf != null) fc.Append(cf);
        }
        else if (source.DynamicFilter != null)
        {
            fc.Append(BuildDynamicFilter(source.DynamicFilter));
        }
        else if (source.Top10 != null)
        {
            fc.Append(BuildTop10(source.Top10));
        }
        else if (source.ColorFilter != null)
        {
            fc.Append(BuildColorFilter(source.ColorFilter));
        }
        else if (source.IconFilter != null)
        {
            fc.Append(BuildIconFilter(source.IconFilter));
        }

        return fc;
    }

    /// <summary>Bradavel.Coworker.Xlsx.FilterValues を OpenXml Filters に変換します（文字列値と DateGroupItem）。</summary>
    private static X.Filters BuildFilters(FilterValues source)
    {
        var f = new X.Filters();
        // Blank is written only when flagged, so the absence of the flag is not written as an
        // explicit false.
        if (source.HasBlank) f.Blank = source.Blank;

        // Each value becomes its own Filter element in source order, and duplicates are not
        // merged.
        foreach (var v in source.Values)
            f.Append(new X.Filter { Val = v });

        // Date group items follow the plain values, matching the schema order. BuildDateGroupItem
        // can throw, which aborts the whole auto-filter build.
        foreach (var dg in source.DateGroupItems)
            f.Append(BuildDateGroupItem(dg));

        return f;
    }

    /// <summary>
    /// DateGroupItem を OpenXml DateGroupItem に再構築します。
    /// DateTimeGrouping は必須で、Year / Month / Day / Hour / Minute / Second は指定されていて 0 以上のものだけを設定します。
    /// </summary>
    private static X.DateGroupItem BuildDateGroupItem(DateGroupItem source)
    {
        // Two separate checks: this one rejects a grouping that was never set, and the next one
        // rejects a set value that has no OpenXml counterpart.
        if (!source.HasDateTimeGrouping)
            throw new InvalidOperationException("DateGroupItem.DateTimeGrouping is required.");

        var dt = MapDateTimeGrouping(source.DateTimeGrouping);
        if (dt == null)
            throw new InvalidOperationException("DateGroupItem.DateTimeGrouping must be specified.");

        var dg = new X.DateGroupItem { DateTimeGrouping = dt.Value };
        // Each part is written only when it is flagged and non-negative. For example, with Hour =
        // -1 the hour attribute is omitted while the others still appear.
        if (source.HasYear && source.Year >= 0) dg.Year = (ushort)source.Year;
        if (source.HasMonth && source.Month >= 0) dg.Month = (ushort)source.Month;
        if (source.HasDay && source.Day >= 0) dg.Day = (ushort)source.Day;
        if (source.HasHour && source.Hour >= 0) dg.Hour = (ushort)source.Hour;
        if (source.HasMinute && source.Minute >= 0) dg.Minute = (ushort)source.Minute;
        if (source.HasSecond && source.Second >= 0) dg.Second = (ushort)source.Second;
        return dg;
    }

    /// <summary>CustomFilters を OpenXml CustomFilters に変換します。CustomFilter が 1 つも無いかつ And も無ければ null。</summary>
    private static X.CustomFilters? BuildCustomFilters(CustomFilters source)
    {
        var cf = new X.CustomFilters();
        // And is kept even without any filter items, which is why an And-only CustomFilters still
        // counts as non-empty below.
        if (source.HasAnd) cf.And = source.And;

        foreach (var fi in source.Filters)
        {
            var item = new X.CustomFilter();
            if (fi.HasOperator)
            {
                // An unlisted operator leaves Operator null, and the item then survives only if it
                // has a value.
                var op = MapCustomFilterOperator(fi.Operator);
                if (op != null) item.Operator = op.Value;
            }
            // An empty string counts as no value, so it never produces an empty val attribute.
            if (!string.IsNullOrEmpty(fi.Value)) item.Val = fi.Value;

            // An item with neither operator nor value is dropped. Example: an unmapped operator
            // with Value "" is dropped, and if And is also unset the method returns null.
            if (item.Operator != null || item.Val != null)
                cf.Append(item);
        }

        if (!cf.HasChildren && cf.And == null)
            return null;

        return cf;
    }

    /// <summary>DynamicFilter を OpenXml DynamicFilter に変換します（Type / Val / MaxVal / ValIso / MaxValIso）。</summary>
    private static X.DynamicFilter BuildDynamicFilter(DynamicFilter source)
    {
        var df = new X.DynamicFilter();
        if (source.HasType)
        {
            // An unlisted type leaves Type unset; the other attributes are still copied.
            var t = MapDynamicFilterType(source.Type);
            if (t != null) df.Type = t.Value;
        }
        if (source.HasValue) df.Val = source.Value;
        if (source.HasMaxValue) df.MaxVal = source.MaxValue;
        // DateTime.TryParse uses the current culture, and a string it cannot parse drops the
        // attribute silently instead of throwing.
        if (!string.IsNullOrEmpty(source.ValueIso) && DateTime.TryParse(source.ValueIso, out var iso))
            df.ValIso = iso;
        if (!string.IsNullOrEmpty(source.MaxValueIso) && DateTime.TryParse(source.MaxValueIso, out var maxIso))
            df.MaxValIso = maxIso;
        return df;
    }

    /// <summary>Top10 フィルタを OpenXml Top10 に変換します（Top / Percent / Val / FilterValue）。</summary>
    private static X.Top10 BuildTop10(Top10Filter source)
    {
        // Every attribute is copied on its own flag, and no combination of them is checked here.
        var t = new X.Top10();
        if (source.HasTop) t.Top = source.Top;
        if (source.HasPercent) t.Percent = source.Percent;
        if (source.HasValue) t.Val = source.Value;
        if (source.HasFilterValue) t.FilterValue = source.FilterValue;
        return t;
    }

    /// <summary>色フィルタを OpenXml ColorFilter に変換します（DxfId / CellColor）。</summary>
    private static X.ColorFilter BuildColorFilter(ColorFilter source)
    {
        var c = new X.ColorFilter();
        // DxfId is written as the FormatId attribute only when it is non-negative, because the
        // target is unsigned.
        if (source.HasDxfId && source.DxfId >= 0) c.FormatId = (uint)source.DxfId;
        if (source.HasCellColor) c.CellColor = source.CellColor;
        return c;
    }

    /// <summary>アイコンフィルタを OpenXml IconFilter に変換します（IconSet / IconId）。</summary>
    private static X.IconFilter BuildIconFilter(IconFilter source)
    {
        var ic = new X.IconFilter();
        if (source.HasIconSet)
        {
            // Shares MapFilterIconSet with BuildSortCondition, so an unlisted icon set leaves
            // IconSet unset in both places.
            var iconSet = MapFilterIconSet(source.IconSet);
            if (iconSet != null) ic.IconSet = iconSet.Value;
        }
        // A negative IconId is omitted rather than cast to a large unsigned number.
        if (source.HasIconId && source.IconId >= 0) ic.IconId = (uint)source.IconId;
        return ic;
    }

    // ---------- SortState / SortCondition ----------

    /// <summary>Ref が空の SortCondition は null。属性値は has_* ゲッターで有無判定し、列挙型は変換器経由でマップします。</summary>
    private static X.SortCondition? BuildSortCondition(Bradavel.Coworker.Xlsx.SortCondition source)
    {
        // Ref is required for a sort condition, so a condition without one is discarded entirely.
        if (string.IsNullOrEmpty(source.Ref)) return null;

        var sc = new X.SortCondition { Reference = source.Ref };
        if (source.HasDescending) sc.Descending = source.Descending;
        if (source.HasSortBy)
        {
            var v = MapSortBy(source.SortBy);
            if (v != null) sc.SortBy = v.Value;
        }
        if (!string.IsNullOrEmpty(source.CustomList)) sc.CustomList = source.CustomList;
        // Same non-negative guard as the color filter, because FormatId is unsigned.
        if (source.HasDxfId && source.DxfId >= 0) sc.FormatId = (uint)source.DxfId;
        if (source.HasIconSet)
        {
            var iconSet = MapFilterIconSet(source.IconSet);
            if (iconSet != null) sc.IconSet = iconSet.Value;
        }
        if (source.HasIconId && source.IconId >= 0) sc.IconId = (uint)source.IconId;

        return sc;
    }

    // ---------- Enum mapping helpers ----------

    private static X.FilterOperatorValues? MapCustomFilterOperator(CustomFilterOperator source) => source switch
    {
        CustomFilterOperator.Equal => X.FilterOperatorValues.Equal,
        CustomFilterOperator.LessThan => X.FilterOperatorValues.LessThan,
        CustomFilterOperator.LessThanOrEqual => X.FilterOperatorValues.LessThanOrEqual,
        CustomFilterOperator.NotEqual => X.FilterOperatorValues.NotEqual,
        CustomFilterOperator.GreaterThanOrEqual => X.FilterOperatorValues.GreaterThanOrEqual,
        CustomFilterOperator.GreaterThan => X.FilterOperatorValues.GreaterThan,
        _ => null,
    };

    /// <summary>
    /// Like every mapper here, this returns null for members it does not list, and the caller then
    /// leaves the attribute out. The Q1–Q4 members map to Quarter1–Quarter4, and M1–M12 map to the
    /// month names in calendar order.
    /// </summary>
    private static X.DynamicFilterValues? MapDynamicFilterType(DynamicFilterType source) => source switch
    {
        DynamicFilterType.Null => X.DynamicFilterValues.Null,
        DynamicFilterType.AboveAverage => X.DynamicFilterValues.AboveAverage,
        DynamicFilterType.BelowAverage => X.DynamicFilterValues.BelowAverage,
        DynamicFilterType.Tomorrow => X.DynamicFilterValues.Tomorrow,
        DynamicFilterType.Today => X.DynamicFilterValues.Today,
        DynamicFilterType.Yesterday => X.DynamicFilterValues.Yesterday,
        DynamicFilterType.NextWeek => X.DynamicFilterValues.NextWeek,
        DynamicFilterType.ThisWeek => X.DynamicFilterValues.ThisWeek,
        DynamicFilterType.LastWeek => X.DynamicFilterValues.LastWeek,
        DynamicFilterType.NextMonth => X.DynamicFilterValues.NextMonth,
        DynamicFilterType.ThisMonth => X.DynamicFilterValues.ThisMonth,
        DynamicFilterType.LastMonth => X.DynamicFilterValues.LastMonth,
        DynamicFilterType.NextQuarter => X.DynamicFilterValues.NextQuarter,
        DynamicFilterType.ThisQuarter => X.DynamicFilterValues.ThisQuarter,
        DynamicFilterType.LastQuarter => X.DynamicFilterValues.LastQuarter,
        DynamicFilterType.NextYear => X.DynamicFilterValues.NextYear,
        DynamicFilterType.ThisYear => X.DynamicFilterValues.ThisYear,
        DynamicFilterType.LastYear => X.DynamicFilterValues.LastYear,
        DynamicFilterType.YearToDate => X.DynamicFilterValues.YearToDate,
        DynamicFilterType.Q1 => X.DynamicFilterValues.Quarter1,
        DynamicFilterType.Q2 => X.DynamicFilterValues.Quarter2,
        DynamicFilterType.Q3 => X.DynamicFilterValues.Quarter3,
        DynamicFilterType.Q4 => X.DynamicFilterValues.Quarter4,
        DynamicFilterType.M1 => X.DynamicFilterValues.January,
        DynamicFilterType.M2 => X.DynamicFilterValues.February,
        DynamicFilterType.M3 => X.DynamicFilterValues.March,
        DynamicFilterType.M4 => X.DynamicFilterValues.April,
        DynamicFilterType.M5 => X.DynamicFilterValues.May,
        DynamicFilterType.M6 => X.DynamicFilterValues.June,
        DynamicFilterType.M7 => X.DynamicFilterValues.July,
        DynamicFilterType.M8 => X.DynamicFilterValues.August,
        DynamicFilterType.M9 => X.DynamicFilterValues.September,
        DynamicFilterType.M10 => X.DynamicFilterValues.October,
        DynamicFilterType.M11 => X.DynamicFilterValues.November,
        DynamicFilterType.M12 => X.DynamicFilterValues.December,
        _ => null,
    };

    /// <summary>
    /// Unlike the other mappers, a null from this one is not tolerated: BuildDateGroupItem throws
    /// when it gets null.
    /// </summary>
    private static X.DateTimeGroupingValues? MapDateTimeGrouping(DateTimeGrouping source) => source switch
    {
        DateTimeGrouping.Year => X.DateTimeGroupingValues.Year,
        DateTimeGrouping.Month => X.DateTimeGroupingValues.Month,
        DateTimeGrouping.Day => X.DateTimeGroupingValues.Day,
        DateTimeGrouping.Hour => X.DateTimeGroupingValues.Hour,
        DateTimeGrouping.Minute => X.DateTimeGroupingValues.Minute,
        DateTimeGrouping.Second => X.DateTimeGroupingValues.Second,
        _ => null,
    };

    /// <summary>
    /// Used by both the icon filter and the sort condition, so adding an icon set here covers both
    /// outputs.
    /// </summary>
    private static X.IconSetValues? MapFilterIconSet(FilterIconSet source) => source switch
    {
        FilterIconSet.ThreeArrows => X.IconSetValues.ThreeArrows,
        FilterIconSet.ThreeArrowsGray => X.IconSetValues.ThreeArrowsGray,
        FilterIconSet.ThreeFlags => X.IconSetValues.ThreeFlags,
        FilterIconSet.ThreeTrafficLights1 => X.IconSetValues.ThreeTrafficLights1,
        FilterIconSet.ThreeTrafficLights2 => X.IconSetValues.ThreeTrafficLights2,
        FilterIconSet.ThreeSigns => X.IconSetValues.ThreeSigns,
        FilterIconSet.ThreeSymbols => X.IconSetValues.ThreeSymbols,
        FilterIconSet.ThreeSymbols2 => X.IconSetValues.ThreeSymbols2,
        FilterIconSet.FourArrows => X.IconSetValues.FourArrows,
        FilterIconSet.FourArrowsGray => X.IconSetValues.FourArrowsGray,
        FilterIconSet.FourRedToBlack => X.IconSetValues.FourRedToBlack,
        FilterIconSet.FourRating => X.IconSetValues.FourRating,
        FilterIconSet.FourTrafficLights => X.IconSetValues.FourTrafficLights,
        FilterIconSet.FiveArrows => X.IconSetValues.FiveArrows,
        FilterIconSet.FiveArrowsGray => X.IconSetValues.FiveArrowsGray,
        FilterIconSet.FiveRating => X.IconSetValues.FiveRating,
        FilterIconSet.FiveQuarters => X.IconSetValues.FiveQuarters,
        _ => null,
    };

    /// <summary>
    /// An unlisted SortBy leaves the attribute unset on the condition, so the sort type stays
    /// unspecified.
    /// </summary>
    private static X.SortByValues? MapSortBy(SortBy source) => source switch
    {
        SortBy.Value => X.SortByValues.Value,
        SortBy.CellColor => X.SortByValues.CellColor,
        SortBy.FontColor => X.SortByValues.FontColor,
        SortBy.Icon => X.SortByValues.Icon,
        _ => null,
    };

    /// <summary>
    /// None is mapped to an explicit value, which is different from the null returned for unlisted
    /// members: null omits the attribute, while None writes it.
    /// </summary>
    private static X.SortMethodValues? MapSortMethod(SortMethod source) => source switch
    {
        SortMethod.Stroke => X.SortMethodValues.Stroke,
        SortMethod.PinYin => X.SortMethodValues.PinYin,
        SortMethod.None => X.SortMethodValues.None,
        _ => null,
    };
}

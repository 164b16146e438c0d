/// <summary>
/// Read direction of ExportAutoFilter: OpenXml SortState / DynamicFilter / Top10 / ColorFilter /
/// IconFilter elements and their enum values into the Bradavel.Coworker.Xlsx messages.
/// </summary>
public static partial class XlsxReader
{
	/// <summary>
	/// Ref falls back to an empty string when the attribute is absent. Every other attribute is
	/// copied only when present, so absent ones keep the message defaults. Each sortCondition child
	/// is converted in document order and appended to Conditions.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.SortState ParseSortState(
		DocumentFormat.OpenXml.Spreadsheet.SortState source
	)
	{
		var sortState = new Bradavel.Coworker.Xlsx.SortState
		{
			Ref = source.Reference?.Value ?? string.Empty,
		};
		// Testing both null and HasValue skips an absent attribute as well as one that holds no
		// value; in both cases the field stays unset.
		if (source.ColumnSort != null && source.ColumnSort.HasValue)
		{
			sortState.ColumnSort = source.ColumnSort.Value;
		}
		if (source.CaseSensitive != null && source.CaseSensitive.HasValue)
		{
			sortState.CaseSensitive = source.CaseSensitive.Value;
		}
		if (source.SortMethod != null && source.SortMethod.HasValue)
		{
			// A token that is not recognized maps to Unspecified and is dropped, so the field
			// keeps its default instead of being set to Unspecified.
			var method = MapSortMethod(source.SortMethod.Value);
			if (method != Bradavel.Coworker.Xlsx.SortMethod.Unspecified)
			{
				sortState.SortMethod = method;
			}
		}

		// Elements reads only the direct sortCondition children, not nested descendants.
		foreach (
			var sortCondition in source.Elements<DocumentFormat.OpenXml.Spreadsheet.SortCondition>()
		)
		{
			var condition = new Bradavel.Coworker.Xlsx.SortCondition
			{
				Ref = sortCondition.Reference?.Value ?? string.Empty,
			};
			if (sortCondition.Descending != null && sortCondition.Descending.HasValue)
			{
				condition.Descending = sortCondition.Descending.Value;
			}
			if (sortCondition.SortBy != null && sortCondition.SortBy.HasValue)
			{
				var sortBy = MapSortBy(sortCondition.SortBy.Value);
				if (sortBy != Bradavel.Coworker.Xlsx.SortBy.Unspecified)
				{
					condition.SortBy = sortBy;
				}
			}
			// Null and empty custom lists both leave CustomList unset.
			if (!string.IsNullOrEmpty(sortCondition.CustomList?.Value))
			{
				condition.CustomList = sortCondition.CustomList.Value;
			}
			if (sortCondition.FormatId != null && sortCondition.FormatId.HasValue)
			{
				// The unsigned format id is cast to the message's int DxfId field.
				condition.DxfId = (int)sortCondition.FormatId.Value;
			}
			if (sortCondition.IconSet != null && sortCondition.IconSet.HasValue)
			{
				// This uses the same icon-set mapping as ParseIconFilter, so the same tokens are
				// recognized in both places.
				var iconSet = MapFilterIconSet(sortCondition.IconSet.Value);
				if (iconSet != Bradavel.Coworker.Xlsx.FilterIconSet.Unspecified)
				{
					condition.IconSet = iconSet;
				}
			}
			if (sortCondition.IconId != null && sortCondition.IconId.HasValue)
			{
				condition.IconId = (int)sortCondition.IconId.Value;
			}

			sortState.Conditions.Add(condition);
		}

		return sortState;
	}

	/// <summary>
	/// The filter type and both numeric bounds are copied only when present. The ISO date
	/// attributes are turned into strings with the sortable "s" pattern.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.DynamicFilter ParseDynamicFilter(
		DocumentFormat.OpenXml.Spreadsheet.DynamicFilter source
	)
	{
		var filter = new Bradavel.Coworker.Xlsx.DynamicFilter();

		if (source.Type != null && source.Type.HasValue)
		{
			var type = MapDynamicFilterType(source.Type.Value);
			if (type != Bradavel.Coworker.Xlsx.DynamicFilterType.Unspecified)
			{
				filter.Type = type;
			}
		}
		if (source.Val != null && source.Val.HasValue)
		{
			filter.Value = source.Val.Value;
		}
		if (source.MaxVal != null && source.MaxVal.HasValue)
		{
			filter.MaxValue = source.MaxVal.Value;
		}
		if (source.ValIso != null && source.ValIso.HasValue)
		{
			// The "s" pattern gives yyyy-MM-ddTHH:mm:ss in invariant form, with no fraction of a
			// second and no offset.
			filter.ValueIso = source.ValIso.Value.ToString("s");
		}
		if (source.MaxValIso != null && source.MaxValIso.HasValue)
		{
			filter.MaxValueIso = source.MaxValIso.Value.ToString("s");
		}

		return filter;
	}

	/// <summary>
	/// The top and percent flags and both numbers are each copied only when present; unset ones
	/// keep the message defaults.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.Top10Filter ParseTop10(
		DocumentFormat.OpenXml.Spreadsheet.Top10 source
	)
	{
		var filter = new Bradavel.Coworker.Xlsx.Top10Filter();

		if (source.Top != null && source.Top.HasValue)
		{
			filter.Top = source.Top.Value;
		}
		if (source.Percent != null && source.Percent.HasValue)
		{
			filter.Percent = source.Percent.Value;
		}
		if (source.Val != null && source.Val.HasValue)
		{
			filter.Value = source.Val.Value;
		}
		if (source.FilterValue != null && source.FilterValue.HasValue)
		{
			filter.FilterValue = source.FilterValue.Value;
		}

		return filter;
	}

	/// <summary>
	/// The format id is cast to int for DxfId, and the cellColor flag is copied only when present.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.ColorFilter ParseColorFilter(
		DocumentFormat.OpenXml.Spreadsheet.ColorFilter source
	)
	{
		var filter = new Bradavel.Coworker.Xlsx.ColorFilter();

		if (source.FormatId != null && source.FormatId.HasValue)
		{
			filter.DxfId = (int)source.FormatId.Value;
		}
		if (source.CellColor != null && source.CellColor.HasValue)
		{
			filter.CellColor = source.CellColor.Value;
		}

		return filter;
	}

	/// <summary>
	/// An unrecognized icon set is dropped just as in ParseSortState, and the icon id is cast to
	/// int.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.IconFilter ParseIconFilter(
		DocumentFormat.OpenXml.Spreadsheet.IconFilter source
	)
	{
		var filter = new Bradavel.Coworker.Xlsx.IconFilter();

		if (source.IconSet != null && source.IconSet.HasValue)
		{
			var iconSet = MapFilterIconSet(source.IconSet.Value);
			if (iconSet != Bradavel.Coworker.Xlsx.FilterIconSet.Unspecified)
			{
				filter.IconSet = iconSet;
			}
		}
		if (source.IconId != null && source.IconId.HasValue)
		{
			filter.IconId = (int)source.IconId.Value;
		}

		return filter;
	}

	// OpenXml 3.x enum values are structs, so the maps below switch on the XML token.

	private static Bradavel.Coworker.Xlsx.CustomFilterOperator MapCustomFilterOperator(
		DocumentFormat.OpenXml.Spreadsheet.FilterOperatorValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"equal" => Bradavel.Coworker.Xlsx.CustomFilterOperator.Equal,
		"lessThan" => Bradavel.Coworker.Xlsx.CustomFilterOperator.LessThan,
		"lessThanOrEqual" => Bradavel.Coworker.Xlsx.CustomFilterOperator.LessThanOrEqual,
		"notEqual" => Bradavel.Coworker.Xlsx.CustomFilterOperator.NotEqual,
		"greaterThanOrEqual" => Bradavel.Coworker.Xlsx.CustomFilterOperator.GreaterThanOrEqual,
		"greaterThan" => Bradavel.Coworker.Xlsx.CustomFilterOperator.GreaterThan,
		_ => Bradavel.Coworker.Xlsx.CustomFilterOperator.Unspecified,
	};

	/// <summary>
	/// The match on the XML token is exact and case-sensitive; any other token gives Unspecified.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.DateTimeGrouping MapDateTimeGrouping(
		DocumentFormat.OpenXml.Spreadsheet.DateTimeGroupingValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"year" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Year,
		"month" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Month,
		"day" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Day,
		"hour" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Hour,
		"minute" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Minute,
		"second" => Bradavel.Coworker.Xlsx.DateTimeGrouping.Second,
		_ => Bradavel.Coworker.Xlsx.DateTimeGrouping.Unspecified,
	};

	/// <summary>
	/// Tokens are matched as written: camel case for the relative periods, and upper case for Q1–Q4
	/// and M1–M12. Here "null" is a token string, not a C# null.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.DynamicFilterType MapDynamicFilterType(
		DocumentFormat.OpenXml.Spreadsheet.DynamicFilterValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"null" => Bradavel.Coworker.Xlsx.DynamicFilterType.Null,
		"aboveAverage" => Bradavel.Coworker.Xlsx.DynamicFilterType.AboveAverage,
		"belowAverage" => Bradavel.Coworker.Xlsx.DynamicFilterType.BelowAverage,
		"tomorrow" => Bradavel.Coworker.Xlsx.DynamicFilterType.Tomorrow,
		"today" => Bradavel.Coworker.Xlsx.DynamicFilterType.Today,
		"yesterday" => Bradavel.Coworker.Xlsx.DynamicFilterType.Yesterday,
		"nextWeek" => Bradavel.Coworker.Xlsx.DynamicFilterType.NextWeek,
		"thisWeek" => Bradavel.Coworker.Xlsx.DynamicFilterType.ThisWeek,
		"lastWeek" => Bradavel.Coworker.Xlsx.DynamicFilterType.LastWeek,
		"nextMonth" => Bradavel.Coworker.Xlsx.DynamicFilterType.NextMonth,
		"thisMonth" => Bradavel.Coworker.Xlsx.DynamicFilterType.ThisMonth,
		"lastMonth" => Bradavel.Coworker.Xlsx.DynamicFilterType.LastMonth,
		"nextQuarter" => Bradavel.Coworker.Xlsx.DynamicFilterType.NextQuarter,
		"thisQuarter" => Bradavel.Coworker.Xlsx.DynamicFilterType.ThisQuarter,
		"lastQuarter" => Bradavel.Coworker.Xlsx.DynamicFilterType.LastQuarter,
		"nextYear" => Bradavel.Coworker.Xlsx.DynamicFilterType.NextYear,
		"thisYear" => Bradavel.Coworker.Xlsx.DynamicFilterType.ThisYear,
		"lastYear" => Bradavel.Coworker.Xlsx.DynamicFilterType.LastYear,
		"yearToDate" => Bradavel.Coworker.Xlsx.DynamicFilterType.YearToDate,
		"Q1" => Bradavel.Coworker.Xlsx.DynamicFilterType.Q1,
		"Q2" => Bradavel.Coworker.Xlsx.DynamicFilterType.Q2,
		"Q3" => Bradavel.Coworker.Xlsx.DynamicFilterType.Q3,
		"Q4" => Bradavel.Coworker.Xlsx.DynamicFilterType.Q4,
		"M1" => Bradavel.Coworker.Xlsx.DynamicFilterType.M1,
		"M2" => Bradavel.Coworker.Xlsx.DynamicFilterType.M2,
		"M3" => Bradavel.Coworker.Xlsx.DynamicFilterType.M3,
		"M4" => Bradavel.Coworker.Xlsx.DynamicFilterType.M4,
		"M5" => Bradavel.Coworker.Xlsx.DynamicFilterType.M5,
		"M6" => Bradavel.Coworker.Xlsx.DynamicFilterType.M6,
		"M7" => Bradavel.Coworker.Xlsx.DynamicFilterType.M7,
		"M8" => Bradavel.Coworker.Xlsx.DynamicFilterType.M8,
		"M9" => Bradavel.Coworker.Xlsx.DynamicFilterType.M9,
		"M10" => Bradavel.Coworker.Xlsx.DynamicFilterType.M10,
		"M11" => Bradavel.Coworker.Xlsx.DynamicFilterType.M11,
		"M12" => Bradavel.Coworker.Xlsx.DynamicFilterType.M12,
		_ => Bradavel.Coworker.Xlsx.DynamicFilterType.Unspecified,
	};

	/// <summary>
	/// Icon-set tokens begin with a digit, so the enum names spell the count out; for example,
	/// "3Arrows" maps to ThreeArrows.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.FilterIconSet MapFilterIconSet(
		DocumentFormat.OpenXml.Spreadsheet.IconSetValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"3Arrows" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeArrows,
		"3ArrowsGray" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeArrowsGray,
		"3Flags" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeFlags,
		"3TrafficLights1" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeTrafficLights1,
		"3TrafficLights2" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeTrafficLights2,
		"3Signs" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeSigns,
		"3Symbols" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeSymbols,
		"3Symbols2" => Bradavel.Coworker.Xlsx.FilterIconSet.ThreeSymbols2,
		"4Arrows" => Bradavel.Coworker.Xlsx.FilterIconSet.FourArrows,
		"4ArrowsGray" => Bradavel.Coworker.Xlsx.FilterIconSet.FourArrowsGray,
		"4RedToBlack" => Bradavel.Coworker.Xlsx.FilterIconSet.FourRedToBlack,
		"4Rating" => Bradavel.Coworker.Xlsx.FilterIconSet.FourRating,
		"4TrafficLights" => Bradavel.Coworker.Xlsx.FilterIconSet.FourTrafficLights,
		"5Arrows" => Bradavel.Coworker.Xlsx.FilterIconSet.FiveArrows,
		"5ArrowsGray" => Bradavel.Coworker.Xlsx.FilterIconSet.FiveArrowsGray,
		"5Rating" => Bradavel.Coworker.Xlsx.FilterIconSet.FiveRating,
		"5Quarters" => Bradavel.Coworker.Xlsx.FilterIconSet.FiveQuarters,
		_ => Bradavel.Coworker.Xlsx.FilterIconSet.Unspecified,
	};

	/// <summary>
	/// Only the four sort-by tokens are recognized; anything else gives Unspecified.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.SortBy MapSortBy(
		DocumentFormat.OpenXml.Spreadsheet.SortByValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"value" => Bradavel.Coworker.Xlsx.SortBy.Value,
		"cellColor" => Bradavel.Coworker.Xlsx.SortBy.CellColor,
		"fontColor" => Bradavel.Coworker.Xlsx.SortBy.FontColor,
		"icon" => Bradavel.Coworker.Xlsx.SortBy.Icon,
		_ => Bradavel.Coworker.Xlsx.SortBy.Unspecified,
	};

	/// <summary>
	/// "none" maps to a real None value, distinct from Unspecified, so ParseSortState keeps an
	/// explicit none.
	/// </summary>
	private static Bradavel.Coworker.Xlsx.SortMethod MapSortMethod(
		DocumentFormat.OpenXml.Spreadsheet.SortMethodValues value
	) => ((DocumentFormat.OpenXml.IEnumValue)value).Value switch
	{
		"stroke" => Bradavel.Coworker.Xlsx.SortMethod.Stroke,
		"pinYin" => Bradavel.Coworker.Xlsx.SortMethod.PinYin,
		"none" => Bradavel.Coworker.Xlsx.SortMethod.None,
		_ => Bradavel.Coworker.Xlsx.SortMethod.Unspecified,
	};
}

/*
 * Declares the Xlsx enumerations for cell value and formula kinds, data validation rules, auto
 * filter columns, pivot table functions and axes, embedded-object property bags, date-time
 * grouping and field sorting. Each member's pbr::OriginalName attribute gives its protobuf name,
 * which Google.Protobuf reflection and JSON formatting use to convert between that name and the C#
 * member. All enums reserve 0 as Unspecified, the proto3 default, so a field never set reads as
 * Unspecified. A field can also hold an integer that has no member here, because C# enums accept
 * any int. A switch over these types therefore needs a default branch.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx;

#region Messages
/// <summary>
/// Members run 1 to 7 without gaps. There are three string kinds, SharedString (1), InlineString
/// (2) and String (3), so a string cell value can be tagged with any of three members. Date (7) is
/// a kind of its own, separate from Number (5).
/// </summary>
public enum CellDataType {
  [pbr::OriginalName("CELL_DATA_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("CELL_DATA_TYPE_SHARED_STRING")] SharedString = 1,
  [pbr::OriginalName("CELL_DATA_TYPE_INLINE_STRING")] InlineString = 2,
  [pbr::OriginalName("CELL_DATA_TYPE_STRING")] String = 3,
  [pbr::OriginalName("CELL_DATA_TYPE_BOOLEAN")] Boolean = 4,
  /// <summary>
  /// numeric (no boolean, string, or error)
  /// </summary>
  [pbr::OriginalName("CELL_DATA_TYPE_NUMBER")] Number = 5,
  /// <summary>
  /// error value
  /// </summary>
  [pbr::OriginalName("CELL_DATA_TYPE_ERROR")] Error = 6,
  [pbr::OriginalName("CELL_DATA_TYPE_DATE")] Date = 7,
}

public enum CellFormulaType {
  [pbr::OriginalName("CELL_FORMULA_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("CELL_FORMULA_TYPE_NORMAL")] Normal = 1,
  [pbr::OriginalName("CELL_FORMULA_TYPE_ARRAY")] Array = 2,
  [pbr::OriginalName("CELL_FORMULA_TYPE_DATA_TABLE")] DataTable = 3,
  [pbr::OriginalName("CELL_FORMULA_TYPE_SHARED")] Shared = 4,
}

/// <summary>
/// None (1) is an explicit no-validation choice, not the same as Unspecified (0), which is only the
/// unset default. A test such as type != Unspecified therefore still accepts None as a set value.
/// </summary>
public enum DataValidationType {
  [pbr::OriginalName("DATA_VALIDATION_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_NONE")] None = 1,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_WHOLE")] Whole = 2,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_DECIMAL")] Decimal = 3,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_LIST")] List = 4,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_DATE")] Date = 5,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_TIME")] Time = 6,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_TEXT_LENGTH")] TextLength = 7,
  [pbr::OriginalName("DATA_VALIDATION_TYPE_CUSTOM")] Custom = 8,
}

public enum DataValidationErrorStyle {
  [pbr::OriginalName("DATA_VALIDATION_ERROR_STYLE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATA_VALIDATION_ERROR_STYLE_STOP")] Stop = 1,
  [pbr::OriginalName("DATA_VALIDATION_ERROR_STYLE_WARNING")] Warning = 2,
  [pbr::OriginalName("DATA_VALIDATION_ERROR_STYLE_INFORMATION")] Information = 3,
}

/// <summary>
/// The numbering here differs from CustomFilterOperator. Equal is 3 here but 1 there, and
/// GreaterThan is 7 here but 6 there, so converting between the two must go by member name rather
/// than by casting the number. Between (1) and NotBetween (2) have no counterpart in
/// CustomFilterOperator.
/// </summary>
public enum DataValidationOperator {
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_BETWEEN")] Between = 1,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_NOT_BETWEEN")] NotBetween = 2,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_EQUAL")] Equal = 3,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_NOT_EQUAL")] NotEqual = 4,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_LESS_THAN")] LessThan = 5,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_LESS_THAN_OR_EQUAL")] LessThanOrEqual = 6,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_GREATER_THAN")] GreaterThan = 7,
  [pbr::OriginalName("DATA_VALIDATION_OPERATOR_GREATER_THAN_OR_EQUAL")] GreaterThanOrEqual = 8,
}

/// <summary>
/// Values 1 to 11 run without gaps. The full and half variants of katakana, alpha and hangul sit in
/// adjacent pairs with the full form first, for example FullAlpha 8 and HalfAlpha 9.
/// </summary>
public enum DataValidationImeMode {
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_NO_CONTROL")] NoControl = 1,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_OFF")] Off = 2,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_ON")] On = 3,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_DISABLED")] Disabled = 4,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_HIRAGANA")] Hiragana = 5,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_FULL_KATAKANA")] FullKatakana = 6,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_HALF_KATAKANA")] HalfKatakana = 7,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_FULL_ALPHA")] FullAlpha = 8,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_HALF_ALPHA")] HalfAlpha = 9,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_FULL_HANGUL")] FullHangul = 10,
  [pbr::OriginalName("DATA_VALIDATION_IME_MODE_HALF_HANGUL")] HalfHangul = 11,
}

/// <summary>
/// --------------------------------------------------------------------------------------------------------------------
/// Auto Filter
/// --------------------------------------------------------------------------------------------------------------------
/// </summary>
public enum FilterColumnType {
  /// <summary>
  /// The six filter kinds run 1 to 6 without gaps. Top10 is a member name as written; its digits
  /// are part of the identifier, and its value is 4, not 10.
  /// </summary>
  [pbr::OriginalName("FILTER_COLUMN_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_FILTERS")] Filters = 1,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_CUSTOM_FILTERS")] CustomFilters = 2,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_DYNAMIC_FILTER")] DynamicFilter = 3,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_TOP10")] Top10 = 4,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_COLOR_FILTER")] ColorFilter = 5,
  [pbr::OriginalName("FILTER_COLUMN_TYPE_ICON_FILTER")] IconFilter = 6,
}

/// <summary>
/// LessThanOrEqual (3) follows LessThan (2), but GreaterThanOrEqual (5) comes before GreaterThan
/// (6), with NotEqual (4) between the two groups. A range check such as op &gt;= LessThan
/// &amp;&amp; op &lt;= GreaterThan therefore also takes in NotEqual.
/// </summary>
public enum CustomFilterOperator {
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_EQUAL")] Equal = 1,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_LESS_THAN")] LessThan = 2,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_LESS_THAN_OR_EQUAL")] LessThanOrEqual = 3,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_NOT_EQUAL")] NotEqual = 4,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_GREATER_THAN_OR_EQUAL")] GreaterThanOrEqual = 5,
  [pbr::OriginalName("CUSTOM_FILTER_OPERATOR_GREATER_THAN")] GreaterThan = 6,
}

/// <summary>
/// Quarters and months are laid out as fixed offsets. Q1 to Q4 are 20 to 23, so quarter n is n +
/// 19. M1 to M12 are 24 to 35, so month n is n + 23; for example, M7 is 7 + 23 = 30. Inserting or
/// reordering members before or inside this range would shift those offsets for any code that
/// computes the values arithmetically.
/// </summary>
public enum DynamicFilterType {
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_NULL")] Null = 1,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_ABOVE_AVERAGE")] AboveAverage = 2,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_BELOW_AVERAGE")] BelowAverage = 3,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_TOMORROW")] Tomorrow = 4,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_TODAY")] Today = 5,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_YESTERDAY")] Yesterday = 6,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_NEXT_WEEK")] NextWeek = 7,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_THIS_WEEK")] ThisWeek = 8,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_LAST_WEEK")] LastWeek = 9,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_NEXT_MONTH")] NextMonth = 10,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_THIS_MONTH")] ThisMonth = 11,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_LAST_MONTH")] LastMonth = 12,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_NEXT_QUARTER")] NextQuarter = 13,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_THIS_QUARTER")] ThisQuarter = 14,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_LAST_QUARTER")] LastQuarter = 15,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_NEXT_YEAR")] NextYear = 16,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_THIS_YEAR")] ThisYear = 17,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_LAST_YEAR")] LastYear = 18,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_YEAR_TO_DATE")] YearToDate = 19,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_Q1")] Q1 = 20,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_Q2")] Q2 = 21,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_Q3")] Q3 = 22,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_Q4")] Q4 = 23,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M1")] M1 = 24,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M2")] M2 = 25,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M3")] M3 = 26,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M4")] M4 = 27,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M5")] M5 = 28,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M6")] M6 = 29,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M7")] M7 = 30,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M8")] M8 = 31,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M9")] M9 = 32,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M10")] M10 = 33,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M11")] M11 = 34,
  [pbr::OriginalName("DYNAMIC_FILTER_TYPE_M12")] M12 = 35,
}

/// <summary>
/// Members are grouped by the count in their names. Values 1 to 8 are three-icon sets, 9 to 13
/// four-icon sets and 14 to 17 five-icon sets; for example, FourRating (12) falls in the 9 to 13
/// range.
/// </summary>
public enum FilterIconSet {
  [pbr::OriginalName("FILTER_ICON_SET_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_ARROWS")] ThreeArrows = 1,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_ARROWS_GRAY")] ThreeArrowsGray = 2,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_FLAGS")] ThreeFlags = 3,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_TRAFFIC_LIGHTS_1")] ThreeTrafficLights1 = 4,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_TRAFFIC_LIGHTS_2")] ThreeTrafficLights2 = 5,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_SIGNS")] ThreeSigns = 6,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_SYMBOLS")] ThreeSymbols = 7,
  [pbr::OriginalName("FILTER_ICON_SET_THREE_SYMBOLS_2")] ThreeSymbols2 = 8,
  [pbr::OriginalName("FILTER_ICON_SET_FOUR_ARROWS")] FourArrows = 9,
  [pbr::OriginalName("FILTER_ICON_SET_FOUR_ARROWS_GRAY")] FourArrowsGray = 10,
  [pbr::OriginalName("FILTER_ICON_SET_FOUR_RED_TO_BLACK")] FourRedToBlack = 11,
  [pbr::OriginalName("FILTER_ICON_SET_FOUR_RATING")] FourRating = 12,
  [pbr::OriginalName("FILTER_ICON_SET_FOUR_TRAFFIC_LIGHTS")] FourTrafficLights = 13,
  [pbr::OriginalName("FILTER_ICON_SET_FIVE_ARROWS")] FiveArrows = 14,
  [pbr::OriginalName("FILTER_ICON_SET_FIVE_ARROWS_GRAY")] FiveArrowsGray = 15,
  [pbr::OriginalName("FILTER_ICON_SET_FIVE_RATING")] FiveRating = 16,
  [pbr::OriginalName("FILTER_ICON_SET_FIVE_QUARTERS")] FiveQuarters = 17,
}

/// <summary>
/// --------------------------------------------------------------------------------------------------------------------
/// Pivot Table
/// --------------------------------------------------------------------------------------------------------------------
/// </summary>
public enum DataConsolidateFunction {
  /// <summary>
  /// The eleven functions run 1 to 11 without gaps. StdDevp (9) directly follows StdDev (8), and
  /// Variancep (11) directly follows Variance (10).
  /// </summary>
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_SUM")] Sum = 1,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_AVERAGE")] Average = 2,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_COUNT")] Count = 3,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_COUNT_NUMBERS")] CountNumbers = 4,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_MAXIMUM")] Maximum = 5,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_MINIMUM")] Minimum = 6,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_PRODUCT")] Product = 7,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_STD_DEV")] StdDev = 8,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_STD_DEVP")] StdDevp = 9,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_VARIANCE")] Variance = 10,
  [pbr::OriginalName("DATA_CONSOLIDATE_FUNCTION_VARIANCEP")] Variancep = 11,
}

/// <summary>
/// Values (4) is numbered as a fourth axis alongside Row (1), Column (2) and Page (3), with no
/// gaps.
/// </summary>
public enum PivotAxis {
  [pbr::OriginalName("PIVOT_AXIS_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("PIVOT_AXIS_ROW")] Row = 1,
  [pbr::OriginalName("PIVOT_AXIS_COLUMN")] Column = 2,
  [pbr::OriginalName("PIVOT_AXIS_PAGE")] Page = 3,
  [pbr::OriginalName("PIVOT_AXIS_VALUES")] Values = 4,
}

/// <summary>
/// --------------------------------------------------------------------------------------------------------------------
/// Embedded Objects
/// --------------------------------------------------------------------------------------------------------------------
/// </summary>
public enum FeaturePropertyBagType {
  /// <summary>
  /// Custom jumps to 100, leaving 5 to 99 with no member, so Enum.IsDefined returns false for any
  /// of those numbers. A range check such as value &gt;= Checkbox &amp;&amp; value &lt;=
  /// XfComplements excludes Custom, which has to be tested on its own.
  /// </summary>
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_CHECKBOX")] Checkbox = 1,
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_XF_CONTROLS")] XfControls = 2,
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_XF_COMPLEMENT")] XfComplement = 3,
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_XF_COMPLEMENTS")] XfComplements = 4,
  [pbr::OriginalName("FEATURE_PROPERTY_BAG_TYPE_CUSTOM")] Custom = 100,
}

/// <summary>
/// Numbers rise as the unit shrinks, from Year (1) to Second (6). A numeric comparison therefore
/// orders granularity: Day (3) is greater than Month (2), meaning a finer grouping.
/// </summary>
public enum DateTimeGrouping {
  [pbr::OriginalName("DATE_TIME_GROUPING_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("DATE_TIME_GROUPING_YEAR")] Year = 1,
  [pbr::OriginalName("DATE_TIME_GROUPING_MONTH")] Month = 2,
  [pbr::OriginalName("DATE_TIME_GROUPING_DAY")] Day = 3,
  [pbr::OriginalName("DATE_TIME_GROUPING_HOUR")] Hour = 4,
  [pbr::OriginalName("DATE_TIME_GROUPING_MINUTE")] Minute = 5,
  [pbr::OriginalName("DATE_TIME_GROUPING_SECOND")] Second = 6,
}

/// <summary>
/// Manual (1) is a set value distinct from Unspecified (0). Ascending (2) and Descending (3) are
/// the two ordered directions.
/// </summary>
public enum FieldSort {
  [pbr::OriginalName("FIELD_SORT_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("FIELD_SORT_MANUAL")] Manual = 1,
  [pbr::OriginalName("FIELD_SORT_ASCENDING")] Ascending = 2,
  [pbr::OriginalName("FIELD_SORT_DESCENDING")] Descending = 3,
}
#endregion

#endregion Designer generated code

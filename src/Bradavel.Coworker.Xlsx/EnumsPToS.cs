#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  #region Enums
  /// <summary>
  /// 缓存中共享项的类型。
  /// </summary>
  public enum PivotCacheSharedItemType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 字符串
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_STRING")] String = 1,
    /// <summary>
    /// 数字
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_NUMBER")] Number = 2,
    /// <summary>
    /// 布尔值
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_BOOLEAN")] Boolean = 3,
    /// <summary>
    /// 日期
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_DATE_TIME")] DateTime = 4,
    /// <summary>
    /// 错误
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_ERROR")] Error = 5,
    /// <summary>
    /// 缺失
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_MISSING")] Missing = 6,
    /// <summary>
    /// 共享索引
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SHARED_ITEM_TYPE_SHARED_INDEX")] SharedIndex = 7,
  }

  /// <summary>
  /// 缓存源的类型。
  /// </summary>
  public enum PivotCacheSourceType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SOURCE_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 工作表
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SOURCE_TYPE_WORKSHEET")] Worksheet = 1,
    /// <summary>
    /// 外部源
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SOURCE_TYPE_EXTERNAL")] External = 2,
    /// <summary>
    /// 合并
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SOURCE_TYPE_CONSOLIDATION")] Consolidation = 3,
    /// <summary>
    /// 方案
    /// </summary>
    [pbr::OriginalName("PIVOT_CACHE_SOURCE_TYPE_SCENARIO")] Scenario = 4,
  }

  /// <summary>
  /// 指定条件格式是应用于整个范围还是仅应用于选定的数据单元格。
  /// </summary>
  /// <remarks>
  /// Derives from ST_ConditionalFormattingScope
  /// </remarks>
  public enum PivotConditionalFormatScope {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("PIVOT_CONDITIONAL_FORMAT_SCOPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 实际数据区：仅应用于实际数据区域的单元格，不包括轴字段和总计。
    /// </summary>
    [pbr::OriginalName("PIVOT_CONDITIONAL_FORMAT_SCOPE_SELECTION")] Selection = 1,
    /// <summary>
    /// 全部区域：这会对引用相同字段的所有数据单元格应用规则
    /// </summary>
    [pbr::OriginalName("PIVOT_CONDITIONAL_FORMAT_SCOPE_DATA")] Data = 2,
    /// <summary>
    /// 该字段的所有单元格
    /// </summary>
    [pbr::OriginalName("PIVOT_CONDITIONAL_FORMAT_SCOPE_FIELD")] Field = 3,
  }

  /// <summary>
  /// 过滤器类型。
  /// </summary>
  /// <remarks>
  /// Derives from ST_FilterType
  /// </remarks>
  public enum PivotFilterType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 未知
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_UNKNOWN")] Unknown = 1,
    /// <summary>
    /// 计数
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_COUNT")] Count = 2,
    /// <summary>
    /// 百分比
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_PERCENT")] Percent = 3,
    /// <summary>
    /// 求和
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_SUM")] Sum = 4,
    /// <summary>
    /// 与指定值相等
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_CAPTION_EQUAL")] CaptionEqual = 5,
    /// <summary>
    /// 与指定值不相等
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_CAPTION_NOT_EQUAL")] CaptionNotEqual = 6,
    /// <summary>
    /// 以指定值开始
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_CAPTION_BEGINS_WITH")] CaptionBeginsWith = 7,
    /// <summary>
    /// 以指定值结束
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_CAPTION_ENDS_WITH")] CaptionEndsWith = 8,
    /// <summary>
    /// 包含指定值
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_CAPTION_CONTAINS")] CaptionContains = 9,
    /// <summary>
    /// 与指定值相等
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_VALUE_EQUAL")] ValueEqual = 10,
    /// <summary>
    /// 与具体值不相等。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_VALUE_NOT_EQUAL")] ValueNotEqual = 11,
    /// <summary>
    /// 值大于指定值。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_VALUE_GREATER_THAN")] ValueGreaterThan = 12,
    /// <summary>
    /// 值小于指定值。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_VALUE_LESS_THAN")] ValueLessThan = 13,
    /// <summary>
    /// 与指定日期相等。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_DATE_EQUAL")] DateEqual = 14,
    /// <summary>
    /// 今日。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_TODAY")] Today = 15,
    /// <summary>
    /// 昨日。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_YESTERDAY")] Yesterday = 16,
    /// <summary>
    /// 明日。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_TOMORROW")] Tomorrow = 17,
    /// <summary>
    /// 本月。
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_THIS_MONTH")] ThisMonth = 18,
    /// <summary>
    /// 上月
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_LAST_MONTH")] LastMonth = 19,
    /// <summary>
    /// 下个月
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_NEXT_MONTH")] NextMonth = 20,
    /// <summary>
    /// 今年
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_THIS_YEAR")] ThisYear = 21,
    /// <summary>
    /// 去年
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_LAST_YEAR")] LastYear = 22,
    /// <summary>
    /// 明年
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_NEXT_YEAR")] NextYear = 23,
    /// <summary>
    /// 年初至今
    /// </summary>
    [pbr::OriginalName("PIVOT_FILTER_TYPE_YEAR_TO_DATE")] YearToDate = 24,
  }

  /// <summary>
  /// 项目的类型。
  /// </summary>
  public enum PivotItemType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 数据
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_DATA")] Data = 1,
    /// <summary>
    /// 默认
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_DEFAULT")] Default = 2,
    /// <summary>
    /// 求和
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_SUM")] Sum = 3,
    /// <summary>
    /// 非空单元
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_COUNT_A")] CountA = 4,
    /// <summary>
    /// 平均值
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_AVERAGE")] Average = 5,
    /// <summary>
    /// 最大值
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_MAXIMUM")] Maximum = 6,
    /// <summary>
    /// 最小值
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_MINIMUM")] Minimum = 7,
    /// <summary>
    /// 乘积
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_PRODUCT")] Product = 8,
    /// <summary>
    /// 计数
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_COUNT")] Count = 9,
    /// <summary>
    /// 样本标准偏差
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_STANDARD_DEVIATION")] StandardDeviation = 10,
    /// <summary>
    /// 基于整体字段样本计算的标准偏差
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_STANDARD_DEVIATION_P")] StandardDeviationP = 11,
    /// <summary>
    /// 基于样本的方差
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_VARIANCE")] Variance = 12,
    /// <summary>
    /// 基于整体字段样本计算的方差
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_VARIANCE_P")] VarianceP = 13,
    /// <summary>
    /// 总计
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_GRAND")] Grand = 14,
    /// <summary>
    /// 空
    /// </summary>
    [pbr::OriginalName("PIVOT_ITEM_TYPE_BLANK")] Blank = 15,
  }

  /// <summary>
  /// 指定活动窗格 ID
  /// </summary>
  /// <remarks>
  /// Derives from ST_Pane
  /// </remarks>
  public enum SheetViewPanePosition {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_POSITION_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 右下窗格
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_POSITION_BOTTOM_RIGHT")] BottomRight = 1,
    /// <summary>
    /// 右上窗格
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_POSITION_TOP_RIGHT")] TopRight = 2,
    /// <summary>
    /// 左下窗格
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_POSITION_BOTTOM_LEFT")] BottomLeft = 3,
    /// <summary>
    /// 左上方窗格
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_POSITION_TOP_LEFT")] TopLeft = 4,
  }

  /// <summary>
  /// 表格工作表视图窗格状态
  /// </summary>
  /// <remarks>
  /// Derives from ST_PaneState
  /// </remarks>
  public enum SheetViewPaneState {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_STATE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 拆分
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_STATE_SPLIT")] Split = 1,
    /// <summary>
    /// 冻结
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_STATE_FROZEN")] Frozen = 2,
    /// <summary>
    /// 冻结拆分窗格
    /// </summary>
    [pbr::OriginalName("SHEET_VIEW_PANE_STATE_FROZEN_SPLIT")] FrozenSplit = 3,
  }

  /// <summary>
  /// 切片器的类型
  /// </summary>
  public enum SlicerCacheType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SLICER_CACHE_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 数据透视表
    /// </summary>
    [pbr::OriginalName("SLICER_CACHE_TYPE_PIVOT")] Pivot = 1,
    /// <summary>
    /// 表格
    /// </summary>
    [pbr::OriginalName("SLICER_CACHE_TYPE_TABLE")] Table = 2,
  }

  /// <summary>
  /// 指定切片器交叉筛选的类型。
  /// </summary>
  public enum SlicerCrossFilter {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SLICER_CROSS_FILTER_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 显示项目而无需穿过。
    /// </summary>
    [pbr::OriginalName("SLICER_CROSS_FILTER_NONE")] None = 1,
    /// <summary>
    /// 显示具有花口数据的项目，没有交叉。
    /// </summary>
    [pbr::OriginalName("SLICER_CROSS_FILTER_SHOW_ITEMS_WITH_DATA_AT_TOP")] ShowItemsWithDataAtTop = 2,
  }

  /// <summary>
  /// 指定如何对切片器项目中的数据进行排序
  /// </summary>
  /// <remarks>
  /// Derives from ST_ItemSortOrder
  /// </remarks>
  public enum SlicerSortBy {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SLICER_SORT_BY_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 手动
    /// </summary>
    [pbr::OriginalName("SLICER_SORT_BY_DATA_SOURCE_ORDER")] DataSourceOrder = 1,
    /// <summary>
    /// 升序
    /// </summary>
    [pbr::OriginalName("SLICER_SORT_BY_ASCENDING")] Ascending = 2,
    /// <summary>
    /// 降序
    /// </summary>
    [pbr::OriginalName("SLICER_SORT_BY_DESCENDING")] Descending = 3,
  }

  /// <summary>
  /// Chooses what a sort condition compares: the cell value, the cell fill color, the font color or
  /// the icon. Each number is the value written to the protobuf wire, so an existing member must
  /// keep its number, and a new member needs a new number. A member's C# name can change without
  /// touching binary data. The OriginalName string is different: it is the text that protobuf JSON
  /// formatting writes and parses, so changing it stops previously stored JSON from reading back.
  /// Zero, Unspecified, is what a field reads as when it was never set or was cleared. Callers
  /// therefore see it for "no choice made", and it does not mean sorting by value. When a message
  /// carries a number outside this list, protobuf keeps it as a bare integer cast to SortBy instead
  /// of rejecting it. A switch over this enum can receive such values, so it needs a default
  /// branch.
  /// </summary>
  public enum SortBy {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SORT_BY_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 按值排序
    /// </summary>
    [pbr::OriginalName("SORT_BY_VALUE")] Value = 1,
    /// <summary>
    /// 按颜色排序
    /// </summary>
    [pbr::OriginalName("SORT_BY_CELL_COLOR")] CellColor = 2,
    /// <summary>
    /// 按字体颜色排序
    /// </summary>
    [pbr::OriginalName("SORT_BY_FONT_COLOR")] FontColor = 3,
    /// <summary>
    /// 按图标排序
    /// </summary>
    [pbr::OriginalName("SORT_BY_ICON")] Icon = 4,
  }

  /// <summary>
  /// 这是必需的属性 - 指定如何对排序中的数据进行排序:笔画:按数据存储系统中使用的Unicode代码点对文本进行排序 按姓名排序以拼音形式对文本进行排序
  /// </summary>
  public enum SortMethod {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SORT_METHOD_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 按笔划排序
    /// </summary>
    [pbr::OriginalName("SORT_METHOD_STROKE")] Stroke = 1,
    /// <summary>
    /// 按音序排序
    /// </summary>
    [pbr::OriginalName("SORT_METHOD_PIN_YIN")] PinYin = 2,
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SORT_METHOD_NONE")] None = 3,
  }

  /// <summary>
  /// 迷你图坐标轴最小值和最大值选项
  /// </summary>
  /// <remarks>
  /// Derives from ST_SparklineAxisMinMax
  /// </remarks>
  public enum SparklineAxisMinMax {
    /// <summary>
    /// Zero is the protobuf default. A sparkline group whose axis option was never set therefore
    /// reads as Unspecified here, not as Individual, even though Individual is the first named
    /// choice. Any code that needs one of the three concrete modes has to decide for itself what
    /// Unspecified maps to. Proto3 requires the first enum value to be zero, so this member must
    /// stay at zero and stay first. The other numbers go onto the wire and keep their meaning only
    /// while they stay unchanged.
    /// </summary>
    [pbr::OriginalName("SPARKLINE_AXIS_MIN_MAX_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 每个迷你图的垂直轴是独立设置的
    /// </summary>
    [pbr::OriginalName("SPARKLINE_AXIS_MIN_MAX_INDIVIDUAL")] Individual = 1,
    /// <summary>
    /// 按组设置迷你图的垂直轴
    /// </summary>
    [pbr::OriginalName("SPARKLINE_AXIS_MIN_MAX_GROUP")] Group = 2,
    /// <summary>
    /// 所有迷你图都使用固定值。
    /// </summary>
    [pbr::OriginalName("SPARKLINE_AXIS_MIN_MAX_CUSTOM")] Custom = 3,
  }

  /// <summary>
  /// 图表空白显示模式
  /// </summary>
  /// <remarks>
  /// Derives from ST_DispBlanksAs
  /// </remarks>
  public enum SparklineDisplayBlanksAs {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SPARKLINE_DISPLAY_BLANKS_AS_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 显示为线段
    /// </summary>
    [pbr::OriginalName("SPARKLINE_DISPLAY_BLANKS_AS_SPAN")] Span = 1,
    /// <summary>
    /// 显示为空距
    /// </summary>
    [pbr::OriginalName("SPARKLINE_DISPLAY_BLANKS_AS_GAP")] Gap = 2,
    /// <summary>
    /// 显示为零值
    /// </summary>
    [pbr::OriginalName("SPARKLINE_DISPLAY_BLANKS_AS_ZERO")] Zero = 3,
  }

  /// <summary>
  /// 转换迷你图类型
  /// </summary>
  /// <remarks>
  /// Derives from ST_SparklineType
  /// </remarks>
  public enum SparklineType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("SPARKLINE_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// 折线图
    /// </summary>
    [pbr::OriginalName("SPARKLINE_TYPE_LINE")] Line = 1,
    /// <summary>
    /// 柱形图
    /// </summary>
    [pbr::OriginalName("SPARKLINE_TYPE_COLUMN")] Column = 2,
    /// <summary>
    /// 盈亏图
    /// </summary>
    [pbr::OriginalName("SPARKLINE_TYPE_STACKED")] Stacked = 3,
  }

  #endregion

}

#endregion Designer generated code

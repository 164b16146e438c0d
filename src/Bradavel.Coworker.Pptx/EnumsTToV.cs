#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx;

#region Messages
/// <summary>
/// Members are plain sequential numbers, not bit flags, so X (2) and Y (3) cannot be combined with
/// |: 2 | 3 gives 3, which is Y. Flipping on both axes needs the separate Xy member (4). None (1)
/// is an explicit no-flip choice and is distinct from Unspecified (0), the unset default.
/// </summary>
public enum TileFlipMode {
  [pbr::OriginalName("TILE_FLIP_MODE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TILE_FLIP_MODE_NONE")] None = 1,
  [pbr::OriginalName("TILE_FLIP_MODE_X")] X = 2,
  [pbr::OriginalName("TILE_FLIP_MODE_Y")] Y = 3,
  [pbr::OriginalName("TILE_FLIP_MODE_XY")] Xy = 4,
}

public enum TextCapitalization {
  [pbr::OriginalName("TEXT_CAPITALIZATION_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TEXT_CAPITALIZATION_NONE")] None = 1,
  [pbr::OriginalName("TEXT_CAPITALIZATION_SMALL")] Small = 2,
  [pbr::OriginalName("TEXT_CAPITALIZATION_ALL")] All = 3,
}

public enum TextWrappingType {
  [pbr::OriginalName("TEXT_WRAPPING_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TEXT_WRAPPING_TYPE_NONE")] None = 1,
  [pbr::OriginalName("TEXT_WRAPPING_TYPE_SQUARE")] Square = 2,
}

public enum VerticalType {
  [pbr::OriginalName("VERTICAL_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("VERTICAL_TYPE_HORIZONTAL")] Horizontal = 1,
  [pbr::OriginalName("VERTICAL_TYPE_VERTICAL")] Vertical = 2,
  [pbr::OriginalName("VERTICAL_TYPE_VERTICAL_270")] Vertical270 = 3,
  [pbr::OriginalName("VERTICAL_TYPE_WORD_ART_VERTICAL")] WordArtVertical = 4,
  [pbr::OriginalName("VERTICAL_TYPE_EA_VERTICAL")] EaVertical = 5,
}

public enum TabStopAlignment {
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_LEFT")] Left = 1,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_CENTER")] Center = 2,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_RIGHT")] Right = 3,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_DECIMAL")] Decimal = 4,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_BAR")] Bar = 5,
  [pbr::OriginalName("TAB_STOP_ALIGNMENT_CLEAR")] Clear = 6,
}

public enum TextStyleDefinitionType {
  [pbr::OriginalName("TEXT_STYLE_DEFINITION_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TEXT_STYLE_DEFINITION_TYPE_PARAGRAPH")] Paragraph = 1,
  [pbr::OriginalName("TEXT_STYLE_DEFINITION_TYPE_CHARACTER")] Character = 2,
}

public enum ThreadStatus {
  [pbr::OriginalName("THREAD_STATUS_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("THREAD_STATUS_ACTIVE")] Active = 1,
  [pbr::OriginalName("THREAD_STATUS_RESOLVED")] Resolved = 2,
  [pbr::OriginalName("THREAD_STATUS_CLOSED")] Closed = 3,
}

/// <summary>
/// None is the last member here (4), while in TickMark None is 1. Values therefore cannot be cast
/// from one of these enums to the other and must be matched by member name.
/// </summary>
public enum TickLabelPosition {
  [pbr::OriginalName("TICK_LABEL_POSITION_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TICK_LABEL_POSITION_HIGH")] High = 1,
  [pbr::OriginalName("TICK_LABEL_POSITION_LOW")] Low = 2,
  [pbr::OriginalName("TICK_LABEL_POSITION_NEXT_TO")] NextTo = 3,
  [pbr::OriginalName("TICK_LABEL_POSITION_NONE")] None = 4,
}

public enum TickMark {
  [pbr::OriginalName("TICK_MARK_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TICK_MARK_NONE")] None = 1,
  [pbr::OriginalName("TICK_MARK_INSIDE")] Inside = 2,
  [pbr::OriginalName("TICK_MARK_OUTSIDE")] Outside = 3,
  [pbr::OriginalName("TICK_MARK_CROSS")] Cross = 4,
}

public enum TrendlineType {
  [pbr::OriginalName("TRENDLINE_TYPE_UNSPECIFIED")] Unspecified = 0,
  [pbr::OriginalName("TRENDLINE_TYPE_LINEAR")] Linear = 1,
  [pbr::OriginalName("TRENDLINE_TYPE_EXPONENTIAL")] Exponential = 2,
  [pbr::OriginalName("TRENDLINE_TYPE_LOGARITHMIC")] Logarithmic = 3,
  [pbr::OriginalName("TRENDLINE_TYPE_POLYNOMIAL")] Polynomial = 4,
  [pbr::OriginalName("TRENDLINE_TYPE_POWER")] Power = 5,
  [pbr::OriginalName("TRENDLINE_TYPE_MOVING_AVERAGE")] MovingAverage = 6,
}
#endregion

#endregion Designer generated code

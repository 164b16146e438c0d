/*
 * Declares Protocol Buffers enums for presentation options: chart blanks, markers, legends, error
 * bars, radar and scatter styles; fills, gradients and effects; element kinds, placement and
 * wrapping; embedded fonts; map settings; math layout; and review marks. Each member's
 * OriginalName attribute gives the schema name that Google.Protobuf reflection and JSON formatting
 * use, while the binary wire format stores only the integer. Every enum puts Unspecified at 0, so
 * a field that was never set reads as Unspecified and not as a real choice. The enums hold no
 * state and have no methods.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  #region Enums
  /// <summary>
  /// Gap, Zero and Span are wire values 1, 2 and 3, so a stored 2 decodes to Zero and appears in
  /// JSON as DISPLAY_BLANKS_AS_ZERO.
  /// </summary>
  public enum DisplayBlanksAs {
    /// <summary>
    /// Keep Unspecified at 0. Renumbering any member changes how integers that are already
    /// serialized decode. Renaming only the C# member leaves both the wire number and the
    /// OriginalName text unchanged.
    /// </summary>
    [pbr::OriginalName("DISPLAY_BLANKS_AS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("DISPLAY_BLANKS_AS_GAP")] Gap = 1,
    [pbr::OriginalName("DISPLAY_BLANKS_AS_ZERO")] Zero = 2,
    [pbr::OriginalName("DISPLAY_BLANKS_AS_SPAN")] Span = 3,
  }

  /// <summary>
  /// The numbers 1 to 5 are each effect's identity on the wire. A new kind belongs at 6 or above,
  /// because inserting one between existing members would change the meaning of stored data.
  /// </summary>
  public enum EffectType {
    [pbr::OriginalName("EFFECT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("EFFECT_TYPE_OUTER_SHADOW")] OuterShadow = 1,
    [pbr::OriginalName("EFFECT_TYPE_INNER_SHADOW")] InnerShadow = 2,
    [pbr::OriginalName("EFFECT_TYPE_GLOW")] Glow = 3,
    [pbr::OriginalName("EFFECT_TYPE_REFLECTION")] Reflection = 4,
    [pbr::OriginalName("EFFECT_TYPE_SOFT_EDGES")] SoftEdges = 5,
  }

  /// <summary>
  /// Inline and Anchored are the only two real placements; 0 means that no placement was chosen.
  /// </summary>
  public enum ElementPlacementType {
    [pbr::OriginalName("ELEMENT_PLACEMENT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ELEMENT_PLACEMENT_TYPE_INLINE")] Inline = 1,
    [pbr::OriginalName("ELEMENT_PLACEMENT_TYPE_ANCHORED")] Anchored = 2,
  }

  /// <summary>
  /// With 13 members this is the second-largest enum here after MathVariant. Text and TextGroup,
  /// Image and ImageReference, and Chart and ChartReference are distinct values, so a switch on
  /// this type has to handle each member of those pairs on its own.
  /// </summary>
  public enum ElementType {
    [pbr::OriginalName("ELEMENT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ELEMENT_TYPE_TEXT")] Text = 1,
    [pbr::OriginalName("ELEMENT_TYPE_TEXT_GROUP")] TextGroup = 2,
    [pbr::OriginalName("ELEMENT_TYPE_IMAGE")] Image = 3,
    [pbr::OriginalName("ELEMENT_TYPE_CHART")] Chart = 4,
    [pbr::OriginalName("ELEMENT_TYPE_SHAPE")] Shape = 5,
    [pbr::OriginalName("ELEMENT_TYPE_CHART_REFERENCE")] ChartReference = 6,
    [pbr::OriginalName("ELEMENT_TYPE_IMAGE_REFERENCE")] ImageReference = 7,
    [pbr::OriginalName("ELEMENT_TYPE_VIDEO_REFERENCE")] VideoReference = 8,
    [pbr::OriginalName("ELEMENT_TYPE_TABLE")] Table = 9,
    [pbr::OriginalName("ELEMENT_TYPE_GROUP")] Group = 10,
    [pbr::OriginalName("ELEMENT_TYPE_EMBEDDED_ARTIFACT")] EmbeddedArtifact = 11,
    [pbr::OriginalName("ELEMENT_TYPE_SMART_ART")] SmartArt = 12,
  }

  /// <summary>
  /// None is value 1, not 0. A switch has to treat Unspecified and None as separate cases even
  /// though both names suggest no wrapping.
  /// </summary>
  public enum ElementWrapType {
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_NONE")] None = 1,
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_SQUARE")] Square = 2,
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_TIGHT")] Tight = 3,
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_THROUGH")] Through = 4,
    [pbr::OriginalName("ELEMENT_WRAP_TYPE_TOP_AND_BOTTOM")] TopAndBottom = 5,
  }

  /// <summary>
  /// Bold and Italic are separate values from BoldItalic (4), so a font with both styles is one
  /// member and not two flags combined. These values are sequential and cannot be OR-ed together.
  /// </summary>
  public enum EmbeddedFontType {
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_REGULAR")] Regular = 1,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_BOLD")] Bold = 2,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_ITALIC")] Italic = 3,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_BOLD_ITALIC")] BoldItalic = 4,
  }

  /// <summary>
  /// Only the two axes X and Y exist; 0 means that no direction was given.
  /// </summary>
  public enum ErrorBarDirection {
    [pbr::OriginalName("ERROR_BAR_DIRECTION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ERROR_BAR_DIRECTION_X")] X = 1,
    [pbr::OriginalName("ERROR_BAR_DIRECTION_Y")] Y = 2,
  }

  /// <summary>
  /// Both, Plus and Minus are exclusive choices numbered 1 to 3, not bit flags.
  /// </summary>
  public enum ErrorBarType {
    [pbr::OriginalName("ERROR_BAR_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ERROR_BAR_TYPE_BOTH")] Both = 1,
    [pbr::OriginalName("ERROR_BAR_TYPE_PLUS")] Plus = 2,
    [pbr::OriginalName("ERROR_BAR_TYPE_MINUS")] Minus = 3,
  }

  /// <summary>
  /// Custom is value 5, the last member; an added value type would take 6 or above so that existing
  /// numbers keep their meaning.
  /// </summary>
  public enum ErrorBarValueType {
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_FIXED_VALUE")] FixedValue = 1,
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_PERCENTAGE")] Percentage = 2,
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_STANDARD_DEVIATION")] StandardDeviation = 3,
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_STANDARD_ERROR")] StandardError = 4,
    [pbr::OriginalName("ERROR_BAR_VALUE_TYPE_CUSTOM")] Custom = 5,
  }

  /// <summary>
  /// Seven members, 0 to 6. Group (6) sits after Video, so callers that map these to drawing code
  /// should not assume the last value is a media fill.
  /// </summary>
  public enum FillType {
    [pbr::OriginalName("FILL_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("FILL_TYPE_SOLID")] Solid = 1,
    [pbr::OriginalName("FILL_TYPE_GRADIENT")] Gradient = 2,
    [pbr::OriginalName("FILL_TYPE_PATTERN")] Pattern = 3,
    [pbr::OriginalName("FILL_TYPE_PICTURE")] Picture = 4,
    [pbr::OriginalName("FILL_TYPE_VIDEO")] Video = 5,
    [pbr::OriginalName("FILL_TYPE_GROUP")] Group = 6,
  }

  /// <summary>
  /// Linear and Path are the only two kinds. The shape of a Path gradient is chosen separately
  /// through GradientPathType.
  /// </summary>
  public enum GradientKind {
    [pbr::OriginalName("GRADIENT_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("GRADIENT_KIND_LINEAR")] Linear = 1,
    [pbr::OriginalName("GRADIENT_KIND_PATH")] Path = 2,
  }

  /// <summary>
  /// These three shapes apply alongside GradientKind.Path; the enums are independent, so nothing
  /// here prevents a path type being set with a Linear kind.
  /// </summary>
  public enum GradientPathType {
    [pbr::OriginalName("GRADIENT_PATH_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("GRADIENT_PATH_TYPE_SHAPE")] Shape = 1,
    [pbr::OriginalName("GRADIENT_PATH_TYPE_RECT")] Rect = 2,
    [pbr::OriginalName("GRADIENT_PATH_TYPE_CIRCLE")] Circle = 3,
  }

  /// <summary>
  /// TopRight (5) follows the four edge positions, so any code that expects values 1 to 4 to cover
  /// every position misses it.
  /// </summary>
  public enum LegendPosition {
    [pbr::OriginalName("LEGEND_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("LEGEND_POSITION_RIGHT")] Right = 1,
    [pbr::OriginalName("LEGEND_POSITION_LEFT")] Left = 2,
    [pbr::OriginalName("LEGEND_POSITION_TOP")] Top = 3,
    [pbr::OriginalName("LEGEND_POSITION_BOTTOM")] Bottom = 4,
    [pbr::OriginalName("LEGEND_POSITION_TOP_RIGHT")] TopRight = 5,
  }

  /// <summary>
  /// PercentStacked is numbered 3 after Stacked 2; both are single choices, not a stacked flag
  /// combined with a percent flag.
  /// </summary>
  public enum LineGrouping {
    [pbr::OriginalName("LINE_GROUPING_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("LINE_GROUPING_STANDARD")] Standard = 1,
    [pbr::OriginalName("LINE_GROUPING_STACKED")] Stacked = 2,
    [pbr::OriginalName("LINE_GROUPING_PERCENT_STACKED")] PercentStacked = 3,
  }

  /// <summary>
  /// Auto is value 1, not 0, so an unset area (Unspecified) and an explicit Auto request stay
  /// distinguishable on the wire.
  /// </summary>
  public enum MapArea {
    [pbr::OriginalName("MAP_AREA_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MAP_AREA_AUTO")] Auto = 1,
    [pbr::OriginalName("MAP_AREA_WORLD")] World = 2,
    [pbr::OriginalName("MAP_AREA_DATA_ONLY")] DataOnly = 3,
    [pbr::OriginalName("MAP_AREA_REGION")] Region = 4,
  }

  /// <summary>
  /// The name levels CountryOrRegion, StateOrProvince and County occupy 2 to 4; their code forms
  /// follow at 6 to 8, with PostalCode between at 5. Levels therefore cannot be compared by numeric
  /// order alone.
  /// </summary>
  public enum MapDataLevel {
    [pbr::OriginalName("MAP_DATA_LEVEL_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MAP_DATA_LEVEL_AUTO")] Auto = 1,
    [pbr::OriginalName("MAP_DATA_LEVEL_COUNTRY_OR_REGION")] CountryOrRegion = 2,
    [pbr::OriginalName("MAP_DATA_LEVEL_STATE_OR_PROVINCE")] StateOrProvince = 3,
    [pbr::OriginalName("MAP_DATA_LEVEL_COUNTY")] County = 4,
    [pbr::OriginalName("MAP_DATA_LEVEL_POSTAL_CODE")] PostalCode = 5,
    [pbr::OriginalName("MAP_DATA_LEVEL_COUNTRY_OR_REGION_CODE")] CountryOrRegionCode = 6,
    [pbr::OriginalName("MAP_DATA_LEVEL_STATE_CODE")] StateCode = 7,
    [pbr::OriginalName("MAP_DATA_LEVEL_COUNTY_CODE")] CountyCode = 8,
  }

  /// <summary>
  /// None (1) is an explicit choice distinct from the unset 0 value.
  /// </summary>
  public enum MapLabelLayout {
    [pbr::OriginalName("MAP_LABEL_LAYOUT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MAP_LABEL_LAYOUT_NONE")] None = 1,
    [pbr::OriginalName("MAP_LABEL_LAYOUT_BEST_FIT")] BestFit = 2,
    [pbr::OriginalName("MAP_LABEL_LAYOUT_SHOW_ALL")] ShowAll = 3,
  }

  /// <summary>
  /// As in the other map enums, Auto is 1 and Unspecified 0, so an omitted field and an explicit
  /// automatic projection differ.
  /// </summary>
  public enum MapProjection {
    [pbr::OriginalName("MAP_PROJECTION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MAP_PROJECTION_AUTO")] Auto = 1,
    [pbr::OriginalName("MAP_PROJECTION_MERCATOR")] Mercator = 2,
    [pbr::OriginalName("MAP_PROJECTION_MILLER")] Miller = 3,
    [pbr::OriginalName("MAP_PROJECTION_ALBERS")] Albers = 4,
  }

  /// <summary>
  /// Ten symbols from 1 to 10, with None as 1. In JSON the X member appears as MARKER_SYMBOL_X,
  /// because JSON uses the OriginalName and not the C# member name.
  /// </summary>
  public enum MarkerSymbol {
    [pbr::OriginalName("MARKER_SYMBOL_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MARKER_SYMBOL_NONE")] None = 1,
    [pbr::OriginalName("MARKER_SYMBOL_DOT")] Dot = 2,
    [pbr::OriginalName("MARKER_SYMBOL_CIRCLE")] Circle = 3,
    [pbr::OriginalName("MARKER_SYMBOL_SQUARE")] Square = 4,
    [pbr::OriginalName("MARKER_SYMBOL_DIAMOND")] Diamond = 5,
    [pbr::OriginalName("MARKER_SYMBOL_TRIANGLE")] Triangle = 6,
    [pbr::OriginalName("MARKER_SYMBOL_X")] X = 7,
    [pbr::OriginalName("MARKER_SYMBOL_STAR")] Star = 8,
    [pbr::OriginalName("MARKER_SYMBOL_PLUS")] Plus = 9,
    [pbr::OriginalName("MARKER_SYMBOL_DASH")] Dash = 10,
  }

  /// <summary>
  /// MathAccentPosition and MathBarPosition have the same numbers for Top and Bottom but are
  /// separate types, so a value of one needs an explicit cast to become the other.
  /// </summary>
  public enum MathAccentPosition {
    [pbr::OriginalName("MATH_ACCENT_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_ACCENT_POSITION_TOP")] Top = 1,
    [pbr::OriginalName("MATH_ACCENT_POSITION_BOTTOM")] Bottom = 2,
  }

  public enum MathBarPosition {
    [pbr::OriginalName("MATH_BAR_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_BAR_POSITION_TOP")] Top = 1,
    [pbr::OriginalName("MATH_BAR_POSITION_BOTTOM")] Bottom = 2,
  }

  /// <summary>
  /// Inline and Block are numbered 1 and 2, the same as ElementPlacementType's Inline and Anchored,
  /// but the types are unrelated.
  /// </summary>
  public enum MathDisplayMode {
    [pbr::OriginalName("MATH_DISPLAY_MODE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_DISPLAY_MODE_INLINE")] Inline = 1,
    [pbr::OriginalName("MATH_DISPLAY_MODE_BLOCK")] Block = 2,
  }

  /// <summary>
  /// NoBar (4) is a separate kind from Bar (1) and not a negated flag; each fraction has exactly
  /// one of these values.
  /// </summary>
  public enum MathFractionKind {
    [pbr::OriginalName("MATH_FRACTION_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_FRACTION_KIND_BAR")] Bar = 1,
    [pbr::OriginalName("MATH_FRACTION_KIND_SKEWED")] Skewed = 2,
    [pbr::OriginalName("MATH_FRACTION_KIND_LINEAR")] Linear = 3,
    [pbr::OriginalName("MATH_FRACTION_KIND_NO_BAR")] NoBar = 4,
  }

  /// <summary>
  /// CenterGroup is numbered 4, after Right, so ordering these by number does not give
  /// left-to-right order.
  /// </summary>
  public enum MathJustification {
    [pbr::OriginalName("MATH_JUSTIFICATION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_JUSTIFICATION_LEFT")] Left = 1,
    [pbr::OriginalName("MATH_JUSTIFICATION_CENTER")] Center = 2,
    [pbr::OriginalName("MATH_JUSTIFICATION_RIGHT")] Right = 3,
    [pbr::OriginalName("MATH_JUSTIFICATION_CENTER_GROUP")] CenterGroup = 4,
  }

  /// <summary>
  /// Lower and Upper name which side a limit is on; where it is drawn is held by
  /// MathLimitPlacement.
  /// </summary>
  public enum MathLimitKind {
    [pbr::OriginalName("MATH_LIMIT_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_LIMIT_KIND_LOWER")] Lower = 1,
    [pbr::OriginalName("MATH_LIMIT_KIND_UPPER")] Upper = 2,
  }

  /// <summary>
  /// SubSup and UnderOver are the only two placements; 0 leaves the choice unset.
  /// </summary>
  public enum MathLimitPlacement {
    [pbr::OriginalName("MATH_LIMIT_PLACEMENT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_LIMIT_PLACEMENT_SUB_SUP")] SubSup = 1,
    [pbr::OriginalName("MATH_LIMIT_PLACEMENT_UNDER_OVER")] UnderOver = 2,
  }

  /// <summary>
  /// Unlike MathJustification, this column enum has no CenterGroup, so a cast from one type to the
  /// other keeps numbers 0 to 3 but has no member for 4.
  /// </summary>
  public enum MathMatrixColumnJustification {
    [pbr::OriginalName("MATH_MATRIX_COLUMN_JUSTIFICATION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_MATRIX_COLUMN_JUSTIFICATION_LEFT")] Left = 1,
    [pbr::OriginalName("MATH_MATRIX_COLUMN_JUSTIFICATION_CENTER")] Center = 2,
    [pbr::OriginalName("MATH_MATRIX_COLUMN_JUSTIFICATION_RIGHT")] Right = 3,
  }

  /// <summary>
  /// Six members, 0 to 5. Text (4) and Symbol (5) are separate from Operator (3), so code that
  /// classifies tokens has to cover all of them.
  /// </summary>
  public enum MathTokenKind {
    [pbr::OriginalName("MATH_TOKEN_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_TOKEN_KIND_IDENTIFIER")] Identifier = 1,
    [pbr::OriginalName("MATH_TOKEN_KIND_NUMBER")] Number = 2,
    [pbr::OriginalName("MATH_TOKEN_KIND_OPERATOR")] Operator = 3,
    [pbr::OriginalName("MATH_TOKEN_KIND_TEXT")] Text = 4,
    [pbr::OriginalName("MATH_TOKEN_KIND_SYMBOL")] Symbol = 5,
  }

  /// <summary>
  /// The largest enum here, with 14 members from 0 to 13. Combined styles such as BoldItalic (4)
  /// and SansSerifBoldItalic (12) are members of their own, so bold, italic and script cannot be
  /// derived by combining values.
  /// </summary>
  public enum MathVariant {
    [pbr::OriginalName("MATH_VARIANT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MATH_VARIANT_NORMAL")] Normal = 1,
    [pbr::OriginalName("MATH_VARIANT_BOLD")] Bold = 2,
    [pbr::OriginalName("MATH_VARIANT_ITALIC")] Italic = 3,
    [pbr::OriginalName("MATH_VARIANT_BOLD_ITALIC")] BoldItalic = 4,
    [pbr::OriginalName("MATH_VARIANT_SCRIPT")] Script = 5,
    [pbr::OriginalName("MATH_VARIANT_BOLD_SCRIPT")] BoldScript = 6,
    [pbr::OriginalName("MATH_VARIANT_FRAKTUR")] Fraktur = 7,
    [pbr::OriginalName("MATH_VARIANT_DOUBLE_STRUCK")] DoubleStruck = 8,
    [pbr::OriginalName("MATH_VARIANT_SANS_SERIF")] SansSerif = 9,
    [pbr::OriginalName("MATH_VARIANT_BOLD_SANS_SERIF")] BoldSansSerif = 10,
    [pbr::OriginalName("MATH_VARIANT_SANS_SERIF_ITALIC")] SansSerifItalic = 11,
    [pbr::OriginalName("MATH_VARIANT_SANS_SERIF_BOLD_ITALIC")] SansSerifBoldItalic = 12,
    [pbr::OriginalName("MATH_VARIANT_MONOSPACE")] Monospace = 13,
  }

  /// <summary>
  /// Six effect kinds, 1 to 6. Each member names one operation, and a picture that carries several
  /// effects needs several values, not one combined number.
  /// </summary>
  public enum PictureEffectType {
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_ALPHA_MOD_FIX")] AlphaModFix = 1,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_LUMINANCE")] Luminance = 2,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_GRAYSCALE")] Grayscale = 3,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_DUOTONE")] Duotone = 4,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_BI_LEVEL")] BiLevel = 5,
    [pbr::OriginalName("PICTURE_EFFECT_TYPE_COLOR_CHANGE")] ColorChange = 6,
  }

  /// <summary>
  /// Standard, Marker and Filled (1 to 3) are mutually exclusive styles.
  /// </summary>
  public enum RadarStyle {
    [pbr::OriginalName("RADAR_STYLE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("RADAR_STYLE_STANDARD")] Standard = 1,
    [pbr::OriginalName("RADAR_STYLE_MARKER")] Marker = 2,
    [pbr::OriginalName("RADAR_STYLE_FILLED")] Filled = 3,
  }

  /// <summary>
  /// Nine positions on a 3×3 grid: 1 to 3 are the top row, 4 to 6 the middle and 7 to 9 the bottom.
  /// For a value v from 1 to 9, the row is (v-1)/3 and the column is (v-1)%3, so Center (5) gives
  /// row 1, column 1.
  /// </summary>
  public enum RectangleAlignment {
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_TOP_LEFT")] TopLeft = 1,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_TOP")] Top = 2,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_TOP_RIGHT")] TopRight = 3,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_LEFT")] Left = 4,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_CENTER")] Center = 5,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_RIGHT")] Right = 6,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_BOTTOM_LEFT")] BottomLeft = 7,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_BOTTOM")] Bottom = 8,
    [pbr::OriginalName("RECTANGLE_ALIGNMENT_BOTTOM_RIGHT")] BottomRight = 9,
  }

  /// <summary>
  /// Only Insertion and Deletion exist as marks; 0 is unset.
  /// </summary>
  public enum ReviewMarkType {
    [pbr::OriginalName("REVIEW_MARK_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("REVIEW_MARK_TYPE_INSERTION")] Insertion = 1,
    [pbr::OriginalName("REVIEW_MARK_TYPE_DELETION")] Deletion = 2,
  }

  /// <summary>
  /// SmoothMarker (5) combines Smooth with markers in a single member, much as LineMarker (1) does,
  /// so the line and marker parts cannot be tested as separate bits.
  /// </summary>
  public enum ScatterStyle {
    [pbr::OriginalName("SCATTER_STYLE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("SCATTER_STYLE_LINE_MARKER")] LineMarker = 1,
    [pbr::OriginalName("SCATTER_STYLE_LINE")] Line = 2,
    [pbr::OriginalName("SCATTER_STYLE_MARKER")] Marker = 3,
    [pbr::OriginalName("SCATTER_STYLE_SMOOTH")] Smooth = 4,
    [pbr::OriginalName("SCATTER_STYLE_SMOOTH_MARKER")] SmoothMarker = 5,
  }

  #endregion

}

#endregion Designer generated code

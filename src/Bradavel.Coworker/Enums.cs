/*
 * Declares integer-valued enumerations for artifacts, documents and slide content, each tagging
 * its members with their protobuf names through OriginalName, so that reflection and JSON
 * formatting can map between those names and the C# members. Every enum reserves zero for
 * Unspecified, which is the value a field holds when nothing was set. The numbers are the values
 * written to the wire, so renumbering a member changes how stored data decodes. C# enums can hold
 * any int, so a number outside the listed members survives a cast unchanged.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Artifact {

  /// <summary>
  /// Numbers its cases differently from ArtifactType in the Docx namespace: Presentation is 1 here
  /// but 2 there, so converting between the two must go by name rather than by casting the integer.
  /// </summary>
  public enum ArtifactKind {
    [pbr::OriginalName("ARTIFACT_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ARTIFACT_KIND_PRESENTATION")] Presentation = 1,
    [pbr::OriginalName("ARTIFACT_KIND_WORKBOOK")] Workbook = 2,
    [pbr::OriginalName("ARTIFACT_KIND_DOCUMENT")] Document = 3,
    [pbr::OriginalName("ARTIFACT_KIND_IMAGE")] Image = 4,
    [pbr::OriginalName("ARTIFACT_KIND_DATA")] Data = 5,
  }

}

namespace Bradavel.Coworker.Docx {

  /// <summary>
  /// Document comes first here at 1, and Playground at 4 has no counterpart in ArtifactKind, which
  /// has Image and Data instead.
  /// </summary>
  public enum ArtifactType {
    [pbr::OriginalName("ARTIFACT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ARTIFACT_TYPE_DOCUMENT")] Document = 1,
    [pbr::OriginalName("ARTIFACT_TYPE_PRESENTATION")] Presentation = 2,
    [pbr::OriginalName("ARTIFACT_TYPE_WORKBOOK")] Workbook = 3,
    [pbr::OriginalName("ARTIFACT_TYPE_PLAYGROUND")] Playground = 4,
  }

  /// <summary>
  /// BoldItalic is a value of its own rather than Bold combined with Italic, because the members
  /// are numbered consecutively and are not bit flags.
  /// </summary>
  public enum EmbeddedFontType {
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_REGULAR")] Regular = 1,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_BOLD")] Bold = 2,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_ITALIC")] Italic = 3,
    [pbr::OriginalName("EMBEDDED_FONT_TYPE_BOLD_ITALIC")] BoldItalic = 4,
  }

  /// <summary>
  /// The members run consecutively from 0 to 4, so the values 1 to 4 mark a chosen break kind and 0
  /// marks an unset one.
  /// </summary>
  public enum SectionBreakType {
    [pbr::OriginalName("SECTION_BREAK_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("SECTION_BREAK_TYPE_CONTINUOUS")] Continuous = 1,
    [pbr::OriginalName("SECTION_BREAK_TYPE_NEXT_PAGE")] NextPage = 2,
    [pbr::OriginalName("SECTION_BREAK_TYPE_EVEN_PAGE")] EvenPage = 3,
    [pbr::OriginalName("SECTION_BREAK_TYPE_ODD_PAGE")] OddPage = 4,
  }

}

namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Horizontal text alignment; Justified at 4 is the only member that is not a plain edge or
  /// centre.
  /// </summary>
  public enum AlignmentType {
    [pbr::OriginalName("ALIGNMENT_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ALIGNMENT_TYPE_LEFT")] Left = 1,
    [pbr::OriginalName("ALIGNMENT_TYPE_CENTER")] Center = 2,
    [pbr::OriginalName("ALIGNMENT_TYPE_RIGHT")] Right = 3,
    [pbr::OriginalName("ALIGNMENT_TYPE_JUSTIFIED")] Justified = 4,
  }

  /// <summary>
  /// Vertical anchoring with three positions after Unspecified.
  /// </summary>
  public enum AnchorType {
    [pbr::OriginalName("ANCHOR_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ANCHOR_TYPE_TOP")] Top = 1,
    [pbr::OriginalName("ANCHOR_TYPE_MIDDLE")] Middle = 2,
    [pbr::OriginalName("ANCHOR_TYPE_BOTTOM")] Bottom = 3,
  }

  /// <summary>
  /// Shares Stacked at 2 and PercentStacked at 3 with BarGrouping, but its 1 is Standard where
  /// BarGrouping has Clustered.
  /// </summary>
  public enum AreaGrouping {
    [pbr::OriginalName("AREA_GROUPING_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("AREA_GROUPING_STANDARD")] Standard = 1,
    [pbr::OriginalName("AREA_GROUPING_STACKED")] Stacked = 2,
    [pbr::OriginalName("AREA_GROUPING_PERCENT_STACKED")] PercentStacked = 3,
  }

  /// <summary>
  /// MinMax and MaxMin give the two directions in which values can run along an axis.
  /// </summary>
  public enum AxisOrientation {
    [pbr::OriginalName("AXIS_ORIENTATION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("AXIS_ORIENTATION_MIN_MAX")] MinMax = 1,
    [pbr::OriginalName("AXIS_ORIENTATION_MAX_MIN")] MaxMin = 2,
  }

  /// <summary>
  /// Orders its sides Left, Right, Top, Bottom, while ChartTitlePosition uses Left, Top, Right,
  /// Bottom, so equal names do not share numbers between the two.
  /// </summary>
  public enum AxisPosition {
    [pbr::OriginalName("AXIS_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("AXIS_POSITION_LEFT")] Left = 1,
    [pbr::OriginalName("AXIS_POSITION_RIGHT")] Right = 2,
    [pbr::OriginalName("AXIS_POSITION_TOP")] Top = 3,
    [pbr::OriginalName("AXIS_POSITION_BOTTOM")] Bottom = 4,
  }

  /// <summary>
  /// Six bar shapes follow Unspecified, with the cone and pyramid shapes each appearing in a
  /// to-point and a to-max form.
  /// </summary>
  public enum Bar3DShape {
    [pbr::OriginalName("BAR3D_SHAPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("BAR3D_SHAPE_BOX")] Box = 1,
    [pbr::OriginalName("BAR3D_SHAPE_CONE_TO_POINT")] ConeToPoint = 2,
    [pbr::OriginalName("BAR3D_SHAPE_CONE_TO_MAX")] ConeToMax = 3,
    [pbr::OriginalName("BAR3D_SHAPE_CYLINDER")] Cylinder = 4,
    [pbr::OriginalName("BAR3D_SHAPE_PYRAMID_TO_POINT")] PyramidToPoint = 5,
    [pbr::OriginalName("BAR3D_SHAPE_PYRAMID_TO_MAX")] PyramidToMax = 6,
  }

  /// <summary>
  /// Column and Bar select between the two orientations of a bar chart.
  /// </summary>
  public enum BarDirection {
    [pbr::OriginalName("BAR_DIRECTION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("BAR_DIRECTION_COLUMN")] Column = 1,
    [pbr::OriginalName("BAR_DIRECTION_BAR")] Bar = 2,
  }

  public enum BarGrouping {
    [pbr::OriginalName("BAR_GROUPING_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("BAR_GROUPING_CLUSTERED")] Clustered = 1,
    [pbr::OriginalName("BAR_GROUPING_STACKED")] Stacked = 2,
    [pbr::OriginalName("BAR_GROUPING_PERCENT_STACKED")] PercentStacked = 3,
  }

  /// <summary>
  /// Min, Center and Max name title alignment by axis ends rather than by left and right.
  /// </summary>
  public enum ChartTitleAlignment {
    [pbr::OriginalName("CHART_TITLE_ALIGNMENT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CHART_TITLE_ALIGNMENT_MIN")] Min = 1,
    [pbr::OriginalName("CHART_TITLE_ALIGNMENT_CENTER")] Center = 2,
    [pbr::OriginalName("CHART_TITLE_ALIGNMENT_MAX")] Max = 3,
  }

  /// <summary>
  /// Top is 2 here but 3 in AxisPosition.
  /// </summary>
  public enum ChartTitlePosition {
    [pbr::OriginalName("CHART_TITLE_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CHART_TITLE_POSITION_LEFT")] Left = 1,
    [pbr::OriginalName("CHART_TITLE_POSITION_TOP")] Top = 2,
    [pbr::OriginalName("CHART_TITLE_POSITION_RIGHT")] Right = 3,
    [pbr::OriginalName("CHART_TITLE_POSITION_BOTTOM")] Bottom = 4,
  }

  /// <summary>
  /// Five ways to present a code block, ranging from source alone to source and output shown split,
  /// plus a preview-only form.
  /// </summary>
  public enum CodeBlockKind {
    [pbr::OriginalName("CODE_BLOCK_KIND_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CODE_BLOCK_KIND_SOURCE_ONLY")] SourceOnly = 1,
    [pbr::OriginalName("CODE_BLOCK_KIND_OUTPUT_ONLY")] OutputOnly = 2,
    [pbr::OriginalName("CODE_BLOCK_KIND_SOURCE_THEN_OUTPUT")] SourceThenOutput = 3,
    [pbr::OriginalName("CODE_BLOCK_KIND_SOURCE_OUTPUT_SPLIT")] SourceOutputSplit = 4,
    [pbr::OriginalName("CODE_BLOCK_KIND_PREVIEW_ONLY")] PreviewOnly = 5,
  }

  /// <summary>
  /// Distinguishes direct RGB colours from scheme and system references.
  /// </summary>
  public enum ColorType {
    [pbr::OriginalName("COLOR_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("COLOR_TYPE_RGB")] Rgb = 1,
    [pbr::OriginalName("COLOR_TYPE_SCHEME")] Scheme = 2,
    [pbr::OriginalName("COLOR_TYPE_SYSTEM")] System = 3,
  }

  /// <summary>
  /// Internal and External are the only two reference kinds after Unspecified.
  /// </summary>
  public enum ContentReferenceType {
    [pbr::OriginalName("CONTENT_REFERENCE_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CONTENT_REFERENCE_TYPE_INTERNAL")] Internal = 1,
    [pbr::OriginalName("CONTENT_REFERENCE_TYPE_EXTERNAL")] External = 2,
  }

  public enum CrossBetween {
    [pbr::OriginalName("CROSS_BETWEEN_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CROSS_BETWEEN_BETWEEN")] Between = 1,
    [pbr::OriginalName("CROSS_BETWEEN_MIDPOINT_CATEGORY")] MidpointCategory = 2,
  }

  /// <summary>
  /// At is the only member whose name alone does not fix a crossing point.
  /// </summary>
  public enum Crosses {
    [pbr::OriginalName("CROSSES_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CROSSES_AUTO_ZERO")] AutoZero = 1,
    [pbr::OriginalName("CROSSES_MIN")] Min = 2,
    [pbr::OriginalName("CROSSES_MAX")] Max = 3,
    [pbr::OriginalName("CROSSES_AT")] At = 4,
  }

  /// <summary>
  /// Nine label placements follow Unspecified, running consecutively from OutEnd at 1 to BestFit at
  /// 9.
  /// </summary>
  public enum DataLabelPosition {
    [pbr::OriginalName("DATA_LABEL_POSITION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("DATA_LABEL_POSITION_OUT_END")] OutEnd = 1,
    [pbr::OriginalName("DATA_LABEL_POSITION_IN_END")] InEnd = 2,
    [pbr::OriginalName("DATA_LABEL_POSITION_CENTER")] Center = 3,
    [pbr::OriginalName("DATA_LABEL_POSITION_LEFT")] Left = 4,
    [pbr::OriginalName("DATA_LABEL_POSITION_RIGHT")] Right = 5,
    [pbr::OriginalName("DATA_LABEL_POSITION_TOP")] Top = 6,
    [pbr::OriginalName("DATA_LABEL_POSITION_BOTTOM")] Bottom = 7,
    [pbr::OriginalName("DATA_LABEL_POSITION_INSIDE_BASE")] InsideBase = 8,
    [pbr::OriginalName("DATA_LABEL_POSITION_BEST_FIT")] BestFit = 9,
  }

}

/*
 * Represents one sparkline group as a Protocol Buffers message. It holds scalar display settings,
 * eight optional colors, an optional range string and a list of Sparkline entries, plus the code
 * to copy, compare, hash, size, write and parse them. Presence of the seventeen number, enum and
 * bool settings is tracked in one bit mask, while the two strings and the colors use null to mean
 * absent. Writing goes from WriteTo into InternalWriteTo, whose byte count CalculateSize must
 * match exactly. Reading goes from Parser or MergeFrom(CodedInputStream) into InternalMergeFrom.
 * Fields with unrecognized tags are kept on read and written back out after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// The debugger shows the result of ToString, which is the diagnostic JSON text of the message,
  /// without surrounding quotes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SparklineGroup : pb::IMessage<SparklineGroup>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds every field read by InternalMergeFrom whose tag matches no known case; it stays null
    /// until the first such field arrives. It is written after the known fields, counted in size,
    /// compared in Equals and merged in MergeFrom, so such data survives a read and write round
    /// trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the seventeen settings that have no null state, one bit each in
    /// field-number order: ManualMax is bit value 1, ManualMin 2, LineWeight 4 and so on up to
    /// RightToLeft at 65536. A set bit means the matching backing field holds the real value. A
    /// clear bit makes the getter return the default, whatever the backing field still contains.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// Shared parser whose factory makes an empty instance for each message it reads; the reading
    /// itself ends up in InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public static pb::MessageParser<SparklineGroup> Parser { get; } = new pb::MessageParser<SparklineGroup>(() => new SparklineGroup());

    /// <summary>
    /// Looks up this message's descriptor by position in the message list of the spreadsheet
    /// schema's file descriptor, so the index must match where this message sits in that list.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[37]; }
    }

    /// <summary>
    /// Explicit interface implementation so that code holding only an IMessage reaches the same
    /// static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every setting unset, with the mask at zero and strings and colors null; the sparkline
    /// list comes from its field initializer, so it is never null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SparklineGroup() {
    }

    /// <summary>
    /// Copy constructor used by Clone, which makes the new object match the source field by field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SparklineGroup(SparklineGroup other) : this() {
      // The mask is copied together with the raw backing values, so a field that was cleared but
      // still holds an old value stays cleared in the copy.
      _hasBits0 = other._hasBits0;
      uid_ = other.uid_;
      manualMax_ = other.manualMax_;
      manualMin_ = other.manualMin_;
      lineWeight_ = other.lineWeight_;
      type_ = other.type_;
      dateAxis_ = other.dateAxis_;
      displayEmptyCellsAs_ = other.displayEmptyCellsAs_;
      markers_ = other.markers_;
      high_ = other.high_;
      low_ = other.low_;
      first_ = other.first_;
      last_ = other.last_;
      negative_ = other.negative_;
      displayXAxis_ = other.displayXAxis_;
      displayHidden_ = other.displayHidden_;
      minAxisType_ = other.minAxisType_;
      maxAxisType_ = other.maxAxisType_;
      rightToLeft_ = other.rightToLeft_;
      // A present color is duplicated through its own Clone rather than having its reference
      // shared, and a missing color stays null. Presence of each color therefore carries over
      // unchanged.
      seriesColor_ = other.seriesColor_ != null ? other.seriesColor_.Clone() : null;
      negativeColor_ = other.negativeColor_ != null ? other.negativeColor_.Clone() : null;
      axisColor_ = other.axisColor_ != null ? other.axisColor_.Clone() : null;
      markersColor_ = other.markersColor_ != null ? other.markersColor_.Clone() : null;
      firstMarkerColor_ = other.firstMarkerColor_ != null ? other.firstMarkerColor_.Clone() : null;
      lastMarkerColor_ = other.lastMarkerColor_ != null ? other.lastMarkerColor_.Clone() : null;
      highMarkerColor_ = other.highMarkerColor_ != null ? other.highMarkerColor_.Clone() : null;
      lowMarkerColor_ = other.lowMarkerColor_ != null ? other.lowMarkerColor_.Clone() : null;
      // Strings are immutable, so sharing the reference is enough, and a null formula (unset)
      // stays unset in the copy.
      formula_ = other.formula_;
      // The copy gets its own list object, so adding to or removing from one group's list does not
      // change the other's.
      sparklines_ = other.sparklines_.Clone();
      // UnknownFieldSet.Clone accepts a null set and returns null for it, so a source with no
      // unknown fields yields a copy with none.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new instance built by the copy constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SparklineGroup Clone() {
      return new SparklineGroup(this);
    }

    /// <summary>Field number for the "uid" field.</summary>
    public const int UidFieldNumber = 1;
    /// <summary>
    /// Value the getter returns while uid_ is null, so callers reading Uid never see null.
    /// </summary>
    private static readonly string UidDefaultValue = "";

    /// <summary>
    /// Null means the uid is unset; HasUid and serialization both test this field directly.
    /// </summary>
    private string uid_;
    /// <summary>
    /// uid
    ///格式类似a5006c18-be26-4d7b-a98f-295126249ad5，与纯uuid值兼容。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public string Uid {
      // An unset uid reads as the default empty value, so Uid alone cannot tell unset from
      // set-to-empty; use HasUid for that.
      get { return uid_ ?? UidDefaultValue; }
      set {
        // Null is rejected with an exception, so assigning null cannot unset the field; ClearUid
        // is the only way back to the unset state.
        uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "uid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasUid {
      // Presence depends only on the reference, so a uid set to the empty string still counts as
      // present and is written out.
      get { return uid_ != null; }
    }
    /// <summary>Clears the value of the "uid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearUid() {
      // Setting the reference to null makes HasUid false, which drops field 1 from the output and
      // from the hash.
      uid_ = null;
    }

    /// <summary>Field number for the "manual_max" field.</summary>
    public const int ManualMaxFieldNumber = 2;
    /// <summary>
    /// Value ManualMax returns while bit value 1 of the mask is clear.
    /// </summary>
    private static readonly double ManualMaxDefaultValue = 0D;

    /// <summary>
    /// The stored value only counts while bit value 1 of the mask is set; after ClearManualMax it
    /// may still hold an old number that nothing reads.
    /// </summary>
    private double manualMax_;
    /// <summary>
    /// number 手动设置的组内最大值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public double ManualMax {
      // Example: after ManualMax = 5 the mask has bit 1 set and the getter returns 5. After
      // ClearManualMax the backing field still holds 5, but the getter returns 0.
      get { if ((_hasBits0 & 1) != 0) { return manualMax_; } else { return ManualMaxDefaultValue; } }
      set {
        // The bit is set before the value is stored, so even setting 0 marks the field present and
        // it is still written out.
        _hasBits0 |= 1;
        manualMax_ = value;
      }
    }
    /// <summary>Gets whether the "manual_max" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasManualMax {
      // The only test for whether ManualMax was set; a set value of 0 and an unset field read the
      // same through ManualMax.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "manual_max" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearManualMax() {
      // Only the bit is cleared; the backing value is left in place, which does no harm because
      // every reader goes through the mask.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "manual_min" field.</summary>
    public const int ManualMinFieldNumber = 3;
    /// <summary>
    /// Value ManualMin returns while bit value 2 of the mask is clear.
    /// </summary>
    private static readonly double ManualMinDefaultValue = 0D;

    private double manualMin_;
    /// <summary>
    /// number 手动设置的组内最小值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public double ManualMin {
      // Reads bit value 2; for example, with the mask at 3 both ManualMax and ManualMin count as
      // set.
      get { if ((_hasBits0 & 2) != 0) { return manualMin_; } else { return ManualMinDefaultValue; } }
      set {
        _hasBits0 |= 2;
        manualMin_ = value;
      }
    }
    /// <summary>Gets whether the "manual_min" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasManualMin {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "manual_min" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearManualMin() {
      // Clears only bit value 2, so ManualMax and the other settings keep their presence.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "line_weight" field.</summary>
    public const int LineWeightFieldNumber = 4;
    /// <summary>
    /// Value LineWeight returns while bit value 4 of the mask is clear.
    /// </summary>
    private static readonly double LineWeightDefaultValue = 0D;

    private double lineWeight_;
    /// <summary>
    /// number 迷你图的线条宽度，以点为单位 [带 xsd:double 值的复杂类型]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public double LineWeight {
      // Bit value 4 of the mask decides whether the stored line weight or the default of 0 is
      // returned.
      get { if ((_hasBits0 & 4) != 0) { return lineWeight_; } else { return LineWeightDefaultValue; } }
      set {
        _hasBits0 |= 4;
        lineWeight_ = value;
      }
    }
    /// <summary>Gets whether the "line_weight" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasLineWeight {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "line_weight" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLineWeight() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 5;
    /// <summary>
    /// Enum default returned while bit value 8 is clear; an unset type and an explicit Unspecified
    /// read the same unless HasType is checked.
    /// </summary>
    private static readonly global::Bradavel.Coworker.Xlsx.SparklineType TypeDefaultValue = global::Bradavel.Coworker.Xlsx.SparklineType.Unspecified;

    private global::Bradavel.Coworker.Xlsx.SparklineType type_;
    /// <summary>
    /// enum 迷你图的种类 [带 ST_SparklineType 值的复杂类型]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Xlsx.SparklineType Type {
      // Bit value 8 of the mask controls the type; any integer read from input is kept after the
      // enum cast, even one that names no member.
      get { if ((_hasBits0 & 8) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasType {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearType() {
      // Clears bit value 8 only; Type then reads as Unspecified again.
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "date_axis" field.</summary>
    public const int DateAxisFieldNumber = 6;
    /// <summary>
    /// Value DateAxis returns while bit value 16 of the mask is clear.
    /// </summary>
    private static readonly bool DateAxisDefaultValue = false;

    private bool dateAxis_;
    /// <summary>
    /// bool 是否有日期轴
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool DateAxis {
      // Bit value 16 of the mask; setting false still marks the field present and emits it.
      get { if ((_hasBits0 & 16) != 0) { return dateAxis_; } else { return DateAxisDefaultValue; } }
      set {
        _hasBits0 |= 16;
        dateAxis_ = value;
      }
    }
    /// <summary>Gets whether the "date_axis" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasDateAxis {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "date_axis" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDateAxis() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "display_empty_cells_as" field.</summary>
    public const int DisplayEmptyCellsAsFieldNumber = 7;
    /// <summary>
    /// Default returned while bit value 32 is clear.
    /// </summary>
    private static readonly global::Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs DisplayEmptyCellsAsDefaultValue = global::Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs.Unspecified;

    private global::Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs displayEmptyCellsAs_;
    /// <summary>
    /// enum 显示空单元格的方式 [带 ST_DispBlanksAs 值的复杂类型]
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs DisplayEmptyCellsAs {
      // Bit value 32 of the mask governs how empty cells are shown.
      get { if ((_hasBits0 & 32) != 0) { return displayEmptyCellsAs_; } else { return DisplayEmptyCellsAsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        displayEmptyCellsAs_ = value;
      }
    }
    /// <summary>Gets whether the "display_empty_cells_as" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasDisplayEmptyCellsAs {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "display_empty_cells_as" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDisplayEmptyCellsAs() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "markers" field.</summary>
    public const int MarkersFieldNumber = 8;
    /// <summary>
    /// Value Markers returns while bit value 64 of the mask is clear.
    /// </summary>
    private static readonly bool MarkersDefaultValue = false;

    private bool markers_;
    /// <summary>
    /// bool 是否显示数据标记
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool Markers {
      // Bit value 64 of the mask; Markers, High, Low, First, Last and Negative each have their own
      // bit, so they can be set or cleared independently.
      get { if ((_hasBits0 & 64) != 0) { return markers_; } else { return MarkersDefaultValue; } }
      set {
        _hasBits0 |= 64;
        markers_ = value;
      }
    }
    /// <summary>Gets whether the "markers" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasMarkers {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "markers" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMarkers() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "high" field.</summary>
    public const int HighFieldNumber = 9;
    private static readonly bool HighDefaultValue = false;

    private bool high_;
    /// <summary>
    /// bool 是否突出显示高点值
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool High {
      // Bit value 128 of the mask controls the high-point flag.
      get { if ((_hasBits0 & 128) != 0) { return high_; } else { return HighDefaultValue; } }
      set {
        _hasBits0 |= 128;
        high_ = value;
      }
    }
    /// <summary>Gets whether the "high" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasHigh {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "high" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearHigh() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "low" field.</summary>
    public const int LowFieldNumber = 10;
    private static readonly bool LowDefaultValue = false;

    private bool low_;
    /// <summary>
    /// bool 是否突出显示低点值
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool Low {
      // Bit value 256 of the mask controls the low-point flag.
      get { if ((_hasBits0 & 256) != 0) { return low_; } else { return LowDefaultValue; } }
      set {
        _hasBits0 |= 256;
        low_ = value;
      }
    }
    /// <summary>Gets whether the "low" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasLow {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "low" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLow() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "first" field.</summary>
    public const int FirstFieldNumber = 11;
    private static readonly bool FirstDefaultValue = false;

    private bool first_;
    /// <summary>
    /// bool 是否突出显示第一个数据点
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool First {
      // Bit value 512 of the mask controls the first-point flag.
      get { if ((_hasBits0 & 512) != 0) { return first_; } else { return FirstDefaultValue; } }
      set {
        _hasBits0 |= 512;
        first_ = value;
      }
    }
    /// <summary>Gets whether the "first" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasFirst {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "first" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFirst() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "last" field.</summary>
    public const int LastFieldNumber = 12;
    private static readonly bool LastDefaultValue = false;

    private bool last_;
    /// <summary>
    /// bool 是否突出显示最后一个数据点
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool Last {
      // Bit value 1024 of the mask controls the last-point flag.
      get { if ((_hasBits0 & 1024) != 0) { return last_; } else { return LastDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        last_ = value;
      }
    }
    /// <summary>Gets whether the "last" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasLast {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "last" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLast() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "negative" field.</summary>
    public const int NegativeFieldNumber = 13;
    private static readonly bool NegativeDefaultValue = false;

    private bool negative_;
    /// <summary>
    /// bool 是否突出显示负点值
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool Negative {
      // Bit value 2048 of the mask controls the negative-point flag.
      get { if ((_hasBits0 & 2048) != 0) { return negative_; } else { return NegativeDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        negative_ = value;
      }
    }
    /// <summary>Gets whether the "negative" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasNegative {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "negative" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNegative() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "display_x_axis" field.</summary>
    public const int DisplayXAxisFieldNumber = 14;
    private static readonly bool DisplayXAxisDefaultValue = false;

    private bool displayXAxis_;
    /// <summary>
    /// bool 当显示范围包括坐标轴位置时显示 X 轴
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool DisplayXAxis {
      // Bit value 4096 of the mask controls DisplayXAxis.
      get { if ((_hasBits0 & 4096) != 0) { return displayXAxis_; } else { return DisplayXAxisDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        displayXAxis_ = value;
      }
    }
    /// <summary>Gets whether the "display_x_axis" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasDisplayXAxis {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "display_x_axis" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDisplayXAxis() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "display_hidden" field.</summary>
    public const int DisplayHiddenFieldNumber = 15;
    private static readonly bool DisplayHiddenDefaultValue = false;

    private bool displayHidden_;
    /// <summary>
    /// bool 是否显示隐藏的数据点（不需要使用XLSX中的显示隐藏单元格/行属性集）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool DisplayHidden {
      // Bit value 8192 of the mask controls DisplayHidden.
      get { if ((_hasBits0 & 8192) != 0) { return displayHidden_; } else { return DisplayHiddenDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        displayHidden_ = value;
      }
    }
    /// <summary>Gets whether the "display_hidden" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasDisplayHidden {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "display_hidden" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDisplayHidden() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "min_axis_type" field.</summary>
    public const int MinAxisTypeFieldNumber = 16;
    private static readonly global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax MinAxisTypeDefaultValue = global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax.Unspecified;

    private global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax minAxisType_;
    /// <summary>
    /// enum 如何确定纵坐标的最小值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax MinAxisType {
      // Bit value 16384 of the mask controls the minimum axis mode; field 16 is the first one
      // whose tag needs two bytes on the wire.
      get { if ((_hasBits0 & 16384) != 0) { return minAxisType_; } else { return MinAxisTypeDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        minAxisType_ = value;
      }
    }
    /// <summary>Gets whether the "min_axis_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasMinAxisType {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "min_axis_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMinAxisType() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "max_axis_type" field.</summary>
    public const int MaxAxisTypeFieldNumber = 17;
    private static readonly global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax MaxAxisTypeDefaultValue = global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax.Unspecified;

    private global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax maxAxisType_;
    /// <summary>
    /// enum 如何确定纵坐标的最大值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax MaxAxisType {
      // Bit value 32768 of the mask controls the maximum axis mode, which is kept separately from
      // the minimum mode.
      get { if ((_hasBits0 & 32768) != 0) { return maxAxisType_; } else { return MaxAxisTypeDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        maxAxisType_ = value;
      }
    }
    /// <summary>Gets whether the "max_axis_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasMaxAxisType {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "max_axis_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMaxAxisType() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "right_to_left" field.</summary>
    public const int RightToLeftFieldNumber = 18;
    private static readonly bool RightToLeftDefaultValue = false;

    private bool rightToLeft_;
    /// <summary>
    /// bool 可视化从右到左显示
    ///刚刚解码的默认值为false。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool RightToLeft {
      // Bit value 65536, the highest bit in use, controls RightToLeft; a new mask-backed field
      // would need bit value 131072.
      get { if ((_hasBits0 & 65536) != 0) { return rightToLeft_; } else { return RightToLeftDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        rightToLeft_ = value;
      }
    }
    /// <summary>Gets whether the "right_to_left" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasRightToLeft {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "right_to_left" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRightToLeft() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "series_color" field.</summary>
    public const int SeriesColorFieldNumber = 19;
    /// <summary>
    /// Message-typed field with no mask bit: null means absent, and assigning null through the
    /// setter is how it is cleared, since no Has or Clear member exists for colors.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color seriesColor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color SeriesColor {
      // Returns the stored reference itself, so changes made through it change this group, and it
      // may be null.
      get { return seriesColor_; }
      set {
        seriesColor_ = value;
      }
    }

    /// <summary>Field number for the "negative_color" field.</summary>
    public const int NegativeColorFieldNumber = 20;
    /// <summary>
    /// Same null-means-absent rule as the other colors; written under field 20.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color negativeColor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color NegativeColor {
      get { return negativeColor_; }
      set {
        negativeColor_ = value;
      }
    }

    /// <summary>Field number for the "axis_color" field.</summary>
    public const int AxisColorFieldNumber = 21;
    /// <summary>
    /// Null means absent; written under field 21.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color axisColor_;
    /// <summary>
    /// 坐标轴线颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color AxisColor {
      get { return axisColor_; }
      set {
        axisColor_ = value;
      }
    }

    /// <summary>Field number for the "markers_color" field.</summary>
    public const int MarkersColorFieldNumber = 22;
    /// <summary>
    /// Null means absent; written under field 22.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color markersColor_;
    /// <summary>
    /// 数据标记颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color MarkersColor {
      get { return markersColor_; }
      set {
        markersColor_ = value;
      }
    }

    /// <summary>Field number for the "first_marker_color" field.</summary>
    public const int FirstMarkerColorFieldNumber = 23;
    /// <summary>
    /// Null means absent; written under field 23.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color firstMarkerColor_;
    /// <summary>
    /// 第一点标记颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color FirstMarkerColor {
      get { return firstMarkerColor_; }
      set {
        firstMarkerColor_ = value;
      }
    }

    /// <summary>Field number for the "last_marker_color" field.</summary>
    public const int LastMarkerColorFieldNumber = 24;
    /// <summary>
    /// Null means absent; written under field 24.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color lastMarkerColor_;
    /// <summary>
    /// 最后点标记颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color LastMarkerColor {
      get { return lastMarkerColor_; }
      set {
        lastMarkerColor_ = value;
      }
    }

    /// <summary>Field number for the "high_marker_color" field.</summary>
    public const int HighMarkerColorFieldNumber = 25;
    /// <summary>
    /// Null means absent; written under field 25.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color highMarkerColor_;
    /// <summary>
    /// 突出显示的最高点标记的颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color HighMarkerColor {
      get { return highMarkerColor_; }
      set {
        highMarkerColor_ = value;
      }
    }

    /// <summary>Field number for the "low_marker_color" field.</summary>
    public const int LowMarkerColorFieldNumber = 26;
    /// <summary>
    /// Null means absent; written under field 26, the last color.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color lowMarkerColor_;
    /// <summary>
    /// 突出显示的最低点标记的颜色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public global::Bradavel.Coworker.Pptx.Color LowMarkerColor {
      get { return lowMarkerColor_; }
      set {
        lowMarkerColor_ = value;
      }
    }

    /// <summary>Field number for the "formula" field.</summary>
    public const int FormulaFieldNumber = 27;
    /// <summary>
    /// Value Formula returns while formula_ is null.
    /// </summary>
    private static readonly string FormulaDefaultValue = "";

    /// <summary>
    /// Null means unset, on the same pattern as uid_: the setter rejects null and ClearFormula
    /// restores it.
    /// </summary>
    private string formula_;
    /// <summary>
    /// string 作为迷你图组的数据的平铺范围
    ///这是一个增强的部分。不在ecma376范围内。
    ///我们可以用数据格式为ppt文件创建宏迷你图。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public string Formula {
      // An unset formula reads as the default empty value; HasFormula tells it apart from a set
      // empty string.
      get { return formula_ ?? FormulaDefaultValue; }
      set {
        // Throws on null, so use ClearFormula to remove the field instead of assigning null.
        formula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "formula" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public bool HasFormula {
      get { return formula_ != null; }
    }
    /// <summary>Clears the value of the "formula" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFormula() {
      // Nulls the reference, so field 27 is left out of writing, sizing and hashing.
      formula_ = null;
    }

    /// <summary>Field number for the "sparklines" field.</summary>
    public const int SparklinesFieldNumber = 28;
    /// <summary>
    /// Codec shared by writing, sizing and reading the list, built for tag 226, which is field 28
    /// shifted left by three with wire type 2 (28 × 8 + 2 = 226). Each element is written as its
    /// own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.Sparkline> _repeated_sparklines_codec
        = pb::FieldCodec.ForMessage(226, global::Bradavel.Coworker.Xlsx.Sparkline.Parser);
    /// <summary>
    /// Readonly and created once, so the list is never null and is never replaced; callers change
    /// it in place through Sparklines.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Sparkline> sparklines_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Sparkline>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:命名样式", Justification = "使用友好的 API 名称。")]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Sparkline> Sparklines {
      // No setter exists: to replace the contents, clear the returned list and add to it.
      get { return sparklines_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SparklineGroup);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SparklineGroup other) {
      // A null argument is never equal to this message.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is always equal, so the field comparisons can be skipped.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the visible values, so an unset uid and a uid set to the empty string count as
      // equal here.
      if (Uid != other.Uid) return false;
      // Doubles are compared by bit pattern rather than with ==, so two NaNs with the same bits
      // are equal, while 0.0 and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ManualMax, other.ManualMax)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ManualMin, other.ManualMin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LineWeight, other.LineWeight)) return false;
      if (Type != other.Type) return false;
      if (DateAxis != other.DateAxis) return false;
      if (DisplayEmptyCellsAs != other.DisplayEmptyCellsAs) return false;
      if (Markers != other.Markers) return false;
      if (High != other.High) return false;
      if (Low != other.Low) return false;
      if (First != other.First) return false;
      if (Last != other.Last) return false;
      if (Negative != other.Negative) return false;
      if (DisplayXAxis != other.DisplayXAxis) return false;
      if (DisplayHidden != other.DisplayHidden) return false;
      if (MinAxisType != other.MinAxisType) return false;
      if (MaxAxisType != other.MaxAxisType) return false;
      if (RightToLeft != other.RightToLeft) return false;
      // object.Equals treats two nulls as equal and null against non-null as unequal, then defers
      // to the color's own Equals.
      if (!object.Equals(SeriesColor, other.SeriesColor)) return false;
      if (!object.Equals(NegativeColor, other.NegativeColor)) return false;
      if (!object.Equals(AxisColor, other.AxisColor)) return false;
      if (!object.Equals(MarkersColor, other.MarkersColor)) return false;
      if (!object.Equals(FirstMarkerColor, other.FirstMarkerColor)) return false;
      if (!object.Equals(LastMarkerColor, other.LastMarkerColor)) return false;
      if (!object.Equals(HighMarkerColor, other.HighMarkerColor)) return false;
      if (!object.Equals(LowMarkerColor, other.LowMarkerColor)) return false;
      if (Formula != other.Formula) return false;
      // The lists must hold equal elements in the same order.
      if(!sparklines_.Equals(other.sparklines_)) return false;
      // Unknown fields take part too, so two groups that differ only in fields this code cannot
      // read are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each present field, so the order in which fields are
      // combined makes no difference to the result.
      int hash = 1;
      // Only present fields contribute, so gating is by HasUid rather than by the value read.
      if (HasUid) hash ^= Uid.GetHashCode();
      // Uses the same bit-pattern hashing as the bit-pattern comparison in Equals, so doubles that
      // compare equal there also hash alike.
      if (HasManualMax) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ManualMax);
      if (HasManualMin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ManualMin);
      if (HasLineWeight) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LineWeight);
      if (HasType) hash ^= Type.GetHashCode();
      if (HasDateAxis) hash ^= DateAxis.GetHashCode();
      if (HasDisplayEmptyCellsAs) hash ^= DisplayEmptyCellsAs.GetHashCode();
      if (HasMarkers) hash ^= Markers.GetHashCode();
      if (HasHigh) hash ^= High.GetHashCode();
      if (HasLow) hash ^= Low.GetHashCode();
      if (HasFirst) hash ^= First.GetHashCode();
      if (HasLast) hash ^= Last.GetHashCode();
      if (HasNegative) hash ^= Negative.GetHashCode();
      if (HasDisplayXAxis) hash ^= DisplayXAxis.GetHashCode();
      if (HasDisplayHidden) hash ^= DisplayHidden.GetHashCode();
      if (HasMinAxisType) hash ^= MinAxisType.GetHashCode();
      if (HasMaxAxisType) hash ^= MaxAxisType.GetHashCode();
      if (HasRightToLeft) hash ^= RightToLeft.GetHashCode();
      // Colors count only when their reference is non-null, matching how they are written.
      if (seriesColor_ != null) hash ^= SeriesColor.GetHashCode();
      if (negativeColor_ != null) hash ^= NegativeColor.GetHashCode();
      if (axisColor_ != null) hash ^= AxisColor.GetHashCode();
      if (markersColor_ != null) hash ^= MarkersColor.GetHashCode();
      if (firstMarkerColor_ != null) hash ^= FirstMarkerColor.GetHashCode();
      if (lastMarkerColor_ != null) hash ^= LastMarkerColor.GetHashCode();
      if (highMarkerColor_ != null) hash ^= HighMarkerColor.GetHashCode();
      if (lowMarkerColor_ != null) hash ^= LowMarkerColor.GetHashCode();
      if (HasFormula) hash ^= Formula.GetHashCode();
      // The list always contributes, even when it is empty.
      hash ^= sparklines_.GetHashCode();
      // Null means no unknown fields, which adds nothing to the hash.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces diagnostic JSON text for debugging and logging, also shown in the debugger
      // through the class attribute.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasUid) {
        // Tag 10 is field 1 with wire type 2 (1 × 8 + 2), a length-prefixed string.
        output.WriteRawTag(10);
        output.WriteString(Uid);
      }
      if (HasManualMax) {
        // Tag 17 is field 2 with wire type 1 (2 × 8 + 1), a fixed eight-byte double.
        output.WriteRawTag(17);
        output.WriteDouble(ManualMax);
      }
      if (HasManualMin) {
        output.WriteRawTag(25);
        output.WriteDouble(ManualMin);
      }
      if (HasLineWeight) {
        output.WriteRawTag(33);
        output.WriteDouble(LineWeight);
      }
      if (HasType) {
        // Tag 40 is field 5 with wire type 0 (5 × 8); the enum is written as its integer value in
        // variable-length form.
        output.WriteRawTag(40);
        output.WriteEnum((int) Type);
      }
      if (HasDateAxis) {
        output.WriteRawTag(48);
        // Tag 48 is field 6 with wire type 0; a bool takes one byte whether true or false.
        output.WriteBool(DateAxis);
      }
      if (HasDisplayEmptyCellsAs) {
        output.WriteRawTag(56);
        output.WriteEnum((int) DisplayEmptyCellsAs);
      }
      if (HasMarkers) {
        output.WriteRawTag(64);
        output.WriteBool(Markers);
      }
      if (HasHigh) {
        output.WriteRawTag(72);
        output.WriteBool(High);
      }
      if (HasLow) {
        output.WriteRawTag(80);
        output.WriteBool(Low);
      }
      if (HasFirst) {
        output.WriteRawTag(88);
        output.WriteBool(First);
      }
      if (HasLast) {
        output.WriteRawTag(96);
        output.WriteBool(Last);
      }
      if (HasNegative) {
        output.WriteRawTag(104);
        output.WriteBool(Negative);
      }
      if (HasDisplayXAxis) {
        output.WriteRawTag(112);
        output.WriteBool(DisplayXAxis);
      }
      if (HasDisplayHidden) {
        output.WriteRawTag(120);
        output.WriteBool(DisplayHidden);
      }
      if (HasMinAxisType) {
        // Field 16 gives tag 128 (16 × 8 + 0), which needs two variable-length bytes: 128 with the
        // continuation bit, then 1.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) MinAxisType);
      }
      if (HasMaxAxisType) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) MaxAxisType);
      }
      if (HasRightToLeft) {
        output.WriteRawTag(144, 1);
        output.WriteBool(RightToLeft);
      }
      if (seriesColor_ != null) {
        // Tag 154 is field 19 with wire type 2 (19 × 8 + 2), sent as the two bytes 154 and 1;
        // WriteMessage adds the color's length before its bytes.
        output.WriteRawTag(154, 1);
        output.WriteMessage(SeriesColor);
      }
      if (negativeColor_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(NegativeColor);
      }
      if (axisColor_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(AxisColor);
      }
      if (markersColor_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(MarkersColor);
      }
      if (firstMarkerColor_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(FirstMarkerColor);
      }
      if (lastMarkerColor_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(LastMarkerColor);
      }
      if (highMarkerColor_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(HighMarkerColor);
      }
      if (lowMarkerColor_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(LowMarkerColor);
      }
      if (HasFormula) {
        // Tag 218 is field 27 with wire type 2 (27 × 8 + 2), two bytes on the wire like every tag
        // from field 16 up.
        output.WriteRawTag(218, 1);
        output.WriteString(Formula);
      }
      // Writes one tagged entry per Sparkline through the shared codec; an empty list writes
      // nothing.
      sparklines_.WriteTo(ref output, _repeated_sparklines_codec);
      // Unknown fields are written last, in the form in which they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasUid) {
        // One tag byte plus the string's encoded length and its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
      }
      if (HasManualMax) {
        // One tag byte plus eight bytes for a fixed double; LineWeight and ManualMin use the same
        // 9 bytes.
        size += 1 + 8;
      }
      if (HasManualMin) {
        size += 1 + 8;
      }
      if (HasLineWeight) {
        size += 1 + 8;
      }
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasDateAxis) {
        // One tag byte plus one value byte for a bool.
        size += 1 + 1;
      }
      if (HasDisplayEmptyCellsAs) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DisplayEmptyCellsAs);
      }
      if (HasMarkers) {
        size += 1 + 1;
      }
      if (HasHigh) {
        size += 1 + 1;
      }
      if (HasLow) {
        size += 1 + 1;
      }
      if (HasFirst) {
        size += 1 + 1;
      }
      if (HasLast) {
        size += 1 + 1;
      }
      if (HasNegative) {
        size += 1 + 1;
      }
      if (HasDisplayXAxis) {
        size += 1 + 1;
      }
      if (HasDisplayHidden) {
        size += 1 + 1;
      }
      if (HasMinAxisType) {
        // Two tag bytes from field 16 on, plus the variable-length size of the enum value.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MinAxisType);
      }
      if (HasMaxAxisType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MaxAxisType);
      }
      if (HasRightToLeft) {
        // Two tag bytes plus one bool byte, 3 in all.
        size += 2 + 1;
      }
      if (seriesColor_ != null) {
        // Two tag bytes plus the nested message size with its length prefix.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SeriesColor);
      }
      if (negativeColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NegativeColor);
      }
      if (axisColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AxisColor);
      }
      if (markersColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MarkersColor);
      }
      if (firstMarkerColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FirstMarkerColor);
      }
      if (lastMarkerColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LastMarkerColor);
      }
      if (highMarkerColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HighMarkerColor);
      }
      if (lowMarkerColor_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LowMarkerColor);
      }
      if (HasFormula) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Formula);
      }
      // The codec counts each element's tag, length prefix and body.
      size += sparklines_.CalculateSize(_repeated_sparklines_codec);
      // Adds the stored bytes of fields this code could not read, which are written back out as
      // they are.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SparklineGroup other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Presence decides, not the value: an empty uid set in other still replaces this one, while
      // an unset one never does.
      if (other.HasUid) {
        Uid = other.Uid;
      }
      if (other.HasManualMax) {
        // Going through the setter also sets the mask bit, so the merged value counts as present
        // here.
        ManualMax = other.ManualMax;
      }
      if (other.HasManualMin) {
        ManualMin = other.ManualMin;
      }
      if (other.HasLineWeight) {
        LineWeight = other.LineWeight;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasDateAxis) {
        DateAxis = other.DateAxis;
      }
      if (other.HasDisplayEmptyCellsAs) {
        DisplayEmptyCellsAs = other.DisplayEmptyCellsAs;
      }
      if (other.HasMarkers) {
        Markers = other.Markers;
      }
      if (other.HasHigh) {
        High = other.High;
      }
      if (other.HasLow) {
        Low = other.Low;
      }
      if (other.HasFirst) {
        First = other.First;
      }
      if (other.HasLast) {
        Last = other.Last;
      }
      if (other.HasNegative) {
        Negative = other.Negative;
      }
      if (other.HasDisplayXAxis) {
        DisplayXAxis = other.DisplayXAxis;
      }
      if (other.HasDisplayHidden) {
        DisplayHidden = other.DisplayHidden;
      }
      if (other.HasMinAxisType) {
        MinAxisType = other.MinAxisType;
      }
      if (other.HasMaxAxisType) {
        MaxAxisType = other.MaxAxisType;
      }
      if (other.HasRightToLeft) {
        RightToLeft = other.RightToLeft;
      }
      // A color present in other is merged into this one field by field, not swapped in as a
      // reference.
      if (other.seriesColor_ != null) {
        // An absent color is first created empty so the merge has a target; afterwards it is
        // present even if other's color was empty.
        if (seriesColor_ == null) {
          SeriesColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        SeriesColor.MergeFrom(other.SeriesColor);
      }
      if (other.negativeColor_ != null) {
        if (negativeColor_ == null) {
          NegativeColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        NegativeColor.MergeFrom(other.NegativeColor);
      }
      if (other.axisColor_ != null) {
        if (axisColor_ == null) {
          AxisColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        AxisColor.MergeFrom(other.AxisColor);
      }
      if (other.markersColor_ != null) {
        if (markersColor_ == null) {
          MarkersColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        MarkersColor.MergeFrom(other.MarkersColor);
      }
      if (other.firstMarkerColor_ != null) {
        if (firstMarkerColor_ == null) {
          FirstMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        FirstMarkerColor.MergeFrom(other.FirstMarkerColor);
      }
      if (other.lastMarkerColor_ != null) {
        if (lastMarkerColor_ == null) {
          LastMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        LastMarkerColor.MergeFrom(other.LastMarkerColor);
      }
      if (other.highMarkerColor_ != null) {
        if (highMarkerColor_ == null) {
          HighMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        HighMarkerColor.MergeFrom(other.HighMarkerColor);
      }
      if (other.lowMarkerColor_ != null) {
        if (lowMarkerColor_ == null) {
          LowMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        LowMarkerColor.MergeFrom(other.LowMarkerColor);
      }
      if (other.HasFormula) {
        Formula = other.Formula;
      }
      // Appends other's entries after the existing ones; nothing is matched or removed, so merging
      // twice doubles the list.
      sparklines_.Add(other.sparklines_);
      // Combines both sets of unknown fields, creating a set only when needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and type 4 marks the end of a group, so
      // control returns to the reader that opened it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Cases match the full tag value, field number and wire type together; the same field number
      // with a different wire type goes to the default branch.
      switch(tag) {
          default:
            // Unmatched tags are kept with their payload in _unknownFields instead of being
            // skipped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A field seen more than once keeps the last value read, because each read goes
            // through the setter.
            Uid = input.ReadString();
            break;
          }
          case 17: {
            ManualMax = input.ReadDouble();
            break;
          }
          case 25: {
            ManualMin = input.ReadDouble();
            break;
          }
          case 33: {
            LineWeight = input.ReadDouble();
            break;
          }
          case 40: {
            // The integer is cast without checking, so a number the enum does not name is still
            // stored and written back.
            Type = (global::Bradavel.Coworker.Xlsx.SparklineType) input.ReadEnum();
            break;
          }
          case 48: {
            DateAxis = input.ReadBool();
            break;
          }
          case 56: {
            DisplayEmptyCellsAs = (global::Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs) input.ReadEnum();
            break;
          }
          case 64: {
            Markers = input.ReadBool();
            break;
          }
          case 72: {
            High = input.ReadBool();
            break;
          }
          case 80: {
            Low = input.ReadBool();
            break;
          }
          case 88: {
            First = input.ReadBool();
            break;
          }
          case 96: {
            Last = input.ReadBool();
            break;
          }
          case 104: {
            Negative = input.ReadBool();
            break;
          }
          case 112: {
            DisplayXAxis = input.ReadBool();
            break;
          }
          case 120: {
            DisplayHidden = input.ReadBool();
            break;
          }
          // Tag 128 is field 16 with wire type 0, decoded from its two bytes before matching.
          case 128: {
            MinAxisType = (global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax) input.ReadEnum();
            break;
          }
          case 136: {
            MaxAxisType = (global::Bradavel.Coworker.Xlsx.SparklineAxisMinMax) input.ReadEnum();
            break;
          }
          case 144: {
            RightToLeft = input.ReadBool();
            break;
          }
          // A repeated color field is merged into the existing color rather than replacing it,
          // which follows the protobuf rule for message fields.
          case 154: {
            // Creates an empty color on first sight so ReadMessage has a target to fill.
            if (seriesColor_ == null) {
              SeriesColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(SeriesColor);
            break;
          }
          case 162: {
            if (negativeColor_ == null) {
              NegativeColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(NegativeColor);
            break;
          }
          case 170: {
            if (axisColor_ == null) {
              AxisColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(AxisColor);
            break;
          }
          case 178: {
            if (markersColor_ == null) {
              MarkersColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(MarkersColor);
            break;
          }
          case 186: {
            if (firstMarkerColor_ == null) {
              FirstMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(FirstMarkerColor);
            break;
          }
          case 194: {
            if (lastMarkerColor_ == null) {
              LastMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(LastMarkerColor);
            break;
          }
          case 202: {
            if (highMarkerColor_ == null) {
              HighMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(HighMarkerColor);
            break;
          }
          case 210: {
            if (lowMarkerColor_ == null) {
              LowMarkerColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(LowMarkerColor);
            break;
          }
          case 218: {
            // The string is read and stored through the setter, which marks the formula present.
            Formula = input.ReadString();
            break;
          }
          case 226: {
            // Adds one Sparkline per occurrence of tag 226, after any entries already in the list.
            sparklines_.AddEntriesFrom(ref input, _repeated_sparklines_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

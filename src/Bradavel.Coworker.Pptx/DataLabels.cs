/*
 * Holds the display settings for chart data labels as a Google.Protobuf message with nineteen
 * fields: which label parts are shown, the label position, nested text, line and fill styles, a
 * label-range formula, a separator and a number format. Ten bool fields and one uint field record
 * presence in the _hasBits0 bitmask, the three string fields record it by being non-null, and the
 * enum and the four message fields count as present only when non-default or non-null. Writing and
 * CalculateSize test presence the same way and handle fields in field-number order. Parsing and
 * MergeFrom go through the public setters, so presence bits stay consistent, and unrecognized tags
 * are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// DataLabels — per-series (or per-point) value-and-name/legend flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class DataLabels : pb::IMessage<DataLabels>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields an empty DataLabels; the Parser property exposes it so
    /// callers can parse bytes into fresh instances without constructing one first.
    /// </summary>
    private static readonly pb::MessageParser<DataLabels> _parser = new pb::MessageParser<DataLabels>(() => new DataLabels());
    /// <summary>
    /// Stays null until a tag this type does not recognize is parsed or merged in; it is then
    /// carried through cloning, equality, hashing, sizing and writing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bitmask for the eleven scalar fields, one bit each, from 1 (ShowValue) through 1024
    /// (Deleted). For example, setting ShowPercent = false still sets bit 16, so HasShowPercent
    /// becomes true and the field is written as tag 80 followed by a zero byte.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DataLabels> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up at fixed position 41 in ChartReflection's message list; JsonFormatter
      // in ToString and other reflection users see this type's fields through that entry.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The IMessage view returns the same static descriptor, so instance and type lookups agree.
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DataLabels() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DataLabels(DataLabels other) : this() {
      // Copying the bitmask carries over which scalars are present, not only their values; scalars
      // and strings are copied by value or reference, as strings cannot change.
      _hasBits0 = other._hasBits0;
      showValue_ = other.showValue_;
      position_ = other.position_;
      // Nested messages are cloned so that edits to the copy's styles do not reach the original; a
      // null (absent) nested message stays null.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      leaderLine_ = other.leaderLine_ != null ? other.leaderLine_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      showCategoryName_ = other.showCategoryName_;
      showSeriesName_ = other.showSeriesName_;
      showLegendKey_ = other.showLegendKey_;
      showPercent_ = other.showPercent_;
      showBubbleSize_ = other.showBubbleSize_;
      showLeaderLines_ = other.showLeaderLines_;
      showDataLabelsRange_ = other.showDataLabelsRange_;
      dataLabelsRangeFormula_ = other.dataLabelsRangeFormula_;
      showFlagsPresentMask_ = other.showFlagsPresentMask_;
      separator_ = other.separator_;
      numberFormatCode_ = other.numberFormatCode_;
      numberFormatSourceLinked_ = other.numberFormatSourceLinked_;
      deleted_ = other.deleted_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DataLabels Clone() {
      // Produces an independent deep copy through the copy constructor, including presence bits
      // and unknown fields.
      return new DataLabels(this);
    }

    /// <summary>Field number for the "showValue" field.</summary>
    public const int ShowValueFieldNumber = 1;
    /// <summary>
    /// Returned by the getter while bit 1 is clear, so an unset ShowValue reads as false.
    /// </summary>
    private static readonly bool ShowValueDefaultValue = false;

    private bool showValue_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowValue {
      // Reading goes through the bit, not the field: after ClearShowValue the backing field may
      // still hold true, but the getter returns the default false.
      get { if ((_hasBits0 & 1) != 0) { return showValue_; } else { return ShowValueDefaultValue; } }
      set {
        // Any assignment, even of false, marks the field present so it is serialized and merged.
        _hasBits0 |= 1;
        showValue_ = value;
      }
    }
    /// <summary>Gets whether the "showValue" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowValue {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "showValue" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowValue() {
      // Only the presence bit is cleared; the stale backing value is hidden by the getter and
      // overwritten by the next set.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 2;
    /// <summary>
    /// Has no presence bit; DataLabelPosition.Unspecified acts as absent in hashing, writing,
    /// sizing and merging.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.DataLabelPosition position_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.DataLabelPosition Position {
      get { return position_; }
      set {
        // Any enum value is accepted, including numeric values not named in DataLabelPosition.
        position_ = value;
      }
    }

    /// <summary>Field number for the "textStyle" field.</summary>
    public const int TextStyleFieldNumber = 3;
    /// <summary>
    /// Null means the text style is absent; the getter returns null rather than an empty instance.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        // Stores the reference as given, with no copy, so the caller and this message share the
        // same TextStyle; assigning null removes it.
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "leaderLine" field.</summary>
    public const int LeaderLineFieldNumber = 4;
    /// <summary>
    /// Uses the same Line type as stroke_, but the two are separate fields written under different
    /// tags (34 and 50).
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line leaderLine_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line LeaderLine {
      get { return leaderLine_; }
      set {
        leaderLine_ = value;
      }
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 5;
    /// <summary>
    /// Null means no fill; like the other nested fields, it is merged rather than replaced when
    /// input brings a second fill.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "stroke" field.</summary>
    public const int StrokeFieldNumber = 6;
    /// <summary>
    /// Border line of the label, separate from the leader line even though both are Line messages.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line stroke_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get { return stroke_; }
      set {
        stroke_ = value;
      }
    }

    /// <summary>Field number for the "showCategoryName" field.</summary>
    public const int ShowCategoryNameFieldNumber = 7;
    private static readonly bool ShowCategoryNameDefaultValue = false;

    private bool showCategoryName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowCategoryName {
      // Bit 2 tracks presence; the getter reports false until a value is assigned.
      get { if ((_hasBits0 & 2) != 0) { return showCategoryName_; } else { return ShowCategoryNameDefaultValue; } }
      set {
        _hasBits0 |= 2;
        showCategoryName_ = value;
      }
    }
    /// <summary>Gets whether the "showCategoryName" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowCategoryName {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "showCategoryName" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowCategoryName() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "showSeriesName" field.</summary>
    public const int ShowSeriesNameFieldNumber = 8;
    private static readonly bool ShowSeriesNameDefaultValue = false;

    private bool showSeriesName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowSeriesName {
      // Bit 4 tracks presence, following the same set-marks, clear-unmarks pattern as ShowValue.
      get { if ((_hasBits0 & 4) != 0) { return showSeriesName_; } else { return ShowSeriesNameDefaultValue; } }
      set {
        _hasBits0 |= 4;
        showSeriesName_ = value;
      }
    }
    /// <summary>Gets whether the "showSeriesName" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowSeriesName {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "showSeriesName" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowSeriesName() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "showLegendKey" field.</summary>
    public const int ShowLegendKeyFieldNumber = 9;
    private static readonly bool ShowLegendKeyDefaultValue = false;

    private bool showLegendKey_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowLegendKey {
      // Bit 8 tracks presence for the legend-key flag.
      get { if ((_hasBits0 & 8) != 0) { return showLegendKey_; } else { return ShowLegendKeyDefaultValue; } }
      set {
        _hasBits0 |= 8;
        showLegendKey_ = value;
      }
    }
    /// <summary>Gets whether the "showLegendKey" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowLegendKey {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "showLegendKey" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowLegendKey() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "showPercent" field.</summary>
    public const int ShowPercentFieldNumber = 10;
    private static readonly bool ShowPercentDefaultValue = false;

    private bool showPercent_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowPercent {
      // Bit 16 tracks presence for the percent flag.
      get { if ((_hasBits0 & 16) != 0) { return showPercent_; } else { return ShowPercentDefaultValue; } }
      set {
        _hasBits0 |= 16;
        showPercent_ = value;
      }
    }
    /// <summary>Gets whether the "showPercent" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowPercent {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "showPercent" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowPercent() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "showBubbleSize" field.</summary>
    public const int ShowBubbleSizeFieldNumber = 11;
    private static readonly bool ShowBubbleSizeDefaultValue = false;

    private bool showBubbleSize_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowBubbleSize {
      // Bit 32 tracks presence for the bubble-size flag.
      get { if ((_hasBits0 & 32) != 0) { return showBubbleSize_; } else { return ShowBubbleSizeDefaultValue; } }
      set {
        _hasBits0 |= 32;
        showBubbleSize_ = value;
      }
    }
    /// <summary>Gets whether the "showBubbleSize" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowBubbleSize {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "showBubbleSize" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowBubbleSize() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "showLeaderLines" field.</summary>
    public const int ShowLeaderLinesFieldNumber = 12;
    private static readonly bool ShowLeaderLinesDefaultValue = false;

    private bool showLeaderLines_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowLeaderLines {
      // Bit 64 tracks presence for the leader-lines flag, which is independent of whether a
      // LeaderLine style is set.
      get { if ((_hasBits0 & 64) != 0) { return showLeaderLines_; } else { return ShowLeaderLinesDefaultValue; } }
      set {
        _hasBits0 |= 64;
        showLeaderLines_ = value;
      }
    }
    /// <summary>Gets whether the "showLeaderLines" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowLeaderLines {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "showLeaderLines" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowLeaderLines() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "showDataLabelsRange" field.</summary>
    public const int ShowDataLabelsRangeFieldNumber = 13;
    private static readonly bool ShowDataLabelsRangeDefaultValue = false;

    private bool showDataLabelsRange_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowDataLabelsRange {
      // Bit 128 tracks presence for the range flag; the formula string below has its own presence
      // check.
      get { if ((_hasBits0 & 128) != 0) { return showDataLabelsRange_; } else { return ShowDataLabelsRangeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        showDataLabelsRange_ = value;
      }
    }
    /// <summary>Gets whether the "showDataLabelsRange" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowDataLabelsRange {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "showDataLabelsRange" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowDataLabelsRange() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "dataLabelsRangeFormula" field.</summary>
    public const int DataLabelsRangeFormulaFieldNumber = 14;
    /// <summary>
    /// Empty string returned when the formula is absent, so callers never see null from the getter.
    /// </summary>
    private static readonly string DataLabelsRangeFormulaDefaultValue = "";

    /// <summary>
    /// Null means absent; an explicitly set empty string is present and is written as tag 114 with
    /// a zero length.
    /// </summary>
    private string dataLabelsRangeFormula_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DataLabelsRangeFormula {
      get { return dataLabelsRangeFormula_ ?? DataLabelsRangeFormulaDefaultValue; }
      set {
        // Null is rejected with an ArgumentNullException by CheckNotNull;
        // ClearDataLabelsRangeFormula is the way to unset it.
        dataLabelsRangeFormula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dataLabelsRangeFormula" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataLabelsRangeFormula {
      get { return dataLabelsRangeFormula_ != null; }
    }
    /// <summary>Clears the value of the "dataLabelsRangeFormula" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataLabelsRangeFormula() {
      // Resetting to null removes presence, so the field drops out of writing, sizing, hashing and
      // merging.
      dataLabelsRangeFormula_ = null;
    }

    /// <summary>Field number for the "showFlagsPresentMask" field.</summary>
    public const int ShowFlagsPresentMaskFieldNumber = 15;
    private static readonly uint ShowFlagsPresentMaskDefaultValue = 0;

    /// <summary>
    /// Stored as a uint and written as a varint, so small masks take one byte after the tag.
    /// </summary>
    private uint showFlagsPresentMask_;
    /// <summary>
    /// Marked Obsolete, yet it still takes part in equality, hashing, sizing, writing and merging
    /// like the other fields.
    /// </summary>
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ShowFlagsPresentMask {
      // Bit 256 tracks presence; unset reads as 0.
      get { if ((_hasBits0 & 256) != 0) { return showFlagsPresentMask_; } else { return ShowFlagsPresentMaskDefaultValue; } }
      set {
        _hasBits0 |= 256;
        showFlagsPresentMask_ = value;
      }
    }
    /// <summary>Gets whether the "showFlagsPresentMask" field is set</summary>
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowFlagsPresentMask {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "showFlagsPresentMask" field</summary>
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowFlagsPresentMask() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "separator" field.</summary>
    public const int SeparatorFieldNumber = 16;
    private static readonly string SeparatorDefaultValue = "";

    private string separator_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Separator {
      // Returns an empty string when unset; a present empty separator and an absent one read the
      // same here but differ in HasSeparator.
      get { return separator_ ?? SeparatorDefaultValue; }
      set {
        // Null is rejected; use ClearSeparator to unset.
        separator_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "separator" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSeparator {
      get { return separator_ != null; }
    }
    /// <summary>Clears the value of the "separator" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSeparator() {
      separator_ = null;
    }

    /// <summary>Field number for the "numberFormatCode" field.</summary>
    public const int NumberFormatCodeFieldNumber = 17;
    private static readonly string NumberFormatCodeDefaultValue = "";

    private string numberFormatCode_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string NumberFormatCode {
      // Returns an empty string when no number format code is present.
      get { return numberFormatCode_ ?? NumberFormatCodeDefaultValue; }
      set {
        // Null is rejected; use ClearNumberFormatCode to unset.
        numberFormatCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "numberFormatCode" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumberFormatCode {
      get { return numberFormatCode_ != null; }
    }
    /// <summary>Clears the value of the "numberFormatCode" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumberFormatCode() {
      numberFormatCode_ = null;
    }

    /// <summary>Field number for the "numberFormatSourceLinked" field.</summary>
    public const int NumberFormatSourceLinkedFieldNumber = 18;
    private static readonly bool NumberFormatSourceLinkedDefaultValue = false;

    private bool numberFormatSourceLinked_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool NumberFormatSourceLinked {
      // Bit 512 tracks presence for the source-linked flag.
      get { if ((_hasBits0 & 512) != 0) { return numberFormatSourceLinked_; } else { return NumberFormatSourceLinkedDefaultValue; } }
      set {
        _hasBits0 |= 512;
        numberFormatSourceLinked_ = value;
      }
    }
    /// <summary>Gets whether the "numberFormatSourceLinked" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumberFormatSourceLinked {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "numberFormatSourceLinked" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumberFormatSourceLinked() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "deleted" field.</summary>
    public const int DeletedFieldNumber = 19;
    private static readonly bool DeletedDefaultValue = false;

    private bool deleted_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Deleted {
      // Bit 1024 tracks presence for the deleted flag.
      get { if ((_hasBits0 & 1024) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the "deleted" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleted {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "deleted" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleted() {
      _hasBits0 &= ~1024;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-DataLabels argument becomes null through the as cast and so compares unequal.
      return Equals(other as DataLabels);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DataLabels other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself without checking each field.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset ShowValue and one explicitly set to
      // false compare equal even though HasShowValue differs and the serialized bytes differ.
      if (ShowValue != other.ShowValue) return false;
      if (Position != other.Position) return false;
      // object.Equals handles null on either side and otherwise defers to the nested message's own
      // Equals.
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(LeaderLine, other.LeaderLine)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      if (ShowCategoryName != other.ShowCategoryName) return false;
      if (ShowSeriesName != other.ShowSeriesName) return false;
      if (ShowLegendKey != other.ShowLegendKey) return false;
      if (ShowPercent != other.ShowPercent) return false;
      if (ShowBubbleSize != other.ShowBubbleSize) return false;
      if (ShowLeaderLines != other.ShowLeaderLines) return false;
      if (ShowDataLabelsRange != other.ShowDataLabelsRange) return false;
      // String fields compare by value through their getters, so an absent formula equals an
      // explicitly empty one.
      if (DataLabelsRangeFormula != other.DataLabelsRangeFormula) return false;
      if (ShowFlagsPresentMask != other.ShowFlagsPresentMask) return false;
      if (Separator != other.Separator) return false;
      if (NumberFormatCode != other.NumberFormatCode) return false;
      if (NumberFormatSourceLinked != other.NumberFormatSourceLinked) return false;
      if (Deleted != other.Deleted) return false;
      // Unknown fields must also match, so two messages with the same known fields but different
      // unrecognized data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; absent fields leave the hash
      // unchanged.
      int hash = 1;
      if (HasShowValue) hash ^= ShowValue.GetHashCode();
      // Position contributes only when it is not Unspecified, matching the rule used for writing
      // it.
      if (Position != global::Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified) hash ^= Position.GetHashCode();
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (leaderLine_ != null) hash ^= LeaderLine.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (HasShowCategoryName) hash ^= ShowCategoryName.GetHashCode();
      if (HasShowSeriesName) hash ^= ShowSeriesName.GetHashCode();
      if (HasShowLegendKey) hash ^= ShowLegendKey.GetHashCode();
      if (HasShowPercent) hash ^= ShowPercent.GetHashCode();
      if (HasShowBubbleSize) hash ^= ShowBubbleSize.GetHashCode();
      if (HasShowLeaderLines) hash ^= ShowLeaderLines.GetHashCode();
      if (HasShowDataLabelsRange) hash ^= ShowDataLabelsRange.GetHashCode();
      if (HasDataLabelsRangeFormula) hash ^= DataLabelsRangeFormula.GetHashCode();
      if (HasShowFlagsPresentMask) hash ^= ShowFlagsPresentMask.GetHashCode();
      if (HasSeparator) hash ^= Separator.GetHashCode();
      if (HasNumberFormatCode) hash ^= NumberFormatCode.GetHashCode();
      if (HasNumberFormatSourceLinked) hash ^= NumberFormatSourceLinked.GetHashCode();
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON through its descriptor; the DebuggerDisplay
      // attribute on the class shows this text in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands off to InternalWriteTo below, which writes the fields.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each present field is preceded by its tag, (field number << 3) | wire type. For example,
      // ShowValue is field 1 with varint type 0, giving 8, and TextStyle is field 3 with
      // length-delimited type 2, giving 26.
      if (HasShowValue) {
        output.WriteRawTag(8);
        output.WriteBool(ShowValue);
      }
      // An Unspecified position is never written, so it reads back as Unspecified when parsed.
      if (Position != global::Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Position);
      }
      // Nested messages are written only when non-null; WriteMessage emits a length prefix and
      // then the nested bytes.
      if (textStyle_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TextStyle);
      }
      if (leaderLine_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(LeaderLine);
      }
      if (fill_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Stroke);
      }
      if (HasShowCategoryName) {
        output.WriteRawTag(56);
        output.WriteBool(ShowCategoryName);
      }
      if (HasShowSeriesName) {
        output.WriteRawTag(64);
        output.WriteBool(ShowSeriesName);
      }
      if (HasShowLegendKey) {
        output.WriteRawTag(72);
        output.WriteBool(ShowLegendKey);
      }
      if (HasShowPercent) {
        output.WriteRawTag(80);
        output.WriteBool(ShowPercent);
      }
      if (HasShowBubbleSize) {
        output.WriteRawTag(88);
        output.WriteBool(ShowBubbleSize);
      }
      if (HasShowLeaderLines) {
        output.WriteRawTag(96);
        output.WriteBool(ShowLeaderLines);
      }
      if (HasShowDataLabelsRange) {
        output.WriteRawTag(104);
        output.WriteBool(ShowDataLabelsRange);
      }
      if (HasDataLabelsRangeFormula) {
        // Field 14 length-delimited: 14 << 3 | 2 = 114.
        output.WriteRawTag(114);
        output.WriteString(DataLabelsRangeFormula);
      }
      if (HasShowFlagsPresentMask) {
        output.WriteRawTag(120);
        output.WriteUInt32(ShowFlagsPresentMask);
      }
      if (HasSeparator) {
        // From field 16 on, the tag no longer fits in one varint byte: 16 << 3 | 2 = 130 is
        // written as the bytes 130 and 1 (low seven bits 2 with the continuation bit, then 1).
        output.WriteRawTag(130, 1);
        output.WriteString(Separator);
      }
      if (HasNumberFormatCode) {
        output.WriteRawTag(138, 1);
        output.WriteString(NumberFormatCode);
      }
      if (HasNumberFormatSourceLinked) {
        output.WriteRawTag(144, 1);
        output.WriteBool(NumberFormatSourceLinked);
      }
      if (HasDeleted) {
        // Deleted is field 19 with varint type: 19 << 3 = 152, written as the bytes 152 and 1.
        output.WriteRawTag(152, 1);
        output.WriteBool(Deleted);
      }
      // Unrecognized fields are appended after all known ones, whatever their original place in
      // the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each check here must match the one in InternalWriteTo; if one test changes without the
      // other, the stored size and the bytes written disagree.
      int size = 0;
      if (HasShowValue) {
        // A present bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (Position != global::Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Position);
      }
      if (textStyle_ != null) {
        // ComputeMessageSize covers the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (leaderLine_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LeaderLine);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (HasShowCategoryName) {
        size += 1 + 1;
      }
      if (HasShowSeriesName) {
        size += 1 + 1;
      }
      if (HasShowLegendKey) {
        size += 1 + 1;
      }
      if (HasShowPercent) {
        size += 1 + 1;
      }
      if (HasShowBubbleSize) {
        size += 1 + 1;
      }
      if (HasShowLeaderLines) {
        size += 1 + 1;
      }
      if (HasShowDataLabelsRange) {
        size += 1 + 1;
      }
      if (HasDataLabelsRangeFormula) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes; for "ab" that is 1 + 2
        // = 3, plus 1 tag byte, giving 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DataLabelsRangeFormula);
      }
      if (HasShowFlagsPresentMask) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ShowFlagsPresentMask);
      }
      if (HasSeparator) {
        // Two tag bytes here, because field 16's tag encodes to the bytes 130, 1.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Separator);
      }
      if (HasNumberFormatCode) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(NumberFormatCode);
      }
      if (HasNumberFormatSourceLinked) {
        // Two tag bytes plus one value byte for fields 18 and 19.
        size += 2 + 1;
      }
      if (HasDeleted) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DataLabels other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one. If this has ShowValue true and other
      // leaves it unset, it stays true; if other set it to false, it becomes false.
      if (other.HasShowValue) {
        ShowValue = other.ShowValue;
      }
      // An Unspecified position in other cannot overwrite a position already set here.
      if (other.Position != global::Bradavel.Coworker.Pptx.DataLabelPosition.Unspecified) {
        Position = other.Position;
      }
      // Nested messages are merged field by field, not replaced; when this side is empty a new
      // instance is created first, so the two messages do not share other's object.
      if (other.textStyle_ != null) {
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.leaderLine_ != null) {
        if (leaderLine_ == null) {
          LeaderLine = new global::Bradavel.Coworker.Pptx.Line();
        }
        LeaderLine.MergeFrom(other.LeaderLine);
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.stroke_ != null) {
        if (stroke_ == null) {
          Stroke = new global::Bradavel.Coworker.Pptx.Line();
        }
        Stroke.MergeFrom(other.Stroke);
      }
      if (other.HasShowCategoryName) {
        ShowCategoryName = other.ShowCategoryName;
      }
      if (other.HasShowSeriesName) {
        ShowSeriesName = other.ShowSeriesName;
      }
      if (other.HasShowLegendKey) {
        ShowLegendKey = other.ShowLegendKey;
      }
      if (other.HasShowPercent) {
        ShowPercent = other.ShowPercent;
      }
      if (other.HasShowBubbleSize) {
        ShowBubbleSize = other.ShowBubbleSize;
      }
      if (other.HasShowLeaderLines) {
        ShowLeaderLines = other.ShowLeaderLines;
      }
      if (other.HasShowDataLabelsRange) {
        ShowDataLabelsRange = other.ShowDataLabelsRange;
      }
      if (other.HasDataLabelsRangeFormula) {
        DataLabelsRangeFormula = other.DataLabelsRangeFormula;
      }
      if (other.HasShowFlagsPresentMask) {
        ShowFlagsPresentMask = other.ShowFlagsPresentMask;
      }
      if (other.HasSeparator) {
        Separator = other.Separator;
      }
      if (other.HasNumberFormatCode) {
        NumberFormatCode = other.NumberFormatCode;
      }
      if (other.HasNumberFormatSourceLinked) {
        NumberFormatSourceLinked = other.NumberFormatSourceLinked;
      }
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      // Unknown fields from other are added to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom below; parsed values are merged into current state,
      // not reset first.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, so reading stops here and the caller that opened
        // the group continues.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Any tag not listed falls here, including a known field number sent with an
            // unexpected wire type (for example tag 10, field 1 as length-delimited), and is kept
            // in _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a scalar field appears more than once in the input, the last value read wins.
            ShowValue = input.ReadBool();
            break;
          }
          case 16: {
            // ReadEnum returns the raw int; values not named in DataLabelPosition are kept as
            // numbers.
            Position = (global::Bradavel.Coworker.Pptx.DataLabelPosition) input.ReadEnum();
            break;
          }
          case 26: {
            // A repeated occurrence of a nested message merges into the instance already held
            // instead of replacing it.
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 34: {
            if (leaderLine_ == null) {
              LeaderLine = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(LeaderLine);
            break;
          }
          case 42: {
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 50: {
            if (stroke_ == null) {
              Stroke = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Stroke);
            break;
          }
          case 56: {
            ShowCategoryName = input.ReadBool();
            break;
          }
          case 64: {
            ShowSeriesName = input.ReadBool();
            break;
          }
          case 72: {
            ShowLegendKey = input.ReadBool();
            break;
          }
          case 80: {
            ShowPercent = input.ReadBool();
            break;
          }
          case 88: {
            ShowBubbleSize = input.ReadBool();
            break;
          }
          case 96: {
            ShowLeaderLines = input.ReadBool();
            break;
          }
          case 104: {
            ShowDataLabelsRange = input.ReadBool();
            break;
          }
          case 114: {
            // Strings go through the non-null setter, so a parsed empty string still marks the
            // field present.
            DataLabelsRangeFormula = input.ReadString();
            break;
          }
          case 120: {
            ShowFlagsPresentMask = input.ReadUInt32();
            break;
          }
          case 130: {
            // The tag arrives decoded from its varint, so the bytes 130, 1 read as 2 + 1 × 128 =
            // 130, matching this case.
            Separator = input.ReadString();
            break;
          }
          case 138: {
            NumberFormatCode = input.ReadString();
            break;
          }
          case 144: {
            NumberFormatSourceLinked = input.ReadBool();
            break;
          }
          case 152: {
            // Field 19 is the last known field; anything after it that is unrecognized goes to the
            // default case.
            Deleted = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion


#endregion Designer generated code

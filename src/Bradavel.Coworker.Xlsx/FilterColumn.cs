/*
 * Defines two protobuf message classes for spreadsheet autofilter state: an icon-based filter, and
 * one filtered column that can hold several kinds of filter criteria as nested messages. Scalar
 * fields with explicit presence are tracked in a private bit mask. Other fields count as present
 * when they are non-default or non-null. FilterColumn nests IconFilter and other filter messages,
 * so its clone, merge, equality, hash, size and parse paths recurse into those children. Writing
 * and reading run through CodedOutputStream.WriteRawMessage and CodedInputStream.ReadRawMessage,
 * which reach the internal buffer methods here. CalculateSize must agree byte for byte with
 * InternalWriteTo, because enclosing messages use it for length prefixes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#nullable enable

namespace Bradavel.Coworker.Xlsx {
#region Messages
/// <summary>
/// Icon filter with two optional scalar fields whose presence lives in _hasBits0: bit value 1 for
/// IconSet and 2 for IconId.
/// </summary>
public sealed class IconFilter : pb::IMessage<IconFilter>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty instance, which the parse then
  /// fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<IconFilter> _parser = new pb::MessageParser<IconFilter>(() => new IconFilter());
  /// <summary>
  /// Fields read from the wire whose tags this class does not handle; kept so they are written back
  /// out after the known fields, and null until the first one appears.
  /// </summary>
  private pb::UnknownFieldSet? _unknownFields;
  /// <summary>
  /// Presence mask: 1 marks IconSet as set and 2 marks IconId, so setting both gives 3; getters
  /// return the default for any field whose bit is clear.
  /// </summary>
  private int _hasBits0;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<IconFilter> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message type by its position in the spreadsheet schema's file descriptor,
    // which reflection and JSON formatting rely on.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[75]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconFilter() {
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconFilter(IconFilter other) : this() {
    // Copying the mask with the backing fields keeps presence identical, including a cleared field
    // whose old backing value stays hidden behind its clear bit.
    _hasBits0 = other._hasBits0;
    iconSet_ = other.iconSet_;
    iconId_ = other.iconId_;
    // Unknown fields are cloned rather than shared between the two instances.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconFilter Clone() {
    return new IconFilter(this);
  }

  /// <summary>Field number for the "icon_set" field.</summary>
  public const int IconSetFieldNumber = 1;
  private readonly static global::Bradavel.Coworker.Xlsx.FilterIconSet IconSetDefaultValue = global::Bradavel.Coworker.Xlsx.FilterIconSet.Unspecified;
  private global::Bradavel.Coworker.Xlsx.FilterIconSet iconSet_;
  /// <summary>
  /// Icon-set category (e.g. "3TrafficLights1")
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.FilterIconSet IconSet {
    // While bit 1 is clear this yields Unspecified, even if iconSet_ still holds a value left
    // behind by ClearIconSet.
    get { if ((_hasBits0 & 1) != 0) { return iconSet_; } else { return IconSetDefaultValue; } }
    set {
      // Any assignment, Unspecified included, marks the field present, so it will be serialized.
      _hasBits0 |= 1;
      iconSet_ = value;
    }
  }
  /// <summary>Gets whether the "icon_set" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIconSet {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "icon_set" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIconSet() {
    // Only the bit is cleared; the backing value remains but is no longer read, written, hashed or
    // merged.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "icon_id" field.</summary>
  public const int IconIdFieldNumber = 2;
  private readonly static int IconIdDefaultValue = 0;
  private int iconId_;
  /// <summary>
  /// Zero-based index within the set
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int IconId {
    // Reads 0 unless bit 2 is set, so an unset index and an explicit index 0 look the same here;
    // HasIconId tells them apart.
    get { if ((_hasBits0 & 2) != 0) { return iconId_; } else { return IconIdDefaultValue; } }
    set {
      // Setting marks presence, so an explicit 0 is still written to the wire under tag 16.
      _hasBits0 |= 2;
      iconId_ = value;
    }
  }
  /// <summary>Gets whether the "icon_id" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIconId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "icon_id" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIconId() {
    _hasBits0 &= ~2;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object? other) {
    return Equals(other as IconFilter);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(IconFilter? other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalar values are compared only after the null and identity shortcuts, and unknown fields
    // must also be equal for the messages to match.
    if (IconSet != other.IconSet) return false;
    if (IconId != other.IconId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so a message with nothing set hashes
    // to 1.
    int hash = 1;
    if (HasIconSet) hash ^= IconSet.GetHashCode();
    if (HasIconId) hash ^= IconId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for diagnostic output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Delegates to the buffer-based writer, which reaches InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is field 1 with wire type 0 (varint), computed as 1 << 3 | 0. A field is written only
    // when its presence bit is set.
    if (HasIconSet) {
      output.WriteRawTag(8);
      output.WriteEnum((int) IconSet);
    }
    if (HasIconId) {
      // Tag 16 is field 2 with varint wire type: 2 << 3 = 16.
      output.WriteRawTag(16);
      output.WriteInt32(IconId);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, so data this class cannot interpret
      // survives a read and write round trip.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasIconSet) {
      // One byte for the tag plus the varint length of the enum number; this must match what
      // InternalWriteTo emits for the same state.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IconSet);
    }
    if (HasIconId) {
      // Example: IconId 5 costs 1 + 1 = 2 bytes and IconId 300 costs 1 + 2 = 3; a negative index
      // costs 1 + 10, because int32 varints are sign-extended to 64 bits.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IconId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(IconFilter? other) {
    // A null source is ignored rather than treated as an error.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this one; absent fields leave existing values and
    // bits alone.
    if (other.HasIconSet) {
      IconSet = other.IconSet;
    }
    if (other.HasIconId) {
      IconId = other.IconId;
    }
    // Unknown fields from other are added to this message's own set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses from the stream into this existing instance, merging with current values rather than
    // replacing the whole message.
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 is an end-group marker; returning here lets a caller that parses this message
      // inside a group finish it.
      if ((tag & 7) == 4) {
        return;
      }
      switch(tag) {
        default:
          // Unrecognised tags land here and are kept, including a known field number that arrives
          // with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The cast accepts any integer, so numbers the enum does not name are stored as they
          // are; if the tag repeats, the last value wins.
          IconSet = (global::Bradavel.Coworker.Xlsx.FilterIconSet) input.ReadEnum();
          break;
        }
        case 16: {
          IconId = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Individual filter column state
/// </summary>
public sealed class FilterColumn : pb::IMessage<FilterColumn>
    , pb::IBufferMessage
{
  /// <summary>
  /// ColId and Type use implicit presence and are skipped when they are 0 or empty. The six nested
  /// filter messages are present when non-null. HiddenButton, ShowButton and TypeEnum use bits 1, 2
  /// and 4 of _hasBits0.
  /// </summary>
  private static readonly pb::MessageParser<FilterColumn> _parser = new pb::MessageParser<FilterColumn>(() => new FilterColumn());
  private pb::UnknownFieldSet? _unknownFields;
  private int _hasBits0;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<FilterColumn> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Sits next to IconFilter in the same descriptor's message list.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[76]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FilterColumn() {
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FilterColumn(FilterColumn other) : this() {
    _hasBits0 = other._hasBits0;
    colId_ = other.colId_;
    type_ = other.type_;
    // Each nested filter is cloned on its own, so the copy can be changed without altering the
    // source; null stays null.
    filters_ = other.filters_ != null ? other.filters_.Clone() : null;
    customFilters_ = other.customFilters_ != null ? other.customFilters_.Clone() : null;
    dynamicFilter_ = other.dynamicFilter_ != null ? other.dynamicFilter_.Clone() : null;
    colorFilter_ = other.colorFilter_ != null ? other.colorFilter_.Clone() : null;
    hiddenButton_ = other.hiddenButton_;
    showButton_ = other.showButton_;
    iconFilter_ = other.iconFilter_ != null ? other.iconFilter_.Clone() : null;
    top10_ = other.top10_ != null ? other.top10_.Clone() : null;
    typeEnum_ = other.typeEnum_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FilterColumn Clone() {
    return new FilterColumn(this);
  }

  /// <summary>Field number for the "col_id" field.</summary>
  public const int ColIdFieldNumber = 1;
  /// <summary>
  /// Plain field without a presence bit: 0 counts as absent and is never written, hashed or merged.
  /// </summary>
  private int colId_;
  /// <summary>
  /// 0-based column index within the filtered range
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ColId {
    get { return colId_; }
    set {
      colId_ = value;
    }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string and the setter rejects null, so the Length checks elsewhere never
  /// see null.
  /// </summary>
  private string type_ = "";
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Type {
    get { return type_; }
    set {
      // Assigning null throws instead of storing it. An empty string means no type, and an empty
      // Type is left off the wire.
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "filters" field.</summary>
  public const int FiltersFieldNumber = 3;
  /// <summary>
  /// Null means the column has no value filter, and setting null removes it from the output; the
  /// same null-means-absent rule holds for every nested filter below.
  /// </summary>
  private global::Bradavel.Coworker.Xlsx.FilterValues? filters_;
  /// <summary>
  /// Value filter for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.FilterValues? Filters {
    get { return filters_; }
    set {
      filters_ = value;
    }
  }

  /// <summary>Field number for the "custom_filters" field.</summary>
  public const int CustomFiltersFieldNumber = 4;
  private global::Bradavel.Coworker.Xlsx.CustomFilters? customFilters_;
  /// <summary>
  /// Custom filter criteria for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.CustomFilters? CustomFilters {
    get { return customFilters_; }
    set {
      customFilters_ = value;
    }
  }

  /// <summary>Field number for the "dynamic_filter" field.</summary>
  public const int DynamicFilterFieldNumber = 5;
  private global::Bradavel.Coworker.Xlsx.DynamicFilter? dynamicFilter_;
  /// <summary>
  /// Dynamic filter for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.DynamicFilter? DynamicFilter {
    get { return dynamicFilter_; }
    set {
      dynamicFilter_ = value;
    }
  }

  /// <summary>Field number for the "color_filter" field.</summary>
  public const int ColorFilterFieldNumber = 6;
  private global::Bradavel.Coworker.Xlsx.ColorFilter? colorFilter_;
  /// <summary>
  /// Color-based filter for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.ColorFilter? ColorFilter {
    get { return colorFilter_; }
    set {
      colorFilter_ = value;
    }
  }

  /// <summary>Field number for the "hidden_button" field.</summary>
  public const int HiddenButtonFieldNumber = 7;
  private readonly static bool HiddenButtonDefaultValue = false;
  private bool hiddenButton_;
  /// <summary>
  /// When true, the autofilter dropdown button is hidden for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HiddenButton {
    // Reads false while bit 1 is clear; HasHiddenButton separates an explicit false from a field
    // that was never set.
    get { if ((_hasBits0 & 1) != 0) { return hiddenButton_; } else { return HiddenButtonDefaultValue; } }
    set {
      _hasBits0 |= 1;
      hiddenButton_ = value;
    }
  }
  /// <summary>Gets whether the "hidden_button" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasHiddenButton {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "hidden_button" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearHiddenButton() {
    // Clearing drops the field from the output, the hash and the merge results.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "show_button" field.</summary>
  public const int ShowButtonFieldNumber = 8;
  private readonly static bool ShowButtonDefaultValue = false;
  private bool showButton_;
  /// <summary>
  /// When true, the autofilter dropdown button is visible for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowButton {
    // Stored and written independently of HiddenButton; setting one flag does not change the
    // other.
    get { if ((_hasBits0 & 2) != 0) { return showButton_; } else { return ShowButtonDefaultValue; } }
    set {
      _hasBits0 |= 2;
      showButton_ = value;
    }
  }
  /// <summary>Gets whether the "show_button" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowButton {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "show_button" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowButton() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "icon_filter" field.</summary>
  public const int IconFilterFieldNumber = 9;
  private global::Bradavel.Coworker.Xlsx.IconFilter? iconFilter_;
  /// <summary>
  /// Icon-based filter for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.IconFilter? IconFilter {
    get { return iconFilter_; }
    set {
      iconFilter_ = value;
    }
  }

  /// <summary>Field number for the "top10" field.</summary>
  public const int Top10FieldNumber = 10;
  private global::Bradavel.Coworker.Xlsx.Top10Filter? top10_;
  /// <summary>
  /// Top 10 filter criteria for this column
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.Top10Filter? Top10 {
    get { return top10_; }
    set {
      top10_ = value;
    }
  }

  /// <summary>Field number for the "type_enum" field.</summary>
  public const int TypeEnumFieldNumber = 30;
  /// <summary>
  /// Field number 30 is above 15, so its tag takes two bytes on the wire.
  /// </summary>
  private readonly static global::Bradavel.Coworker.Xlsx.FilterColumnType TypeEnumDefaultValue = global::Bradavel.Coworker.Xlsx.FilterColumnType.Unspecified;
  private global::Bradavel.Coworker.Xlsx.FilterColumnType typeEnum_;
  /// <summary>
  /// Structured enum variant of the filter type
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.FilterColumnType TypeEnum {
    // Reads Unspecified while bit value 4 is clear.
    get { if ((_hasBits0 & 4) != 0) { return typeEnum_; } else { return TypeEnumDefaultValue; } }
    set {
      _hasBits0 |= 4;
      typeEnum_ = value;
    }
  }
  /// <summary>Gets whether the "type_enum" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTypeEnum {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "type_enum" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTypeEnum() {
    _hasBits0 &= ~4;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object? other) {
    return Equals(other as FilterColumn);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(FilterColumn? other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Nested filters are compared with object.Equals, which treats two nulls as equal, one null as
    // unequal, and otherwise calls the child's own Equals.
    if (ColId != other.ColId) return false;
    if (Type != other.Type) return false;
    if (!object.Equals(Filters, other.Filters)) return false;
    if (!object.Equals(CustomFilters, other.CustomFilters)) return false;
    if (!object.Equals(DynamicFilter, other.DynamicFilter)) return false;
    if (!object.Equals(ColorFilter, other.ColorFilter)) return false;
    if (HiddenButton != other.HiddenButton) return false;
    if (ShowButton != other.ShowButton) return false;
    if (!object.Equals(IconFilter, other.IconFilter)) return false;
    if (!object.Equals(Top10, other.Top10)) return false;
    if (TypeEnum != other.TypeEnum) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // A zero ColId and an empty Type add nothing to the hash, matching their absence on the wire.
    if (ColId != 0) hash ^= ColId.GetHashCode();
    if (Type.Length != 0) hash ^= Type.GetHashCode();
    // The null-forgiving operator follows the backing-field check, which already rules out null.
    if (filters_ != null) hash ^= Filters!.GetHashCode();
    if (customFilters_ != null) hash ^= CustomFilters!.GetHashCode();
    if (dynamicFilter_ != null) hash ^= DynamicFilter!.GetHashCode();
    if (colorFilter_ != null) hash ^= ColorFilter!.GetHashCode();
    if (HasHiddenButton) hash ^= HiddenButton.GetHashCode();
    if (HasShowButton) hash ^= ShowButton.GetHashCode();
    if (iconFilter_ != null) hash ^= IconFilter!.GetHashCode();
    if (top10_ != null) hash ^= Top10!.GetHashCode();
    if (HasTypeEnum) hash ^= TypeEnum.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is field 1 as a varint, and 18 is field 2 length-delimited (2 << 3 | 2). Nested
    // messages also use wire type 2, which gives tags 26, 34, 42, 50, 74 and 82.
    if (ColId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ColId);
    }
    if (Type.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Type);
    }
    if (filters_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Filters);
    }
    if (customFilters_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(CustomFilters);
    }
    if (dynamicFilter_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(DynamicFilter);
    }
    if (colorFilter_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(ColorFilter);
    }
    if (HasHiddenButton) {
      // Bools are varints: field 7 gives tag 56 and field 8 gives 64.
      output.WriteRawTag(56);
      output.WriteBool(HiddenButton);
    }
    if (HasShowButton) {
      output.WriteRawTag(64);
      output.WriteBool(ShowButton);
    }
    if (iconFilter_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(IconFilter);
    }
    if (top10_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(Top10);
    }
    if (HasTypeEnum) {
      // Field 30 with wire type 0 gives 30 << 3 = 240, which exceeds 127, so as a varint it needs
      // two bytes: 240, then 1.
      output.WriteRawTag(240, 1);
      output.WriteEnum((int) TypeEnum);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ColId != 0) {
      // Example: ColId 3 costs 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColId);
    }
    if (Type.Length != 0) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (filters_ != null) {
      // ComputeMessageSize includes the child's length prefix and recurses into the child's
      // CalculateSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Filters);
    }
    if (customFilters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomFilters);
    }
    if (dynamicFilter_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DynamicFilter);
    }
    if (colorFilter_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ColorFilter);
    }
    if (HasHiddenButton) {
      // One tag byte plus one value byte, since a bool varint is always one byte.
      size += 1 + 1;
    }
    if (HasShowButton) {
      size += 1 + 1;
    }
    if (iconFilter_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(IconFilter);
    }
    if (top10_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Top10);
    }
    if (HasTypeEnum) {
      // Two tag bytes, because field 30 needs the two-byte tag that InternalWriteTo writes as 240,
      // 1.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TypeEnum);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(FilterColumn? other) {
    if (other == null) {
      return;
    }
    // A zero ColId or an empty Type in other cannot be told from unset, so neither ever overwrites
    // this column's values.
    if (other.ColId != 0) {
      ColId = other.ColId;
    }
    if (other.Type.Length != 0) {
      Type = other.Type;
    }
    if (other.filters_ != null) {
      // A missing child is first created empty and then merged field by field, so nested values
      // that other lacks are kept.
      if (filters_ == null) {
        Filters = new global::Bradavel.Coworker.Xlsx.FilterValues();
      }
      Filters!.MergeFrom(other.Filters);
    }
    if (other.customFilters_ != null) {
      if (customFilters_ == null) {
        CustomFilters = new global::Bradavel.Coworker.Xlsx.CustomFilters();
      }
      CustomFilters!.MergeFrom(other.CustomFilters);
    }
    if (other.dynamicFilter_ != null) {
      if (dynamicFilter_ == null) {
        DynamicFilter = new global::Bradavel.Coworker.Xlsx.DynamicFilter();
      }
      DynamicFilter!.MergeFrom(other.DynamicFilter);
    }
    if (other.colorFilter_ != null) {
      if (colorFilter_ == null) {
        ColorFilter = new global::Bradavel.Coworker.Xlsx.ColorFilter();
      }
      ColorFilter!.MergeFrom(other.ColorFilter);
    }
    // Explicitly set flags overwrite, even when they are false.
    if (other.HasHiddenButton) {
      HiddenButton = other.HiddenButton;
    }
    if (other.HasShowButton) {
      ShowButton = other.ShowButton;
    }
    if (other.iconFilter_ != null) {
      if (iconFilter_ == null) {
        IconFilter = new global::Bradavel.Coworker.Xlsx.IconFilter();
      }
      IconFilter!.MergeFrom(other.IconFilter);
    }
    if (other.top10_ != null) {
      if (top10_ == null) {
        Top10 = new global::Bradavel.Coworker.Xlsx.Top10Filter();
      }
      Top10!.MergeFrom(other.Top10);
    }
    if (other.HasTypeEnum) {
      TypeEnum = other.TypeEnum;
    }
    // Unknown fields from other are added to this column's own set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // An end-group marker ends this message when it is read inside a group.
      if ((tag & 7) == 4) {
        return;
      }
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Scalar tags overwrite earlier values, so the last occurrence wins.
        case 8: {
          ColId = input.ReadInt32();
          break;
        }
        case 18: {
          Type = input.ReadString();
          break;
        }
        case 26: {
          // A repeated occurrence of the same nested field merges into the instance already read
          // instead of replacing it, as the protobuf format requires.
          if (filters_ == null) {
            Filters = new global::Bradavel.Coworker.Xlsx.FilterValues();
          }
          input.ReadMessage(Filters);
          break;
        }
        case 34: {
          if (customFilters_ == null) {
            CustomFilters = new global::Bradavel.Coworker.Xlsx.CustomFilters();
          }
          input.ReadMessage(CustomFilters);
          break;
        }
        case 42: {
          if (dynamicFilter_ == null) {
            DynamicFilter = new global::Bradavel.Coworker.Xlsx.DynamicFilter();
          }
          input.ReadMessage(DynamicFilter);
          break;
        }
        case 50: {
          if (colorFilter_ == null) {
            ColorFilter = new global::Bradavel.Coworker.Xlsx.ColorFilter();
          }
          input.ReadMessage(ColorFilter);
          break;
        }
        case 56: {
          HiddenButton = input.ReadBool();
          break;
        }
        case 64: {
          ShowButton = input.ReadBool();
          break;
        }
        case 74: {
          if (iconFilter_ == null) {
            IconFilter = new global::Bradavel.Coworker.Xlsx.IconFilter();
          }
          input.ReadMessage(IconFilter);
          break;
        }
        case 82: {
          if (top10_ == null) {
            Top10 = new global::Bradavel.Coworker.Xlsx.Top10Filter();
          }
          input.ReadMessage(Top10);
          break;
        }
        // ReadTag returns the whole varint tag as a number, so the two bytes 240, 1 arrive here as
        // 240. The cast stores any integer, as it does in IconFilter.
        case 240: {
          TypeEnum = (global::Bradavel.Coworker.Xlsx.FilterColumnType) input.ReadEnum();
          break;
        }
      }
    }
  }
}

#endregion
}

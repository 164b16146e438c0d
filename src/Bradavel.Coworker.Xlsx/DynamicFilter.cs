/*
 * Holds three protocol buffer message types that carry filter criteria for a spreadsheet filter
 * column: a dynamic date or numeric filter, a color filter, and a top-or-bottom-N filter. Each
 * class keeps its fields in private backing members and records which ones were explicitly
 * assigned, in bit flags for numbers, booleans and enums, and by a non-null reference for strings.
 * Serialization, size calculation, hashing and merging all consult that presence state, so only
 * assigned fields reach the wire. Unknown fields read from input are carried along and written
 * back. Parsing goes through each static Parser, which builds an empty instance and feeds it tags
 * until the input ends.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  #region Messages
  /// <summary>
  /// Dynamic filter for date and numeric values.
  ///
  /// XLSX element: dynamicFilter child of CT_FilterColumn for type="dynamic".
  /// </summary>
  public sealed partial class DynamicFilter : pb::IMessage<DynamicFilter>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory produces a fresh empty DynamicFilter for each parse; the parsed
    /// bytes are then merged into that instance.
    /// </summary>
    private static readonly pb::MessageParser<DynamicFilter> _parser = new pb::MessageParser<DynamicFilter>(() => new DynamicFilter());
    /// <summary>
    /// Fields read from input whose tags this class does not recognize; stays null until one
    /// arrives, and is emitted after the known fields when writing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the three non-string fields: 1 for type, 2 for value, 4 for max_value. The
    /// two string fields track presence by null instead, so they need no bit here.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DynamicFilter> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the descriptor at this message's fixed position in the message list that
      // SpreadsheetReflection exposes.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DynamicFilter() {
      // Partial hook; if no other part of the partial class implements OnConstruction, the
      // language removes this call entirely.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DynamicFilter(DynamicFilter other) : this() {
      // Copying the presence bits along with the backing values gives the copy the same set and
      // unset fields; strings are immutable, so sharing their references is enough.
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      value_ = other.value_;
      maxValue_ = other.maxValue_;
      valueIso_ = other.valueIso_;
      maxValueIso_ = other.maxValueIso_;
      // Unknown fields are cloned rather than shared between the two instances.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DynamicFilter Clone() {
      // Delegates to the copy constructor, so Clone and that constructor yield the same state.
      return new DynamicFilter(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Returned by the getter while bit 1 is clear, so an unset type reads as Unspecified.
    /// </summary>
    private static readonly global::Bradavel.Coworker.Xlsx.DynamicFilterType TypeDefaultValue = global::Bradavel.Coworker.Xlsx.DynamicFilterType.Unspecified;

    private global::Bradavel.Coworker.Xlsx.DynamicFilterType type_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.DynamicFilterType Type {
      // Reads the default rather than type_ when the bit is clear, because ClearType only drops
      // the bit and leaves the old value in the backing field.
      get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        // Any assignment, even of the default value, marks the field present, so it will be
        // serialized.
        _hasBits0 |= 1;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      // Clears only bit 1; type_ keeps its old value, which the getter hides.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    private static readonly double ValueDefaultValue = 0D;

    private double value_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Value {
      // Example: after Value = 3.5 then ClearValue(), bit 2 is gone and this returns 0 although
      // value_ still holds 3.5.
      get { if ((_hasBits0 & 2) != 0) { return value_; } else { return ValueDefaultValue; } }
      set {
        _hasBits0 |= 2;
        value_ = value;
      }
    }
    /// <summary>Gets whether the "value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValue {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "max_value" field.</summary>
    public const int MaxValueFieldNumber = 3;
    private static readonly double MaxValueDefaultValue = 0D;

    private double maxValue_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double MaxValue {
      get { if ((_hasBits0 & 4) != 0) { return maxValue_; } else { return MaxValueDefaultValue; } }
      set {
        _hasBits0 |= 4;
        maxValue_ = value;
      }
    }
    /// <summary>Gets whether the "max_value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxValue {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "max_value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxValue() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "value_iso" field.</summary>
    public const int ValueIsoFieldNumber = 4;
    private static readonly string ValueIsoDefaultValue = "";

    private string valueIso_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ValueIso {
      // A null backing reference means unset, so the getter substitutes the empty string; only
      // HasValueIso tells unset apart from set-to-empty.
      get { return valueIso_ ?? ValueIsoDefaultValue; }
      set {
        // Null is rejected with an ArgumentNullException; ClearValueIso is the way to unset the
        // field.
        valueIso_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "value_iso" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValueIso {
      // Presence for strings is the null test, so assigning an empty string still counts as set
      // and gets written.
      get { return valueIso_ != null; }
    }
    /// <summary>Clears the value of the "value_iso" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValueIso() {
      valueIso_ = null;
    }

    /// <summary>Field number for the "max_value_iso" field.</summary>
    public const int MaxValueIsoFieldNumber = 5;
    private static readonly string MaxValueIsoDefaultValue = "";

    private string maxValueIso_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MaxValueIso {
      get { return maxValueIso_ ?? MaxValueIsoDefaultValue; }
      set {
        maxValueIso_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "max_value_iso" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxValueIso {
      get { return maxValueIso_ != null; }
    }
    /// <summary>Clears the value of the "max_value_iso" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxValueIso() {
      maxValueIso_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a DynamicFilter, including null, becomes null through the as cast
      // and so compares unequal.
      return Equals(other as DynamicFilter);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DynamicFilter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so fields are compared by effective value, with
      // defaults substituted for unset ones, not by presence bits.
      if (Type != other.Type) return false;
      // Doubles are compared by bit pattern, so two NaN values with identical bits are equal while
      // 0.0 and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaxValue, other.MaxValue)) return false;
      if (ValueIso != other.ValueIso) return false;
      if (MaxValueIso != other.MaxValueIso) return false;
      // Unknown fields must match as well; the static object.Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field and then of any unknown fields.
      int hash = 1;
      if (HasType) hash ^= Type.GetHashCode();
      if (HasValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
      if (HasMaxValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaxValue);
      if (HasValueIso) hash ^= ValueIso.GetHashCode();
      if (HasMaxValueIso) hash ^= MaxValueIso.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form through JsonFormatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasType) {
        // Each raw tag is the field number shifted left three bits ORed with the wire type: 8 is
        // field 1 as a varint, so the enum is written as its integer in varint form.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (HasValue) {
        // 17 = (2 << 3) | 1, field 2 with wire type 1, a fixed 64-bit slot holding the double's
        // eight bytes.
        output.WriteRawTag(17);
        output.WriteDouble(Value);
      }
      if (HasMaxValue) {
        // 25 = (3 << 3) | 1, field 3 in the same fixed 64-bit form.
        output.WriteRawTag(25);
        output.WriteDouble(MaxValue);
      }
      if (HasValueIso) {
        // 34 = (4 << 3) | 2, field 4 length-delimited: a length varint followed by the UTF-8
        // bytes.
        output.WriteRawTag(34);
        output.WriteString(ValueIso);
      }
      if (HasMaxValueIso) {
        // 42 = (5 << 3) | 2, the same length-delimited form for field 5.
        output.WriteRawTag(42);
        output.WriteString(MaxValueIso);
      }
      if (_unknownFields != null) {
        // Unknown fields kept from parsing are appended after the known ones, so they survive a
        // read-then-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, since callers use this total to size
      // buffers and length prefixes.
      int size = 0;
      if (HasType) {
        // One byte for the tag, as each tag used in this class fits in a single varint byte, plus
        // the enum's varint length.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasValue) {
        // One tag byte plus a fixed eight bytes for the double, whatever its value.
        size += 1 + 8;
      }
      if (HasMaxValue) {
        size += 1 + 8;
      }
      if (HasValueIso) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes; e.g. a 5-character
        // ASCII string costs 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueIso);
      }
      if (HasMaxValueIso) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MaxValueIso);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DynamicFilter other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only fields present in the source overwrite this instance; absent ones keep their current
      // values and presence. Example: merging a source holding only Value = 2 into one holding
      // Type and Value = 1 keeps Type and yields Value = 2.
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasValue) {
        Value = other.Value;
      }
      if (other.HasMaxValue) {
        MaxValue = other.MaxValue;
      }
      if (other.HasValueIso) {
        // Going through the setter marks the string present in this instance too.
        ValueIso = other.ValueIso;
      }
      if (other.HasMaxValueIso) {
        MaxValueIso = other.MaxValueIso;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage hands the stream to InternalMergeFrom; fields are merged into the existing
      // state, which is not reset first.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning leaves that tag for an enclosing group
        // reader.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unrecognized tags, including a known field number arriving with an unexpected wire
            // type, are preserved instead of being dropped or rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The integer is cast without a range check, so a number outside DynamicFilterType is
            // stored as-is and written back unchanged.
            Type = (global::Bradavel.Coworker.Xlsx.DynamicFilterType) input.ReadEnum();
            break;
          }
          case 17: {
            // A repeated occurrence of the same tag overwrites the earlier value, so the last one
            // wins.
            Value = input.ReadDouble();
            break;
          }
          case 25: {
            MaxValue = input.ReadDouble();
            break;
          }
          case 34: {
            ValueIso = input.ReadString();
            break;
          }
          case 42: {
            MaxValueIso = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Color-based filter (cell or font color).
  ///
  /// XLSX element: colorFilter child of CT_FilterColumn.
  /// </summary>
  public sealed partial class ColorFilter : pb::IMessage<ColorFilter>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ColorFilter> _parser = new pb::MessageParser<ColorFilter>(() => new ColorFilter());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks dxf_id as set and bit 2 marks cell_color.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ColorFilter> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the descriptor one position after DynamicFilter's in the same list.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[73]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorFilter() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorFilter(ColorFilter other) : this() {
      // Presence bits travel with the values, so the copy reports the same Has state for each
      // field.
      _hasBits0 = other._hasBits0;
      dxfId_ = other.dxfId_;
      cellColor_ = other.cellColor_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorFilter Clone() {
      return new ColorFilter(this);
    }

    /// <summary>Field number for the "dxf_id" field.</summary>
    public const int DxfIdFieldNumber = 1;
    private static readonly int DxfIdDefaultValue = 0;

    private int dxfId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DxfId {
      // Reads 0 when unset, which only HasDxfId distinguishes from an explicit 0.
      get { if ((_hasBits0 & 1) != 0) { return dxfId_; } else { return DxfIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        dxfId_ = value;
      }
    }
    /// <summary>Gets whether the "dxf_id" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDxfId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "dxf_id" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDxfId() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "cell_color" field.</summary>
    public const int CellColorFieldNumber = 2;
    private static readonly bool CellColorDefaultValue = false;

    private bool cellColor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CellColor {
      get { if ((_hasBits0 & 2) != 0) { return cellColor_; } else { return CellColorDefaultValue; } }
      set {
        _hasBits0 |= 2;
        cellColor_ = value;
      }
    }
    /// <summary>Gets whether the "cell_color" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCellColor {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "cell_color" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCellColor() {
      _hasBits0 &= ~2;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ColorFilter);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ColorFilter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Effective values are compared, so an unset DxfId equals an explicit 0.
      if (DxfId != other.DxfId) return false;
      if (CellColor != other.CellColor) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasDxfId) hash ^= DxfId.GetHashCode();
      if (HasCellColor) hash ^= CellColor.GetHashCode();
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
      if (HasDxfId) {
        // Tag 8 is field 1 as a varint.
        output.WriteRawTag(8);
        // A negative id is written sign-extended as a 64-bit varint, taking ten bytes.
        output.WriteInt32(DxfId);
      }
      if (HasCellColor) {
        // 16 = (2 << 3) | 0, field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteBool(CellColor);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasDxfId) {
        // ComputeInt32Size gives 1 byte for 0 to 127, 2 for 128 to 16383, and 10 for any negative
        // value; e.g. DxfId = 200 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DxfId);
      }
      if (HasCellColor) {
        // A bool is one varint byte, 0 or 1, after the one-byte tag.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ColorFilter other) {
      if (other == null) {
        return;
      }
      // Only set fields carry over, so a source with just CellColor leaves this instance's DxfId
      // alone.
      if (other.HasDxfId) {
        DxfId = other.DxfId;
      }
      if (other.HasCellColor) {
        CellColor = other.CellColor;
      }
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
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags are kept so they can be written out again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            DxfId = input.ReadInt32();
            break;
          }
          case 16: {
            CellColor = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Top-N / bottom-N filter.
  ///
  /// XLSX element: top10 child of CT_FilterColumn.
  /// </summary>
  public sealed partial class Top10Filter : pb::IMessage<Top10Filter>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<Top10Filter> _parser = new pb::MessageParser<Top10Filter>(() => new Top10Filter());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Four presence bits: 1 for top, 2 for percent, 4 for value, 8 for filter_value; each setter
    /// ORs in its own bit.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Top10Filter> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Top10Filter() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Top10Filter(Top10Filter other) : this() {
      // The copy keeps the source's presence bits together with its four values.
      _hasBits0 = other._hasBits0;
      top_ = other.top_;
      percent_ = other.percent_;
      value_ = other.value_;
      filterValue_ = other.filterValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Top10Filter Clone() {
      return new Top10Filter(this);
    }

    /// <summary>Field number for the "top" field.</summary>
    public const int TopFieldNumber = 1;
    private static readonly bool TopDefaultValue = false;

    private bool top_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Top {
      get { if ((_hasBits0 & 1) != 0) { return top_; } else { return TopDefaultValue; } }
      set {
        _hasBits0 |= 1;
        top_ = value;
      }
    }
    /// <summary>Gets whether the "top" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTop {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "top" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTop() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "percent" field.</summary>
    public const int PercentFieldNumber = 2;
    private static readonly bool PercentDefaultValue = false;

    private bool percent_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Percent {
      get { if ((_hasBits0 & 2) != 0) { return percent_; } else { return PercentDefaultValue; } }
      set {
        _hasBits0 |= 2;
        percent_ = value;
      }
    }
    /// <summary>Gets whether the "percent" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPercent {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "percent" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPercent() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 3;
    private static readonly double ValueDefaultValue = 0D;

    private double value_;
    /// <summary>
    /// The N (e.g. 10 for top 10)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Value {
      // Returns 0 while bit 4 is clear.
      get { if ((_hasBits0 & 4) != 0) { return value_; } else { return ValueDefaultValue; } }
      set {
        _hasBits0 |= 4;
        value_ = value;
      }
    }
    /// <summary>Gets whether the "value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValue {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "filter_value" field.</summary>
    public const int FilterValueFieldNumber = 4;
    private static readonly double FilterValueDefaultValue = 0D;

    private double filterValue_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double FilterValue {
      // Bit 8 is the fourth flag; ClearFilterValue removes only this bit and leaves filterValue_
      // untouched.
      get { if ((_hasBits0 & 8) != 0) { return filterValue_; } else { return FilterValueDefaultValue; } }
      set {
        _hasBits0 |= 8;
        filterValue_ = value;
      }
    }
    /// <summary>Gets whether the "filter_value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFilterValue {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "filter_value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFilterValue() {
      _hasBits0 &= ~8;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Top10Filter);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Top10Filter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Booleans compare by effective value, so an unset Top equals an explicit false.
      if (Top != other.Top) return false;
      if (Percent != other.Percent) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FilterValue, other.FilterValue)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields flagged present contribute to the hash.
      if (HasTop) hash ^= Top.GetHashCode();
      if (HasPercent) hash ^= Percent.GetHashCode();
      if (HasValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
      if (HasFilterValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FilterValue);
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
      if (HasTop) {
        output.WriteRawTag(8);
        output.WriteBool(Top);
      }
      if (HasPercent) {
        output.WriteRawTag(16);
        output.WriteBool(Percent);
      }
      if (HasValue) {
        // 25 = (3 << 3) | 1, field 3 as fixed 64-bit, the same encoding DynamicFilter uses for
        // max_value.
        output.WriteRawTag(25);
        output.WriteDouble(Value);
      }
      if (HasFilterValue) {
        // 33 = (4 << 3) | 1, field 4 as fixed 64-bit.
        output.WriteRawTag(33);
        output.WriteDouble(FilterValue);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // With all four fields set and no unknown fields this totals 2 + 2 + 9 + 9 = 22 bytes.
      int size = 0;
      if (HasTop) {
        size += 1 + 1;
      }
      if (HasPercent) {
        size += 1 + 1;
      }
      if (HasValue) {
        size += 1 + 8;
      }
      if (HasFilterValue) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Top10Filter other) {
      if (other == null) {
        return;
      }
      // Example: a source holding only Top = true turns this instance's Top on and keeps its
      // Percent and Value.
      if (other.HasTop) {
        Top = other.Top;
      }
      if (other.HasPercent) {
        Percent = other.Percent;
      }
      if (other.HasValue) {
        Value = other.Value;
      }
      if (other.HasFilterValue) {
        FilterValue = other.FilterValue;
      }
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
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Top = input.ReadBool();
            break;
          }
          case 16: {
            Percent = input.ReadBool();
            break;
          }
          case 25: {
            // A double arrives as eight little-endian bytes under wire type 1.
            Value = input.ReadDouble();
            break;
          }
          case 33: {
            // A later occurrence of tag 33 overwrites an earlier one.
            FilterValue = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

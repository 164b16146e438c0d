/*
 * Defines four protocol buffer message types for SmartArt layout data: a parameter with a type and
 * an optional value, a shape with an optional type, an iterator holding five parallel repeated
 * lists, and a "presentation of" wrapper around one iterator. Each class follows the same flow.
 * WriteTo hands the message to the output stream, which calls back into InternalWriteTo, and
 * MergeFrom(CodedInputStream) hands it to the input stream, which calls back into
 * InternalMergeFrom. Fields the parser does not recognise are kept in _unknownFields and written
 * out again, so they survive a read–write round trip. SmartArtLayoutPresentationOf nests a
 * SmartArtLayoutIterator, and it delegates cloning, equality, sizing and merging of that iterator
 * to the iterator's own methods.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

#region Messages
/// <summary>
/// Message with two string fields. "type" uses implicit presence, so an empty string counts as
/// absent and is not serialized. "value" uses explicit presence, so an empty string that was set is
/// still written.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class SmartArtLayoutParameter : pb::IMessage<SmartArtLayoutParameter>
    , pb::IBufferMessage
{
  /// <summary>
  /// A single shared parser for the class; the factory lambda gives each parse a fresh, empty
  /// instance to fill.
  /// </summary>
  private static readonly pb::MessageParser<SmartArtLayoutParameter> _parser = new pb::MessageParser<SmartArtLayoutParameter>(() => new SmartArtLayoutParameter());
  /// <summary>
  /// Stays null until parsing or merging meets a field number this class does not handle; those raw
  /// fields are then stored here and re-emitted on write.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutParameter> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the list of message types held by the
    // PresentationReflection file descriptor; the four classes here use consecutive positions.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[27]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutParameter() {
  }

  /// <summary>
  /// Copy constructor behind Clone. Strings are immutable, so sharing the references gives an
  /// independent copy; the unknown fields are cloned so the two instances do not share that set.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutParameter(SmartArtLayoutParameter other) : this() {
    type_ = other.type_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutParameter Clone() {
    return new SmartArtLayoutParameter(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  /// <summary>
  /// Implicit-presence field: starts as "" rather than null, and "" is the value treated as "not
  /// present" when writing, sizing, hashing and merging.
  /// </summary>
  private string type_ = "";
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Type {
    get { return type_; }
    set {
      // Null is rejected with an exception; to make the field absent, assign "" instead.
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 2;
  /// <summary>
  /// What the Value getter reports while the field is unset.
  /// </summary>
  private readonly static string ValueDefaultValue = "";

  /// <summary>
  /// Null here means "value" was never set or was cleared; HasValue depends on this distinction.
  /// </summary>
  private string value_;
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Value {
    // Reads fall back to the default, so callers never see null even when the field is unset.
    get { return value_ ?? ValueDefaultValue; }
    set {
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "value" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool HasValue {
    get { return value_ != null; }
  }
  /// <summary>Clears the value of the "value" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearValue() {
    // Returns the field to the unset state, so HasValue becomes false and the field is no longer
    // written.
    value_ = null;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutParameter);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SmartArtLayoutParameter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both fields are compared through their getters as ordinal string equality, and the
    // unknown-field sets must match as well.
    if (Type != other.Type) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Each present field is folded in with XOR on top of the seed 1, and an empty Type is skipped
    // just as it is on the wire.
    if (Type.Length != 0) hash ^= Type.GetHashCode();
    if (HasValue) hash ^= Value.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // The stream calls back into InternalWriteTo below through IBufferMessage.
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1 with wire type 2, a length-delimited field (1 << 3 | 2). It is written
    // only when Type is non-empty.
    if (Type.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Type);
    }
    if (HasValue) {
      // Tag 18 is field 2 with wire type 2 (2 << 3 | 2). It is written whenever Value is set, even
      // to "".
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Type.Length != 0) {
      // One byte covers the tag, plus the length prefix and the UTF-8 bytes. For example, Type
      // "ab" adds 1 + (1 + 2) = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (HasValue) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SmartArtLayoutParameter other) {
    if (other == null) {
      return;
    }
    // Merge semantics: a non-empty Type and a set Value from other overwrite this instance's
    // fields, while absent fields in other leave this instance unchanged. A null other is a no-op.
    if (other.Type.Length != 0) {
      Type = other.Type;
    }
    if (other.HasValue) {
      Value = other.Value;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the current message or buffer, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 (tag & 7) marks the end of a group. Stopping here returns control to an
    // enclosing group parser.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched below, including a known field number sent with an unexpected wire
          // type, is kept as an unknown field rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // When a field repeats in the input, the last occurrence wins, because each read
        // overwrites the previous value through the setter.
        case 10: {
          Type = input.ReadString();
          break;
        }
        case 18: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message with a single optional string field "type". Unlike SmartArtLayoutParameter.Type, this
/// field tracks presence, so set-to-empty and unset are distinguishable through HasType.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class SmartArtLayoutShape : pb::IMessage<SmartArtLayoutShape>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<SmartArtLayoutShape> _parser = new pb::MessageParser<SmartArtLayoutShape>(() => new SmartArtLayoutShape());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutShape> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[28]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutShape() {
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutShape(SmartArtLayoutShape other) : this() {
    type_ = other.type_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutShape Clone() {
    return new SmartArtLayoutShape(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  private readonly static string TypeDefaultValue = "";

  /// <summary>
  /// Null means unset; the getter substitutes TypeDefaultValue, so reads never return null.
  /// </summary>
  private string type_;
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Type {
    get { return type_ ?? TypeDefaultValue; }
    set {
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool HasType {
    get { return type_ != null; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearType() {
    type_ = null;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutShape);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SmartArtLayoutShape other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Type != other.Type) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Presence decides inclusion: a Type explicitly set to "" still contributes its hash.
    if (HasType) hash ^= Type.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Written whenever set, including the empty string, as tag 10 (field 1, length-delimited).
    if (HasType) {
      output.WriteRawTag(10);
      output.WriteString(Type);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasType) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SmartArtLayoutShape other) {
    if (other == null) {
      return;
    }
    // Only a Type that is present in other overwrites this one; an unset Type in other leaves the
    // current value in place.
    if (other.HasType) {
      Type = other.Type;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
        case 10: {
          Type = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message of five repeated fields, two string lists and three integer lists. The code treats each
/// list independently and does not require them to have equal lengths.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class SmartArtLayoutIterator : pb::IMessage<SmartArtLayoutIterator>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<SmartArtLayoutIterator> _parser = new pb::MessageParser<SmartArtLayoutIterator>(() => new SmartArtLayoutIterator());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutIterator> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[29]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutIterator() {
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutIterator(SmartArtLayoutIterator other) : this() {
    // Each RepeatedField is cloned, so adding to the copy's lists does not affect the source.
    axes_ = other.axes_.Clone();
    pointTypes_ = other.pointTypes_.Clone();
    starts_ = other.starts_.Clone();
    counts_ = other.counts_.Clone();
    steps_ = other.steps_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutIterator Clone() {
    return new SmartArtLayoutIterator(this);
  }

  /// <summary>Field number for the "axes" field.</summary>
  public const int AxesFieldNumber = 1;
  /// <summary>
  /// Codec for field 1 with tag 10. String entries are written one tag per element.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_axes_codec
      = pb::FieldCodec.ForString(10);
  private readonly pbc::RepeatedField<string> axes_ = new pbc::RepeatedField<string>();
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<string> Axes {
    get { return axes_; }
  }

  /// <summary>Field number for the "pointTypes" field.</summary>
  public const int PointTypesFieldNumber = 2;
  private static readonly pb::FieldCodec<string> _repeated_pointTypes_codec
      = pb::FieldCodec.ForString(18);
  private readonly pbc::RepeatedField<string> pointTypes_ = new pbc::RepeatedField<string>();
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<string> PointTypes {
    get { return pointTypes_; }
  }

  /// <summary>Field number for the "starts" field.</summary>
  public const int StartsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2, meaning the int32 values are written packed into one
  /// length-delimited block. Negative values take 10 varint bytes each.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_starts_codec
      = pb::FieldCodec.ForInt32(34);
  private readonly pbc::RepeatedField<int> starts_ = new pbc::RepeatedField<int>();
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<int> Starts {
    get { return starts_; }
  }

  /// <summary>Field number for the "counts" field.</summary>
  public const int CountsFieldNumber = 5;
  /// <summary>
  /// Unsigned counterpart for field 5 (tag 42, packed); values are plain varints with no sign
  /// extension.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_counts_codec
      = pb::FieldCodec.ForUInt32(42);
  private readonly pbc::RepeatedField<uint> counts_ = new pbc::RepeatedField<uint>();
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<uint> Counts {
    get { return counts_; }
  }

  /// <summary>Field number for the "steps" field.</summary>
  public const int StepsFieldNumber = 6;
  /// <summary>
  /// Field 6 uses tag 50 (6 &lt;&lt; 3 | 2) and is packed like Starts.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_steps_codec
      = pb::FieldCodec.ForInt32(50);
  private readonly pbc::RepeatedField<int> steps_ = new pbc::RepeatedField<int>();
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<int> Steps {
    get { return steps_; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutIterator);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SmartArtLayoutIterator other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality is element by element and order-sensitive, so [1, 2] and [2, 1] differ.
    if(!axes_.Equals(other.axes_)) return false;
    if(!pointTypes_.Equals(other.pointTypes_)) return false;
    if(!starts_.Equals(other.starts_)) return false;
    if(!counts_.Equals(other.counts_)) return false;
    if(!steps_.Equals(other.steps_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The repeated fields are always hashed, even when empty, since an empty list is the field's
    // default state.
    hash ^= axes_.GetHashCode();
    hash ^= pointTypes_.GetHashCode();
    hash ^= starts_.GetHashCode();
    hash ^= counts_.GetHashCode();
    hash ^= steps_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are emitted in field-number order. An empty list writes nothing, and the packed
    // integer lists write a single tag and length before their elements.
    axes_.WriteTo(ref output, _repeated_axes_codec);
    pointTypes_.WriteTo(ref output, _repeated_pointTypes_codec);
    starts_.WriteTo(ref output, _repeated_starts_codec);
    counts_.WriteTo(ref output, _repeated_counts_codec);
    steps_.WriteTo(ref output, _repeated_steps_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // The codec-aware size includes tags and, for packed lists, the length prefix of the block.
    size += axes_.CalculateSize(_repeated_axes_codec);
    size += pointTypes_.CalculateSize(_repeated_pointTypes_codec);
    size += starts_.CalculateSize(_repeated_starts_codec);
    size += counts_.CalculateSize(_repeated_counts_codec);
    size += steps_.CalculateSize(_repeated_steps_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SmartArtLayoutIterator other) {
    if (other == null) {
      return;
    }
    // Merging appends rather than replaces. Merging a message with Axes ["x"] into one with ["y"]
    // yields ["y", "x"].
    axes_.Add(other.axes_);
    pointTypes_.Add(other.pointTypes_);
    starts_.Add(other.starts_);
    counts_.Add(other.counts_);
    steps_.Add(other.steps_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
        // Unpacked strings arrive one element per tag 10, and each call appends one entry.
        case 10: {
          axes_.AddEntriesFrom(ref input, _repeated_axes_codec);
          break;
        }
        case 18: {
          pointTypes_.AddEntriesFrom(ref input, _repeated_pointTypes_codec);
          break;
        }
        // Both encodings are accepted: 34 for a packed block and 32 (4 << 3 | 0) for one varint
        // per tag. Either way the values are appended.
        case 34:
        case 32: {
          starts_.AddEntriesFrom(ref input, _repeated_starts_codec);
          break;
        }
        // Same dual acceptance for Counts: 42 packed, 40 unpacked.
        case 42:
        case 40: {
          counts_.AddEntriesFrom(ref input, _repeated_counts_codec);
          break;
        }
        // Same dual acceptance for Steps: 50 packed, 48 unpacked.
        case 50:
        case 48: {
          steps_.AddEntriesFrom(ref input, _repeated_steps_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message holding one optional nested SmartArtLayoutIterator. A null iterator_ means the field is
/// absent.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class SmartArtLayoutPresentationOf : pb::IMessage<SmartArtLayoutPresentationOf>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<SmartArtLayoutPresentationOf> _parser = new pb::MessageParser<SmartArtLayoutPresentationOf>(() => new SmartArtLayoutPresentationOf());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutPresentationOf> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[30]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutPresentationOf() {
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutPresentationOf(SmartArtLayoutPresentationOf other) : this() {
    // The nested iterator is deep-cloned when present, so the copy owns its own lists.
    iterator_ = other.iterator_ != null ? other.iterator_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SmartArtLayoutPresentationOf Clone() {
    return new SmartArtLayoutPresentationOf(this);
  }

  /// <summary>Field number for the "iterator" field.</summary>
  public const int IteratorFieldNumber = 1;
  private global::Bradavel.Coworker.Pptx.SmartArtLayoutIterator iterator_;
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Bradavel.Coworker.Pptx.SmartArtLayoutIterator Iterator {
    get { return iterator_; }
    set {
      // Unlike the string setters, this accepts null, which clears the field.
      iterator_ = value;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutPresentationOf);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SmartArtLayoutPresentationOf other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null iterators as equal and otherwise defers to
    // SmartArtLayoutIterator.Equals.
    if (!object.Equals(Iterator, other.Iterator)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // An absent iterator leaves the hash at its seed, apart from any unknown fields.
    if (iterator_ != null) hash ^= Iterator.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1, length-delimited. WriteMessage writes the iterator's size followed by its
    // bytes.
    if (iterator_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Iterator);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (iterator_ != null) {
      // ComputeMessageSize counts the length prefix plus the iterator's own CalculateSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Iterator);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SmartArtLayoutPresentationOf other) {
    if (other == null) {
      return;
    }
    // A present iterator in other is merged into this one (created empty if needed) rather than
    // replacing it, so its lists are appended.
    if (other.iterator_ != null) {
      if (iterator_ == null) {
        Iterator = new global::Bradavel.Coworker.Pptx.SmartArtLayoutIterator();
      }
      Iterator.MergeFrom(other.Iterator);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
        case 10: {
          // If tag 10 appears more than once, each occurrence is merged into the same iterator, so
          // its repeated entries accumulate instead of being replaced.
          if (iterator_ == null) {
            Iterator = new global::Bradavel.Coworker.Pptx.SmartArtLayoutIterator();
          }
          input.ReadMessage(Iterator);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

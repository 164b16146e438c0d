/*
 * Holds one icon-set rule as a protocol buffer message: a name string, four optional flags
 * (ShowValue, Reverse, Custom, Percent) and an ordered list of Cfvo entries. Bytes come in through
 * Parser or MergeFrom(CodedInputStream), which feed InternalMergeFrom tag by tag. They go out
 * through WriteTo, which feeds InternalWriteTo, and CalculateSize must count exactly what
 * InternalWriteTo emits. The shared bitmask _hasBits0 records which flags were explicitly set, and
 * writing, sizing, hashing and merging each consult it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed partial class IconSet : pb::IMessage<IconSet>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser is shared by every caller; it builds a fresh IconSet with the parameterless
  /// constructor and then merges the input bytes into it.
  /// </summary>
  private static readonly pb::MessageParser<IconSet> _parser = new pb::MessageParser<IconSet>(() => new IconSet());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the flags: 1 is ShowValue, 2 Reverse, 4 Custom, 8 Percent. The name string
  /// and Cfvos have no bit; the string counts as present only when non-empty.
  /// </summary>
  private int _hasBits0;
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Parser", "PB0001:Message doesn't have default private constructor", Justification = "Required for message construction by parser")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<IconSet> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position in the spreadsheet schema's message list, so it
    // depends on the order of messages there.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[63]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconSet() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconSet(IconSet other) : this() {
    // Copying _hasBits0 carries over which flags were set. Cloning the list gives the copy its own
    // Cfvos list, so adding to one message's list leaves the other's unchanged.
    _hasBits0 = other._hasBits0;
    iconSet_ = other.iconSet_;
    showValue_ = other.showValue_;
    reverse_ = other.reverse_;
    custom_ = other.custom_;
    cfvos_ = other.cfvos_.Clone();
    percent_ = other.percent_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public IconSet Clone() {
    return new IconSet(this);
  }

  /// <summary>Field number for the "icon_set" field.</summary>
  public const int IconSetFieldNumber = 1;
  /// <summary>
  /// Starts empty, and an empty name is never written, so empty and unset cannot be told apart. The
  /// setter throws on null.
  /// </summary>
  private string iconSet_ = "";
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string IconSet_ {
    get { return iconSet_; }
    set {
      iconSet_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "show_value" field.</summary>
  public const int ShowValueFieldNumber = 2;
  private readonly static bool ShowValueDefaultValue = false;

  private bool showValue_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowValue {
    // While bit 1 is clear the getter returns false whatever showValue_ holds, so a value left
    // over after ClearShowValue stays hidden.
    get { if ((_hasBits0 & 1) != 0) { return showValue_; } else { return ShowValueDefaultValue; } }
    set {
      _hasBits0 |= 1;
      showValue_ = value;
    }
  }
  /// <summary>Gets whether the "show_value" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowValue {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "show_value" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowValue() {
    // Only the bit is dropped; the stored bool stays but is unreachable until the setter
    // overwrites it and sets the bit again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "reverse" field.</summary>
  public const int ReverseFieldNumber = 3;
  private readonly static bool ReverseDefaultValue = false;

  private bool reverse_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Reverse {
    get { if ((_hasBits0 & 2) != 0) { return reverse_; } else { return ReverseDefaultValue; } }
    set {
      _hasBits0 |= 2;
      reverse_ = value;
    }
  }
  /// <summary>Gets whether the "reverse" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasReverse {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "reverse" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearReverse() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "custom" field.</summary>
  public const int CustomFieldNumber = 4;
  private readonly static bool CustomDefaultValue = false;

  private bool custom_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Custom {
    get { if ((_hasBits0 & 4) != 0) { return custom_; } else { return CustomDefaultValue; } }
    set {
      _hasBits0 |= 4;
      custom_ = value;
    }
  }
  /// <summary>Gets whether the "custom" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCustom {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "custom" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCustom() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "cfvos" field.</summary>
  public const int CfvosFieldNumber = 5;
  /// <summary>
  /// 42 is the tag for field 5 with wire type 2 (length-delimited): 5 × 8 + 2 = 42.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.Cfvo> _repeated_cfvos_codec
      = pb::FieldCodec.ForMessage(42, global::Bradavel.Coworker.Xlsx.Cfvo.Parser);
  /// <summary>
  /// The list is readonly; callers change its contents through Cfvos but cannot replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo> cfvos_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo>();
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo> Cfvos {
    get { return cfvos_; }
  }

  /// <summary>Field number for the "percent" field.</summary>
  public const int PercentFieldNumber = 6;
  private readonly static bool PercentDefaultValue = false;

  private bool percent_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Percent {
    get { if ((_hasBits0 & 8) != 0) { return percent_; } else { return PercentDefaultValue; } }
    set {
      _hasBits0 |= 8;
      percent_ = value;
    }
  }
  /// <summary>Gets whether the "percent" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPercent {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "percent" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPercent() {
    _hasBits0 &= ~8;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as IconSet);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(IconSet other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Flags are compared through their getters, so a flag that is unset reads as false here.
    if (IconSet_ != other.IconSet_) return false;
    if (ShowValue != other.ShowValue) return false;
    if (Reverse != other.Reverse) return false;
    if (Custom != other.Custom) return false;
    // List equality compares the elements pairwise in order, so the same entries in a different
    // order are unequal.
    if(!cfvos_.Equals(other.cfvos_)) return false;
    if (Percent != other.Percent) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and folds in only the name when non-empty, the flags whose bits are
    // set, the list and any unknown fields.
    if (IconSet_.Length != 0) hash ^= IconSet_.GetHashCode();
    if (HasShowValue) hash ^= ShowValue.GetHashCode();
    if (HasReverse) hash ^= Reverse.GetHashCode();
    if (HasCustom) hash ^= Custom.GetHashCode();
    hash ^= cfvos_.GetHashCode();
    if (HasPercent) hash ^= Percent.GetHashCode();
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
    // WriteRawMessage hands the work to InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (IconSet_.Length != 0) {
      // Fields go out in field-number order. Tag 10 is field 1 with wire type 2, and the next tags
      // are 16, 24 and 32 for fields 2–4 as varints.
      output.WriteRawTag(10);
      output.WriteString(IconSet_);
    }
    if (HasShowValue) {
      output.WriteRawTag(16);
      output.WriteBool(ShowValue);
    }
    if (HasReverse) {
      output.WriteRawTag(24);
      output.WriteBool(Reverse);
    }
    if (HasCustom) {
      output.WriteRawTag(32);
      output.WriteBool(Custom);
    }
    // Each Cfvo is written with tag 42 and a length prefix; an empty list writes nothing.
    cfvos_.WriteTo(ref output, _repeated_cfvos_codec);
    if (HasPercent) {
      output.WriteRawTag(48);
      output.WriteBool(Percent);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (IconSet_.Length != 0) {
      // One byte for tag 10 plus the string's length prefix and UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(IconSet_);
    }
    if (HasShowValue) {
      // Each flag costs one tag byte and one varint byte, since a bool encodes as 0 or 1.
      size += 1 + 1;
    }
    if (HasReverse) {
      size += 1 + 1;
    }
    if (HasCustom) {
      size += 1 + 1;
    }
    // Covers the tag and length prefix of every element, matching what cfvos_.WriteTo emits.
    size += cfvos_.CalculateSize(_repeated_cfvos_codec);
    if (HasPercent) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(IconSet other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only a non-empty name overwrites; an empty one in the source keeps the current name.
    if (other.IconSet_.Length != 0) {
      IconSet_ = other.IconSet_;
    }
    if (other.HasShowValue) {
      // Going through the setter also sets the presence bit, so a flag set in the source becomes
      // set here even when its value is false.
      ShowValue = other.ShowValue;
    }
    if (other.HasReverse) {
      Reverse = other.Reverse;
    }
    if (other.HasCustom) {
      Custom = other.Custom;
    }
    // Entries are appended, not replaced: merging a source with 2 Cfvos into a message with 3
    // gives 5.
    cfvos_.Add(other.cfvos_);
    if (other.HasPercent) {
      Percent = other.Percent;
    }
    // Unknown fields from both messages are combined so they survive the merge.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom below over the stream.
    input.ReadRawMessage(this);
  }
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint idx;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop.
    while ((idx = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning hands control back to the caller parsing the enclosing
    // group.
    if ((idx & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(idx) {
        default:
          // Unrecognised tags are kept and written back out by InternalWriteTo, so round trips
          // preserve them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If a field appears more than once, the last value read wins; the flag setters below
          // also set their presence bits.
          IconSet_ = input.ReadString();
          break;
        }
        case 16: {
          ShowValue = input.ReadBool();
          break;
        }
        case 24: {
          Reverse = input.ReadBool();
          break;
        }
        case 32: {
          Custom = input.ReadBool();
          break;
        }
        case 42: {
          // Each occurrence of tag 42 parses one Cfvo and appends it, so repeated entries build up
          // in stream order.
          cfvos_.AddEntriesFrom(ref input, _repeated_cfvos_codec);
          break;
        }
        case 48: {
          Percent = input.ReadBool();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code

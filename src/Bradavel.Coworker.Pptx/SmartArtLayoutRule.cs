/*
 * Holds one layout parameter as a type string, two optional strings and three optional doubles,
 * and converts it to and from the protobuf wire format. Presence is tracked in two ways: the
 * optional strings stay null until set, while the doubles share the bit mask _hasBits0 with one
 * bit each. Type has no presence flag and counts as set only when it is non-empty. Getters hide
 * absence by returning the field default, while the Has* properties report it. InternalWriteTo,
 * CalculateSize, GetHashCode and MergeFrom each emit or copy a field only when it is present.
 * Parsing fills the message through the same setters that callers use, so a parsed field is marked
 * present exactly as an assigned one is.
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
/// One extracted explicit rule.
/// </summary>
public sealed class SmartArtLayoutRule : pb::IMessage<SmartArtLayoutRule>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<SmartArtLayoutRule> _parser = new pb::MessageParser<SmartArtLayoutRule>(() => new SmartArtLayoutRule());
  /// <summary>
  /// Null until an unrecognised field arrives. Such fields are kept so that they are written back
  /// out unchanged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks Value as set, bit 2 marks Factor and bit 4 marks Max. For example, setting Value
  /// and then Max leaves the mask at 1 | 4 = 5.
  /// </summary>
  private int _hasBits0;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutRule> Parser { get { return _parser; } }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up at position 37 in the shared descriptor's message list, which must
    // match the order of messages in the schema.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[37]; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRule() {
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRule(SmartArtLayoutRule other) : this() {
    // The bit mask is copied along with the raw doubles. A field cleared on the source therefore
    // stays cleared on the copy, even though its stale value is copied too.
    _hasBits0 = other._hasBits0;
    type_ = other.type_;
    forTarget_ = other.forTarget_;
    forName_ = other.forName_;
    value_ = other.value_;
    factor_ = other.factor_;
    max_ = other.max_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRule Clone() {
    return new SmartArtLayoutRule(this);
  }

  /// <summary>
  /// Starts as the empty string and can never become null, because the setter rejects null. Empty
  /// counts as absent when writing, hashing and merging.
  /// </summary>
  private string type_ = "";
  /// <summary>
  /// `type="..."` attribute of the param.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Type {
    get { return type_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so an absent Type has to be expressed
      // as the empty string.
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  private readonly static string ForTargetDefaultValue = "";

  private string forTarget_;
  /// <summary>
  /// `for="..."` attribute.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ForTarget {
    // Null means unset, yet the getter still returns the empty default. Use HasForTarget to tell
    // an unset field from one that was set to the empty string.
    get { return forTarget_ ?? ForTargetDefaultValue; }
    set {
      // Null is rejected here; ClearForTarget is the only way back to the unset state.
      forTarget_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "forTarget" field is set</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasForTarget {
    get { return forTarget_ != null; }
  }
  /// <summary>Clears the value of the "forTarget" field</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearForTarget() {
    forTarget_ = null;
  }

  private readonly static string ForNameDefaultValue = "";

  private string forName_;
  /// <summary>
  /// `forName="..."` attribute.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ForName {
    // Same null-means-unset pattern as ForTarget: the getter returns empty while the field is
    // unset, and HasForName tells the two states apart.
    get { return forName_ ?? ForNameDefaultValue; }
    set {
      forName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "forName" field is set</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasForName {
    get { return forName_ != null; }
  }
  /// <summary>Clears the value of the "forName" field</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearForName() {
    forName_ = null;
  }

  private readonly static double ValueDefaultValue = 0D;

  private double value_;
  /// <summary>
  /// `val="..."` attribute value.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public double Value {
    // Returns value_ only while bit 1 is set, and 0 otherwise. This holds even when value_ still
    // holds an earlier number after ClearValue.
    get { if ((_hasBits0 & 1) != 0) { return value_; } else { return ValueDefaultValue; } }
    set {
      // Any assignment marks the field present, including 0, so a Value set to 0 is still written
      // to the wire.
      _hasBits0 |= 1;
      value_ = value;
    }
  }
  /// <summary>Gets whether the "value" field is set</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasValue {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "value" field</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearValue() {
    // Clears only the presence bit and leaves value_ holding its old contents, which the getter
    // then hides.
    _hasBits0 &= ~1;
  }

  private readonly static double FactorDefaultValue = 0D;

  private double factor_;
  /// <summary>
  /// `fact="..."` attribute.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public double Factor {
    // Follows the same pattern as Value, using bit 2.
    get { if ((_hasBits0 & 2) != 0) { return factor_; } else { return FactorDefaultValue; } }
    set {
      _hasBits0 |= 2;
      factor_ = value;
    }
  }
  /// <summary>Gets whether the "factor" field is set</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFactor {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "factor" field</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFactor() {
    _hasBits0 &= ~2;
  }

  private readonly static double MaxDefaultValue = 0D;

  private double max_;
  /// <summary>
  /// `max="..."` attribute.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public double Max {
    // Follows the same pattern as Value, using bit 4.
    get { if ((_hasBits0 & 4) != 0) { return max_; } else { return MaxDefaultValue; } }
    set {
      _hasBits0 |= 4;
      max_ = value;
    }
  }
  /// <summary>Gets whether the "max" field is set</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasMax {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "max" field</summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearMax() {
    _hasBits0 &= ~4;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutRule);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SmartArtLayoutRule other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an unset field compares as its default value.
    if (Type != other.Type) return false;
    if (ForTarget != other.ForTarget) return false;
    if (ForName != other.ForName) return false;
    // Doubles are compared by bit pattern. A NaN equals a NaN with identical bits, while 0.0 and
    // -0.0 are unequal.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Factor, other.Factor)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Max, other.Max)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Each field is folded in only when present, and Type only when it is non-empty.
    if (Type.Length != 0) hash ^= Type.GetHashCode();
    if (HasForTarget) hash ^= ForTarget.GetHashCode();
    if (HasForName) hash ^= ForName.GetHashCode();
    if (HasValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
    if (HasFactor) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Factor);
    if (HasMax) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Max);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Type.Length != 0) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(Type);
    }
    if (HasForTarget) {
      // Field 2, length-delimited: (2 << 3) | 2 = 18. It is written whenever set, even when set to
      // the empty string.
      output.WriteRawTag(18);
      output.WriteString(ForTarget);
    }
    if (HasForName) {
      // Field 3, length-delimited: (3 << 3) | 2 = 26.
      output.WriteRawTag(26);
      output.WriteString(ForName);
    }
    if (HasValue) {
      // Field 5 with wire type 1 (fixed 64-bit): (5 << 3) | 1 = 41. The tag is followed by the
      // eight-byte double.
      output.WriteRawTag(41);
      output.WriteDouble(Value);
    }
    if (HasFactor) {
      // Field 6, fixed 64-bit: (6 << 3) | 1 = 49.
      output.WriteRawTag(49);
      output.WriteDouble(Factor);
    }
    if (HasMax) {
      // Field 7, fixed 64-bit: (7 << 3) | 1 = 57.
      output.WriteRawTag(57);
      output.WriteDouble(Max);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Type.Length != 0) {
      // One tag byte plus the string's varint length prefix and UTF-8 bytes. For a Type of "abc"
      // that is 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (HasForTarget) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForTarget);
    }
    if (HasForName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForName);
    }
    if (HasValue) {
      // One tag byte plus eight bytes of fixed-width double, whatever the value is.
      size += 1 + 8;
    }
    if (HasFactor) {
      size += 1 + 8;
    }
    if (HasMax) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SmartArtLayoutRule other) {
    if (other == null) {
      return;
    }
    // Only a non-empty Type overwrites, so a merge can never blank out an existing Type.
    if (other.Type.Length != 0) {
      Type = other.Type;
    }
    // Optional fields are copied only when the source has them. Assigning through the setters also
    // marks each one present on this message.
    if (other.HasForTarget) {
      ForTarget = other.ForTarget;
    }
    if (other.HasForName) {
      ForName = other.ForName;
    }
    if (other.HasValue) {
      Value = other.Value;
    }
    if (other.HasFactor) {
      Factor = other.Factor;
    }
    if (other.HasMax) {
      Max = other.Max;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group that belongs to an outer message, so parsing of this message
      // stops here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are kept rather than discarded. This includes a known field number
            // sent with a different wire type, such as field 5 as a varint (tag 40).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a tag repeats in the input, the later value replaces the earlier one.
            Type = input.ReadString();
            break;
          }
          case 18: {
            ForTarget = input.ReadString();
            break;
          }
          case 26: {
            ForName = input.ReadString();
            break;
          }
          case 41: {
            // The setter sets bit 1, so a value read from the wire reports HasValue even when it
            // is 0.
            Value = input.ReadDouble();
            break;
          }
          case 49: {
            Factor = input.ReadDouble();
            break;
          }
          case 57: {
            // Reading Max sets bit 4 through the setter, so a Max of 0 read from the wire is still
            // written back out.
            Max = input.ReadDouble();
            break;
          }
        }
    }
  }
}
#endregion

}

#endregion

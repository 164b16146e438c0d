/*
 * Holds SmartArt layout constraints as two protocol buffer messages: a container with a repeated
 * list of constraint entries, and the entry itself, which has nine string fields and two double
 * fields. Each message serializes by writing its known fields in field-number order, followed by
 * any unknown fields it kept. It parses by reading tags until the input ends or an end-group tag
 * appears, and it sends unrecognized tags into an unknown-field set so they survive a round trip.
 * The container hands each list element to the entry's parser and writer through a field codec, so
 * reading or writing the container runs the entry's InternalMergeFrom or InternalWriteTo once per
 * element. Presence matters: Type is written only when non-empty, while every other field is
 * written whenever it has been set, even to an empty string or zero.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Container message whose only content is an ordered list of constraint entries, plus any
  /// unknown fields carried through from parsed input.
  /// </summary>
  public sealed class SmartArtLayoutConstraints : pb::IMessage<SmartArtLayoutConstraints>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser builds an empty instance with this factory and then merges the input into it, so
    /// parsing always starts from an empty list.
    /// </summary>
    private static readonly pb::MessageParser<SmartArtLayoutConstraints> _parser = new pb::MessageParser<SmartArtLayoutConstraints>(() => new SmartArtLayoutConstraints());
    /// <summary>
    /// Stays null until an unrecognized field is read or merged in, so every use below checks for
    /// null before writing, sizing or hashing it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SmartArtLayoutConstraints> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position 34 in the message list of PresentationReflection's file descriptor,
      // so this index must match where this message sits in that list.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraints() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraints(SmartArtLayoutConstraints other) : this() {
      // Cloning a repeated field of messages also clones each element, so later edits to the
      // copy's entries do not reach the original's entries.
      constraints_ = other.constraints_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraints Clone() {
      return new SmartArtLayoutConstraints(this);
    }

    /// <summary>Field number for the "constraints" field.</summary>
    public const int ConstraintsFieldNumber = 1;
    /// <summary>
    /// The tag is 10 because field 1 with wire type 2 (length-delimited) encodes as 1 &lt;&lt; 3 |
    /// 2 = 10; each element is written as that tag, a length prefix, then the element's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraint> _repeated_constraints_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraint.Parser);
    /// <summary>
    /// Readonly and never null; Constraints exposes this same list instance with no setter, so
    /// callers change contents by adding or removing entries directly.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraint> constraints_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraint>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraint> Constraints {
      get { return constraints_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SmartArtLayoutConstraints);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SmartArtLayoutConstraints other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality needs the same count and pairwise-equal entries in the same order, so the
      // same entries in a different order compare unequal.
      if(!constraints_.Equals(other.constraints_)) return false;
      // Static Equals treats two null sets as equal, so two messages that never saw unknown fields
      // still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the parts; an unknown-field set contributes only when one exists.
      int hash = 1;
      hash ^= constraints_.GetHashCode();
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
      // WriteRawMessage sends the work to InternalWriteTo through the IBufferMessage interface, so
      // both writing paths produce the same bytes.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing at all; otherwise entries go out in list order, each as its
      // own tag-10 record.
      constraints_.WriteTo(ref output, _repeated_constraints_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each element costs one tag byte, a varint length and its body; an entry whose body is 5
      // bytes adds 1 + 1 + 5 = 7.
      size += constraints_.CalculateSize(_repeated_constraints_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SmartArtLayoutConstraints other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging a 2-entry list into a 3-entry list leaves 5 entries,
      // and equal entries are kept twice.
      constraints_.Add(other.constraints_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage runs InternalMergeFrom below, so parsing into a message that already holds
      // entries adds to them.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 when the input or the current length limit is used up, which ends the
      // loop normally.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to whoever is
      // reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag other than 10 is stored with its raw bytes, so fields this schema does not
            // know are written back out unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Every tag-10 record appends one entry, so entries split across several records of
            // the input accumulate in the order they were read.
            constraints_.AddEntriesFrom(ref input, _repeated_constraints_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// One layout constraint: string fields that name what is constrained and what it is measured
  /// against, an operator, and two doubles.
  /// </summary>
  public sealed class SmartArtLayoutConstraint : pb::IMessage<SmartArtLayoutConstraint>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SmartArtLayoutConstraint> _parser = new pb::MessageParser<SmartArtLayoutConstraint>(() => new SmartArtLayoutConstraint());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 0 marks Value as set and bit 1 marks Factor as set; the string fields instead use null
    /// in their backing field to mean unset.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SmartArtLayoutConstraint> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraint() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraint(SmartArtLayoutConstraint other) : this() {
      // Copies the presence bits together with the doubles, so HasValue and HasFactor on the copy
      // report the same as on the source.
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      forTarget_ = other.forTarget_;
      // Strings are immutable, so sharing the reference gives an independent copy, and a null
      // reference keeps the field unset on the copy.
      forName_ = other.forName_;
      pointType_ = other.pointType_;
      referenceType_ = other.referenceType_;
      referenceFor_ = other.referenceFor_;
      referenceForName_ = other.referenceForName_;
      referencePointType_ = other.referencePointType_;
      operator_ = other.operator_;
      value_ = other.value_;
      factor_ = other.factor_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SmartArtLayoutConstraint Clone() {
      return new SmartArtLayoutConstraint(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Type has no Has or Clear members: an empty string and an unset Type are the same state, and
    /// neither is serialized.
    /// </summary>
    private string type_ = "";
    /// <summary>
    /// e.g., "w", "h", "userW", "userH", etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Type {
      get { return type_; }
      set {
        // Assigning null throws ArgumentNullException; use the Clear method of an optional field
        // to unset it.
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "for_target" field.</summary>
    public const int ForTargetFieldNumber = 2;
    /// <summary>
    /// Returned by the getter whenever for_target is unset.
    /// </summary>
    private static readonly string ForTargetDefaultValue = "";

    private string forTarget_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ForTarget {
      // Because the getter turns unset into "", only HasForTarget can tell an unset field apart
      // from one explicitly set to "".
      get { return forTarget_ ?? ForTargetDefaultValue; }
      set {
        forTarget_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "for_target" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasForTarget {
      // True even when the field was set to an empty string, and that empty string is then still
      // serialized.
      get { return forTarget_ != null; }
    }
    /// <summary>Clears the value of the "for_target" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearForTarget() {
      // After clearing, the getter returns "" again and the field is left out of serialization and
      // size.
      forTarget_ = null;
    }

    /// <summary>Field number for the "for_name" field.</summary>
    public const int ForNameFieldNumber = 3;
    private static readonly string ForNameDefaultValue = "";

    private string forName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ForName {
      get { return forName_ ?? ForNameDefaultValue; }
      set {
        forName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "for_name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasForName {
      get { return forName_ != null; }
    }
    /// <summary>Clears the value of the "for_name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearForName() {
      forName_ = null;
    }

    /// <summary>Field number for the "point_type" field.</summary>
    public const int PointTypeFieldNumber = 4;
    private static readonly string PointTypeDefaultValue = "";

    private string pointType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PointType {
      get { return pointType_ ?? PointTypeDefaultValue; }
      set {
        pointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "point_type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPointType {
      get { return pointType_ != null; }
    }
    /// <summary>Clears the value of the "point_type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPointType() {
      pointType_ = null;
    }

    /// <summary>Field number for the "reference_type" field.</summary>
    public const int ReferenceTypeFieldNumber = 5;
    private static readonly string ReferenceTypeDefaultValue = "";

    private string referenceType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReferenceType {
      get { return referenceType_ ?? ReferenceTypeDefaultValue; }
      set {
        referenceType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "reference_type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasReferenceType {
      get { return referenceType_ != null; }
    }
    /// <summary>Clears the value of the "reference_type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReferenceType() {
      referenceType_ = null;
    }

    /// <summary>Field number for the "reference_for" field.</summary>
    public const int ReferenceForFieldNumber = 6;
    private static readonly string ReferenceForDefaultValue = "";

    private string referenceFor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReferenceFor {
      get { return referenceFor_ ?? ReferenceForDefaultValue; }
      set {
        referenceFor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "reference_for" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasReferenceFor {
      get { return referenceFor_ != null; }
    }
    /// <summary>Clears the value of the "reference_for" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReferenceFor() {
      referenceFor_ = null;
    }

    /// <summary>Field number for the "reference_for_name" field.</summary>
    public const int ReferenceForNameFieldNumber = 7;
    private static readonly string ReferenceForNameDefaultValue = "";

    private string referenceForName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReferenceForName {
      get { return referenceForName_ ?? ReferenceForNameDefaultValue; }
      set {
        referenceForName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "reference_for_name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasReferenceForName {
      get { return referenceForName_ != null; }
    }
    /// <summary>Clears the value of the "reference_for_name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReferenceForName() {
      referenceForName_ = null;
    }

    /// <summary>Field number for the "reference_point_type" field.</summary>
    public const int ReferencePointTypeFieldNumber = 8;
    private static readonly string ReferencePointTypeDefaultValue = "";

    private string referencePointType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReferencePointType {
      get { return referencePointType_ ?? ReferencePointTypeDefaultValue; }
      set {
        referencePointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "reference_point_type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasReferencePointType {
      get { return referencePointType_ != null; }
    }
    /// <summary>Clears the value of the "reference_point_type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearReferencePointType() {
      referencePointType_ = null;
    }

    /// <summary>Field number for the "operator" field.</summary>
    public const int OperatorFieldNumber = 9;
    private static readonly string OperatorDefaultValue = "";

    private string operator_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Operator {
      get { return operator_ ?? OperatorDefaultValue; }
      set {
        operator_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "operator" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOperator {
      get { return operator_ != null; }
    }
    /// <summary>Clears the value of the "operator" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOperator() {
      operator_ = null;
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 10;
    private static readonly double ValueDefaultValue = 0D;

    private double value_;
    /// <summary>
    /// Numeric values
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Value {
      // value_ may still hold an old number after ClearValue; the getter ignores it whenever bit 0
      // is clear and returns 0.
      get { if ((_hasBits0 & 1) != 0) { return value_; } else { return ValueDefaultValue; } }
      set {
        // Setting the bit makes an explicit 0 count as present, so it is serialized even though it
        // equals the default.
        _hasBits0 |= 1;
        value_ = value;
      }
    }
    /// <summary>Gets whether the "value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValue {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      // Clears only the presence bit and leaves value_ as it was; the getter hides the stale
      // number.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "factor" field.</summary>
    public const int FactorFieldNumber = 11;
    private static readonly double FactorDefaultValue = 0D;

    private double factor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Factor {
      // Same scheme as Value but on bit 1 (mask 2), so Value's and Factor's presence are tracked
      // separately in one integer.
      get { if ((_hasBits0 & 2) != 0) { return factor_; } else { return FactorDefaultValue; } }
      set {
        _hasBits0 |= 2;
        factor_ = value;
      }
    }
    /// <summary>Gets whether the "factor" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFactor {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "factor" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFactor() {
      // ~2 keeps every bit except bit 1, so clearing Factor leaves Value's presence unchanged.
      _hasBits0 &= ~2;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SmartArtLayoutConstraint);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SmartArtLayoutConstraint other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset ForTarget and one set to "" compare
      // equal here, and likewise an unset Value and a Value of 0.
      if (Type != other.Type) return false;
      if (ForTarget != other.ForTarget) return false;
      if (ForName != other.ForName) return false;
      if (PointType != other.PointType) return false;
      if (ReferenceType != other.ReferenceType) return false;
      if (ReferenceFor != other.ReferenceFor) return false;
      if (ReferenceForName != other.ReferenceForName) return false;
      if (ReferencePointType != other.ReferencePointType) return false;
      if (Operator != other.Operator) return false;
      // Bitwise comparison treats NaN as equal to a NaN with the same bits, and treats 0.0 and
      // -0.0 as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Factor, other.Factor)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only fields that would be serialized contribute: Type when non-empty, the others when
      // their Has property is true.
      int hash = 1;
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      if (HasForTarget) hash ^= ForTarget.GetHashCode();
      if (HasForName) hash ^= ForName.GetHashCode();
      if (HasPointType) hash ^= PointType.GetHashCode();
      if (HasReferenceType) hash ^= ReferenceType.GetHashCode();
      if (HasReferenceFor) hash ^= ReferenceFor.GetHashCode();
      if (HasReferenceForName) hash ^= ReferenceForName.GetHashCode();
      if (HasReferencePointType) hash ^= ReferencePointType.GetHashCode();
      if (HasOperator) hash ^= Operator.GetHashCode();
      // Uses the same bitwise comparer as Equals, so the double is hashed from its bit pattern.
      if (HasValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
      if (HasFactor) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Factor);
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
      // Tags are field number << 3 | wire type, each fitting in one byte: Type is 1 << 3 | 2 = 10,
      // for_target is 2 << 3 | 2 = 18, and so on up to operator at 74.
      if (Type.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Type);
      }
      if (HasForTarget) {
        output.WriteRawTag(18);
        output.WriteString(ForTarget);
      }
      if (HasForName) {
        output.WriteRawTag(26);
        output.WriteString(ForName);
      }
      if (HasPointType) {
        output.WriteRawTag(34);
        output.WriteString(PointType);
      }
      if (HasReferenceType) {
        output.WriteRawTag(42);
        output.WriteString(ReferenceType);
      }
      if (HasReferenceFor) {
        output.WriteRawTag(50);
        output.WriteString(ReferenceFor);
      }
      if (HasReferenceForName) {
        output.WriteRawTag(58);
        output.WriteString(ReferenceForName);
      }
      if (HasReferencePointType) {
        output.WriteRawTag(66);
        output.WriteString(ReferencePointType);
      }
      if (HasOperator) {
        output.WriteRawTag(74);
        output.WriteString(Operator);
      }
      // Value uses wire type 1 (fixed 64-bit): 10 << 3 | 1 = 81, followed by the double's 8 bytes.
      if (HasValue) {
        output.WriteRawTag(81);
        output.WriteDouble(Value);
      }
      // Factor is field 11 with wire type 1: 11 << 3 | 1 = 89.
      if (HasFactor) {
        output.WriteRawTag(89);
        output.WriteDouble(Factor);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known fields, so output order does not follow the
        // order in which fields were first read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Type.Length != 0) {
        // One tag byte plus ComputeStringSize, which counts the length varint and the UTF-8 bytes;
        // Type "w" gives 1 + 1 + 1 = 3.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (HasForTarget) {
        // Counted whenever the field is set, so for_target set to "" still adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ForTarget);
      }
      if (HasForName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ForName);
      }
      if (HasPointType) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PointType);
      }
      if (HasReferenceType) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferenceType);
      }
      if (HasReferenceFor) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferenceFor);
      }
      if (HasReferenceForName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferenceForName);
      }
      if (HasReferencePointType) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferencePointType);
      }
      if (HasOperator) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Operator);
      }
      if (HasValue) {
        // One tag byte plus a fixed 8-byte double, so 9 bytes whatever the value.
        size += 1 + 8;
      }
      if (HasFactor) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SmartArtLayoutConstraint other) {
      if (other == null) {
        return;
      }
      // An empty Type in other does not overwrite this message's Type, so merging can never clear
      // Type.
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      // Each optional field from other overwrites this one only when set in other; unset fields in
      // other leave the current values alone.
      if (other.HasForTarget) {
        ForTarget = other.ForTarget;
      }
      if (other.HasForName) {
        ForName = other.ForName;
      }
      if (other.HasPointType) {
        PointType = other.PointType;
      }
      if (other.HasReferenceType) {
        ReferenceType = other.ReferenceType;
      }
      if (other.HasReferenceFor) {
        ReferenceFor = other.ReferenceFor;
      }
      if (other.HasReferenceForName) {
        ReferenceForName = other.ReferenceForName;
      }
      if (other.HasReferencePointType) {
        ReferencePointType = other.ReferencePointType;
      }
      if (other.HasOperator) {
        Operator = other.Operator;
      }
      // Going through the setter also sets this message's presence bit, so a Value of 0 in other
      // becomes a present 0 here.
      if (other.HasValue) {
        Value = other.Value;
      }
      if (other.HasFactor) {
        Factor = other.Factor;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Tags arrive in whatever order the input has them; if a field's tag appears more than once,
      // the later value overwrites the earlier.
      while ((tag = input.ReadTag()) != 0) {
      // Stops at an end-group marker and leaves that tag for the caller to handle.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags this message does not define, including a known field number sent with a
            // different wire type, are kept as unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // ReadString reads a length prefix and then that many UTF-8 bytes.
            Type = input.ReadString();
            break;
          }
          case 18: {
            // Assigning through the setter marks the field as present, even when the decoded
            // string is empty.
            ForTarget = input.ReadString();
            break;
          }
          case 26: {
            ForName = input.ReadString();
            break;
          }
          case 34: {
            PointType = input.ReadString();
            break;
          }
          case 42: {
            ReferenceType = input.ReadString();
            break;
          }
          case 50: {
            ReferenceFor = input.ReadString();
            break;
          }
          case 58: {
            ReferenceForName = input.ReadString();
            break;
          }
          case 66: {
            ReferencePointType = input.ReadString();
            break;
          }
          case 74: {
            Operator = input.ReadString();
            break;
          }
          case 81: {
            // Tag 81 means field 10 as a fixed 64-bit value; the setter also sets presence bit 0.
            Value = input.ReadDouble();
            break;
          }
          case 89: {
            // Tag 89 means field 11 as a fixed 64-bit value; the setter also sets presence bit 1.
            Factor = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

}

#endregion

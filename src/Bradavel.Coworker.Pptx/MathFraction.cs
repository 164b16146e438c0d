/*
 * Defines three protobuf message types that describe parts of a math expression: a fraction with a
 * kind plus numerator and denominator nodes, a radical with degree and radicand nodes plus a
 * hide-degree flag, and a scripts construct with a base and up to four attached script nodes.
 * Every child is a MathNode reference, so these messages nest inside a larger expression tree.
 * Presence of a message field is tracked by a null reference, and presence of a scalar field by a
 * bit in _hasBits0. Writing goes WriteTo, then WriteRawMessage, then InternalWriteTo. Parsing goes
 * MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom, and tags the code does
 * not recognise are kept and written back out.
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
    /// Fraction message: an optional kind enum (field 1) and two optional child nodes for numerator
    /// (field 2) and denominator (field 3); all three are independent, so a fraction may lack
    /// either side.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class MathFraction : pb::IMessage<MathFraction>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser for Parser.ParseFrom and similar calls; the factory lambda gives each parse a
    /// fresh empty instance, which is then filled through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MathFraction> _parser = new pb::MessageParser<MathFraction>(() => new MathFraction());
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not know; stays null until one is
    /// met, and is written after the known fields so that data survives a read–write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for scalar fields; only bit 1 is used here, marking whether kind was
    /// explicitly set.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathFraction> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the MathReflection file descriptor's message list,
      // so the index must match where this message sits in that schema.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathFraction() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathFraction(MathFraction other) : this() {
      // Copying the bits together with kind_ keeps the copy's HasKind result identical to the
      // source's, including a cleared field whose stale kind_ value is still stored.
      _hasBits0 = other._hasBits0;
      kind_ = other.kind_;
      // Child nodes are cloned rather than shared, so changing the copy's numerator or denominator
      // leaves the source untouched; a null child stays null.
      numerator_ = other.numerator_ != null ? other.numerator_.Clone() : null;
      denominator_ = other.denominator_ != null ? other.denominator_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathFraction Clone() {
      // Deep copy through the copy constructor.
      return new MathFraction(this);
    }

    /// <summary>Field number for the "kind" field.</summary>
    public const int KindFieldNumber = 1;
    /// <summary>
    /// Value reported by Kind whenever bit 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.MathFractionKind KindDefaultValue = global::Bradavel.Coworker.Pptx.MathFractionKind.Unspecified;

    private global::Bradavel.Coworker.Pptx.MathFractionKind kind_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathFractionKind Kind {
      // Reads go through the presence bit: after ClearKind this returns the default, even though
      // kind_ still holds the old value.
      get { if ((_hasBits0 & 1) != 0) { return kind_; } else { return KindDefaultValue; } }
      set {
        // Any assignment marks the field present, including assigning the default, so HasKind
        // becomes true and the value is serialized.
        _hasBits0 |= 1;
        kind_ = value;
      }
    }
    /// <summary>Gets whether the "kind" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasKind {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "kind" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearKind() {
      // Only drops the presence bit; kind_ keeps its value but is hidden by the getter and skipped
      // by the writer and size calculation.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "numerator" field.</summary>
    public const int NumeratorFieldNumber = 2;
    /// <summary>
    /// Null means the numerator is absent; it is then not written, not counted in the size, and not
    /// hashed.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.MathNode numerator_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Numerator {
      get { return numerator_; }
      set {
        // Accepts null, which removes the field; there is no separate clear method for message
        // fields.
        numerator_ = value;
      }
    }

    /// <summary>Field number for the "denominator" field.</summary>
    public const int DenominatorFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.MathNode denominator_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Denominator {
      get { return denominator_; }
      set {
        denominator_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast turns any non-MathFraction argument, or null, into null, which the typed
      // overload answers with false.
      return Equals(other as MathFraction);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathFraction other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getter, so a cleared kind and a never-set kind are equal even if
      // their stored kind_ values differ.
      if (Kind != other.Kind) return false;
      // object.Equals treats two nulls as equal and a null against a non-null as unequal, before
      // it defers to MathNode equality.
      if (!object.Equals(Numerator, other.Numerator)) return false;
      if (!object.Equals(Denominator, other.Denominator)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so absent fields contribute
      // nothing.
      int hash = 1;
      if (HasKind) hash ^= Kind.GetHashCode();
      if (numerator_ != null) hash ^= Numerator.GetHashCode();
      if (denominator_ != null) hash ^= Denominator.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON; DebuggerDisplay on the class shows this same text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 shifted left by three, combined with wire type 0 (varint); the field is
      // written only when its presence bit is set.
      if (HasKind) {
        output.WriteRawTag(8);
        // The enum goes out as its integer value, so enum values unknown to this code still
        // round-trip.
        output.WriteEnum((int) Kind);
      }
      if (numerator_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited); WriteMessage writes the child's
        // length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Numerator);
      }
      if (denominator_ != null) {
        // Tag 26 is field 3 with wire type 2.
        output.WriteRawTag(26);
        output.WriteMessage(Denominator);
      }
      // Unknown fields are appended after the known ones, so their bytes come out unchanged though
      // possibly reordered relative to the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must count exactly what InternalWriteTo emits; the one-byte tag term holds because all
      // field numbers here are below 16.
      int size = 0;
      if (HasKind) {
        // Example: a set kind whose integer value is 2 costs 1 tag byte + 1 varint byte = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
      }
      if (numerator_ != null) {
        // ComputeMessageSize includes the length prefix; a 5-byte numerator costs 1 + 1 + 5 = 7
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Numerator);
      }
      if (denominator_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Denominator);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathFraction other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only a kind that is present in the source overwrites this one, so an unset source kind
      // leaves the current value alone.
      if (other.HasKind) {
        Kind = other.Kind;
      }
      // Child nodes are merged field by field rather than replaced; an absent local child is first
      // created empty, so the merge acts like a copy.
      if (other.numerator_ != null) {
        if (numerator_ == null) {
          Numerator = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Numerator.MergeFrom(other.Numerator);
      }
      if (other.denominator_ != null) {
        if (denominator_ == null) {
          Denominator = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Denominator.MergeFrom(other.Denominator);
      }
      // Unknown fields from both messages are combined; if neither has any, this stays null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the buffer-based reader, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current message or input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, which closes this message when it is read as a
        // group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number with an unexpected wire
            // type, is kept as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Sets the presence bit through the property; if the tag repeats, the last value read
            // wins.
            Kind = (global::Bradavel.Coworker.Pptx.MathFractionKind) input.ReadEnum();
            break;
          }
          case 18: {
            // Reuses an existing numerator, so a repeated field-2 entry merges into it instead of
            // replacing it, matching MergeFrom(MathFraction).
            if (numerator_ == null) {
              Numerator = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Numerator);
            break;
          }
          case 26: {
            if (denominator_ == null) {
              Denominator = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Denominator);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Radical message: an optional degree node (field 1), an optional radicand node (field 2) and an
  /// optional hide_degree flag (field 3); the flag is stored independently of whether a degree node
  /// is present.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class MathRadical : pb::IMessage<MathRadical>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MathRadical> _parser = new pb::MessageParser<MathRadical>(() => new MathRadical());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 records whether hide_degree has been explicitly set; the two node fields use null for
    /// presence instead.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathRadical> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 7 in the MathReflection message list; it must match the schema's declaration
      // order.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathRadical() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathRadical(MathRadical other) : this() {
      // Copies presence bits and the flag as-is and deep-clones both child nodes, so the copy
      // shares no mutable state with the source.
      _hasBits0 = other._hasBits0;
      degree_ = other.degree_ != null ? other.degree_.Clone() : null;
      radicand_ = other.radicand_ != null ? other.radicand_.Clone() : null;
      hideDegree_ = other.hideDegree_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathRadical Clone() {
      return new MathRadical(this);
    }

    /// <summary>Field number for the "degree" field.</summary>
    public const int DegreeFieldNumber = 1;
    private global::Bradavel.Coworker.Pptx.MathNode degree_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Degree {
      get { return degree_; }
      set {
        degree_ = value;
      }
    }

    /// <summary>Field number for the "radicand" field.</summary>
    public const int RadicandFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.MathNode radicand_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Radicand {
      get { return radicand_; }
      set {
        radicand_ = value;
      }
    }

    /// <summary>Field number for the "hide_degree" field.</summary>
    public const int HideDegreeFieldNumber = 3;
    /// <summary>
    /// Value HideDegree reports while its presence bit is clear.
    /// </summary>
    private readonly static bool HideDegreeDefaultValue = false;

    private bool hideDegree_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HideDegree {
      // Returns false while the flag is unset or cleared, regardless of what hideDegree_ still
      // holds.
      get { if ((_hasBits0 & 1) != 0) { return hideDegree_; } else { return HideDegreeDefaultValue; } }
      set {
        _hasBits0 |= 1;
        hideDegree_ = value;
      }
    }
    /// <summary>Gets whether the "hide_degree" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHideDegree {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "hide_degree" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHideDegree() {
      // Clears presence only; an explicitly set false and an unset flag both read as false but
      // differ in HasHideDegree and in the bytes written.
      _hasBits0 &= ~1;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathRadical);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathRadical other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Degree, other.Degree)) return false;
      if (!object.Equals(Radicand, other.Radicand)) return false;
      // Compares effective values, so an explicitly set false equals an unset flag.
      if (HideDegree != other.HideDegree) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (degree_ != null) hash ^= Degree.GetHashCode();
      if (radicand_ != null) hash ^= Radicand.GetHashCode();
      // false hashes to 0 in .NET, so an explicit false does not change the hash, which keeps it
      // consistent with Equals.
      if (HasHideDegree) hash ^= HideDegree.GetHashCode();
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
      if (degree_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited).
        output.WriteRawTag(10);
        output.WriteMessage(Degree);
      }
      if (radicand_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Radicand);
      }
      if (HasHideDegree) {
        // Tag 24 is field 3 with wire type 0; an explicitly set false is still written as a zero
        // byte.
        output.WriteRawTag(24);
        output.WriteBool(HideDegree);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (degree_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Degree);
      }
      if (radicand_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Radicand);
      }
      if (HasHideDegree) {
        // One tag byte plus one byte for the boolean varint, so a present flag always adds exactly
        // 2 bytes.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathRadical other) {
      if (other == null) {
        return;
      }
      if (other.degree_ != null) {
        if (degree_ == null) {
          Degree = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Degree.MergeFrom(other.Degree);
      }
      if (other.radicand_ != null) {
        if (radicand_ == null) {
          Radicand = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Radicand.MergeFrom(other.Radicand);
      }
      // Only a present flag in the source overwrites this one, and it also marks the flag present
      // here.
      if (other.HasHideDegree) {
        HideDegree = other.HideDegree;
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
          case 10: {
            if (degree_ == null) {
              Degree = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Degree);
            break;
          }
          case 18: {
            if (radicand_ == null) {
              Radicand = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Radicand);
            break;
          }
          case 24: {
            // Last occurrence wins; setting through the property also sets the presence bit.
            HideDegree = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Subscripts / superscripts / pre-attached scripts. Which fields are populated
  /// determines the construct.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class MathScripts : pb::IMessage<MathScripts>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Scripts message whose five fields are all child nodes, so there are no presence bits; a null
    /// reference marks each absent field.
    /// </summary>
    private static readonly pb::MessageParser<MathScripts> _parser = new pb::MessageParser<MathScripts>(() => new MathScripts());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathScripts> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathScripts() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathScripts(MathScripts other) : this() {
      // Each present part is deep-cloned independently; absent parts stay null in the copy.
      base_ = other.base_ != null ? other.base_.Clone() : null;
      subscript_ = other.subscript_ != null ? other.subscript_.Clone() : null;
      superscript_ = other.superscript_ != null ? other.superscript_.Clone() : null;
      presubscript_ = other.presubscript_ != null ? other.presubscript_.Clone() : null;
      presuperscript_ = other.presuperscript_ != null ? other.presuperscript_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathScripts Clone() {
      return new MathScripts(this);
    }

    /// <summary>Field number for the "base" field.</summary>
    public const int BaseFieldNumber = 1;
    /// <summary>
    /// The node the scripts attach to (field 1); null when absent, like every other field here.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.MathNode base_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Base {
      get { return base_; }
      set {
        base_ = value;
      }
    }

    /// <summary>Field number for the "subscript" field.</summary>
    public const int SubscriptFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.MathNode subscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Subscript {
      get { return subscript_; }
      set {
        subscript_ = value;
      }
    }

    /// <summary>Field number for the "superscript" field.</summary>
    public const int SuperscriptFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.MathNode superscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Superscript {
      get { return superscript_; }
      set {
        superscript_ = value;
      }
    }

    /// <summary>Field number for the "presubscript" field.</summary>
    public const int PresubscriptFieldNumber = 4;
    private global::Bradavel.Coworker.Pptx.MathNode presubscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Presubscript {
      get { return presubscript_; }
      set {
        presubscript_ = value;
      }
    }

    /// <summary>Field number for the "presuperscript" field.</summary>
    public const int PresuperscriptFieldNumber = 5;
    private global::Bradavel.Coworker.Pptx.MathNode presuperscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Presuperscript {
      get { return presuperscript_; }
      set {
        presuperscript_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathScripts);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathScripts other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every one of the five slots must match, with null matching only null, so a subscript-only
      // construct never equals a superscript-only one.
      if (!object.Equals(Base, other.Base)) return false;
      if (!object.Equals(Subscript, other.Subscript)) return false;
      if (!object.Equals(Superscript, other.Superscript)) return false;
      if (!object.Equals(Presubscript, other.Presubscript)) return false;
      if (!object.Equals(Presuperscript, other.Presuperscript)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each present part XORs its hash in; note that two parts with equal hashes cancel out,
      // which only weakens the hash and does not break equality.
      if (base_ != null) hash ^= Base.GetHashCode();
      if (subscript_ != null) hash ^= Subscript.GetHashCode();
      if (superscript_ != null) hash ^= Superscript.GetHashCode();
      if (presubscript_ != null) hash ^= Presubscript.GetHashCode();
      if (presuperscript_ != null) hash ^= Presuperscript.GetHashCode();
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
      // Fields are written in field-number order, tags 10 to 42 being fields 1 to 5 with wire type
      // 2; absent parts produce no bytes.
      if (base_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Base);
      }
      if (subscript_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Subscript);
      }
      if (superscript_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Superscript);
      }
      if (presubscript_ != null) {
        // Tag 34 is field 4 with wire type 2.
        output.WriteRawTag(34);
        output.WriteMessage(Presubscript);
      }
      if (presuperscript_ != null) {
        // Tag 42 is field 5 with wire type 2.
        output.WriteRawTag(42);
        output.WriteMessage(Presuperscript);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (base_ != null) {
        // Each present part costs one tag byte plus its length-prefixed size; a message with only
        // a 3-byte base totals 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Base);
      }
      if (subscript_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Subscript);
      }
      if (superscript_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Superscript);
      }
      if (presubscript_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Presubscript);
      }
      if (presuperscript_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Presuperscript);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathScripts other) {
      if (other == null) {
        return;
      }
      // Each present source part is merged into the matching local part, which is created empty
      // first if missing; parts absent in the source are left as they are.
      if (other.base_ != null) {
        if (base_ == null) {
          Base = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Base.MergeFrom(other.Base);
      }
      if (other.subscript_ != null) {
        if (subscript_ == null) {
          Subscript = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Subscript.MergeFrom(other.Subscript);
      }
      if (other.superscript_ != null) {
        if (superscript_ == null) {
          Superscript = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Superscript.MergeFrom(other.Superscript);
      }
      if (other.presubscript_ != null) {
        if (presubscript_ == null) {
          Presubscript = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Presubscript.MergeFrom(other.Presubscript);
      }
      if (other.presuperscript_ != null) {
        if (presuperscript_ == null) {
          Presuperscript = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Presuperscript.MergeFrom(other.Presuperscript);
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
      // Same loop as the other types: stop at tag 0 or an end-group tag, keep unrecognised tags as
      // unknown fields, and merge repeated node fields into the existing instance.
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
            if (base_ == null) {
              Base = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Base);
            break;
          }
          case 18: {
            if (subscript_ == null) {
              Subscript = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Subscript);
            break;
          }
          case 26: {
            if (superscript_ == null) {
              Superscript = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Superscript);
            break;
          }
          case 34: {
            // Tag 34, field 4; like the other node cases, a second occurrence merges into the node
            // already read.
            if (presubscript_ == null) {
              Presubscript = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Presubscript);
            break;
          }
          case 42: {
            if (presuperscript_ == null) {
              Presuperscript = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Presuperscript);
            break;
          }
        }
      }
    }
  }
#endregion

}

#endregion Designer generated code

/*
 * Defines two protocol-buffer message classes for a SmartArt layout tree. SmartArtLayoutAtom holds
 * at most one of eight child message kinds in one shared object slot, tagged by kindCase_.
 * SmartArtLayoutAlgorithm holds a type string and an ordered list of parameter messages. Each
 * class reads itself from the wire in InternalMergeFrom, writes itself in InternalWriteTo and
 * sizes itself in CalculateSize, and WriteTo and MergeFrom(CodedInputStream) hand off to those
 * buffer-based methods. Tags the read loop doesn't recognize are kept in _unknownFields and
 * written back out, so they survive a read-write round trip.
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
  /// Atom kinds for the layoutDefn/ tree.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SmartArtLayoutAtom : pb::IMessage<SmartArtLayoutAtom>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty atom for each parse; Parser exposes it so
    /// callers can read an atom without holding an instance first.
    /// </summary>
    private static readonly pb::MessageParser<SmartArtLayoutAtom> _parser = new pb::MessageParser<SmartArtLayoutAtom>(() => new SmartArtLayoutAtom());
    /// <summary>
    /// Stays null until the read loop meets a tag it has no case for; the write, size and hash
    /// paths each check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SmartArtLayoutAtom> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up by position 25 in the file descriptor's message list, so the
      // descriptor's message order must keep this class at that index.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAtom() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAtom(SmartArtLayoutAtom other) : this() {
      // Deep-copies only the active kind by cloning its sub-message rather than sharing it; a
      // source whose case is None leaves the copy with no kind set.
      switch (other.KindCase) {
        case KindOneofCase.LayoutNode:
          LayoutNode = other.LayoutNode.Clone();
          break;
        case KindOneofCase.Algorithm:
          Algorithm = other.Algorithm.Clone();
          break;
        case KindOneofCase.Shape:
          Shape = other.Shape.Clone();
          break;
        case KindOneofCase.PresentationOf:
          PresentationOf = other.PresentationOf.Clone();
          break;
        case KindOneofCase.ForEach:
          ForEach = other.ForEach.Clone();
          break;
        case KindOneofCase.Choose:
          Choose = other.Choose.Clone();
          break;
        case KindOneofCase.Constraints:
          Constraints = other.Constraints.Clone();
          break;
        case KindOneofCase.Rules:
          Rules = other.Rules.Clone();
          break;
      }

      // Unrecognized fields are cloned too, so a copy keeps data that was read but not understood.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAtom Clone() {
      return new SmartArtLayoutAtom(this);
    }

    /// <summary>Field number for the "layout_node" field.</summary>
    public const int LayoutNodeFieldNumber = 1;
    /// <summary>
    /// <!-- oneof_name=kind -->
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutNode LayoutNode {
      // All eight kind properties share kind_; a getter returns the value only when kindCase_
      // names its kind, so reading an inactive kind gives null instead of failing on the cast.
      get { return kindCase_ == KindOneofCase.LayoutNode ? (SmartArtLayoutNode) kind_ : null; }
      set {
        kind_ = value;
        // Assigning any kind replaces whatever kind was set before, and assigning null clears the
        // slot to None even when another kind is active: setting Shape = null while Algorithm is
        // active drops the Algorithm.
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.LayoutNode;
      }
    }

    /// <summary>Field number for the "algorithm" field.</summary>
    public const int AlgorithmFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAlgorithm Algorithm {
      get { return kindCase_ == KindOneofCase.Algorithm ? (SmartArtLayoutAlgorithm) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Algorithm;
      }
    }

    /// <summary>Field number for the "shape" field.</summary>
    public const int ShapeFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutShape Shape {
      get { return kindCase_ == KindOneofCase.Shape ? (SmartArtLayoutShape) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Shape;
      }
    }

    /// <summary>Field number for the "presentation_of" field.</summary>
    public const int PresentationOfFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutPresentationOf PresentationOf {
      get { return kindCase_ == KindOneofCase.PresentationOf ? (SmartArtLayoutPresentationOf) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.PresentationOf;
      }
    }

    /// <summary>Field number for the "for_each" field.</summary>
    public const int ForEachFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutForEach ForEach {
      get { return kindCase_ == KindOneofCase.ForEach ? (SmartArtLayoutForEach) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.ForEach;
      }
    }

    /// <summary>Field number for the "choose" field.</summary>
    public const int ChooseFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutChoose Choose {
      get { return kindCase_ == KindOneofCase.Choose ? (SmartArtLayoutChoose) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Choose;
      }
    }

    /// <summary>Field number for the "constraints" field.</summary>
    public const int ConstraintsFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutConstraints Constraints {
      get { return kindCase_ == KindOneofCase.Constraints ? (SmartArtLayoutConstraints) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Constraints;
      }
    }

    /// <summary>Field number for the "rules" field.</summary>
    public const int RulesFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutRules Rules {
      get { return kindCase_ == KindOneofCase.Rules ? (SmartArtLayoutRules) kind_ : null; }
      set {
        kind_ = value;
        kindCase_ = value == null ? KindOneofCase.None : KindOneofCase.Rules;
      }
    }

    /// <summary>
    /// Single storage slot for the oneof; only the kind setters and ClearKind write it, and each
    /// write also sets kindCase_, so the stored object's type matches the case.
    /// </summary>
    private object kind_;
    /// <summary>Enum of possible cases for the "kind" oneof.</summary>
    public enum KindOneofCase {
      /// <summary>
      /// Each value equals the wire field number of its kind property, for example Shape = 3
      /// matches ShapeFieldNumber.
      /// </summary>
      None = 0,
      LayoutNode = 1,
      Algorithm = 2,
      Shape = 3,
      PresentationOf = 4,
      ForEach = 5,
      Choose = 6,
      Constraints = 7,
      Rules = 8,
    }
    /// <summary>
    /// Defaults to None, so a new atom has no kind; check KindCase to learn which kind property
    /// holds data.
    /// </summary>
    private KindOneofCase kindCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KindOneofCase KindCase {
      get { return kindCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearKind() {
      // Resets both the case and the stored object; unknown fields are left as they are.
      kindCase_ = KindOneofCase.None;
      kind_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SmartArtLayoutAtom);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SmartArtLayoutAtom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparing every kind property works because inactive ones read as null on both sides and
      // object.Equals treats two nulls as equal, so only the active kind's content decides the
      // result.
      if (!object.Equals(LayoutNode, other.LayoutNode)) return false;
      if (!object.Equals(Algorithm, other.Algorithm)) return false;
      if (!object.Equals(Shape, other.Shape)) return false;
      if (!object.Equals(PresentationOf, other.PresentationOf)) return false;
      if (!object.Equals(ForEach, other.ForEach)) return false;
      if (!object.Equals(Choose, other.Choose)) return false;
      if (!object.Equals(Constraints, other.Constraints)) return false;
      if (!object.Equals(Rules, other.Rules)) return false;
      // After the case check, unknown fields must also match, so two atoms with the same kind but
      // different unrecognized data compare unequal.
      if (KindCase != other.KindCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active kind adds to the hash, in step with Equals, where inactive kinds read as
      // null on both sides.
      if (kindCase_ == KindOneofCase.LayoutNode) hash ^= LayoutNode.GetHashCode();
      if (kindCase_ == KindOneofCase.Algorithm) hash ^= Algorithm.GetHashCode();
      if (kindCase_ == KindOneofCase.Shape) hash ^= Shape.GetHashCode();
      if (kindCase_ == KindOneofCase.PresentationOf) hash ^= PresentationOf.GetHashCode();
      if (kindCase_ == KindOneofCase.ForEach) hash ^= ForEach.GetHashCode();
      if (kindCase_ == KindOneofCase.Choose) hash ^= Choose.GetHashCode();
      if (kindCase_ == KindOneofCase.Constraints) hash ^= Constraints.GetHashCode();
      if (kindCase_ == KindOneofCase.Rules) hash ^= Rules.GetHashCode();
      // Mixing in the case number means an empty atom with no unknown fields hashes to 1 ^ 0 = 1.
      hash ^= (int) kindCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON text, which is also what the DebuggerDisplay
      // attribute shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (kindCase_ == KindOneofCase.LayoutNode) {
        // Each tag is the field number shifted left three bits, joined with wire type 2
        // (length-delimited). layout_node gives (1 << 3) | 2 = 10, and rules gives (8 << 3) | 2 =
        // 66. At most one of these blocks runs, since kindCase_ holds a single value.
        output.WriteRawTag(10);
        output.WriteMessage(LayoutNode);
      }
      if (kindCase_ == KindOneofCase.Algorithm) {
        output.WriteRawTag(18);
        output.WriteMessage(Algorithm);
      }
      if (kindCase_ == KindOneofCase.Shape) {
        output.WriteRawTag(26);
        output.WriteMessage(Shape);
      }
      if (kindCase_ == KindOneofCase.PresentationOf) {
        output.WriteRawTag(34);
        output.WriteMessage(PresentationOf);
      }
      if (kindCase_ == KindOneofCase.ForEach) {
        output.WriteRawTag(42);
        output.WriteMessage(ForEach);
      }
      if (kindCase_ == KindOneofCase.Choose) {
        output.WriteRawTag(50);
        output.WriteMessage(Choose);
      }
      if (kindCase_ == KindOneofCase.Constraints) {
        output.WriteRawTag(58);
        output.WriteMessage(Constraints);
      }
      if (kindCase_ == KindOneofCase.Rules) {
        output.WriteRawTag(66);
        output.WriteMessage(Rules);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known kind.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (kindCase_ == KindOneofCase.LayoutNode) {
        // The leading 1 is the tag: tags 10 through 66 are below 128 and fit in one varint byte.
        // ComputeMessageSize adds the length prefix and the body, so a Shape with a 5-byte body
        // costs 1 + (1 + 5) = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LayoutNode);
      }
      if (kindCase_ == KindOneofCase.Algorithm) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Algorithm);
      }
      if (kindCase_ == KindOneofCase.Shape) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Shape);
      }
      if (kindCase_ == KindOneofCase.PresentationOf) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PresentationOf);
      }
      if (kindCase_ == KindOneofCase.ForEach) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ForEach);
      }
      if (kindCase_ == KindOneofCase.Choose) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Choose);
      }
      if (kindCase_ == KindOneofCase.Constraints) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Constraints);
      }
      if (kindCase_ == KindOneofCase.Rules) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rules);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SmartArtLayoutAtom other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // A source with no kind leaves this atom's kind untouched; only its unknown fields are
      // merged.
      switch (other.KindCase) {
        case KindOneofCase.LayoutNode:
          // If this atom holds a different kind, the getter returns null and a new empty
          // LayoutNode takes the slot, which switches the oneof. If it already holds a LayoutNode,
          // the source is merged into that instance in place.
          if (LayoutNode == null) {
            LayoutNode = new global::Bradavel.Coworker.Pptx.SmartArtLayoutNode();
          }
          LayoutNode.MergeFrom(other.LayoutNode);
          break;
        case KindOneofCase.Algorithm:
          if (Algorithm == null) {
            Algorithm = new global::Bradavel.Coworker.Pptx.SmartArtLayoutAlgorithm();
          }
          Algorithm.MergeFrom(other.Algorithm);
          break;
        case KindOneofCase.Shape:
          if (Shape == null) {
            Shape = new global::Bradavel.Coworker.Pptx.SmartArtLayoutShape();
          }
          Shape.MergeFrom(other.Shape);
          break;
        case KindOneofCase.PresentationOf:
          if (PresentationOf == null) {
            PresentationOf = new global::Bradavel.Coworker.Pptx.SmartArtLayoutPresentationOf();
          }
          PresentationOf.MergeFrom(other.PresentationOf);
          break;
        case KindOneofCase.ForEach:
          if (ForEach == null) {
            ForEach = new global::Bradavel.Coworker.Pptx.SmartArtLayoutForEach();
          }
          ForEach.MergeFrom(other.ForEach);
          break;
        case KindOneofCase.Choose:
          if (Choose == null) {
            Choose = new global::Bradavel.Coworker.Pptx.SmartArtLayoutChoose();
          }
          Choose.MergeFrom(other.Choose);
          break;
        case KindOneofCase.Constraints:
          if (Constraints == null) {
            Constraints = new global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraints();
          }
          Constraints.MergeFrom(other.Constraints);
          break;
        case KindOneofCase.Rules:
          if (Rules == null) {
            Rules = new global::Bradavel.Coworker.Pptx.SmartArtLayoutRules();
          }
          Rules.MergeFrom(other.Rules);
          break;
      }
      // Unknown fields from the source are merged even when the source had no kind set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes a stream read through the buffer-based parser, which drives InternalMergeFrom.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current input or message, which ends the loop; fields
      // may come in any order and may repeat.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so reading stops there and the caller takes over.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag outside the eight kinds, including a known field number with a wrong wire
            // type (for example tag 8), is stored as an unknown field instead of being rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutNode subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutNode();
            // When the same kind is already active, the builder is first seeded with the current
            // value, so a repeated occurrence adds to the earlier data. A different kind starts
            // from empty and replaces the old one.
            if (kindCase_ == KindOneofCase.LayoutNode) {
              subBuilder.MergeFrom(LayoutNode);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the property also sets kindCase_, so the last kind read from the
            // wire wins.
            LayoutNode = subBuilder;
            break;
          }
          case 18: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutAlgorithm subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutAlgorithm();
            if (kindCase_ == KindOneofCase.Algorithm) {
              subBuilder.MergeFrom(Algorithm);
            }
            input.ReadMessage(subBuilder);
            Algorithm = subBuilder;
            break;
          }
          case 26: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutShape subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutShape();
            if (kindCase_ == KindOneofCase.Shape) {
              subBuilder.MergeFrom(Shape);
            }
            input.ReadMessage(subBuilder);
            Shape = subBuilder;
            break;
          }
          case 34: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutPresentationOf subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutPresentationOf();
            if (kindCase_ == KindOneofCase.PresentationOf) {
              subBuilder.MergeFrom(PresentationOf);
            }
            input.ReadMessage(subBuilder);
            PresentationOf = subBuilder;
            break;
          }
          case 42: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutForEach subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutForEach();
            if (kindCase_ == KindOneofCase.ForEach) {
              subBuilder.MergeFrom(ForEach);
            }
            input.ReadMessage(subBuilder);
            ForEach = subBuilder;
            break;
          }
          case 50: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutChoose subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutChoose();
            if (kindCase_ == KindOneofCase.Choose) {
              subBuilder.MergeFrom(Choose);
            }
            input.ReadMessage(subBuilder);
            Choose = subBuilder;
            break;
          }
          case 58: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraints subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutConstraints();
            if (kindCase_ == KindOneofCase.Constraints) {
              subBuilder.MergeFrom(Constraints);
            }
            input.ReadMessage(subBuilder);
            Constraints = subBuilder;
            break;
          }
          // Same pattern as the cases above; tag 66 is field 8 with wire type 2.
          case 66: {
            global::Bradavel.Coworker.Pptx.SmartArtLayoutRules subBuilder = new global::Bradavel.Coworker.Pptx.SmartArtLayoutRules();
            if (kindCase_ == KindOneofCase.Rules) {
              subBuilder.MergeFrom(Rules);
            }
            input.ReadMessage(subBuilder);
            Rules = subBuilder;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message carrying a type string and an ordered list of parameter messages; unlike the atom it
  /// has no oneof, so both fields can be set together.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SmartArtLayoutAlgorithm : pb::IMessage<SmartArtLayoutAlgorithm>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SmartArtLayoutAlgorithm> _parser = new pb::MessageParser<SmartArtLayoutAlgorithm>(() => new SmartArtLayoutAlgorithm());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SmartArtLayoutAlgorithm> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Sits at position 26 of the descriptor's message list, so the descriptor's order must keep
      // it there.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAlgorithm() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAlgorithm(SmartArtLayoutAlgorithm other) : this() {
      // The string is shared rather than copied, since .NET strings are immutable; the parameter
      // list is cloned, so adding to or removing from the copy's list leaves the source's list
      // alone.
      type_ = other.type_;
      parameters_ = other.parameters_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SmartArtLayoutAlgorithm Clone() {
      return new SmartArtLayoutAlgorithm(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// The empty string is the default and counts as unset: it is not written, adds nothing to the
    /// hash, and MergeFrom does not copy it.
    /// </summary>
    private string type_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Type {
      get { return type_; }
      set {
        // Null throws ArgumentNullException, so Type never holds null and the Length checks
        // elsewhere can't fail on it.
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "parameters" field.</summary>
    public const int ParametersFieldNumber = 3;
    /// <summary>
    /// Codec for field 3 with tag (3 &lt;&lt; 3) | 2 = 26. Each parameter is written as its own
    /// length-delimited entry with that tag, and SmartArtLayoutParameter.Parser builds each one on
    /// read.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.SmartArtLayoutParameter> _repeated_parameters_codec
        = pb::FieldCodec.ForMessage(26, global::Bradavel.Coworker.Pptx.SmartArtLayoutParameter.Parser);
    /// <summary>
    /// Readonly and without a setter, so callers change parameters through the list itself and
    /// can't swap the list out.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutParameter> parameters_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutParameter>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutParameter> Parameters {
      get { return parameters_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SmartArtLayoutAlgorithm);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SmartArtLayoutAlgorithm other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // List equality compares elements pairwise in order, so the same parameters in a different
      // order compare unequal.
      if(!parameters_.Equals(other.parameters_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      hash ^= parameters_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Type.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Type);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-26 entry per parameter, in
      // list order.
      parameters_.WriteTo(ref output, _repeated_parameters_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      // The codec counts each element's tag and length prefix along with its body.
      size += parameters_.CalculateSize(_repeated_parameters_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SmartArtLayoutAlgorithm other) {
      if (other == null) {
        return;
      }
      // An empty source Type does not overwrite a set one: merging a source with Type "" into one
      // with Type "x" keeps "x".
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      // Parameters are appended, not replaced, so merging the same source twice leaves its
      // parameters in the list twice.
      parameters_.Add(other.parameters_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags, including 18, since field 2 has no case here, are stored in
            // _unknownFields and written back out by InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated type field overwrites the earlier value, so the last one on the wire
            // wins.
            Type = input.ReadString();
            break;
          }
          case 26: {
            // Each tag-26 entry appends one parameter read through the codec's parser, keeping
            // wire order.
            parameters_.AddEntriesFrom(ref input, _repeated_parameters_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion

#endregion

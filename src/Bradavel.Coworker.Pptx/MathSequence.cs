/*
 * Represents an ordered run of MathNode children as a Google.Protobuf message and moves it between
 * objects and the protobuf wire format. Reading enters through Parser or
 * MergeFrom(CodedInputStream), both of which end in InternalMergeFrom. Writing enters through
 * WriteTo, which ends in InternalWriteTo, and CalculateSize predicts the byte count that writer
 * produces. Fields not declared for this message are collected in _unknownFields, so a
 * parse-then-write round trip keeps them. Equality, hashing, cloning and merging each act on the
 * child list together with those unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>A sequence of math nodes (used inside delimiters, groups, etc.)</summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class MathSequence : pb::IMessage<MathSequence>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MathSequence> _parser = new pb::MessageParser<MathSequence>(() => new MathSequence());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MathSequence> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks this message out of the math file descriptor's top-level message list, so it
      // must stay in step with the order in which messages are declared there.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits (8) plus wire type 2 (length-delimited), so
    /// each child is stored as its own length-prefixed MathNode record.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.MathNode> _repeated_children_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Pptx.MathNode.Parser);
    /// <summary>
    /// Created once and readonly, so the list is never null. Callers change it through Children,
    /// and an empty list encodes to zero bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> children_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode>();

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathSequence() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathSequence(MathSequence other) : this() {
      // The copy gets its own list, so adding or removing children on one object leaves the
      // other's list unchanged.
      children_ = other.children_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathSequence Clone() {
      return new MathSequence(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> Children {
      get { return children_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathSequence);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MathSequence other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are compared element by element in order, so the same children in a different
      // order make the sequences unequal.
      if(!children_.Equals(other.children_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= children_.GetHashCode();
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
      // Children are written in list order, each as tag 10, a length and the child's bytes, with
      // unknown fields after them.
      children_.WriteTo(ref output, _repeated_children_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each child costs one tag byte, a varint length and its own size; for example, two children
      // of 3 and 5 bytes give (1+1+3)+(1+1+5) = 12.
      size += children_.CalculateSize(_repeated_children_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MathSequence other) {
      if (other == null) {
        return;
      }
      // Children are appended, not replaced: merging a sequence of three children into one of two
      // leaves five, in that order.
      children_.Add(other.children_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current message's data, which ends the loop.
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
            // Each tag-10 record read appends one child, so children keep the order in which they
            // appear in the input.
            children_.AddEntriesFrom(ref input, _repeated_children_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code

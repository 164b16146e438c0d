/*
 * Represents a protobuf message with two optional int32 fields (parent as field 1, base as field
 * 2), an optional nested RangePr (field 3) and a repeated string list (field 4). Presence of the
 * two integers is tracked in the _hasBits0 mask. An unset integer reads as 0, but it is not
 * written, sized or hashed. WriteTo and CalculateSize must agree byte for byte. Parsing and
 * MergeFrom overwrite set scalars, merge into the nested message and append to the list. Clone and
 * the copy constructor make deep copies, so editing a copy never touches the source's nested
 * message or list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  ///* see: 组合设置
  /// </summary>
  public sealed class FieldGroup : pb::IMessage<FieldGroup>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser; its factory creates an empty instance that the library then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<FieldGroup> _parser = new pb::MessageParser<FieldGroup>(() => new FieldGroup());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks Parent as set and bit 2 marks Base; the backing fields keep their old values
    /// after a Clear call, so read them only through the properties.
    /// </summary>
    private int _hasBits0;
    private int parent_;
    private int base_;
    private global::Bradavel.Coworker.Xlsx.RangePr rangePr_;
    private readonly pbc::RepeatedField<string> groupItems_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// Tag 34 is field 4 with the length-delimited wire type, used once for each string in
    /// GroupItems.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_groupItems_codec
        = pb::FieldCodec.ForString(34);

    private static readonly int ParentDefaultValue = 0;

    private static readonly int BaseDefaultValue = 0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<FieldGroup> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the descriptor as entry 109 of the shared file descriptor's message types;
      // reflection and the JSON text from ToString depend on it.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[109]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FieldGroup() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FieldGroup(FieldGroup other) : this() {
      _hasBits0 = other._hasBits0;
      parent_ = other.parent_;
      base_ = other.base_;
      // The nested message and the list are cloned rather than shared, so the copy owns its own
      // data; a null RangePr stays null.
      rangePr_ = other.rangePr_ != null ? other.rangePr_.Clone() : null;
      groupItems_ = other.groupItems_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FieldGroup Clone() {
      return new FieldGroup(this);
    }

    /// <summary>
    /// parent
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Parent {
      // When bit 1 is clear the stored value is ignored and 0 is returned, so ClearParent alone is
      // enough to reset the field.
      get { if ((_hasBits0 & 1) != 0) { return parent_; } else { return ParentDefaultValue; } }
      set {
        _hasBits0 |= 1;
        parent_ = value;
      }
    }
    /// <summary>Gets whether the "parent" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasParent {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "parent" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearParent() {
      _hasBits0 &= ~1;
    }

    /// <summary>
    /// base
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Base {
      get { if ((_hasBits0 & 2) != 0) { return base_; } else { return BaseDefaultValue; } }
      set {
        _hasBits0 |= 2;
        base_ = value;
      }
    }
    /// <summary>Gets whether the "base" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBase {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "base" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBase() {
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// RangePr 范围起始/结束时间,但你要 groupby 与 range 字段一致.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.RangePr RangePr {
      get { return rangePr_; }
      set {
        rangePr_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> GroupItems {
      get { return groupItems_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as FieldGroup);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(FieldGroup other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Integers are compared through the getters, so an unset value on either side counts as 0.
      if (Parent != other.Parent) return false;
      if (Base != other.Base) return false;
      if (!object.Equals(RangePr, other.RangePr)) return false;
      if(!groupItems_.Equals(other.groupItems_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only set integers and a non-null nested message are mixed in, following the same
      // conditions WriteTo uses.
      if (HasParent) hash ^= Parent.GetHashCode();
      if (HasBase) hash ^= Base.GetHashCode();
      if (rangePr_ != null) hash ^= RangePr.GetHashCode();
      hash ^= groupItems_.GetHashCode();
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
      // Tags 8 and 16 are fields 1 and 2 with the varint wire type; each is written only when its
      // presence bit is on.
      if (HasParent) {
        output.WriteRawTag(8);
        output.WriteInt32(Parent);
      }
      if (HasBase) {
        output.WriteRawTag(16);
        output.WriteInt32(Base);
      }
      if (rangePr_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(RangePr);
      }
      // Writes one tag-34 entry per string; an empty list writes nothing.
      groupItems_.WriteTo(ref output, _repeated_groupItems_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo (ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasParent) {
        // Each field number here fits a one-byte tag, hence the 1; for example Parent = 5 costs 1
        // + 1 = 2 bytes, while a negative value such as -1 is sign-extended to a ten-byte varint,
        // giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Parent);
      }
      if (HasBase) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Base);
      }
      if (rangePr_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RangePr);
      }
      size += groupItems_.CalculateSize(_repeated_groupItems_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(FieldGroup other) {
      if (other == null) {
        return;
      }
      // Only fields set on the other message overwrite this one, so merging an empty message
      // changes nothing.
      if (other.HasParent) {
        Parent = other.Parent;
      }
      if (other.HasBase) {
        Base = other.Base;
      }
      if (other.rangePr_ != null) {
        // An existing nested message is merged into field by field instead of replaced; an empty
        // one is created first when absent.
        if (rangePr_ == null) {
          RangePr = new global::Bradavel.Coworker.Xlsx.RangePr();
        }
        RangePr.MergeFrom(other.RangePr);
      }
      // Strings are appended, not replaced, so merging the same message twice duplicates its
      // entries.
      groupItems_.Add(other.groupItems_);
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
        // Wire type 4 marks the end of a group; returning here hands control back to the parser
        // that opened the group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Unrecognised tags are kept in _unknownFields so that WriteTo writes them back out
              // unchanged.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              Parent = input.ReadInt32();
              break;
            }
            case 16: {
              Base = input.ReadInt32();
              break;
            }
            case 26: {
              // A repeated field 3 on the wire is merged into the same RangePr instead of
              // replacing it, just as MergeFrom does.
              if (rangePr_ == null) {
                RangePr = new global::Bradavel.Coworker.Xlsx.RangePr();
              }
              input.ReadMessage(RangePr);
              break;
            }
            case 34: {
              // Reads the string for this tag-34 occurrence and appends it to the list.
              groupItems_.AddEntriesFrom(ref input, _repeated_groupItems_codec);
              break;
            }
          }
      }
    }
  }

}

#endregion Designer generated code

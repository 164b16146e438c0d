/*
 * Holds four optional 32-bit integer cell margins as a protobuf message and converts them to and
 * from the protobuf wire format. Presence of each side is kept as one bit in _hasBits0, so an
 * unset side and a side explicitly set to zero stay distinguishable for serialization, even though
 * both read as zero. Writing and parsing go through the buffer-based InternalWriteTo and
 * InternalMergeFrom, which WriteRawMessage and ReadRawMessage reach. Fields the parser does not
 * recognise are kept in _unknownFields and are written back out, copied, merged and compared along
 * with the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Table cell margins (left, right, top, bottom); each side is optional.
  /// </summary>
  public sealed class TableCellMargins : pb::IMessage<TableCellMargins>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty instance that parsing then fills.
    /// </summary>
    private static readonly pb::MessageParser<TableCellMargins> _parser = new pb::MessageParser<TableCellMargins>(() => new TableCellMargins());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks Left, 2 Right, 4 Top and 8 Bottom; a cleared bit makes the getter return the
    /// default whatever the stored field holds.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TableCellMargins> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the generated file descriptor, so the index must match this
      // message's place in that list.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableCellMargins() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableCellMargins(TableCellMargins other) : this() {
      // Copying the presence bits with the values keeps sides that were set to zero marked as set
      // in the copy.
      _hasBits0 = other._hasBits0;
      left_ = other.left_;
      right_ = other.right_;
      top_ = other.top_;
      bottom_ = other.bottom_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableCellMargins Clone() {
      return new TableCellMargins(this);
    }

    /// <summary>Field number for the "left" field.</summary>
    public const int LeftFieldNumber = 1;
    private static readonly int LeftDefaultValue = 0;

    private int left_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Left {
      // Returns the stored value only when bit 1 is set; any assignment, including 0, sets the
      // bit.
      get { if ((_hasBits0 & 1) != 0) { return left_; } else { return LeftDefaultValue; } }
      set {
        _hasBits0 |= 1;
        left_ = value;
      }
    }
    /// <summary>Gets whether the "left" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLeft {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "left" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLeft() {
      // Only the presence bit is cleared; left_ keeps its old value, but the getter hides it and
      // writing skips it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 2;
    private static readonly int RightDefaultValue = 0;

    private int right_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Right {
      get { if ((_hasBits0 & 2) != 0) { return right_; } else { return RightDefaultValue; } }
      set {
        _hasBits0 |= 2;
        right_ = value;
      }
    }
    /// <summary>Gets whether the "right" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRight {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "right" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRight() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "top" field.</summary>
    public const int TopFieldNumber = 3;
    private static readonly int TopDefaultValue = 0;

    private int top_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Top {
      get { if ((_hasBits0 & 4) != 0) { return top_; } else { return TopDefaultValue; } }
      set {
        _hasBits0 |= 4;
        top_ = value;
      }
    }
    /// <summary>Gets whether the "top" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTop {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "top" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTop() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "bottom" field.</summary>
    public const int BottomFieldNumber = 4;
    private static readonly int BottomDefaultValue = 0;

    private int bottom_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Bottom {
      get { if ((_hasBits0 & 8) != 0) { return bottom_; } else { return BottomDefaultValue; } }
      set {
        _hasBits0 |= 8;
        bottom_ = value;
      }
    }
    /// <summary>Gets whether the "bottom" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBottom {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "bottom" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBottom() {
      _hasBits0 &= ~8;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TableCellMargins);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TableCellMargins other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared through the getters, so an unset side equals a side set to 0; the presence bits
      // themselves are not compared.
      if (Left != other.Left) return false;
      if (Right != other.Right) return false;
      if (Top != other.Top) return false;
      if (Bottom != other.Bottom) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only present sides are mixed in; a side set to 0 XORs in 0 and leaves the hash unchanged,
      // which keeps it consistent with Equals treating unset and zero alike.
      if (HasLeft) hash ^= Left.GetHashCode();
      if (HasRight) hash ^= Right.GetHashCode();
      if (HasTop) hash ^= Top.GetHashCode();
      if (HasBottom) hash ^= Bottom.GetHashCode();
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
      // Goes through the buffer path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasLeft) {
        // Tag 8 is field number 1 shifted left by three with wire type 0 (varint); 16, 24 and 32
        // follow the same rule for fields 2 to 4.
        output.WriteRawTag(8);
        output.WriteInt32(Left);
      }
      if (HasRight) {
        output.WriteRawTag(16);
        output.WriteInt32(Right);
      }
      if (HasTop) {
        output.WriteRawTag(24);
        output.WriteInt32(Top);
      }
      if (HasBottom) {
        output.WriteRawTag(32);
        output.WriteInt32(Bottom);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known ones, so data kept from parsed input survives
        // a round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasLeft) {
        // Each tag fits in one byte, hence the 1; the value is a varint, so Left = 300 takes two
        // bytes for a total of three, while a negative value takes ten because int32 is
        // sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Left);
      }
      if (HasRight) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Right);
      }
      if (HasTop) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top);
      }
      if (HasBottom) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bottom);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TableCellMargins other) {
      // A null source is ignored and no exception is thrown.
      if (other == null) {
        return;
      }
      // Only sides present in the source overwrite this one; absent sides keep their current
      // values and presence.
      if (other.HasLeft) {
        Left = other.Left;
      }
      if (other.HasRight) {
        Right = other.Right;
      }
      if (other.HasTop) {
        Top = other.Top;
      }
      if (other.HasBottom) {
        Bottom = other.Bottom;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns zero at the end of this message's input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 ends a group; returning here hands control back to the caller that opened
        // the group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any unrecognised tag is stored in _unknownFields and not dropped, including a known
            // field number with an unexpected wire type, because the switch matches the full tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the field occurs more than once, each read overwrites the earlier value, so the
            // last one read wins.
            Left = input.ReadInt32();
            break;
          }
          case 16: {
            Right = input.ReadInt32();
            break;
          }
          case 24: {
            Top = input.ReadInt32();
            break;
          }
          case 32: {
            Bottom = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

/*
 * Holds a chart legend's settings as a protobuf message and converts them to and from the wire
 * format. Its fields track presence in three ways. Position has no presence bit and counts as set
 * whenever it differs from Unspecified. Overlay uses bit 1 of _hasBits0. The four sub-message
 * fields count as set when they are non-null. Deleted entry indices form a list that is written
 * packed and appended to on merge. Both parsing and MergeFrom create an empty sub-message before
 * merging into it, so repeated input is merged rather than replaced.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  public sealed class Legend : pb::IMessage<Legend>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<Legend> _parser = new pb::MessageParser<Legend>(() => new Legend());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Legend> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Legend() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Legend(Legend other) : this() {
      // Only overlay lives in the mask, at bit 1; position and the message fields carry their
      // presence in their own values.
      _hasBits0 = other._hasBits0;
      position_ = other.position_;
      overlay_ = other.overlay_;
      // Sub-messages are copied through their Clone and the index list through
      // RepeatedField.Clone, so the copy holds its own instances rather than sharing the source's.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      manualLayout_ = other.manualLayout_ != null ? other.manualLayout_.Clone() : null;
      deletedEntryIndices_ = other.deletedEntryIndices_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Legend Clone() {
      return new Legend(this);
    }

    private LegendPosition position_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegendPosition Position {
      // No presence bit: Unspecified serves as both the default and the absent marker, so
      // assigning it cannot be told apart from never assigning it.
      get { return position_; }
      set {
        position_ = value;
      }
    }

    private readonly static bool OverlayDefaultValue = false;

    private bool overlay_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Overlay {
      // Returns false while bit 1 is off; setting Overlay = false still marks the field present
      // and writes it as 2 bytes.
      get { if ((_hasBits0 & 1) != 0) { return overlay_; } else { return OverlayDefaultValue; } }
      set {
        _hasBits0 |= 1;
        overlay_ = value;
      }
    }
    /// <summary>Gets whether the "overlay" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOverlay {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "overlay" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOverlay() {
      _hasBits0 &= ~1;
    }

    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        // The setter stores whatever it is given, and null means the field is absent from output
        // and from equality checks.
        textStyle_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.Line stroke_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get { return stroke_; }
      set {
        stroke_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.ManualLayout manualLayout_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout ManualLayout {
      get { return manualLayout_; }
      set {
        manualLayout_ = value;
      }
    }

    /// <summary>
    /// 58 is field 7 with wire type 2, so the list is written packed. For example, indices [1, 3]
    /// become tag 58, length 2, then the bytes 1 and 3, four bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_deletedEntryIndices_codec
        = pb::FieldCodec.ForUInt32(58);
    /// <summary>
    /// Readonly and never null; an empty list writes nothing and contributes 0 to the size.
    /// </summary>
    private readonly pbc::RepeatedField<uint> deletedEntryIndices_ = new pbc::RepeatedField<uint>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> DeletedEntryIndices {
      get { return deletedEntryIndices_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Legend);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Legend other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares getter values, so an unset overlay equals one explicitly set to false.
      if (Position != other.Position) return false;
      if (Overlay != other.Overlay) return false;
      // object.Equals treats two nulls as equal, but null and an empty sub-message as different,
      // which matches the wire form, where only the empty message emits a tag.
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      if (!object.Equals(ManualLayout, other.ManualLayout)) return false;
      // List equality compares elements in order, so [1, 3] and [3, 1] differ.
      if(!deletedEntryIndices_.Equals(other.deletedEntryIndices_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each field joins the hash under the same test that decides whether it is written.
      if (Position != global::Bradavel.Coworker.Pptx.LegendPosition.Unspecified) hash ^= Position.GetHashCode();
      if (HasOverlay) hash ^= Overlay.GetHashCode();
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (manualLayout_ != null) hash ^= ManualLayout.GetHashCode();
      hash ^= deletedEntryIndices_.GetHashCode();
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
      // Position is skipped when it is Unspecified, since that value stands for absent.
      if (Position != global::Bradavel.Coworker.Pptx.LegendPosition.Unspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Position);
      }
      if (HasOverlay) {
        output.WriteRawTag(16);
        output.WriteBool(Overlay);
      }
      if (textStyle_ != null) {
        // Tags 26, 34, 42 and 50 carry wire type 2, so WriteMessage prefixes each sub-message with
        // its byte length.
        output.WriteRawTag(26);
        output.WriteMessage(TextStyle);
      }
      if (fill_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Stroke);
      }
      if (manualLayout_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(ManualLayout);
      }
      // Writes nothing for an empty list; otherwise it writes one packed tag-and-length block
      // holding every index.
      deletedEntryIndices_.WriteTo(ref output, _repeated_deletedEntryIndices_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Position != global::Bradavel.Coworker.Pptx.LegendPosition.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Position);
      }
      if (HasOverlay) {
        size += 1 + 1;
      }
      if (textStyle_ != null) {
        // Adds one tag byte; ComputeMessageSize already includes the length prefix along with the
        // message body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (manualLayout_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ManualLayout);
      }
      size += deletedEntryIndices_.CalculateSize(_repeated_deletedEntryIndices_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Legend other) {
      if (other == null) {
        return;
      }
      // An Unspecified position in the source never overwrites this one, so a merge cannot reset
      // position back to Unspecified.
      if (other.Position != global::Bradavel.Coworker.Pptx.LegendPosition.Unspecified) {
        Position = other.Position;
      }
      if (other.HasOverlay) {
        Overlay = other.Overlay;
      }
      // Merges into the existing sub-message field by field instead of replacing it, creating an
      // empty one first when this side has none.
      if (other.textStyle_ != null) {
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.stroke_ != null) {
        if (stroke_ == null) {
          Stroke = new global::Bradavel.Coworker.Pptx.Line();
        }
        Stroke.MergeFrom(other.Stroke);
      }
      if (other.manualLayout_ != null) {
        if (manualLayout_ == null) {
          ManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
        }
        ManualLayout.MergeFrom(other.ManualLayout);
      }
      // Appends and keeps duplicates: merging a source holding [1] into [1, 2] gives [1, 2, 1].
      deletedEntryIndices_.Add(other.deletedEntryIndices_);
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
            // Unmatched tags, including a known field with an unexpected wire type, are kept as
            // unknown fields and written back on output.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Position = (global::Bradavel.Coworker.Pptx.LegendPosition) input.ReadEnum();
            break;
          }
          case 16: {
            Overlay = input.ReadBool();
            break;
          }
          case 26: {
            // If field 3 occurs more than once, each later occurrence merges into the first
            // instance rather than replacing it.
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 34: {
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 42: {
            if (stroke_ == null) {
              Stroke = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Stroke);
            break;
          }
          case 50: {
            if (manualLayout_ == null) {
              ManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
            }
            input.ReadMessage(ManualLayout);
            break;
          }
          // Accepts both encodings of field 7: 58 is a packed block and 56 is a single unpacked
          // varint. AddEntriesFrom handles either one and appends the results to the list.
          case 58:
          case 56: {
            deletedEntryIndices_.AddEntriesFrom(ref input, _repeated_deletedEntryIndices_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

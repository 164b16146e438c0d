/*
 * Holds picture-tile settings as a protocol buffers message with six optional fields: two 64-bit
 * offsets, two 32-bit scales and two strings, Flip and Alignment. The four numbers track presence
 * through bits 1, 2, 4 and 8 of _hasBits0, and the strings through a null backing field, so a
 * value set to its default is still written. Reading goes from Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing goes from WriteTo into
 * InternalWriteTo. CalculateSize must match, field for field, the bytes InternalWriteTo emits.
 * Unrecognised input is kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Implements IBufferMessage, so the library's buffer-based reader and writer call the explicit
  /// InternalMergeFrom and InternalWriteTo members below.
  /// </summary>
  public sealed class PictureTile : pb::IMessage<PictureTile>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields an empty PictureTile with no presence bits set; parsing
    /// then fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PictureTile> _parser = new pb::MessageParser<PictureTile>(() => new PictureTile());
    /// <summary>
    /// Stays null until an unhandled tag is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the numeric fields: 1 for OffsetX, 2 for OffsetY, 4 for ScaleX and 8 for
    /// ScaleY. A backing field may hold a stale value while its bit is clear, because only the bit
    /// decides what the getter returns and what gets written.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static pb::MessageParser<PictureTile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static pbr::MessageDescriptor Descriptor {
      // Reads entry 9 of the message types listed by UtilsReflection.Descriptor, which
      // reflection-based tools such as JsonFormatter consult.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PictureTile() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PictureTile(PictureTile other) : this() {
      // Copies the presence bits together with the raw backing values. The copy therefore reports
      // the same Has* results, and any cleared field's stale value stays masked.
      _hasBits0 = other._hasBits0;
      offsetX_ = other.offsetX_;
      offsetY_ = other.offsetY_;
      scaleX_ = other.scaleX_;
      scaleY_ = other.scaleY_;
      flip_ = other.flip_;
      alignment_ = other.alignment_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PictureTile Clone() {
      return new PictureTile(this);
    }

    /// <summary>Field number for the "offset_x" field.</summary>
    public const int OffsetXFieldNumber = 1;
    private readonly static long OffsetXDefaultValue = 0L;

    private long offsetX_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public long OffsetX {
      // Returns the stored value only while bit 1 is set. After ClearOffsetX the old value still
      // sits in offsetX_, but reads come back as OffsetXDefaultValue.
      get { if ((_hasBits0 & 1) != 0) { return offsetX_; } else { return OffsetXDefaultValue; } }
      set {
        // Setting any value, the default included, marks the field present. For example, OffsetX =
        // 0 turns on bit 1, so InternalWriteTo then emits tag 8 followed by one zero byte.
        _hasBits0 |= 1;
        offsetX_ = value;
      }
    }
    /// <summary>Gets whether the "offset_x" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasOffsetX {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "offset_x" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearOffsetX() {
      // ~1 clears only bit 1 and leaves the other fields' presence untouched.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "offset_y" field.</summary>
    public const int OffsetYFieldNumber = 2;
    private readonly static long OffsetYDefaultValue = 0L;

    private long offsetY_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public long OffsetY {
      // Same scheme as OffsetX, using bit 2.
      get { if ((_hasBits0 & 2) != 0) { return offsetY_; } else { return OffsetYDefaultValue; } }
      set {
        _hasBits0 |= 2;
        offsetY_ = value;
      }
    }
    /// <summary>Gets whether the "offset_y" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasOffsetY {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "offset_y" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearOffsetY() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "scale_x" field.</summary>
    public const int ScaleXFieldNumber = 3;
    private readonly static int ScaleXDefaultValue = 0;

    private int scaleX_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public int ScaleX {
      // Same scheme, using bit 4; ScaleX is an int, unlike the long offsets.
      get { if ((_hasBits0 & 4) != 0) { return scaleX_; } else { return ScaleXDefaultValue; } }
      set {
        _hasBits0 |= 4;
        scaleX_ = value;
      }
    }
    /// <summary>Gets whether the "scale_x" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasScaleX {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "scale_x" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearScaleX() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "scale_y" field.</summary>
    public const int ScaleYFieldNumber = 4;
    private readonly static int ScaleYDefaultValue = 0;

    private int scaleY_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public int ScaleY {
      // Same scheme, using bit 8.
      get { if ((_hasBits0 & 8) != 0) { return scaleY_; } else { return ScaleYDefaultValue; } }
      set {
        _hasBits0 |= 8;
        scaleY_ = value;
      }
    }
    /// <summary>Gets whether the "scale_y" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasScaleY {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "scale_y" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearScaleY() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "flip" field.</summary>
    public const int FlipFieldNumber = 5;
    private readonly static string FlipDefaultValue = "";

    private string flip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public string Flip {
      // Flip tracks presence through null instead of a bit, and the getter hides null behind
      // FlipDefaultValue.
      get { return flip_ ?? FlipDefaultValue; }
      set {
        // Null is refused; use ClearFlip to return Flip to the unset state.
        flip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "flip" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasFlip {
      get { return flip_ != null; }
    }
    /// <summary>Clears the value of the "flip" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearFlip() {
      flip_ = null;
    }

    /// <summary>Field number for the "alignment" field.</summary>
    public const int AlignmentFieldNumber = 6;
    private readonly static string AlignmentDefaultValue = "";

    private string alignment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public string Alignment {
      // Same null-based presence as Flip.
      get { return alignment_ ?? AlignmentDefaultValue; }
      set {
        alignment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "alignment" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasAlignment {
      get { return alignment_ != null; }
    }
    /// <summary>Clears the value of the "alignment" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearAlignment() {
      alignment_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override bool Equals(object other) {
      // A null or non-PictureTile argument becomes null through 'as', which the typed overload
      // answers with false.
      return Equals(other as PictureTile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool Equals(PictureTile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset field equals one set to its
      // default. The Has* state itself is not compared.
      if (OffsetX != other.OffsetX) return false;
      if (OffsetY != other.OffsetY) return false;
      if (ScaleX != other.ScaleX) return false;
      if (ScaleY != other.ScaleY) return false;
      if (Flip != other.Flip) return false;
      if (Alignment != other.Alignment) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override int GetHashCode() {
      // Only present fields are XORed in. For example, a tile with only OffsetX = 5 hashes to 1 ^
      // 5L.GetHashCode() = 1 ^ 5 = 4.
      int hash = 1;
      if (HasOffsetX) hash ^= OffsetX.GetHashCode();
      if (HasOffsetY) hash ^= OffsetY.GetHashCode();
      if (HasScaleX) hash ^= ScaleX.GetHashCode();
      if (HasScaleY) hash ^= ScaleY.GetHashCode();
      if (HasFlip) hash ^= Flip.GetHashCode();
      if (HasAlignment) hash ^= Alignment.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. 42 is (5 << 3) | 2 and 50 is (6 << 3)
      // | 2, the two length-delimited strings.
      if (HasOffsetX) {
        output.WriteRawTag(8);
        // int64 is written as a plain varint, so a negative offset takes the full 10 bytes.
        output.WriteInt64(OffsetX);
      }
      if (HasOffsetY) {
        output.WriteRawTag(16);
        output.WriteInt64(OffsetY);
      }
      if (HasScaleX) {
        output.WriteRawTag(24);
        // int32 is a varint too; a negative scale is sign-extended and also takes 10 bytes.
        output.WriteInt32(ScaleX);
      }
      if (HasScaleY) {
        output.WriteRawTag(32);
        output.WriteInt32(ScaleY);
      }
      if (HasFlip) {
        output.WriteRawTag(42);
        output.WriteString(Flip);
      }
      if (HasAlignment) {
        output.WriteRawTag(50);
        output.WriteString(Alignment);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public int CalculateSize() {
      // Each present field costs 1 tag byte plus its payload. For example, OffsetX = 300 costs 1 +
      // 2 = 3 (300 needs two varint bytes), and a Flip of two ASCII characters costs 1 + 1 + 2 =
      // 4, for a total of 7.
      int size = 0;
      if (HasOffsetX) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OffsetX);
      }
      if (HasOffsetY) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OffsetY);
      }
      if (HasScaleX) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScaleX);
      }
      if (HasScaleY) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScaleY);
      }
      if (HasFlip) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Flip);
      }
      if (HasAlignment) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Alignment);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void MergeFrom(PictureTile other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // A field is copied whenever the source has it, even when its value is the default. Fields
      // absent in the source leave this message's values alone.
      if (other.HasOffsetX) {
        OffsetX = other.OffsetX;
      }
      if (other.HasOffsetY) {
        OffsetY = other.OffsetY;
      }
      if (other.HasScaleX) {
        ScaleX = other.ScaleX;
      }
      if (other.HasScaleY) {
        ScaleY = other.ScaleY;
      }
      if (other.HasFlip) {
        Flip = other.Flip;
      }
      if (other.HasAlignment) {
        Alignment = other.Alignment;
      }
      // Adds the source's unknown fields to this message's set and stores the result back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes into InternalMergeFrom. Values already present stay unless the input overrides
      // them, so this merges rather than resets.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0)
      {
      // The low three bits of a tag hold the wire type, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case is stored as an unknown field, including a known field number
            // that arrives with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Reading through the property setters turns on the presence bits, so a field read
            // with value 0 still counts as present and is written back out.
            OffsetX = input.ReadInt64();
            break;
          }
          case 16: {
            OffsetY = input.ReadInt64();
            break;
          }
          case 24: {
            ScaleX = input.ReadInt32();
            break;
          }
          case 32: {
            ScaleY = input.ReadInt32();
            break;
          }
          case 42: {
            // When field 5 or 6 repeats in the input, the last string read wins.
            Flip = input.ReadString();
            break;
          }
          case 50: {
            Alignment = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

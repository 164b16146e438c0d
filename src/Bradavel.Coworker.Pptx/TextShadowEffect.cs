/*
 * Stores seven optional settings (a nested Color, three integers, a string, a flag and a
 * RectangleAlignment) as a protobuf message that can be copied, compared, sized, written and
 * parsed. The five scalar fields record whether they are set as bits in _hasBits0. Color and
 * Alignment count as set when their backing field is non-null. WriteTo and
 * MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, which use the
 * same tag for each field, so bytes written by one read back through the other. Unrecognised tags
 * are kept in _unknownFields and written out again after the known fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable CS1591, CS0612, CS0618, CS0169, CS0660, CS0661, CS8981, IDE1006, IDE0079, RCS1163, RCS1036

namespace Bradavel.Coworker.Pptx {

  #region Messages
  public sealed class TextShadowEffect : pb::IMessage<TextShadowEffect>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in. Every use below checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit layout for whether each scalar field is set: 1 BlurRadius, 2 Distance, 4 Direction, 8
    /// RotateWithShape, 16 AlignmentType.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// The factory gives the parser a fresh empty instance for each parse, so parsed messages never
    /// share state.
    /// </summary>
    private static readonly pb::MessageParser<TextShadowEffect> _parser = new pb::MessageParser<TextShadowEffect>(() => new TextShadowEffect());

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TextShadowEffect> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by its position in the reflection class's message list, so the
      // index must match that list's order.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextShadowEffect() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextShadowEffect(TextShadowEffect other) : this() {
      // Copying the bits keeps the set/unset state, so a field left unset stays unset in the copy
      // instead of becoming an explicit zero.
      _hasBits0 = other._hasBits0;
      // A deep clone, so later edits to the copy's Color do not reach the original.
      color_ = other.color_ != null ? other.color_.Clone() : null;
      blurRadius_ = other.blurRadius_;
      distance_ = other.distance_;
      direction_ = other.direction_;
      alignment_ = other.alignment_;
      rotateWithShape_ = other.rotateWithShape_;
      alignmentType_ = other.alignmentType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextShadowEffect Clone() {
      return new TextShadowEffect(this);
    }

    private global::Bradavel.Coworker.Pptx.Color color_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        // There is no null check here: assigning null marks the field as unset, and it is then
        // skipped when writing, sizing and hashing.
        color_ = value;
      }
    }

    private readonly static int BlurRadiusDefaultValue = 0;

    private int blurRadius_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int BlurRadius {
      // When bit 1 is clear the getter returns the default, so a stale blurRadius_ left behind by
      // ClearBlurRadius is never seen.
      get { if ((_hasBits0 & 1) != 0) { return blurRadius_; } else { return BlurRadiusDefaultValue; } }
      set {
        _hasBits0 |= 1;
        blurRadius_ = value;
      }
    }
    /// <summary>Gets whether the "blur_radius" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBlurRadius {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "blur_radius" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBlurRadius() {
      // Only the bit is cleared. The stored number is hidden by the getter rather than reset.
      _hasBits0 &= ~1;
    }

    private readonly static int DistanceDefaultValue = 0;

    private int distance_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Distance {
      get { if ((_hasBits0 & 2) != 0) { return distance_; } else { return DistanceDefaultValue; } }
      set {
        _hasBits0 |= 2;
        distance_ = value;
      }
    }
    /// <summary>Gets whether the "distance" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDistance {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "distance" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDistance() {
      _hasBits0 &= ~2;
    }

    private readonly static int DirectionDefaultValue = 0;

    private int direction_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Direction {
      get { if ((_hasBits0 & 4) != 0) { return direction_; } else { return DirectionDefaultValue; } }
      set {
        _hasBits0 |= 4;
        direction_ = value;
      }
    }
    /// <summary>Gets whether the "direction" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDirection {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "direction" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDirection() {
      _hasBits0 &= ~4;
    }

    private readonly static string AlignmentDefaultValue = "";

    private string alignment_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public string Alignment {
      // For this string, null rather than a bit means unset. Reading an unset value yields the
      // empty default.
      get { return alignment_ ?? AlignmentDefaultValue; }
      set {
        // Null is rejected with an exception. ClearAlignment is the way to unset the field.
        alignment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "alignment" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public bool HasAlignment {
      get { return alignment_ != null; }
    }
    /// <summary>Clears the value of the "alignment" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public void ClearAlignment() {
      alignment_ = null;
    }

    private readonly static bool RotateWithShapeDefaultValue = false;

    private bool rotateWithShape_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool RotateWithShape {
      get { if ((_hasBits0 & 8) != 0) { return rotateWithShape_; } else { return RotateWithShapeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        rotateWithShape_ = value;
      }
    }
    /// <summary>Gets whether the "rotate_with_shape" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRotateWithShape {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "rotate_with_shape" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRotateWithShape() {
      _hasBits0 &= ~8;
    }

    private readonly static global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentTypeDefaultValue = global::Bradavel.Coworker.Pptx.RectangleAlignment.Unspecified;

    private global::Bradavel.Coworker.Pptx.RectangleAlignment alignmentType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentType {
      // The default of Unspecified is returned whenever bit 16 is clear.
      get { if ((_hasBits0 & 16) != 0) { return alignmentType_; } else { return AlignmentTypeDefaultValue; } }
      set {
        _hasBits0 |= 16;
        alignmentType_ = value;
      }
    }
    /// <summary>Gets whether the "alignment_type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlignmentType {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "alignment_type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlignmentType() {
      _hasBits0 &= ~16;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns a value of another type into null, which the typed overload treats as
      // not equal.
      return Equals(other as TextShadowEffect);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TextShadowEffect other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Colors as equal and otherwise defers to Color's own Equals.
      if (!object.Equals(Color, other.Color)) return false;
      // The comparison goes through the getters, so an unset field and one explicitly set to its
      // default compare equal.
      if (BlurRadius != other.BlurRadius) return false;
      if (Distance != other.Distance) return false;
      if (Direction != other.Direction) return false;
      if (Alignment != other.Alignment) return false;
      if (RotateWithShape != other.RotateWithShape) return false;
      if (AlignmentType != other.AlignmentType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that are set are mixed in by XOR, starting from 1.
      if (color_ != null) hash ^= Color.GetHashCode();
      if (HasBlurRadius) hash ^= BlurRadius.GetHashCode();
      if (HasDistance) hash ^= Distance.GetHashCode();
      if (HasDirection) hash ^= Direction.GetHashCode();
      if (HasAlignment) hash ^= Alignment.GetHashCode();
      if (HasRotateWithShape) hash ^= RotateWithShape.GetHashCode();
      if (HasAlignmentType) hash ^= AlignmentType.GetHashCode();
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
      // WriteRawMessage routes into InternalWriteTo below through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (color_ != null) {
        // A tag is (field number << 3) | wire type. Here 10 means field 1, length-delimited.
        // Fields are written in ascending field-number order.
        output.WriteRawTag(10);
        output.WriteMessage(Color);
      }
      if (HasBlurRadius) {
        // 16 means field 2 with varint wire type. Fields 3, 4, 6 and 7 follow the same pattern:
        // 24, 32, 48 and 56.
        output.WriteRawTag(16);
        output.WriteInt32(BlurRadius);
      }
      if (HasDistance) {
        output.WriteRawTag(24);
        output.WriteInt32(Distance);
      }
      if (HasDirection) {
        output.WriteRawTag(32);
        output.WriteInt32(Direction);
      }
      if (HasAlignment) {
        // 42 means field 5, length-delimited, so the string's length prefix precedes its UTF-8
        // bytes.
        output.WriteRawTag(42);
        output.WriteString(Alignment);
      }
      if (HasRotateWithShape) {
        output.WriteRawTag(48);
        output.WriteBool(RotateWithShape);
      }
      if (HasAlignmentType) {
        output.WriteRawTag(56);
        output.WriteEnum((int) AlignmentType);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (color_ != null) {
        // The leading 1 is the one-byte tag. ComputeMessageSize includes the nested message's
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (HasBlurRadius) {
        // For example, BlurRadius 5 costs 1 + 1 = 2 bytes. BlurRadius -1 costs 1 + 10 = 11 bytes,
        // because a negative int32 is sign-extended to a ten-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BlurRadius);
      }
      if (HasDistance) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Distance);
      }
      if (HasDirection) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
      }
      if (HasAlignment) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Alignment);
      }
      if (HasRotateWithShape) {
        // One tag byte plus one byte for the encoded bool.
        size += 1 + 1;
      }
      if (HasAlignmentType) {
        // Enums are sized as int32 varints, so a negative enum value would also take ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AlignmentType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TextShadowEffect other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.color_ != null) {
        // The existing Color is merged field by field rather than replaced, so its settings that
        // are not set in other.Color survive.
        if (color_ == null) {
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      // Only fields set in other overwrite, so fields it leaves unset keep this message's values.
      if (other.HasBlurRadius) {
        BlurRadius = other.BlurRadius;
      }
      if (other.HasDistance) {
        Distance = other.Distance;
      }
      if (other.HasDirection) {
        Direction = other.Direction;
      }
      if (other.HasAlignment) {
        Alignment = other.Alignment;
      }
      if (other.HasRotateWithShape) {
        RotateWithShape = other.RotateWithShape;
      }
      if (other.HasAlignmentType) {
        AlignmentType = other.AlignmentType;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom. Existing values are not cleared first, so parsing
      // into a filled instance merges into it.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input or at the current length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here leaves that tag for an enclosing
      // group reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed is kept, including a known field number arriving with an
            // unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 occurs more than once, each occurrence merges into the same Color instead
            // of replacing it.
            if (color_ == null) {
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(Color);
            break;
          }
          case 16: {
            // If a scalar occurs more than once, the last value read wins, and the setter marks it
            // as set.
            BlurRadius = input.ReadInt32();
            break;
          }
          case 24: {
            Distance = input.ReadInt32();
            break;
          }
          case 32: {
            Direction = input.ReadInt32();
            break;
          }
          case 42: {
            Alignment = input.ReadString();
            break;
          }
          case 48: {
            RotateWithShape = input.ReadBool();
            break;
          }
          case 56: {
            // A number outside the declared enum members is still stored, as the cast value, and
            // written back unchanged.
            AlignmentType = (global::Bradavel.Coworker.Pptx.RectangleAlignment) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

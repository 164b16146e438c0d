/*
 * Holds two protocol buffer messages with explicit field presence: ShadowEffect, a shape's shadow
 * (color, blur, distance, direction, scale, skew, alignment), and TabStop, one tab stop (position,
 * alignment, leader). Presence of each scalar field is a bit in _hasBits0, while message and
 * string fields use null for absence; getters return the default while a field is absent, and the
 * Has and Clear members read and reset that state. WriteTo and MergeFrom(CodedInputStream) go
 * through the library's buffer routines into InternalWriteTo and InternalMergeFrom, which write
 * and read fields by wire tag and keep unrecognized fields in _unknownFields so they survive a
 * round trip. CalculateSize must count exactly what InternalWriteTo emits, and Equals,
 * GetHashCode, the copy constructor and MergeFrom(message) each walk the same field list, so a
 * field added to one must be added to all of them.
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
  /// Message that describes the shadow effect of a shape.
  /// </summary>
  public sealed class ShadowEffect : pb::IMessage<ShadowEffect>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser per type; its factory builds a fresh empty ShadowEffect for each parse, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ShadowEffect> _parser = new pb::MessageParser<ShadowEffect>(() => new ShadowEffect());
    /// <summary>
    /// Stays null until a tag this type does not recognize is read or merged in; it is written back
    /// after the known fields, so unknown data round-trips.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the nine scalar and enum fields: 1 BlurRadius, 2 Distance, 4 Direction, 8
    /// RotateWithShape, 16 HorizontalScale, 32 VerticalScale, 64 HorizontalSkew, 128 VerticalSkew,
    /// 256 AlignmentType. Color and Alignment track presence by null instead.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ShadowEffect> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by its position in the file descriptor's message list, so the index
      // only holds while the message order in that descriptor stays the same.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShadowEffect() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShadowEffect(ShadowEffect other) : this() {
      // Copying the presence bits together with the backing fields keeps every Has* result the
      // same in the copy.
      _hasBits0 = other._hasBits0;
      // Color is cloned rather than shared, so later edits to the copy's color leave the source
      // untouched.
      color_ = other.color_ != null ? other.color_.Clone() : null;
      blurRadius_ = other.blurRadius_;
      distance_ = other.distance_;
      direction_ = other.direction_;
      alignment_ = other.alignment_;
      rotateWithShape_ = other.rotateWithShape_;
      horizontalScale_ = other.horizontalScale_;
      verticalScale_ = other.verticalScale_;
      horizontalSkew_ = other.horizontalSkew_;
      verticalSkew_ = other.verticalSkew_;
      alignmentType_ = other.alignmentType_;
      // Unknown fields are cloned too, so merging into the copy cannot change the original's
      // unknown data.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ShadowEffect Clone() {
      return new ShadowEffect(this);
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 2;
    /// <summary>
    /// Null means the color is absent; the getter hands back this same instance, so callers that
    /// change it change this message.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color color_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    /// <summary>Field number for the "blur_radius" field.</summary>
    public const int BlurRadiusFieldNumber = 3;
    /// <summary>
    /// Returned by BlurRadius while bit 1 is clear; a cleared field can still hold its old value in
    /// blurRadius_, but the getter hides it.
    /// </summary>
    private readonly static int BlurRadiusDefaultValue = 0;

    private int blurRadius_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int BlurRadius {
      // Example: after ClearBlurRadius on a message whose BlurRadius was 7, bit 1 is off, so this
      // returns 0 even though blurRadius_ still holds 7.
      get { if ((_hasBits0 & 1) != 0) { return blurRadius_; } else { return BlurRadiusDefaultValue; } }
      set {
        // Any assignment, even 0, marks the field present, so it is then serialized and counted in
        // CalculateSize.
        _hasBits0 |= 1;
        blurRadius_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBlurRadius {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBlurRadius() {
      // Only the presence bit is reset; the stale blurRadius_ value is left in place and masked by
      // the getter.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "distance" field.</summary>
    public const int DistanceFieldNumber = 4;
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
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDistance {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDistance() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 5;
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
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDirection {
      get { return (_hasBits0 & 4) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDirection() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "alignment" field.</summary>
    public const int AlignmentFieldNumber = 6;
    /// <summary>
    /// Returned while alignment_ is null, so an absent Alignment reads as an empty string.
    /// </summary>
    private readonly static string AlignmentDefaultValue = "";

    private string alignment_;
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Alignment {
      get { return alignment_ ?? AlignmentDefaultValue; }
      set {
        // Null is rejected with an exception rather than treated as unset; ClearAlignment is the
        // way to make the field absent.
        alignment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlignment {
      get { return alignment_ != null; }
    }
    [global::System.ObsoleteAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlignment() {
      // Setting the field to null is what makes HasAlignment false and drops it from
      // serialization.
      alignment_ = null;
    }

    /// <summary>Field number for the "rotate_with_shape" field.</summary>
    public const int RotateWithShapeFieldNumber = 7;
    /// <summary>
    /// RotateWithShape is false both when absent and when explicitly set to false; only
    /// HasRotateWithShape tells the two apart.
    /// </summary>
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
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRotateWithShape {
      get { return (_hasBits0 & 8) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRotateWithShape() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "horizontal_scale" field.</summary>
    public const int HorizontalScaleFieldNumber = 8;
    private readonly static int HorizontalScaleDefaultValue = 0;

    private int horizontalScale_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int HorizontalScale {
      get { if ((_hasBits0 & 16) != 0) { return horizontalScale_; } else { return HorizontalScaleDefaultValue; } }
      set {
        _hasBits0 |= 16;
        horizontalScale_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHorizontalScale {
      get { return (_hasBits0 & 16) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHorizontalScale() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "vertical_scale" field.</summary>
    public const int VerticalScaleFieldNumber = 9;
    private readonly static int VerticalScaleDefaultValue = 0;

    private int verticalScale_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VerticalScale {
      get { if ((_hasBits0 & 32) != 0) { return verticalScale_; } else { return VerticalScaleDefaultValue; } }
      set {
        _hasBits0 |= 32;
        verticalScale_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVerticalScale {
      get { return (_hasBits0 & 32) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVerticalScale() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "horizontal_skew" field.</summary>
    public const int HorizontalSkewFieldNumber = 10;
    private readonly static int HorizontalSkewDefaultValue = 0;

    private int horizontalSkew_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int HorizontalSkew {
      get { if ((_hasBits0 & 64) != 0) { return horizontalSkew_; } else { return HorizontalSkewDefaultValue; } }
      set {
        _hasBits0 |= 64;
        horizontalSkew_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHorizontalSkew {
      get { return (_hasBits0 & 64) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHorizontalSkew() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "vertical_skew" field.</summary>
    public const int VerticalSkewFieldNumber = 11;
    private readonly static int VerticalSkewDefaultValue = 0;

    private int verticalSkew_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VerticalSkew {
      get { if ((_hasBits0 & 128) != 0) { return verticalSkew_; } else { return VerticalSkewDefaultValue; } }
      set {
        _hasBits0 |= 128;
        verticalSkew_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVerticalSkew {
      get { return (_hasBits0 & 128) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVerticalSkew() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "alignment_type" field.</summary>
    public const int AlignmentTypeFieldNumber = 12;
    /// <summary>
    /// AlignmentType reads as Unspecified until bit 256 is set, by the setter or by parsing tag 96.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentTypeDefaultValue = global::Bradavel.Coworker.Pptx.RectangleAlignment.Unspecified;

    private global::Bradavel.Coworker.Pptx.RectangleAlignment alignmentType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentType {
      get { if ((_hasBits0 & 256) != 0) { return alignmentType_; } else { return AlignmentTypeDefaultValue; } }
      set {
        _hasBits0 |= 256;
        alignmentType_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlignmentType {
      get { return (_hasBits0 & 256) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlignmentType() {
      _hasBits0 &= ~256;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Anything that is not a ShadowEffect becomes null under the cast and so compares unequal.
      return Equals(other as ShadowEffect);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ShadowEffect other) {
      // A null argument is never equal, even to an empty message.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Color is compared by value through its own Equals, and two nulls count as equal.
      if (!object.Equals(Color, other.Color)) return false;
      // Fields are compared through their getters, so an absent field and one explicitly set to
      // its default value compare equal.
      if (BlurRadius != other.BlurRadius) return false;
      if (Distance != other.Distance) return false;
      if (Direction != other.Direction) return false;
      // String inequality compares contents, and an absent Alignment reads as an empty string
      // here.
      if (Alignment != other.Alignment) return false;
      if (RotateWithShape != other.RotateWithShape) return false;
      if (HorizontalScale != other.HorizontalScale) return false;
      if (VerticalScale != other.VerticalScale) return false;
      if (HorizontalSkew != other.HorizontalSkew) return false;
      if (VerticalSkew != other.VerticalSkew) return false;
      if (AlignmentType != other.AlignmentType) return false;
      // Unknown fields must also match, so two messages with the same known fields but different
      // unrecognized data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each present field is folded in with XOR, starting from 1; absent fields add nothing.
      int hash = 1;
      if (color_ != null) hash ^= Color.GetHashCode();
      if (HasBlurRadius) hash ^= BlurRadius.GetHashCode();
      if (HasDistance) hash ^= Distance.GetHashCode();
      if (HasDirection) hash ^= Direction.GetHashCode();
      if (HasAlignment) hash ^= Alignment.GetHashCode();
      if (HasRotateWithShape) hash ^= RotateWithShape.GetHashCode();
      if (HasHorizontalScale) hash ^= HorizontalScale.GetHashCode();
      if (HasVerticalScale) hash ^= VerticalScale.GetHashCode();
      if (HasHorizontalSkew) hash ^= HorizontalSkew.GetHashCode();
      if (HasVerticalSkew) hash ^= VerticalSkew.GetHashCode();
      if (HasAlignmentType) hash ^= AlignmentType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces the library's JSON diagnostic form of the message, which is meant for logging
      // rather than as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library drives the write through the buffer interface, which ends up in
      // InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field number, each only when present. A tag is the field
      // number shifted left by three, ORed with the wire type: Color is field 2 with wire type 2
      // (length-delimited), so 2*8+2 = 18.
      if (color_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Color);
      }
      if (HasBlurRadius) {
        // BlurRadius is field 3 with wire type 0 (varint): 3*8+0 = 24.
        output.WriteRawTag(24);
        output.WriteInt32(BlurRadius);
      }
      if (HasDistance) {
        output.WriteRawTag(32);
        output.WriteInt32(Distance);
      }
      if (HasDirection) {
        output.WriteRawTag(40);
        output.WriteInt32(Direction);
      }
      if (HasAlignment) {
        // Alignment is field 6, length-delimited: 6*8+2 = 50.
        output.WriteRawTag(50);
        output.WriteString(Alignment);
      }
      if (HasRotateWithShape) {
        output.WriteRawTag(56);
        output.WriteBool(RotateWithShape);
      }
      if (HasHorizontalScale) {
        output.WriteRawTag(64);
        output.WriteInt32(HorizontalScale);
      }
      if (HasVerticalScale) {
        output.WriteRawTag(72);
        output.WriteInt32(VerticalScale);
      }
      if (HasHorizontalSkew) {
        output.WriteRawTag(80);
        output.WriteInt32(HorizontalSkew);
      }
      if (HasVerticalSkew) {
        output.WriteRawTag(88);
        output.WriteInt32(VerticalSkew);
      }
      if (HasAlignmentType) {
        output.WriteRawTag(96);
        // The enum goes out as its integer value, so an AlignmentType value with no named member
        // is still written unchanged.
        output.WriteEnum((int) AlignmentType);
      }
      if (_unknownFields != null) {
        // Unknown fields come last, in the form they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte. Every field number here is 15 or less, so each
      // tag takes one byte, which is the leading 1 in every line.
      int size = 0;
      if (color_ != null) {
        // ComputeMessageSize includes the length prefix in front of the nested Color bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (HasBlurRadius) {
        // Example: BlurRadius = 5 is one varint byte, so this adds 1 + 1 = 2; a negative int32 is
        // sign-extended to ten varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BlurRadius);
      }
      if (HasDistance) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Distance);
      }
      if (HasDirection) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
      }
      if (HasAlignment) {
        // Example: Alignment "ab" adds 1 for the tag plus 1 for the length byte and 2 for the
        // UTF-8 bytes, 4 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Alignment);
      }
      if (HasRotateWithShape) {
        // A bool is always a one-byte varint, so no size computation is needed.
        size += 1 + 1;
      }
      if (HasHorizontalScale) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HorizontalScale);
      }
      if (HasVerticalScale) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerticalScale);
      }
      if (HasHorizontalSkew) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HorizontalSkew);
      }
      if (HasVerticalSkew) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerticalSkew);
      }
      if (HasAlignmentType) {
        // Enum sizes follow the int32 rules, so a negative enum value takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AlignmentType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ShadowEffect other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.color_ != null) {
        if (color_ == null) {
          // Color is merged field by field into an existing color instead of being replaced; one
          // is created only when this message has none.
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      if (other.HasBlurRadius) {
        // Scalars are overwritten only when present in the source, so absent source fields never
        // reset values already set here.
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
      if (other.HasHorizontalScale) {
        HorizontalScale = other.HorizontalScale;
      }
      if (other.HasVerticalScale) {
        VerticalScale = other.VerticalScale;
      }
      if (other.HasHorizontalSkew) {
        HorizontalSkew = other.HorizontalSkew;
      }
      if (other.HasVerticalSkew) {
        VerticalSkew = other.VerticalSkew;
      }
      if (other.HasAlignmentType) {
        AlignmentType = other.AlignmentType;
      }
      // Unknown fields from the source are added to this message's set, which may be null on
      // either side.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads from the stream through the library's buffer path, which calls InternalMergeFrom;
      // existing values are merged, not cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means the input has ended, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning hands control back to the enclosing
        // parse that opened the group.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Any tag not handled below, including a known field number with an unexpected wire
            // type, is kept as an unknown field rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 18: {
            if (color_ == null) {
              // A repeated Color tag merges into the color already read, so a later partial color
              // adds to the earlier one.
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            // ReadMessage reads the length prefix and parses just that many bytes into Color.
            input.ReadMessage(Color);
            break;
          }
          case 24: {
            // Each setter also sets the presence bit, so parsed fields report as present even when
            // their value is 0; a repeated tag simply leaves the last value.
            BlurRadius = input.ReadInt32();
            break;
          }
          case 32: {
            Distance = input.ReadInt32();
            break;
          }
          case 40: {
            Direction = input.ReadInt32();
            break;
          }
          case 50: {
            // Going through the setter stores the decoded string and makes HasAlignment true.
            Alignment = input.ReadString();
            break;
          }
          case 56: {
            RotateWithShape = input.ReadBool();
            break;
          }
          case 64: {
            HorizontalScale = input.ReadInt32();
            break;
          }
          case 72: {
            VerticalScale = input.ReadInt32();
            break;
          }
          case 80: {
            HorizontalSkew = input.ReadInt32();
            break;
          }
          case 88: {
            VerticalSkew = input.ReadInt32();
            break;
          }
          case 96: {
            // The raw integer is cast straight to the enum, so a value with no named member is
            // kept as that number rather than rejected.
            AlignmentType = (global::Bradavel.Coworker.Pptx.RectangleAlignment) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Represent one custom tab stop.
  /// </summary>
  public sealed class TabStop : pb::IMessage<TabStop>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that creates a fresh empty TabStop for every parse.
    /// </summary>
    private static readonly pb::MessageParser<TabStop> _parser = new pb::MessageParser<TabStop>(() => new TabStop());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TabStop> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Selects TabStop by its position in the same file descriptor's message list, right after
      // ShadowEffect.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TabStop() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TabStop(TabStop other) : this() {
      // Presence bits: 1 marks Position and 2 marks Alignment; Leader uses null for absence. All
      // the fields here are value types or strings, so a field-by-field copy is enough.
      _hasBits0 = other._hasBits0;
      position_ = other.position_;
      alignment_ = other.alignment_;
      leader_ = other.leader_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TabStop Clone() {
      return new TabStop(this);
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 1;
    private readonly static int PositionDefaultValue = 0;

    private int position_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Position {
      // Reads 0 while bit 1 is clear, so an unset Position and a Position set to 0 look the same
      // here; HasPosition separates them.
      get { if ((_hasBits0 & 1) != 0) { return position_; } else { return PositionDefaultValue; } }
      set {
        _hasBits0 |= 1;
        position_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPosition {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPosition() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "alignment" field.</summary>
    public const int AlignmentFieldNumber = 2;
    /// <summary>
    /// Alignment reads as Unspecified until bit 2 is set by the setter or by parsing tag 16.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.TabStopAlignment AlignmentDefaultValue = global::Bradavel.Coworker.Pptx.TabStopAlignment.Unspecified;

    private global::Bradavel.Coworker.Pptx.TabStopAlignment alignment_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TabStopAlignment Alignment {
      get { if ((_hasBits0 & 2) != 0) { return alignment_; } else { return AlignmentDefaultValue; } }
      set {
        _hasBits0 |= 2;
        alignment_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlignment {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlignment() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "leader" field.</summary>
    public const int LeaderFieldNumber = 3;
    private readonly static string LeaderDefaultValue = "";

    private string leader_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Leader {
      // An absent Leader reads as an empty string.
      get { return leader_ ?? LeaderDefaultValue; }
      set {
        // Null is rejected with an exception; ClearLeader is the way to make the field absent.
        leader_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLeader {
      get { return leader_ != null; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLeader() {
      leader_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TabStop);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TabStop other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Position != other.Position) return false;
      if (Alignment != other.Alignment) return false;
      // Compared through the getters, so an absent Leader equals one set to an empty string.
      if (Leader != other.Leader) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields are folded into the hash, starting from 1.
      if (HasPosition) hash ^= Position.GetHashCode();
      if (HasAlignment) hash ^= Alignment.GetHashCode();
      if (HasLeader) hash ^= Leader.GetHashCode();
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
      if (HasPosition) {
        // Position is field 1 with varint wire type: 1*8+0 = 8.
        output.WriteRawTag(8);
        output.WriteInt32(Position);
      }
      if (HasAlignment) {
        // Alignment is field 2, varint: 2*8+0 = 16, written as the enum's integer value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Alignment);
      }
      if (HasLeader) {
        // Leader is field 3, length-delimited: 3*8+2 = 26.
        output.WriteRawTag(26);
        output.WriteString(Leader);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasPosition) {
        // One byte for the tag, since field numbers up to 15 fit in one tag byte, plus the varint
        // size of the value; a negative Position takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (HasAlignment) {
        // Counts the enum the same way InternalWriteTo writes it, as its integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Alignment);
      }
      if (HasLeader) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Leader);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TabStop other) {
      if (other == null) {
        // Merging null changes nothing.
        return;
      }
      if (other.HasPosition) {
        Position = other.Position;
      }
      if (other.HasAlignment) {
        Alignment = other.Alignment;
      }
      if (other.HasLeader) {
        Leader = other.Leader;
      }
      // Unknown fields of both messages are combined; either side may be null.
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
        // Wire type 4 ends a group, so parsing stops and returns to the enclosing message.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Unrecognized tags, or known numbers with an unexpected wire type, are kept for
            // round-tripping instead of dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Position = input.ReadInt32();
            break;
          }
          case 16: {
            // The read integer is cast to the enum without a range check, so values with no named
            // member are kept as they are.
            Alignment = (global::Bradavel.Coworker.Pptx.TabStopAlignment) input.ReadEnum();
            break;
          }
          case 26: {
            Leader = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
#pragma warning restore 1591, 0612, 3021, 8981

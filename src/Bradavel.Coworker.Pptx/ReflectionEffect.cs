/*
 * Holds the settings of a reflection effect as a protocol buffers message in which each field has
 * explicit presence: fourteen fields are tracked by bits in _hasBits0, and the string Alignment is
 * tracked by whether its reference is null. Each getter returns the stored value only when that
 * field is present and otherwise falls back to its static default. Writing goes WriteTo →
 * WriteRawMessage → InternalWriteTo, which emits only present fields in ascending field-number
 * order and then any unknown fields. Parsing goes MergeFrom(CodedInputStream) → ReadRawMessage →
 * InternalMergeFrom, which dispatches on each wire tag and assigns through the property setters so
 * that presence bits get set. CalculateSize must count exactly the bytes InternalWriteTo writes.
 * Equals, GetHashCode, MergeFrom and the copy constructor must also cover the same fields, so a
 * field added to one needs adding to all of them.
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
/// The debugger shows each instance through ToString(), that is, its diagnostic JSON form, and nq
/// drops the surrounding quotes.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ReflectionEffect : pb::IMessage<ReflectionEffect>
    , pb::IBufferMessage
{
  /// <summary>
  /// Keeps tags this class does not recognise, gathered in InternalMergeFrom, so they are written
  /// back out after the known fields; it stays null until the first unknown tag is read or a merge
  /// brings one in.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask for fourteen fields: bit 0 (value 1) is BlurRadiusEmu, and each following
  /// non-string field in field-number order takes the next bit, up to bit 13 (value 8192) for
  /// AlignmentType. Alignment has no bit. A field explicitly set to its default value still counts
  /// as present, so it is serialized and hashed.
  /// </summary>
  private int _hasBits0;
  /// <summary>
  /// Shared parser whose factory builds an empty instance; parsing then fills that instance through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<global::Bradavel.Coworker.Pptx.ReflectionEffect> _parser = new pb::MessageParser<global::Bradavel.Coworker.Pptx.ReflectionEffect>(() => new global::Bradavel.Coworker.Pptx.ReflectionEffect());
  public static pb::MessageParser<global::Bradavel.Coworker.Pptx.ReflectionEffect> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the generated file descriptor's message
    // list, so the index has to match where this message sits in that list.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[64]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ReflectionEffect() {
  }

  /// <summary>
  /// Copies the backing fields together with the presence mask, so the copy reports the same Has*
  /// results as the source; the unknown-field set is cloned rather than shared.
  /// </summary>
  public ReflectionEffect(ReflectionEffect other) : this() {
    _hasBits0 = other._hasBits0;
    blurRadiusEmu_ = other.blurRadiusEmu_;
    startAlpha_ = other.startAlpha_;
    startPosition_ = other.startPosition_;
    endAlpha_ = other.endAlpha_;
    endPosition_ = other.endPosition_;
    distanceEmu_ = other.distanceEmu_;
    direction_ = other.direction_;
    fadeDirection_ = other.fadeDirection_;
    horizontalScale_ = other.horizontalScale_;
    verticalScale_ = other.verticalScale_;
    horizontalSkew_ = other.horizontalSkew_;
    verticalSkew_ = other.verticalSkew_;
    alignment_ = other.alignment_;
    rotateWithShape_ = other.rotateWithShape_;
    alignmentType_ = other.alignmentType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Delegates to the copy constructor; every field is a value type, an enum or an immutable
  /// string, so the clone holds no references that can be changed in place.
  /// </summary>
  public ReflectionEffect Clone() {
    return new ReflectionEffect(this);
  }

  /// <summary>Field number for the "blur_radius_emu" field.</summary>
  public const int BlurRadiusEmuFieldNumber = 1;
  /// <summary>
  /// Returned by the getter while bit 0 is clear; presence is decided only by the bit and never by
  /// comparing against this value.
  /// </summary>
  private static readonly long BlurRadiusEmuDefaultValue = 0L;

  private long blurRadiusEmu_;
  /// <summary>
  ///* Blur Radius. Defaults to 0in.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long BlurRadiusEmu {
    // Example: a new message returns the default here with HasBlurRadiusEmu false; after
    // BlurRadiusEmu = 0 it returns the same number, but the bit is set and the field is written as
    // two bytes (tag 8, then a one-byte varint 0).
    get { if ((_hasBits0 & 1) != 0) { return blurRadiusEmu_; } else { return BlurRadiusEmuDefaultValue; } }
    set {
      _hasBits0 |= 1;
      blurRadiusEmu_ = value;
    }
  }
  /// <summary>Gets whether the "blur_radius_emu" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasBlurRadiusEmu {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "blur_radius_emu" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearBlurRadiusEmu() {
    // Drops only the presence bit; the old number stays in blurRadiusEmu_ but is hidden by the
    // getter until a setter overwrites it, and it is no longer serialized, hashed or merged.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "start_alpha" field.</summary>
  public const int StartAlphaFieldNumber = 2;
  private static readonly int StartAlphaDefaultValue = 0;

  private int startAlpha_;
  /// <summary>
  ///* Start Opacity. Defaults to 100000 (100%).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StartAlpha {
    // Bit 1 (value 2) marks StartAlpha as present; the same get, set and clear pattern repeats for
    // each numeric field below with its own bit.
    get { if ((_hasBits0 & 2) != 0) { return startAlpha_; } else { return StartAlphaDefaultValue; } }
    set {
      _hasBits0 |= 2;
      startAlpha_ = value;
    }
  }
  /// <summary>Gets whether the "start_alpha" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasStartAlpha {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "start_alpha" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearStartAlpha() {
    // Once bit 1 is cleared, the getter returns StartAlphaDefaultValue again and InternalWriteTo
    // skips tag 16.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "start_position" field.</summary>
  public const int StartPositionFieldNumber = 3;
  private static readonly int StartPositionDefaultValue = 0;

  private int startPosition_;
  /// <summary>
  ///* Start Position (offset) in the reflected surface. Defaults to 0%.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int StartPosition {
    get { if ((_hasBits0 & 4) != 0) { return startPosition_; } else { return StartPositionDefaultValue; } }
    set {
      _hasBits0 |= 4;
      startPosition_ = value;
    }
  }
  /// <summary>Gets whether the "start_position" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasStartPosition {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "start_position" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearStartPosition() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "end_alpha" field.</summary>
  public const int EndAlphaFieldNumber = 4;
  private static readonly int EndAlphaDefaultValue = 0;

  private int endAlpha_;
  /// <summary>
  ///* End Opacity. Defaults to 0 (0%).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EndAlpha {
    get { if ((_hasBits0 & 8) != 0) { return endAlpha_; } else { return EndAlphaDefaultValue; } }
    set {
      _hasBits0 |= 8;
      endAlpha_ = value;
    }
  }
  /// <summary>Gets whether the "end_alpha" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasEndAlpha {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "end_alpha" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearEndAlpha() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "end_position" field.</summary>
  public const int EndPositionFieldNumber = 5;
  private static readonly int EndPositionDefaultValue = 0;

  private int endPosition_;
  /// <summary>
  ///* End Position (offset) in the reflected surface. Defaults to 100% .
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EndPosition {
    // Bit 4 (value 16) marks EndPosition as present.
    get { if ((_hasBits0 & 16) != 0) { return endPosition_; } else { return EndPositionDefaultValue; } }
    set {
      _hasBits0 |= 16;
      endPosition_ = value;
    }
  }
  /// <summary>Gets whether the "end_position" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasEndPosition {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "end_position" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearEndPosition() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "distance_emu" field.</summary>
  public const int DistanceEmuFieldNumber = 6;
  private static readonly long DistanceEmuDefaultValue = 0L;

  private long distanceEmu_;
  /// <summary>
  ///* Distance used in the blur effect. Defaults to 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long DistanceEmu {
    // DistanceEmu is a 64-bit value, so it is read and written with the Int64 varint calls rather
    // than the Int32 ones used by most other fields.
    get { if ((_hasBits0 & 32) != 0) { return distanceEmu_; } else { return DistanceEmuDefaultValue; } }
    set {
      _hasBits0 |= 32;
      distanceEmu_ = value;
    }
  }
  /// <summary>Gets whether the "distance_emu" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasDistanceEmu {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "distance_emu" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearDistanceEmu() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "direction" field.</summary>
  public const int DirectionFieldNumber = 7;
  private static readonly int DirectionDefaultValue = 0;

  private int direction_;
  /// <summary>
  ///* Direction of blur. Defaults to 0 (positive x direction).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Direction {
    // Bit 6 (value 64) marks Direction as present.
    get { if ((_hasBits0 & 64) != 0) { return direction_; } else { return DirectionDefaultValue; } }
    set {
      _hasBits0 |= 64;
      direction_ = value;
    }
  }
  /// <summary>Gets whether the "direction" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasDirection {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "direction" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearDirection() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "fade_direction" field.</summary>
  public const int FadeDirectionFieldNumber = 8;
  private static readonly int FadeDirectionDefaultValue = 0;

  private int fadeDirection_;
  /// <summary>
  ///* Direction of fade. Defaults to 5400000 (downward direction).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int FadeDirection {
    // Bit 7 (value 128) marks FadeDirection as present.
    get { if ((_hasBits0 & 128) != 0) { return fadeDirection_; } else { return FadeDirectionDefaultValue; } }
    set {
      _hasBits0 |= 128;
      fadeDirection_ = value;
    }
  }
  /// <summary>Gets whether the "fade_direction" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasFadeDirection {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "fade_direction" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearFadeDirection() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "horizontal_scale" field.</summary>
  public const int HorizontalScaleFieldNumber = 9;
  private static readonly int HorizontalScaleDefaultValue = 0;

  private int horizontalScale_;
  /// <summary>
  /// * Fraction of horizontal scaling. Defaults to 100%.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HorizontalScale {
    // Bit 8 (value 256) marks HorizontalScale as present.
    get { if ((_hasBits0 & 256) != 0) { return horizontalScale_; } else { return HorizontalScaleDefaultValue; } }
    set {
      _hasBits0 |= 256;
      horizontalScale_ = value;
    }
  }
  /// <summary>Gets whether the "horizontal_scale" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasHorizontalScale {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "horizontal_scale" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearHorizontalScale() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "vertical_scale" field.</summary>
  public const int VerticalScaleFieldNumber = 10;
  private static readonly int VerticalScaleDefaultValue = 0;

  private int verticalScale_;
  /// <summary>
  /// * Fraction of vertical scaling. Defaults to 100%.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int VerticalScale {
    // Bit 9 (value 512) marks VerticalScale as present.
    get { if ((_hasBits0 & 512) != 0) { return verticalScale_; } else { return VerticalScaleDefaultValue; } }
    set {
      _hasBits0 |= 512;
      verticalScale_ = value;
    }
  }
  /// <summary>Gets whether the "vertical_scale" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasVerticalScale {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "vertical_scale" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearVerticalScale() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "horizontal_skew" field.</summary>
  public const int HorizontalSkewFieldNumber = 11;
  private static readonly int HorizontalSkewDefaultValue = 0;

  private int horizontalSkew_;
  /// <summary>
  ///* Fraction of horizontal skew. Defaults to 0%. Positive values
  ///* represent angle towards 'y' axis and negative values represent
  ///* angle towards '-y' axis.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int HorizontalSkew {
    // The type allows negative skews. As an int32 varint, a negative value is sign-extended to 64
    // bits and takes ten bytes, so HorizontalSkew = -1 costs eleven bytes with its tag.
    get { if ((_hasBits0 & 1024) != 0) { return horizontalSkew_; } else { return HorizontalSkewDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      horizontalSkew_ = value;
    }
  }
  /// <summary>Gets whether the "horizontal_skew" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasHorizontalSkew {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "horizontal_skew" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearHorizontalSkew() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "vertical_skew" field.</summary>
  public const int VerticalSkewFieldNumber = 12;
  private static readonly int VerticalSkewDefaultValue = 0;

  private int verticalSkew_;
  /// <summary>
  ///* Fraction of vertical skew. Defaults to 0%. Positive values
  ///* represent angle towards 'x' axis and negative vales represent
  ///* angle towards '-x' axis.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int VerticalSkew {
    // Bit 11 (value 2048) marks VerticalSkew as present.
    get { if ((_hasBits0 & 2048) != 0) { return verticalSkew_; } else { return VerticalSkewDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      verticalSkew_ = value;
    }
  }
  /// <summary>Gets whether the "vertical_skew" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasVerticalSkew {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "vertical_skew" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearVerticalSkew() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "alignment" field.</summary>
  public const int AlignmentFieldNumber = 13;
  /// <summary>
  /// Returned by the getter whenever alignment_ is null.
  /// </summary>
  private static readonly string AlignmentDefaultValue = "";

  /// <summary>
  /// Null means "not set"; this is the one field whose presence does not live in _hasBits0.
  /// </summary>
  private string alignment_;
  /// <summary>
  ///* Specifies the alignment direction. Defaults to st_default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.ObsoleteAttribute]
  public string Alignment {
    // The null-coalescing fallback keeps the getter from returning null, even on a new message.
    get { return alignment_ ?? AlignmentDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null, because null is reserved to mean
      // absent; ClearAlignment is the way to unset the field.
      alignment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "alignment" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.ObsoleteAttribute]
  public bool HasAlignment {
    // Presence is the reference check, so any non-null string, even one of length zero, counts as
    // set and is serialized.
    get { return alignment_ != null; }
  }
  /// <summary>Clears the value of the "alignment" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.ObsoleteAttribute]
  public void ClearAlignment() {
    // Resetting to null removes the field from serialization, hashing and merging.
    alignment_ = null;
  }

  /// <summary>Field number for the "rotate_with_shape" field.</summary>
  public const int RotateWithShapeFieldNumber = 14;
  private static readonly bool RotateWithShapeDefaultValue = false;

  private bool rotateWithShape_;
  /// <summary>
  ///* Flag specifing if the reflection rotates with the shape.
  ///* Defaults to false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool RotateWithShape {
    // Bit 12 (value 4096) marks RotateWithShape as present.
    get { if ((_hasBits0 & 4096) != 0) { return rotateWithShape_; } else { return RotateWithShapeDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      rotateWithShape_ = value;
    }
  }
  /// <summary>Gets whether the "rotate_with_shape" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasRotateWithShape {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "rotate_with_shape" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearRotateWithShape() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "alignment_type" field.</summary>
  public const int AlignmentTypeFieldNumber = 15;
  /// <summary>
  /// Returned by the getter while bit 13 is clear.
  /// </summary>
  private static readonly global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentTypeDefaultValue = global::Bradavel.Coworker.Pptx.RectangleAlignment.Unspecified;

  private global::Bradavel.Coworker.Pptx.RectangleAlignment alignmentType_;
  /// <summary>
  ///* Specifies the alignment direction. Defaults to
  ///* RECTANGLE_ALIGNMENT_UNSPECIFIED.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Bradavel.Coworker.Pptx.RectangleAlignment AlignmentType {
    // Bit 13 (value 8192) marks AlignmentType as present.
    get { if ((_hasBits0 & 8192) != 0) { return alignmentType_; } else { return AlignmentTypeDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      // Any value cast to the enum is stored as is, including numbers with no named member, which
      // can arrive from InternalMergeFrom.
      alignmentType_ = value;
    }
  }
  /// <summary>Gets whether the "alignment_type" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasAlignmentType {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "alignment_type" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearAlignmentType() {
    _hasBits0 &= ~8192;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for any other type, and the typed Equals then returns false.
    return Equals(other as ReflectionEffect);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReflectionEffect other) {
    // A null argument is never equal, and the same reference is equal without comparing fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares field by field through the public getters and stops at the first difference.
    if (BlurRadiusEmu != other.BlurRadiusEmu) return false;
    if (StartAlpha != other.StartAlpha) return false;
    if (StartPosition != other.StartPosition) return false;
    if (EndAlpha != other.EndAlpha) return false;
    if (EndPosition != other.EndPosition) return false;
    if (DistanceEmu != other.DistanceEmu) return false;
    if (Direction != other.Direction) return false;
    if (FadeDirection != other.FadeDirection) return false;
    if (HorizontalScale != other.HorizontalScale) return false;
    if (VerticalScale != other.VerticalScale) return false;
    if (HorizontalSkew != other.HorizontalSkew) return false;
    if (VerticalSkew != other.VerticalSkew) return false;
    // The string inequality operator compares contents, not references.
    if (Alignment != other.Alignment) return false;
    if (RotateWithShape != other.RotateWithShape) return false;
    if (AlignmentType != other.AlignmentType) return false;
    // The static object.Equals is true when both unknown-field sets are null and otherwise uses
    // the set's own equality.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so the result does not depend on the
    // order of the lines below.
    int hash = 1;
    if (HasBlurRadiusEmu) hash ^= BlurRadiusEmu.GetHashCode();
    if (HasStartAlpha) hash ^= StartAlpha.GetHashCode();
    if (HasStartPosition) hash ^= StartPosition.GetHashCode();
    if (HasEndAlpha) hash ^= EndAlpha.GetHashCode();
    if (HasEndPosition) hash ^= EndPosition.GetHashCode();
    if (HasDistanceEmu) hash ^= DistanceEmu.GetHashCode();
    if (HasDirection) hash ^= Direction.GetHashCode();
    if (HasFadeDirection) hash ^= FadeDirection.GetHashCode();
    if (HasHorizontalScale) hash ^= HorizontalScale.GetHashCode();
    if (HasVerticalScale) hash ^= VerticalScale.GetHashCode();
    if (HasHorizontalSkew) hash ^= HorizontalSkew.GetHashCode();
    if (HasVerticalSkew) hash ^= VerticalSkew.GetHashCode();
    if (HasAlignment) hash ^= Alignment.GetHashCode();
    if (HasRotateWithShape) hash ^= RotateWithShape.GetHashCode();
    if (HasAlignmentType) hash ^= AlignmentType.GetHashCode();
    // Unknown fields feed the hash only when at least one has been kept.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces the JSON diagnostic form of the message, which is also what the debugger display on
    // the class shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands this message to WriteRawMessage, which calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is (field number << 3) | wire type. For field 1 sent as a varint that is (1 << 3) |
    // 0 = 8. Every tag here fits in one byte because all field numbers are at most 15.
    if (HasBlurRadiusEmu) {
      output.WriteRawTag(8);
      output.WriteInt64(BlurRadiusEmu);
    }
    if (HasStartAlpha) {
      output.WriteRawTag(16);
      output.WriteInt32(StartAlpha);
    }
    if (HasStartPosition) {
      output.WriteRawTag(24);
      output.WriteInt32(StartPosition);
    }
    if (HasEndAlpha) {
      output.WriteRawTag(32);
      output.WriteInt32(EndAlpha);
    }
    if (HasEndPosition) {
      output.WriteRawTag(40);
      output.WriteInt32(EndPosition);
    }
    if (HasDistanceEmu) {
      output.WriteRawTag(48);
      output.WriteInt64(DistanceEmu);
    }
    if (HasDirection) {
      output.WriteRawTag(56);
      output.WriteInt32(Direction);
    }
    if (HasFadeDirection) {
      output.WriteRawTag(64);
      output.WriteInt32(FadeDirection);
    }
    if (HasHorizontalScale) {
      output.WriteRawTag(72);
      output.WriteInt32(HorizontalScale);
    }
    if (HasVerticalScale) {
      output.WriteRawTag(80);
      output.WriteInt32(VerticalScale);
    }
    if (HasHorizontalSkew) {
      output.WriteRawTag(88);
      output.WriteInt32(HorizontalSkew);
    }
    if (HasVerticalSkew) {
      output.WriteRawTag(96);
      output.WriteInt32(VerticalSkew);
    }
    if (HasAlignment) {
      // Tag 106 is (13 << 3) | 2: wire type 2 means a length-prefixed value, so the string's UTF-8
      // byte count comes first, then the bytes.
      output.WriteRawTag(106);
      output.WriteString(Alignment);
    }
    if (HasRotateWithShape) {
      output.WriteRawTag(112);
      output.WriteBool(RotateWithShape);
    }
    if (HasAlignmentType) {
      output.WriteRawTag(120);
      // The enum goes out as its underlying int32 varint, so unnamed values round-trip unchanged.
      output.WriteEnum((int) AlignmentType);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must match InternalWriteTo byte for byte. The leading 1 in each term is the one-byte tag.
    int size = 0;
    if (HasBlurRadiusEmu) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(BlurRadiusEmu);
    }
    if (HasStartAlpha) {
      // Example: StartAlpha = 300 needs a two-byte varint, so this term adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartAlpha);
    }
    if (HasStartPosition) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartPosition);
    }
    if (HasEndAlpha) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndAlpha);
    }
    if (HasEndPosition) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndPosition);
    }
    if (HasDistanceEmu) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(DistanceEmu);
    }
    if (HasDirection) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Direction);
    }
    if (HasFadeDirection) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FadeDirection);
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
    if (HasAlignment) {
      // ComputeStringSize includes the length prefix: "abc" is 1 + 3 = 4 bytes, so the field adds
      // 5 with its tag.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Alignment);
    }
    if (HasRotateWithShape) {
      // A bool varint is always one byte, so no compute call is needed.
      size += 1 + 1;
    }
    if (HasAlignmentType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AlignmentType);
    }
    // Unknown fields report their own encoded size, tags included.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReflectionEffect other) {
    // Merging from null changes nothing.
    if (other == null) {
      return;
    }
    // Copies only the fields present in other, so fields unset there keep this message's values
    // and presence bits; a field present in both takes other's value.
    if (other.HasBlurRadiusEmu) {
      BlurRadiusEmu = other.BlurRadiusEmu;
    }
    if (other.HasStartAlpha) {
      StartAlpha = other.StartAlpha;
    }
    if (other.HasStartPosition) {
      StartPosition = other.StartPosition;
    }
    if (other.HasEndAlpha) {
      EndAlpha = other.EndAlpha;
    }
    if (other.HasEndPosition) {
      EndPosition = other.EndPosition;
    }
    if (other.HasDistanceEmu) {
      DistanceEmu = other.DistanceEmu;
    }
    if (other.HasDirection) {
      Direction = other.Direction;
    }
    if (other.HasFadeDirection) {
      FadeDirection = other.FadeDirection;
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
    if (other.HasAlignment) {
      // HasAlignment guarantees a non-null string here, so the setter's null check cannot throw.
      Alignment = other.Alignment;
    }
    if (other.HasRotateWithShape) {
      RotateWithShape = other.RotateWithShape;
    }
    if (other.HasAlignmentType) {
      AlignmentType = other.AlignmentType;
    }
    // Unknown fields from both sides are combined; the helper handles a null set on either side.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads into this instance without resetting it, so fields absent from the input keep their
    // current values and presence bits.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; reaching one means this message's data has ended
    // inside an enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        // Unrecognised tags land here. This includes a known field number sent with an unexpected
        // wire type: field 1 encoded length-prefixed has tag (1 << 3) | 2 = 10, so it is stored as
        // an unknown field and BlurRadiusEmu stays unset.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Assigning through the setter sets the presence bit. If the same field appears twice,
          // the later value overwrites the earlier one.
          BlurRadiusEmu = input.ReadInt64();
          break;
        }
        case 16: {
          StartAlpha = input.ReadInt32();
          break;
        }
        case 24: {
          StartPosition = input.ReadInt32();
          break;
        }
        case 32: {
          EndAlpha = input.ReadInt32();
          break;
        }
        case 40: {
          EndPosition = input.ReadInt32();
          break;
        }
        case 48: {
          DistanceEmu = input.ReadInt64();
          break;
        }
        case 56: {
          Direction = input.ReadInt32();
          break;
        }
        case 64: {
          FadeDirection = input.ReadInt32();
          break;
        }
        case 72: {
          HorizontalScale = input.ReadInt32();
          break;
        }
        case 80: {
          VerticalScale = input.ReadInt32();
          break;
        }
        case 88: {
          HorizontalSkew = input.ReadInt32();
          break;
        }
        case 96: {
          VerticalSkew = input.ReadInt32();
          break;
        }
        case 106: {
          // ReadString decodes the length-prefixed UTF-8 bytes, and the setter marks Alignment
          // present even when the decoded string has no characters.
          Alignment = input.ReadString();
          break;
        }
        case 112: {
          // Any nonzero varint reads as true.
          RotateWithShape = input.ReadBool();
          break;
        }
        case 120: {
          // The int from ReadEnum is cast with no range check, so numbers outside the named
          // members are kept and written back unchanged.
          AlignmentType = (global::Bradavel.Coworker.Pptx.RectangleAlignment) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

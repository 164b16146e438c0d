/*
 * Holds the settings of a spreadsheet data bar as a protocol buffer message and moves them to and
 * from the binary wire format. Values arrive in three ways: through property setters, through
 * MergeFrom from another instance, or through parsing, where InternalMergeFrom sends each wire tag
 * to its field. WriteTo and CalculateSize walk the same fields in field-number order to emit and
 * measure them. Presence is tracked per field: the seven scalar fields share the bit mask
 * _hasBits0, the two strings and five colour messages use null, and the cfvos list always exists
 * and may be empty. Tags this type does not know are kept in _unknownFields and written back out,
 * so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  #region Messages
  /// <summary>
  /// Mutable message that owns its nested Color objects and its cfvos list. Clone copies these
  /// deeply, so a parsed instance can be edited without touching its source.
  /// </summary>
  public sealed class DataBar : pb::IMessage<DataBar>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty DataBar for each parse, so parsing through
    /// it never merges into an existing instance.
    /// </summary>
    private static readonly pb::MessageParser<DataBar> _parser = new pb::MessageParser<DataBar>(() => new DataBar());
    /// <summary>
    /// Stays null until a parse or merge meets an unknown tag. WriteTo, CalculateSize, Equals and
    /// GetHashCode all accept null here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the seven scalar fields: 1 Gradient, 2 MinLength, 4 MaxLength, 8
    /// ShowValue, 16 Border, 32 NegativeBarColorSameAsPositive, 64
    /// NegativeBarBorderColorSameAsPositive. While a bit is clear, the getter returns the default
    /// whatever the backing field holds.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// Getters return these values for unset fields. An unset field and one set to false or 0
    /// therefore read the same, and only the Has properties tell them apart.
    /// </summary>
    private static readonly bool GradientDefaultValue = false;
    private static readonly uint MinLengthDefaultValue = 0u;
    private static readonly uint MaxLengthDefaultValue = 0u;
    private static readonly bool ShowValueDefaultValue = false;
    private static readonly bool BorderDefaultValue = false;
    private static readonly bool NegativeBarColorSameAsPositiveDefaultValue = false;
    private static readonly bool NegativeBarBorderColorSameAsPositiveDefaultValue = false;
    /// <summary>
    /// Strings default to empty rather than null, so Direction and AxisPosition never return null.
    /// </summary>
    private static readonly string DirectionDefaultValue = "";
    private static readonly string AxisPositionDefaultValue = "";

    public static pb::MessageParser<DataBar> Parser
    {
      get { return _parser; }
    }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up the shared reflection descriptor at position 62 in that list of message types, so
      // the index must match where this message sits among them.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[62]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public DataBar() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Scalars and the mask are copied as values, and the strings
    /// are shared as references because strings are immutable. Each nested message and the list are
    /// cloned, so later edits to either instance stay apart.
    /// </summary>
    public DataBar(DataBar other) : this() {
      _hasBits0 = other._hasBits0;
      cfvos_ = other.cfvos_.Clone();
      // A null colour stays null, which keeps the field unset in the copy.
      color_ = other.color_ != null ? other.color_.Clone() : null;
      gradient_ = other.gradient_;
      minLength_ = other.minLength_;
      maxLength_ = other.maxLength_;
      showValue_ = other.showValue_;
      border_ = other.border_;
      negativeBarColorSameAsPositive_ = other.negativeBarColorSameAsPositive_;
      negativeBarBorderColorSameAsPositive_ = other.negativeBarBorderColorSameAsPositive_;
      direction_ = other.direction_;
      axisPosition_ = other.axisPosition_;
      borderColor_ = other.borderColor_ != null ? other.borderColor_.Clone() : null;
      negativeFillColor_ = other.negativeFillColor_ != null ? other.negativeFillColor_.Clone() : null;
      negativeBorderColor_ = other.negativeBorderColor_ != null ? other.negativeBorderColor_.Clone() : null;
      axisColor_ = other.axisColor_ != null ? other.axisColor_.Clone() : null;
      // Copies the unknown tags too, so a clone writes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public DataBar Clone() {
      return new DataBar(this);
    }

    /// <summary>Field number for the "cfvos" field.</summary>
    public const int CfvosFieldNumber = 1;
    /// <summary>
    /// Codec for the repeated field. 10 is field 1 with wire type 2 (length-delimited), that is (1
    /// &lt;&lt; 3) | 2, and each element is read with Cfvo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.Cfvo> _repeated_cfvos_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Xlsx.Cfvo.Parser);
    /// <summary>
    /// Readonly and never null. There is no setter, so callers add or remove entries on this list
    /// in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo> cfvos_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.Cfvo> Cfvos {
      get { return cfvos_; }
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 2;
    /// <summary>
    /// Optional nested message where null means unset. The setter accepts null, and that is the
    /// only way to clear it, since there is no Clear method.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color color_;
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    /// <summary>Field number for the "gradient" field.</summary>
    public const int GradientFieldNumber = 3;
    private bool gradient_;
    public bool Gradient {
      // Reads through bit 1 of _hasBits0 rather than the backing field. After ClearGradient the
      // stale gradient_ value is hidden and false is returned.
      get { if ((_hasBits0 & 1) != 0) { return gradient_; } else { return GradientDefaultValue; } }
      set {
        // Setting any value, even false, marks the field present, so it will be written to the
        // wire.
        _hasBits0 |= 1;
        gradient_ = value;
      }
    }
    /// <summary>Gets whether the "Gradient" field is set</summary>
    public bool HasGradient {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "Gradient" field</summary>
    public void ClearGradient() {
      // Drops only the presence bit. The backing value stays but cannot be reached until the next
      // set overwrites it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "minLength" field.</summary>
    public const int MinLengthFieldNumber = 4;
    private uint minLength_;
    public uint MinLength {
      // Example: after MinLength = 5 and then ClearMinLength(), HasMinLength is false and
      // MinLength reads 0, even though minLength_ still holds 5.
      get { if ((_hasBits0 & 2) != 0) { return minLength_; } else { return MinLengthDefaultValue; } }
      set {
        _hasBits0 |= 2;
        minLength_ = value;
      }
    }
    /// <summary>Gets whether the "MinLength" field is set</summary>
    public bool HasMinLength {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "MinLength" field</summary>
    public void ClearMinLength() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "maxLength" field.</summary>
    public const int MaxLengthFieldNumber = 5;
    private uint maxLength_;
    public uint MaxLength {
      get { if ((_hasBits0 & 4) != 0) { return maxLength_; } else { return MaxLengthDefaultValue; } }
      set {
        _hasBits0 |= 4;
        maxLength_ = value;
      }
    }
    /// <summary>Gets whether the "MaxLength" field is set</summary>
    public bool HasMaxLength {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "MaxLength" field</summary>
    public void ClearMaxLength() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "show_value" field.</summary>
    public const int ShowValueFieldNumber = 6;
    private bool showValue_;
    public bool ShowValue {
      get { if ((_hasBits0 & 8) != 0) { return showValue_; } else { return ShowValueDefaultValue; } }
      set {
        _hasBits0 |= 8;
        showValue_ = value;
      }
    }
    /// <summary>Gets whether the "ShowValue" field is set</summary>
    public bool HasShowValue {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "ShowValue" field</summary>
    public void ClearShowValue() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "border" field.</summary>
    public const int BorderFieldNumber = 7;
    private bool border_;
    public bool Border {
      // Uses bit 16. Each scalar has its own power of two in _hasBits0, so a new scalar field
      // needs an unused bit.
      get { if ((_hasBits0 & 16) != 0) { return border_; } else { return BorderDefaultValue; } }
      set {
        _hasBits0 |= 16;
        border_ = value;
      }
    }
    /// <summary>Gets whether the "border" field is set</summary>
    public bool HasBorder {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "border" field</summary>
    public void ClearBorder() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "negative_bar_color_same_as_positive" field.</summary>
    public const int NegativeBarColorSameAsPositiveFieldNumber = 8;
    private bool negativeBarColorSameAsPositive_;
    public bool NegativeBarColorSameAsPositive {
      get { if ((_hasBits0 & 32) != 0) { return negativeBarColorSameAsPositive_; } else { return NegativeBarColorSameAsPositiveDefaultValue; } }
      set {
        _hasBits0 |= 32;
        negativeBarColorSameAsPositive_ = value;
      }
    }
    /// <summary>Gets whether the "NegativeBarColorSameAsPositive" field is set</summary>
    public bool HasNegativeBarColorSameAsPositive {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "NegativeBarColorSameAsPositive" field</summary>
    public void ClearNegativeBarColorSameAsPositive() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "negative_bar_border_color_same_as_positive" field.</summary>
    public const int NegativeBarBorderColorSameAsPositiveFieldNumber = 9;
    private bool negativeBarBorderColorSameAsPositive_;
    public bool NegativeBarBorderColorSameAsPositive {
      get { if ((_hasBits0 & 64) != 0) { return negativeBarBorderColorSameAsPositive_; } else { return NegativeBarBorderColorSameAsPositiveDefaultValue; } }
      set {
        _hasBits0 |= 64;
        negativeBarBorderColorSameAsPositive_ = value;
      }
    }
    /// <summary>Gets whether the "NegativeBarBorderColorSameAsPositive" field is set</summary>
    public bool HasNegativeBarBorderColorSameAsPositive {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "NegativeBarBorderColorSameAsPositive" field</summary>
    public void ClearNegativeBarBorderColorSameAsPositive() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 10;
    /// <summary>
    /// Strings mark presence with null rather than a bit. HasDirection becomes true once any value
    /// has been set, including an empty string.
    /// </summary>
    private string direction_;
    public string Direction {
      get { return direction_ ?? DirectionDefaultValue; }
      set {
        // Rejects null; use ClearDirection to unset the field instead.
        direction_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the direction field is set</summary>
    public bool HasDirection {
      get { return direction_ != null; }
    }
    /// <summary>Clears the value of the direction field</summary>
    public void ClearDirection() {
      // Returns the field to unset. The getter then yields the empty default, and WriteTo leaves
      // the value out.
      direction_ = null;
    }

    /// <summary>Field number for the "axisPosition" field.</summary>
    public const int AxisPositionFieldNumber = 11;
    private string axisPosition_;
    public string AxisPosition {
      get { return axisPosition_ ?? AxisPositionDefaultValue; }
      set {
        axisPosition_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the axisPosition field is set</summary>
    public bool HasAxisPosition {
      get { return axisPosition_ != null; }
    }
    /// <summary>Clears the value of the axisPosition field</summary>
    public void ClearAxisPosition() {
      axisPosition_ = null;
    }

    /// <summary>Field number for the "borderColor" field.</summary>
    public const int BorderColorFieldNumber = 12;
    private global::Bradavel.Coworker.Pptx.Color borderColor_;
    public global::Bradavel.Coworker.Pptx.Color BorderColor {
      get { return borderColor_; }
      set {
        borderColor_ = value;
      }
    }

    /// <summary>Field number for the "negativeFillColor" field.</summary>
    public const int NegativeFillColorFieldNumber = 13;
    private global::Bradavel.Coworker.Pptx.Color negativeFillColor_;
    public global::Bradavel.Coworker.Pptx.Color NegativeFillColor {
      get { return negativeFillColor_; }
      set {
        negativeFillColor_ = value;
      }
    }

    /// <summary>Field number for the "negativeBorderColor" field.</summary>
    public const int NegativeBorderColorFieldNumber = 14;
    private global::Bradavel.Coworker.Pptx.Color negativeBorderColor_;
    public global::Bradavel.Coworker.Pptx.Color NegativeBorderColor {
      get { return negativeBorderColor_; }
      set {
        negativeBorderColor_ = value;
      }
    }

    /// <summary>Field number for the "axisColor" field.</summary>
    public const int AxisColorFieldNumber = 15;
    private global::Bradavel.Coworker.Pptx.Color axisColor_;
    public global::Bradavel.Coworker.Pptx.Color AxisColor {
      get { return axisColor_; }
      set {
        axisColor_ = value;
      }
    }

    /// <summary>
    /// Falls through to the typed overload. An argument that is not a DataBar becomes null and so
    /// compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DataBar);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DataBar other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the lists element by element in order, so the same entries in a different order
      // are unequal.
      if(!cfvos_.Equals(other.cfvos_)) return false;
      // Static object.Equals treats two nulls as equal and a null against a set colour as unequal;
      // otherwise it defers to Color's own Equals.
      if (!object.Equals(Color, other.Color)) return false;
      // Compares scalars through their getters, so values are compared, not presence: an unset
      // Gradient equals one explicitly set to false.
      if (Gradient != other.Gradient) return false;
      if (MinLength != other.MinLength) return false;
      if (MaxLength != other.MaxLength) return false;
      if (ShowValue != other.ShowValue) return false;
      if (Border != other.Border) return false;
      if (NegativeBarColorSameAsPositive != other.NegativeBarColorSameAsPositive) return false;
      if (NegativeBarBorderColorSameAsPositive != other.NegativeBarBorderColorSameAsPositive) return false;
      // Compares strings by value, so an unset Direction and an empty one both read as empty here.
      if (Direction != other.Direction) return false;
      if (AxisPosition != other.AxisPosition) return false;
      if (!object.Equals(BorderColor, other.BorderColor)) return false;
      if (!object.Equals(NegativeFillColor, other.NegativeFillColor)) return false;
      if (!object.Equals(NegativeBorderColor, other.NegativeBorderColor)) return false;
      if (!object.Equals(AxisColor, other.AxisColor)) return false;
      // Unknown tags also take part, so two instances that differ only in unrecognised data are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Combines fields by XOR, starting from 1. Only present fields contribute, using the same
      // presence tests as WriteTo.
      int hash = 1;
      hash ^= cfvos_.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
      if (HasGradient) hash ^= Gradient.GetHashCode();
      if (HasMinLength) hash ^= MinLength.GetHashCode();
      if (HasMaxLength) hash ^= MaxLength.GetHashCode();
      if (HasShowValue) hash ^= ShowValue.GetHashCode();
      if (HasBorder) hash ^= Border.GetHashCode();
      if (HasNegativeBarColorSameAsPositive) hash ^= NegativeBarColorSameAsPositive.GetHashCode();
      if (HasNegativeBarBorderColorSameAsPositive) hash ^= NegativeBarBorderColorSameAsPositive.GetHashCode();
      if (HasDirection) hash ^= Direction.GetHashCode();
      if (HasAxisPosition) hash ^= AxisPosition.GetHashCode();
      if (borderColor_ != null) hash ^= BorderColor.GetHashCode();
      if (negativeFillColor_ != null) hash ^= NegativeFillColor.GetHashCode();
      if (negativeBorderColor_ != null) hash ^= NegativeBorderColor.GetHashCode();
      if (axisColor_ != null) hash ^= AxisColor.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics, not as wire bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo through the buffer-based writer.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes each Cfvo as its own tag 10 entry, followed by its length and bytes; an empty list
      // writes nothing.
      cfvos_.WriteTo(ref output, _repeated_cfvos_codec);
      if (color_ != null) {
        // 18 is field 2 with wire type 2, so the colour is written as a length prefix plus its
        // encoded bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Color);
      }
      if (HasGradient) {
        // 24 is field 3 with wire type 0 (varint), and a bool takes a single byte, 0 or 1.
        output.WriteRawTag(24);
        output.WriteBool(Gradient);
      }
      if (HasMinLength) {
        output.WriteRawTag(32);
        // Varint encoding: values below 128 take one byte, while 300 takes two.
        output.WriteUInt32(MinLength);
      }
      if (HasMaxLength) {
        output.WriteRawTag(40);
        output.WriteUInt32(MaxLength);
      }
      if (HasShowValue) {
        output.WriteRawTag(48);
        output.WriteBool(ShowValue);
      }
      if (HasBorder) {
        output.WriteRawTag(56);
        output.WriteBool(Border);
      }
      if (HasNegativeBarColorSameAsPositive) {
        output.WriteRawTag(64);
        output.WriteBool(NegativeBarColorSameAsPositive);
      }
      if (HasNegativeBarBorderColorSameAsPositive) {
        output.WriteRawTag(72);
        output.WriteBool(NegativeBarBorderColorSameAsPositive);
      }
      if (HasDirection) {
        // 82 is field 10 with wire type 2, so the string goes out as UTF-8 with a length prefix.
        output.WriteRawTag(82);
        output.WriteString(Direction);
      }
      if (HasAxisPosition) {
        output.WriteRawTag(90);
        output.WriteString(AxisPosition);
      }
      if (borderColor_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(BorderColor);
      }
      if (negativeFillColor_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(NegativeFillColor);
      }
      if (negativeBorderColor_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(NegativeBorderColor);
      }
      if (axisColor_ != null) {
        // 122 is field 15 with wire type 2, the highest tag here. Every field number is at most
        // 15, so each tag fits in one byte.
        output.WriteRawTag(122);
        output.WriteMessage(AxisColor);
      }
      // Appends unknown tags after the known fields, preserving them for a later reader.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror InternalWriteTo case by case, because this size feeds the length prefixes. A
      // field written but not counted here would make a prefix disagree with the bytes written.
      int size = 0;
      size += cfvos_.CalculateSize(_repeated_cfvos_codec);
      if (color_ != null) {
        // The leading 1 is the one-byte tag. ComputeMessageSize adds the length prefix to the
        // colour's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (HasGradient) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      if (HasMinLength) {
        // Example: MinLength = 300 is a two-byte varint, giving 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinLength);
      }
      if (HasMaxLength) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxLength);
      }
      if (HasShowValue) {
        size += 1 + 1;
      }
      if (HasBorder) {
        size += 1 + 1;
      }
      if (HasNegativeBarColorSameAsPositive) {
        size += 1 + 1;
      }
      if (HasNegativeBarBorderColorSameAsPositive) {
        size += 1 + 1;
      }
      if (HasDirection) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so Direction = "ab"
        // adds 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Direction);
      }
      if (HasAxisPosition) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AxisPosition);
      }
      if (borderColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BorderColor);
      }
      if (negativeFillColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NegativeFillColor);
      }
      if (negativeBorderColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NegativeBorderColor);
      }
      if (axisColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AxisColor);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DataBar other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Appends the source's entries rather than replacing them, so merging the same source twice
      // duplicates them.
      cfvos_.Add(other.cfvos_);
      // Merges a nested colour field by field into the existing instance, first creating an empty
      // one when this side is unset. Fields set only on this side therefore survive.
      if (other.color_ != null) {
        if (color_ == null) {
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      // Copies scalars and strings only when they are present in the source. An unset source value
      // never overwrites a value set here, but a present false or 0 does.
      if (other.HasGradient) {
        Gradient = other.Gradient;
      }
      if (other.HasMinLength) {
        MinLength = other.MinLength;
      }
      if (other.HasMaxLength) {
        MaxLength = other.MaxLength;
      }
      if (other.HasShowValue) {
        ShowValue = other.ShowValue;
      }
      if (other.HasBorder) {
        Border = other.Border;
      }
      if (other.HasNegativeBarColorSameAsPositive) {
        NegativeBarColorSameAsPositive = other.NegativeBarColorSameAsPositive;
      }
      if (other.HasNegativeBarBorderColorSameAsPositive) {
        NegativeBarBorderColorSameAsPositive = other.NegativeBarBorderColorSameAsPositive;
      }
      if (other.HasDirection) {
        Direction = other.Direction;
      }
      if (other.HasAxisPosition) {
        AxisPosition = other.AxisPosition;
      }
      if (other.borderColor_ != null) {
        if (borderColor_ == null) {
          BorderColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        BorderColor.MergeFrom(other.BorderColor);
      }
      if (other.negativeFillColor_ != null) {
        if (negativeFillColor_ == null) {
          NegativeFillColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        NegativeFillColor.MergeFrom(other.NegativeFillColor);
      }
      if (other.negativeBorderColor_ != null) {
        if (negativeBorderColor_ == null) {
          NegativeBorderColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        NegativeBorderColor.MergeFrom(other.NegativeBorderColor);
      }
      if (other.axisColor_ != null) {
        if (axisColor_ == null) {
          AxisColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        AxisColor.MergeFrom(other.AxisColor);
      }
      // Combines both sets of unknown tags; the result stays null when neither side has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to InternalMergeFrom. Fields already set are overwritten or merged, not reset
      // first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 marks the end of input or of the current length-limited message, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
          // Wire type 4 ends a group, so returning here hands control back to whoever is reading
          // the enclosing group.
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
        switch(tag) {
          default:
            // Stores any tag not listed below in _unknownFields instead of dropping it. This
            // includes a known field number arriving with an unexpected wire type, such as field 4
            // sent length-delimited as tag 34.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds one Cfvo, so entries accumulate in wire order.
            cfvos_.AddEntriesFrom(ref input, _repeated_cfvos_codec);
            break;
          }
          case 18: {
            // A second occurrence of tag 18 merges into the colour read earlier instead of
            // replacing it, which is the protobuf rule for a singular message field seen twice.
            if (color_ == null) {
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(Color);
            break;
          }
          case 24: {
            // The setter marks the field present. A later duplicate tag overwrites it, so the last
            // value wins.
            Gradient = input.ReadBool();
            break;
          }
          case 32: {
            MinLength = input.ReadUInt32();
            break;
          }
          case 40: {
            MaxLength = input.ReadUInt32();
            break;
          }
          case 48: {
            ShowValue = input.ReadBool();
            break;
          }
          case 56: {
            Border = input.ReadBool();
            break;
          }
          case 64: {
            NegativeBarColorSameAsPositive = input.ReadBool();
            break;
          }
          case 72: {
            NegativeBarBorderColorSameAsPositive = input.ReadBool();
            break;
          }
          case 82: {
            // Goes through the setter, so the field becomes present as a non-null string; the last
            // occurrence wins.
            Direction = input.ReadString();
            break;
          }
          case 90: {
            AxisPosition = input.ReadString();
            break;
          }
          case 98: {
            if (borderColor_ == null) {
              BorderColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(BorderColor);
            break;
          }
          case 106: {
            if (negativeFillColor_ == null) {
              NegativeFillColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(NegativeFillColor);
            break;
          }
          case 114: {
            if (negativeBorderColor_ == null) {
              NegativeBorderColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(NegativeBorderColor);
            break;
          }
          case 122: {
            if (axisColor_ == null) {
              AxisColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(AxisColor);
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code

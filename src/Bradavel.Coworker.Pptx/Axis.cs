/*
 * Stores a protocol buffer message of optional axis settings and converts it to and from the
 * binary wire format. Numeric, enum and bool fields record whether they are present as bits in
 * _hasBits0. String and sub-message fields count as present when they are non-null, and every
 * getter falls back to a static default when its field is absent. InternalMergeFrom reads tagged
 * fields into the properties, InternalWriteTo emits only present fields in field-number order, and
 * CalculateSize must add up exactly the bytes InternalWriteTo emits. Fields with unrecognised tags
 * are kept in _unknownFields, written back out, and counted in equality, hashing and size.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using System;
namespace Bradavel.Coworker.Pptx {
  /// <summary>Axis properties.</summary>
  public sealed class Axis : pb::IMessage<Axis>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds every field whose tag InternalMergeFrom does not recognise. It stays null until the
    /// first such field arrives. It is written after the known fields, so a read-then-write round
    /// trip keeps data this class has no property for.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags for the 29 numeric, enum and bool fields, one bit each, from mask 1 (Min) up
    /// to mask 268435456 (NoMultiLevelLabels). Masks rise with field number across the bit-tracked
    /// fields, not with declaration order. A new bit-tracked field needs a mask that none of these
    /// uses, or two fields would share one presence flag.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// One parser instance is shared by all callers. Its factory, near the end of the class, builds
    /// a fresh empty Axis for each parse, so parsed messages never share state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Axis> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 40 selects this message from the message list that ChartReflection builds. The index
      // has to match this message's position in that list, or reflection and JSON output would
      // describe a different message type.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only the IMessage interface reach the same static descriptor as the
      // typed property.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Axis() {
    }

    /// <summary>
    /// Deep copy constructor. Sub-messages are cloned, so edits to the copy never reach the source.
    /// Strings and value-typed fields are assigned directly, because strings are immutable. Raw
    /// backing fields are copied rather than properties, so a value hidden by a cleared presence
    /// bit travels with the copy but stays hidden. A null argument fails at the first member
    /// access.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Axis(Axis other) : this() {
      // The bit mask is copied wholesale, so every Has* answer on the copy matches the source.
      // String presence carries over through the backing fields, which are either null or not.
      _hasBits0 = other._hasBits0;
      // A null sub-message stays null, so an absent field stays absent in the copy rather than
      // turning into an empty instance that would then be serialized.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      line_ = other.line_ != null ? other.line_.Clone() : null;
      min_ = other.min_;
      max_ = other.max_;
      majorGridlines_ = other.majorGridlines_ != null ? other.majorGridlines_.Clone() : null;
      minorGridlines_ = other.minorGridlines_ != null ? other.minorGridlines_.Clone() : null;
      numberFormatCode_ = other.numberFormatCode_;
      numberFormatSourceLinked_ = other.numberFormatSourceLinked_;
      majorUnit_ = other.majorUnit_;
      minorUnit_ = other.minorUnit_;
      position_ = other.position_;
      orientation_ = other.orientation_;
      majorTickMark_ = other.majorTickMark_;
      minorTickMark_ = other.minorTickMark_;
      tickLabelPosition_ = other.tickLabelPosition_;
      crossBetween_ = other.crossBetween_;
      crosses_ = other.crosses_;
      crossValue_ = other.crossValue_;
      deleted_ = other.deleted_;
      title_ = other.title_;
      titleTextStyle_ = other.titleTextStyle_ != null ? other.titleTextStyle_.Clone() : null;
      tickLabelInterval_ = other.tickLabelInterval_;
      tickMarkInterval_ = other.tickMarkInterval_;
      id_ = other.id_;
      kind_ = other.kind_;
      crossingAxisId_ = other.crossingAxisId_;
      categoryGapWidth_ = other.categoryGapWidth_;
      unit_ = other.unit_;
      logBase_ = other.logBase_;
      baseTimeUnit_ = other.baseTimeUnit_;
      majorTimeUnit_ = other.majorTimeUnit_;
      minorTimeUnit_ = other.minorTimeUnit_;
      titleManualLayout_ = other.titleManualLayout_ != null ? other.titleManualLayout_.Clone() : null;
      displayUnits_ = other.displayUnits_ != null ? other.displayUnits_.Clone() : null;
      titleText_ = other.titleText_ != null ? other.titleText_.Clone() : null;
      titleOverlay_ = other.titleOverlay_;
      labelOffsetPercent_ = other.labelOffsetPercent_;
      labelAlignment_ = other.labelAlignment_;
      noMultiLevelLabels_ = other.noMultiLevelLabels_;
      // Gives the copy its own set of unknown fields, so later merges into either object do not
      // alter the other's unknown data.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Axis Clone() {
      // Clone goes through the copy constructor above, so it follows the same deep-copy rules for
      // sub-messages, presence bits and unknown fields.
      return new Axis(this);
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 1;
    /// <summary>
    /// Message-typed fields have no presence bit: null means absent. The setter accepts null, so
    /// assigning null is how this field is cleared.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "line" field.</summary>
    public const int LineFieldNumber = 2;
    /// <summary>
    /// The Line type also backs MajorGridlines and MinorGridlines. Each is a separate instance
    /// serialized under its own tag: 18, 42 and 50 for fields 2, 5 and 6.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line line_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Line Line {
      get { return line_; }
      set {
        line_ = value;
      }
    }

    /// <summary>Field number for the "min" field.</summary>
    public const int MinFieldNumber = 3;
    /// <summary>
    /// This holds the stored number only. ClearMin resets the presence bit but leaves this value
    /// untouched, so callers must read through Min rather than relying on this field.
    /// </summary>
    private double min_;
    /// <summary>
    /// Scaling
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Min {
      // Presence lives in mask 1. With the bit clear, the getter returns MinDefaultValue, which is
      // 0. Reading Min therefore cannot tell an absent value from an explicit 0; HasMin can.
      get { if ((_hasBits0 & 1) != 0) { return min_; } else { return MinDefaultValue; } }
      set {
        // The bit is set whatever the value, so an explicit 0 still counts as present and is still
        // written. An absent field is not written.
        _hasBits0 |= 1;
        min_ = value;
      }
    }
    /// <summary>Gets whether the "min" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMin {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "min" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMin() {
      // Only the presence bit is cleared. min_ keeps its old number, but Min now returns the
      // default, and the field is left out of writing, sizing and hashing.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "max" field.</summary>
    public const int MaxFieldNumber = 4;
    /// <summary>
    /// Backing value for Max. Like min_, it keeps its number after ClearMax, and only the mask
    /// decides whether it is visible.
    /// </summary>
    private double max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Max {
      // Mask 2 is the second presence bit. The pattern matches Min: the default is 0 and the bit,
      // not the value, decides presence.
      get { if ((_hasBits0 & 2) != 0) { return max_; } else { return MaxDefaultValue; } }
      set {
        _hasBits0 |= 2;
        max_ = value;
      }
    }
    /// <summary>Gets whether the "max" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMax {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "max" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMax() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "major_gridlines" field.</summary>
    public const int MajorGridlinesFieldNumber = 5;
    /// <summary>
    /// A separate Line instance from line_ and minorGridlines_. Merging or reading into it never
    /// touches the other two.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line majorGridlines_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Line MajorGridlines {
      get { return majorGridlines_; }
      set {
        majorGridlines_ = value;
      }
    }

    /// <summary>Field number for the "minor_gridlines" field.</summary>
    public const int MinorGridlinesFieldNumber = 6;
    private global::Bradavel.Coworker.Pptx.Line minorGridlines_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Line MinorGridlines {
      get { return minorGridlines_; }
      set {
        minorGridlines_ = value;
      }
    }

    /// <summary>Field number for the "number_format_code" field.</summary>
    public const int NumberFormatCodeFieldNumber = 7;
    /// <summary>
    /// Strings use null instead of a presence bit: null means absent, and any non-null value,
    /// including an empty one, means present.
    /// </summary>
    private string numberFormatCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NumberFormatCode {
      // An absent code reads as NumberFormatCodeDefaultValue, so this getter never returns null,
      // even though the backing field can be null.
      get { return numberFormatCode_ ?? NumberFormatCodeDefaultValue; }
      set {
        // CheckNotNull throws on null, so ClearNumberFormatCode is the only way to unset this
        // field. Assigning an empty string makes the field present, and it is then written with a
        // zero length.
        numberFormatCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "number_format_code" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasNumberFormatCode {
      // Presence is the null state of the backing field, so it agrees with the write and size
      // checks, which test the same condition.
      get { return numberFormatCode_ != null; }
    }
    /// <summary>Clears the value of the "number_format_code" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNumberFormatCode() {
      numberFormatCode_ = null;
    }

    /// <summary>Field number for the "number_format_source_linked" field.</summary>
    public const int NumberFormatSourceLinkedFieldNumber = 21;
    /// <summary>
    /// Backing bool for field 21. Its presence bit is not one of the low masks, even though the
    /// property is declared near the start of the class.
    /// </summary>
    private bool numberFormatSourceLinked_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NumberFormatSourceLinked {
      // Field 21 uses mask 8192 (bit 13). Its number falls between Deleted (field 18, mask 4096)
      // and TickLabelInterval (field 22, mask 16384), and masks follow field numbers.
      get { if ((_hasBits0 & 8192) != 0) { return numberFormatSourceLinked_; } else { return NumberFormatSourceLinkedDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        numberFormatSourceLinked_ = value;
      }
    }
    /// <summary>Gets whether the "number_format_source_linked" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasNumberFormatSourceLinked {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "number_format_source_linked" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNumberFormatSourceLinked() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "major_unit" field.</summary>
    public const int MajorUnitFieldNumber = 8;
    private double majorUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double MajorUnit {
      // Mask 4 makes MajorUnit, field 8, the third bit-tracked field after Min and Max. The
      // sub-message and string fields in between take no bits.
      get { if ((_hasBits0 & 4) != 0) { return majorUnit_; } else { return MajorUnitDefaultValue; } }
      set {
        _hasBits0 |= 4;
        majorUnit_ = value;
      }
    }
    /// <summary>Gets whether the "major_unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMajorUnit {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "major_unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMajorUnit() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "minor_unit" field.</summary>
    public const int MinorUnitFieldNumber = 9;
    private double minorUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double MinorUnit {
      // Mask 8 comes next in field order, for field 9. The default is 0, the same as the other
      // doubles.
      get { if ((_hasBits0 & 8) != 0) { return minorUnit_; } else { return MinorUnitDefaultValue; } }
      set {
        _hasBits0 |= 8;
        minorUnit_ = value;
      }
    }
    /// <summary>Gets whether the "minor_unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMinorUnit {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "minor_unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMinorUnit() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 10;
    /// <summary>
    /// Enum backing field. The stored int can be any number, because reading casts the wire value
    /// without checking it against the enum's members.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.AxisPosition position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.AxisPosition Position {
      // Enum fields also use presence bits, here mask 16. An absent Position reads as
      // AxisPosition.Unspecified. An explicit Unspecified still counts as present and is written.
      get { if ((_hasBits0 & 16) != 0) { return position_; } else { return PositionDefaultValue; } }
      set {
        _hasBits0 |= 16;
        position_ = value;
      }
    }
    /// <summary>Gets whether the "position" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasPosition {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "position" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPosition() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "orientation" field.</summary>
    public const int OrientationFieldNumber = 11;
    private global::Bradavel.Coworker.Pptx.AxisOrientation orientation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.AxisOrientation Orientation {
      // Mask 32 for field 11. With the bit clear the getter returns OrientationDefaultValue,
      // whatever orientation_ still holds.
      get { if ((_hasBits0 & 32) != 0) { return orientation_; } else { return OrientationDefaultValue; } }
      set {
        _hasBits0 |= 32;
        orientation_ = value;
      }
    }
    /// <summary>Gets whether the "orientation" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasOrientation {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "orientation" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOrientation() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "major_tick_mark" field.</summary>
    public const int MajorTickMarkFieldNumber = 12;
    /// <summary>
    /// MajorTickMark and MinorTickMark share the TickMark enum but keep separate storage and
    /// separate presence bits.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TickMark majorTickMark_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TickMark MajorTickMark {
      // Mask 64 belongs to field 12. Clearing it does not affect MinorTickMark, which uses mask
      // 128.
      get { if ((_hasBits0 & 64) != 0) { return majorTickMark_; } else { return MajorTickMarkDefaultValue; } }
      set {
        _hasBits0 |= 64;
        majorTickMark_ = value;
      }
    }
    /// <summary>Gets whether the "major_tick_mark" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMajorTickMark {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "major_tick_mark" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMajorTickMark() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "minor_tick_mark" field.</summary>
    public const int MinorTickMarkFieldNumber = 13;
    private global::Bradavel.Coworker.Pptx.TickMark minorTickMark_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TickMark MinorTickMark {
      // Mask 128 for field 13, the last field whose wire tag still fits in one byte among the enum
      // fields before field 16.
      get { if ((_hasBits0 & 128) != 0) { return minorTickMark_; } else { return MinorTickMarkDefaultValue; } }
      set {
        _hasBits0 |= 128;
        minorTickMark_ = value;
      }
    }
    /// <summary>Gets whether the "minor_tick_mark" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMinorTickMark {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "minor_tick_mark" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMinorTickMark() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "tick_label_position" field.</summary>
    public const int TickLabelPositionFieldNumber = 14;
    private global::Bradavel.Coworker.Pptx.TickLabelPosition tickLabelPosition_;
    /// <summary>
    /// Tick marks and labels
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TickLabelPosition TickLabelPosition {
      // Mask 256 for field 14. An absent value reads as TickLabelPositionDefaultValue, the
      // Unspecified member.
      get { if ((_hasBits0 & 256) != 0) { return tickLabelPosition_; } else { return TickLabelPositionDefaultValue; } }
      set {
        _hasBits0 |= 256;
        tickLabelPosition_ = value;
      }
    }
    /// <summary>Gets whether the "tick_label_position" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTickLabelPosition {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "tick_label_position" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTickLabelPosition() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "cross_between" field.</summary>
    public const int CrossBetweenFieldNumber = 15;
    private global::Bradavel.Coworker.Pptx.CrossBetween crossBetween_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.CrossBetween CrossBetween {
      // Mask 512 for field 15. This is the highest field number whose tag, 120, encodes in a
      // single varint byte.
      get { if ((_hasBits0 & 512) != 0) { return crossBetween_; } else { return CrossBetweenDefaultValue; } }
      set {
        _hasBits0 |= 512;
        crossBetween_ = value;
      }
    }
    /// <summary>Gets whether the "cross_between" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCrossBetween {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "cross_between" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCrossBetween() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "crosses" field.</summary>
    public const int CrossesFieldNumber = 16;
    private global::Bradavel.Coworker.Pptx.Crosses crosses_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Crosses Crosses {
      // Mask 1024 for field 16. This is the first field whose tag, 128, needs two varint bytes,
      // which changes its size arithmetic to 2 plus the payload.
      get { if ((_hasBits0 & 1024) != 0) { return crosses_; } else { return CrossesDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        crosses_ = value;
      }
    }
    /// <summary>Gets whether the "crosses" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCrosses {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "crosses" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCrosses() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "cross_value" field.</summary>
    public const int CrossValueFieldNumber = 17;
    private double crossValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CrossValue {
      // Mask 2048. Stored as a full double, with no range check, so NaN and infinities are kept
      // and written as their bit patterns.
      get { if ((_hasBits0 & 2048) != 0) { return crossValue_; } else { return CrossValueDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        crossValue_ = value;
      }
    }
    /// <summary>Gets whether the "cross_value" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCrossValue {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "cross_value" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCrossValue() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "deleted" field.</summary>
    public const int DeletedFieldNumber = 18;
    private bool deleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Deleted {
      // Mask 4096. An absent Deleted and an explicit false both read as false. HasDeleted is the
      // only way to tell them apart.
      get { if ((_hasBits0 & 4096) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        deleted_ = value;
      }
    }
    /// <summary>Gets whether the "deleted" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasDeleted {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "deleted" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDeleted() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 19;
    /// <summary>
    /// Backing string with null-based presence. It has no bit, unlike the numeric fields around it.
    /// </summary>
    private string title_;
    /// <summary>
    /// Title
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      // An absent Title reads as TitleDefaultValue, so the getter never returns null.
      get { return title_ ?? TitleDefaultValue; }
      set {
        // Null throws through CheckNotNull, so ClearTitle is the only way to make the field absent
        // again.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "title" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTitle {
      // True for any non-null string, including an empty one, because presence is null-based.
      get { return title_ != null; }
    }
    /// <summary>Clears the value of the "title" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTitle() {
      title_ = null;
    }

    /// <summary>Field number for the "title_text_style" field.</summary>
    public const int TitleTextStyleFieldNumber = 20;
    /// <summary>
    /// A second TextStyle instance, separate from textStyle_. It is written under field 20, whose
    /// two-byte tag is 162, 1.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextStyle titleTextStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TextStyle TitleTextStyle {
      get { return titleTextStyle_; }
      set {
        titleTextStyle_ = value;
      }
    }

    /// <summary>Field number for the "tick_label_interval" field.</summary>
    public const int TickLabelIntervalFieldNumber = 22;
    private uint tickLabelInterval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TickLabelInterval {
      // Mask 16384 for field 22. The uint has no range check, so any 32-bit value is stored and
      // written as a varint.
      get { if ((_hasBits0 & 16384) != 0) { return tickLabelInterval_; } else { return TickLabelIntervalDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        tickLabelInterval_ = value;
      }
    }
    /// <summary>Gets whether the "tick_label_interval" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTickLabelInterval {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "tick_label_interval" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTickLabelInterval() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "tick_mark_interval" field.</summary>
    public const int TickMarkIntervalFieldNumber = 23;
    private uint tickMarkInterval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TickMarkInterval {
      // Mask 32768 for field 23. Its value is independent of TickLabelInterval even though both
      // hold uint intervals.
      get { if ((_hasBits0 & 32768) != 0) { return tickMarkInterval_; } else { return TickMarkIntervalDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        tickMarkInterval_ = value;
      }
    }
    /// <summary>Gets whether the "tick_mark_interval" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTickMarkInterval {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "tick_mark_interval" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTickMarkInterval() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 24;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      // Mask 65536. Id and CrossingAxisId are plain uints that this class stores without checking
      // one against the other.
      get { if ((_hasBits0 & 65536) != 0) { return id_; } else { return IdDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        id_ = value;
      }
    }
    /// <summary>Gets whether the "id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasId {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearId() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "kind" field.</summary>
    public const int KindFieldNumber = 25;
    private global::Bradavel.Coworker.Pptx.Axis.Types.AxisKind kind_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.AxisKind Kind {
      // Mask 131072. An absent Kind reads as AxisKind.Unspecified, member 0 of the nested enum.
      get { if ((_hasBits0 & 131072) != 0) { return kind_; } else { return KindDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        kind_ = value;
      }
    }
    /// <summary>Gets whether the "kind" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasKind {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "kind" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearKind() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "crossing_axis_id" field.</summary>
    public const int CrossingAxisIdFieldNumber = 26;
    private uint crossingAxisId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CrossingAxisId {
      // Mask 262144. Like Id, the value is kept as given; nothing here checks that it matches the
      // Id of any other Axis.
      get { if ((_hasBits0 & 262144) != 0) { return crossingAxisId_; } else { return CrossingAxisIdDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        crossingAxisId_ = value;
      }
    }
    /// <summary>Gets whether the "crossing_axis_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCrossingAxisId {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "crossing_axis_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCrossingAxisId() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "category_gap_width" field.</summary>
    public const int CategoryGapWidthFieldNumber = 27;
    private double categoryGapWidth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CategoryGapWidth {
      // Mask 524288 for field 27, a double compared and hashed by bit pattern like the other
      // doubles.
      get { if ((_hasBits0 & 524288) != 0) { return categoryGapWidth_; } else { return CategoryGapWidthDefaultValue; } }
      set {
        _hasBits0 |= 524288;
        categoryGapWidth_ = value;
      }
    }
    /// <summary>Gets whether the "category_gap_width" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCategoryGapWidth {
      get { return (_hasBits0 & 524288) != 0; }
    }
    /// <summary>Clears the value of the "category_gap_width" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCategoryGapWidth() {
      _hasBits0 &= ~524288;
    }

    /// <summary>Field number for the "unit" field.</summary>
    public const int UnitFieldNumber = 28;
    private global::Bradavel.Coworker.Pptx.Axis.Types.AxisUnit unit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.AxisUnit Unit {
      // Mask 1048576. The nested AxisUnit enum has only Unspecified and Percentage, but any int
      // read from the wire is kept.
      get { if ((_hasBits0 & 1048576) != 0) { return unit_; } else { return UnitDefaultValue; } }
      set {
        _hasBits0 |= 1048576;
        unit_ = value;
      }
    }
    /// <summary>Gets whether the "unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasUnit {
      get { return (_hasBits0 & 1048576) != 0; }
    }
    /// <summary>Clears the value of the "unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearUnit() {
      _hasBits0 &= ~1048576;
    }

    /// <summary>Field number for the "log_base" field.</summary>
    public const int LogBaseFieldNumber = 29;
    private double logBase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LogBase {
      // Mask 2097152. The value is stored without validation, so 0, negative and non-finite values
      // are all accepted and written.
      get { if ((_hasBits0 & 2097152) != 0) { return logBase_; } else { return LogBaseDefaultValue; } }
      set {
        _hasBits0 |= 2097152;
        logBase_ = value;
      }
    }
    /// <summary>Gets whether the "log_base" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasLogBase {
      get { return (_hasBits0 & 2097152) != 0; }
    }
    /// <summary>Clears the value of the "log_base" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLogBase() {
      _hasBits0 &= ~2097152;
    }

    /// <summary>Field number for the "base_time_unit" field.</summary>
    public const int BaseTimeUnitFieldNumber = 30;
    private global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit baseTimeUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit BaseTimeUnit {
      // Mask 4194304. BaseTimeUnit, MajorTimeUnit and MinorTimeUnit share the nested TimeUnit enum
      // but have separate bits.
      get { if ((_hasBits0 & 4194304) != 0) { return baseTimeUnit_; } else { return BaseTimeUnitDefaultValue; } }
      set {
        _hasBits0 |= 4194304;
        baseTimeUnit_ = value;
      }
    }
    /// <summary>Gets whether the "base_time_unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasBaseTimeUnit {
      get { return (_hasBits0 & 4194304) != 0; }
    }
    /// <summary>Clears the value of the "base_time_unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearBaseTimeUnit() {
      _hasBits0 &= ~4194304;
    }

    /// <summary>Field number for the "major_time_unit" field.</summary>
    public const int MajorTimeUnitFieldNumber = 31;
    private global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit majorTimeUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit MajorTimeUnit {
      // Mask 8388608 for field 31, which is the last field whose tag second byte is 1, encoded as
      // 248, 1.
      get { if ((_hasBits0 & 8388608) != 0) { return majorTimeUnit_; } else { return MajorTimeUnitDefaultValue; } }
      set {
        _hasBits0 |= 8388608;
        majorTimeUnit_ = value;
      }
    }
    /// <summary>Gets whether the "major_time_unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMajorTimeUnit {
      get { return (_hasBits0 & 8388608) != 0; }
    }
    /// <summary>Clears the value of the "major_time_unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMajorTimeUnit() {
      _hasBits0 &= ~8388608;
    }

    /// <summary>Field number for the "minor_time_unit" field.</summary>
    public const int MinorTimeUnitFieldNumber = 32;
    private global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit minorTimeUnit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit MinorTimeUnit {
      // Mask 16777216 for field 32. Its tag, 256, is the first whose second varint byte is 2.
      get { if ((_hasBits0 & 16777216) != 0) { return minorTimeUnit_; } else { return MinorTimeUnitDefaultValue; } }
      set {
        _hasBits0 |= 16777216;
        minorTimeUnit_ = value;
      }
    }
    /// <summary>Gets whether the "minor_time_unit" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMinorTimeUnit {
      get { return (_hasBits0 & 16777216) != 0; }
    }
    /// <summary>Clears the value of the "minor_time_unit" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMinorTimeUnit() {
      _hasBits0 &= ~16777216;
    }

    /// <summary>Field number for the "title_manual_layout" field.</summary>
    public const int TitleManualLayoutFieldNumber = 33;
    /// <summary>
    /// Message field with null-based presence. A merge or parse creates it on first use and then
    /// merges into it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.ManualLayout titleManualLayout_;
    /// <summary>
    /// Title
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.ManualLayout TitleManualLayout {
      get { return titleManualLayout_; }
      set {
        titleManualLayout_ = value;
      }
    }

    /// <summary>Field number for the "display_units" field.</summary>
    public const int DisplayUnitsFieldNumber = 34;
    /// <summary>
    /// Null means absent. A non-null empty instance still counts as present and is written with a
    /// zero-length payload.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.AxisDisplayUnits displayUnits_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.AxisDisplayUnits DisplayUnits {
      get { return displayUnits_; }
      set {
        displayUnits_ = value;
      }
    }

    /// <summary>Field number for the "title_text" field.</summary>
    public const int TitleTextFieldNumber = 35;
    /// <summary>
    /// Another message field. Its tag is 282 (field 35, length-delimited), written as bytes 154, 2.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.ChartText titleText_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.ChartText TitleText {
      get { return titleText_; }
      set {
        titleText_ = value;
      }
    }

    /// <summary>Field number for the "title_overlay" field.</summary>
    public const int TitleOverlayFieldNumber = 36;
    private bool titleOverlay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool TitleOverlay {
      // Mask 33554432 for field 36. Like the other bools, an explicit false is written, while an
      // absent value is not.
      get { if ((_hasBits0 & 33554432) != 0) { return titleOverlay_; } else { return TitleOverlayDefaultValue; } }
      set {
        _hasBits0 |= 33554432;
        titleOverlay_ = value;
      }
    }
    /// <summary>Gets whether the "title_overlay" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasTitleOverlay {
      get { return (_hasBits0 & 33554432) != 0; }
    }
    /// <summary>Clears the value of the "title_overlay" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearTitleOverlay() {
      _hasBits0 &= ~33554432;
    }

    /// <summary>Field number for the "label_offset_percent" field.</summary>
    public const int LabelOffsetPercentFieldNumber = 37;
    private uint labelOffsetPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LabelOffsetPercent {
      // Mask 67108864. The uint is stored without any upper bound, so values above 100 are kept as
      // given.
      get { if ((_hasBits0 & 67108864) != 0) { return labelOffsetPercent_; } else { return LabelOffsetPercentDefaultValue; } }
      set {
        _hasBits0 |= 67108864;
        labelOffsetPercent_ = value;
      }
    }
    /// <summary>Gets whether the "label_offset_percent" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasLabelOffsetPercent {
      get { return (_hasBits0 & 67108864) != 0; }
    }
    /// <summary>Clears the value of the "label_offset_percent" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLabelOffsetPercent() {
      _hasBits0 &= ~67108864;
    }

    /// <summary>Field number for the "label_alignment" field.</summary>
    public const int LabelAlignmentFieldNumber = 38;
    private global::Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment labelAlignment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment LabelAlignment {
      // Mask 134217728. An absent value reads as the nested LabelAlignment.Unspecified member.
      get { if ((_hasBits0 & 134217728) != 0) { return labelAlignment_; } else { return LabelAlignmentDefaultValue; } }
      set {
        _hasBits0 |= 134217728;
        labelAlignment_ = value;
      }
    }
    /// <summary>Gets whether the "label_alignment" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasLabelAlignment {
      get { return (_hasBits0 & 134217728) != 0; }
    }
    /// <summary>Clears the value of the "label_alignment" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLabelAlignment() {
      _hasBits0 &= ~134217728;
    }

    /// <summary>Field number for the "no_multi_level_labels" field.</summary>
    public const int NoMultiLevelLabelsFieldNumber = 39;
    private bool noMultiLevelLabels_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool NoMultiLevelLabels {
      // Mask 268435456, bit 28, is the highest mask in use, so bits 29 to 31 of _hasBits0 remain
      // free.
      get { if ((_hasBits0 & 268435456) != 0) { return noMultiLevelLabels_; } else { return NoMultiLevelLabelsDefaultValue; } }
      set {
        _hasBits0 |= 268435456;
        noMultiLevelLabels_ = value;
      }
    }
    /// <summary>Gets whether the "no_multi_level_labels" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasNoMultiLevelLabels {
      get { return (_hasBits0 & 268435456) != 0; }
    }
    /// <summary>Clears the value of the "no_multi_level_labels" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearNoMultiLevelLabels() {
      _hasBits0 &= ~268435456;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any non-Axis argument into null, which the typed overload answers with
      // false.
      return Equals(other as Axis);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Axis other) {
      // A null other is never equal. Comparing with itself short-circuits to true before any field
      // is read.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Sub-messages compare through their own Equals. Two nulls are equal, and null against a
      // non-null instance is unequal.
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(Line, other.Line)) return false;
      // Doubles compare by bit pattern, so a NaN equals a NaN with identical bits, while 0.0 and
      // -0.0 differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Min, other.Min)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Max, other.Max)) return false;
      if (!object.Equals(MajorGridlines, other.MajorGridlines)) return false;
      if (!object.Equals(MinorGridlines, other.MinorGridlines)) return false;
      // Comparison goes through the properties, so an absent field and one explicitly set to its
      // default read the same here. For example, an unset NumberFormatCode matches one set to the
      // empty string.
      if (NumberFormatCode != other.NumberFormatCode) return false;
      if (NumberFormatSourceLinked != other.NumberFormatSourceLinked) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MajorUnit, other.MajorUnit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MinorUnit, other.MinorUnit)) return false;
      if (Position != other.Position) return false;
      if (Orientation != other.Orientation) return false;
      if (MajorTickMark != other.MajorTickMark) return false;
      if (MinorTickMark != other.MinorTickMark) return false;
      if (TickLabelPosition != other.TickLabelPosition) return false;
      if (CrossBetween != other.CrossBetween) return false;
      if (Crosses != other.Crosses) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CrossValue, other.CrossValue)) return false;
      if (Deleted != other.Deleted) return false;
      if (Title != other.Title) return false;
      if (!object.Equals(TitleTextStyle, other.TitleTextStyle)) return false;
      if (TickLabelInterval != other.TickLabelInterval) return false;
      if (TickMarkInterval != other.TickMarkInterval) return false;
      if (Id != other.Id) return false;
      if (Kind != other.Kind) return false;
      if (CrossingAxisId != other.CrossingAxisId) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CategoryGapWidth, other.CategoryGapWidth)) return false;
      if (Unit != other.Unit) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LogBase, other.LogBase)) return false;
      if (BaseTimeUnit != other.BaseTimeUnit) return false;
      if (MajorTimeUnit != other.MajorTimeUnit) return false;
      if (MinorTimeUnit != other.MinorTimeUnit) return false;
      if (!object.Equals(TitleManualLayout, other.TitleManualLayout)) return false;
      if (!object.Equals(DisplayUnits, other.DisplayUnits)) return false;
      if (!object.Equals(TitleText, other.TitleText)) return false;
      if (TitleOverlay != other.TitleOverlay) return false;
      if (LabelOffsetPercent != other.LabelOffsetPercent) return false;
      if (LabelAlignment != other.LabelAlignment) return false;
      if (NoMultiLevelLabels != other.NoMultiLevelLabels) return false;
      // Unknown fields take part in equality. The static object.Equals treats two null sets as
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field's hash. XOR makes the result independent of the
      // order in which fields are visited.
      int hash = 1;
      // Sub-messages are tested through their backing fields, matching the null-based presence
      // used when writing.
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (line_ != null) hash ^= Line.GetHashCode();
      // The bitwise comparer's hash pairs with the bitwise equality used in Equals, so doubles
      // that compare equal hash alike.
      if (HasMin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Min);
      if (HasMax) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Max);
      if (majorGridlines_ != null) hash ^= MajorGridlines.GetHashCode();
      if (minorGridlines_ != null) hash ^= MinorGridlines.GetHashCode();
      if (HasNumberFormatCode) hash ^= NumberFormatCode.GetHashCode();
      if (HasNumberFormatSourceLinked) hash ^= NumberFormatSourceLinked.GetHashCode();
      if (HasMajorUnit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MajorUnit);
      if (HasMinorUnit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MinorUnit);
      if (HasPosition) hash ^= Position.GetHashCode();
      if (HasOrientation) hash ^= Orientation.GetHashCode();
      if (HasMajorTickMark) hash ^= MajorTickMark.GetHashCode();
      if (HasMinorTickMark) hash ^= MinorTickMark.GetHashCode();
      if (HasTickLabelPosition) hash ^= TickLabelPosition.GetHashCode();
      if (HasCrossBetween) hash ^= CrossBetween.GetHashCode();
      if (HasCrosses) hash ^= Crosses.GetHashCode();
      if (HasCrossValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CrossValue);
      if (HasDeleted) hash ^= Deleted.GetHashCode();
      if (HasTitle) hash ^= Title.GetHashCode();
      if (titleTextStyle_ != null) hash ^= TitleTextStyle.GetHashCode();
      if (HasTickLabelInterval) hash ^= TickLabelInterval.GetHashCode();
      if (HasTickMarkInterval) hash ^= TickMarkInterval.GetHashCode();
      if (HasId) hash ^= Id.GetHashCode();
      if (HasKind) hash ^= Kind.GetHashCode();
      if (HasCrossingAxisId) hash ^= CrossingAxisId.GetHashCode();
      if (HasCategoryGapWidth) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CategoryGapWidth);
      if (HasUnit) hash ^= Unit.GetHashCode();
      if (HasLogBase) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LogBase);
      if (HasBaseTimeUnit) hash ^= BaseTimeUnit.GetHashCode();
      if (HasMajorTimeUnit) hash ^= MajorTimeUnit.GetHashCode();
      if (HasMinorTimeUnit) hash ^= MinorTimeUnit.GetHashCode();
      if (titleManualLayout_ != null) hash ^= TitleManualLayout.GetHashCode();
      if (displayUnits_ != null) hash ^= DisplayUnits.GetHashCode();
      if (titleText_ != null) hash ^= TitleText.GetHashCode();
      if (HasTitleOverlay) hash ^= TitleOverlay.GetHashCode();
      if (HasLabelOffsetPercent) hash ^= LabelOffsetPercent.GetHashCode();
      if (HasLabelAlignment) hash ^= LabelAlignment.GetHashCode();
      if (HasNoMultiLevelLabels) hash ^= NoMultiLevelLabels.GetHashCode();
      // Unknown fields are added only when the set exists, consistent with their null state until
      // the first unknown tag.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering through the diagnostic formatter, meant for debugging output
      // rather than the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each present field goes out as its tag and then its payload. The tag is the field number
      // shifted left three bits, OR'd with the wire type. For example, 10 is 1 shifted left 3, OR
      // 2: field 1, length-prefixed.
      if (textStyle_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(TextStyle);
      }
      if (line_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Line);
      }
      if (HasMin) {
        // 25 is 3 shifted left 3, OR 1: field 3 with the 64-bit wire type. It is followed by the
        // eight raw bytes of the double.
        output.WriteRawTag(25);
        output.WriteDouble(Min);
      }
      if (HasMax) {
        output.WriteRawTag(33);
        output.WriteDouble(Max);
      }
      if (majorGridlines_ != null) {
        // 42 is 5 shifted left 3, OR 2. The nested Line is written with its length prefix ahead of
        // its bytes.
        output.WriteRawTag(42);
        output.WriteMessage(MajorGridlines);
      }
      if (minorGridlines_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(MinorGridlines);
      }
      if (HasNumberFormatCode) {
        // 58 is 7 shifted left 3, OR 2. The string is written as a length followed by its UTF-8
        // bytes.
        output.WriteRawTag(58);
        output.WriteString(NumberFormatCode);
      }
      if (HasMajorUnit) {
        output.WriteRawTag(65);
        output.WriteDouble(MajorUnit);
      }
      if (HasMinorUnit) {
        output.WriteRawTag(73);
        output.WriteDouble(MinorUnit);
      }
      if (HasPosition) {
        // 80 is 10 shifted left 3, OR 0: field 10 as a varint.
        output.WriteRawTag(80);
        // The enum is written as its int value, so a number with no named member goes out
        // unchanged.
        output.WriteEnum((int) Position);
      }
      if (HasOrientation) {
        output.WriteRawTag(88);
        output.WriteEnum((int) Orientation);
      }
      if (HasMajorTickMark) {
        output.WriteRawTag(96);
        output.WriteEnum((int) MajorTickMark);
      }
      if (HasMinorTickMark) {
        output.WriteRawTag(104);
        output.WriteEnum((int) MinorTickMark);
      }
      if (HasTickLabelPosition) {
        output.WriteRawTag(112);
        output.WriteEnum((int) TickLabelPosition);
      }
      if (HasCrossBetween) {
        output.WriteRawTag(120);
        output.WriteEnum((int) CrossBetween);
      }
      if (HasCrosses) {
        // Field 16 gives tag 128, which is too large for one varint byte, so it is written as the
        // two bytes 128, 1. Every later field also needs two tag bytes.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) Crosses);
      }
      if (HasCrossValue) {
        // 137 is 17 shifted left 3, OR 1. In varint form that is the bytes 137, 1, followed by
        // eight bytes of double.
        output.WriteRawTag(137, 1);
        output.WriteDouble(CrossValue);
      }
      if (HasDeleted) {
        output.WriteRawTag(144, 1);
        output.WriteBool(Deleted);
      }
      if (HasTitle) {
        output.WriteRawTag(154, 1);
        output.WriteString(Title);
      }
      if (titleTextStyle_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(TitleTextStyle);
      }
      // Field 21 is written here, between fields 20 and 22, because output follows field-number
      // order. Its tag 168 (21 shifted left 3) needs two bytes.
      if (HasNumberFormatSourceLinked) {
        output.WriteRawTag(168, 1);
        output.WriteBool(NumberFormatSourceLinked);
      }
      if (HasTickLabelInterval) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(TickLabelInterval);
      }
      if (HasTickMarkInterval) {
        output.WriteRawTag(184, 1);
        output.WriteUInt32(TickMarkInterval);
      }
      if (HasId) {
        output.WriteRawTag(192, 1);
        output.WriteUInt32(Id);
      }
      if (HasKind) {
        output.WriteRawTag(200, 1);
        output.WriteEnum((int) Kind);
      }
      if (HasCrossingAxisId) {
        output.WriteRawTag(208, 1);
        output.WriteUInt32(CrossingAxisId);
      }
      if (HasCategoryGapWidth) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(CategoryGapWidth);
      }
      if (HasUnit) {
        output.WriteRawTag(224, 1);
        output.WriteEnum((int) Unit);
      }
      if (HasLogBase) {
        output.WriteRawTag(233, 1);
        output.WriteDouble(LogBase);
      }
      if (HasBaseTimeUnit) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) BaseTimeUnit);
      }
      if (HasMajorTimeUnit) {
        output.WriteRawTag(248, 1);
        output.WriteEnum((int) MajorTimeUnit);
      }
      if (HasMinorTimeUnit) {
        // Field 32 gives tag 256, which encodes as 128, 2; the second varint byte now carries 2.
        output.WriteRawTag(128, 2);
        output.WriteEnum((int) MinorTimeUnit);
      }
      if (titleManualLayout_ != null) {
        // 138, 2 decodes to 266, which is 33 shifted left 3, OR 2: the length-prefixed
        // TitleManualLayout.
        output.WriteRawTag(138, 2);
        output.WriteMessage(TitleManualLayout);
      }
      if (displayUnits_ != null) {
        output.WriteRawTag(146, 2);
        output.WriteMessage(DisplayUnits);
      }
      if (titleText_ != null) {
        output.WriteRawTag(154, 2);
        output.WriteMessage(TitleText);
      }
      if (HasTitleOverlay) {
        output.WriteRawTag(160, 2);
        output.WriteBool(TitleOverlay);
      }
      if (HasLabelOffsetPercent) {
        output.WriteRawTag(168, 2);
        output.WriteUInt32(LabelOffsetPercent);
      }
      if (HasLabelAlignment) {
        output.WriteRawTag(176, 2);
        output.WriteEnum((int) LabelAlignment);
      }
      if (HasNoMultiLevelLabels) {
        output.WriteRawTag(184, 2);
        output.WriteBool(NoMultiLevelLabels);
      }
      // Unknown fields are written after all known fields, in the form in which they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every present field adds its tag length plus its payload length. Tag lengths here must
      // match InternalWriteTo: 1 byte for fields 1 to 15, 2 bytes from field 16 on.
      int size = 0;
      if (textStyle_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested bytes, so the 1 here
        // is only the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (line_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Line);
      }
      if (HasMin) {
        // A double is a 1-byte tag plus a fixed 8 bytes, so a present Min adds 9.
        size += 1 + 8;
      }
      if (HasMax) {
        size += 1 + 8;
      }
      if (majorGridlines_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MajorGridlines);
      }
      if (minorGridlines_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinorGridlines);
      }
      if (HasNumberFormatCode) {
        // ComputeStringSize includes the length prefix. An empty present string adds 1 plus 1,
        // which is 2.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NumberFormatCode);
      }
      if (HasNumberFormatSourceLinked) {
        // Field 21's tag, 168, takes 2 bytes and a bool takes 1, giving 3. Its place in this list
        // does not matter, because the result is a sum.
        size += 2 + 1;
      }
      if (HasMajorUnit) {
        size += 1 + 8;
      }
      if (HasMinorUnit) {
        size += 1 + 8;
      }
      if (HasPosition) {
        // Enums size as varints: 0 to 127 take one byte, and a negative value is sign-extended to
        // ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Position);
      }
      if (HasOrientation) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Orientation);
      }
      if (HasMajorTickMark) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MajorTickMark);
      }
      if (HasMinorTickMark) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MinorTickMark);
      }
      if (HasTickLabelPosition) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TickLabelPosition);
      }
      if (HasCrossBetween) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CrossBetween);
      }
      if (HasCrosses) {
        // From field 16 on, the tag costs 2 bytes, so Crosses with a small value adds 2 plus 1,
        // which is 3.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Crosses);
      }
      if (HasCrossValue) {
        // CrossValue adds 2 tag bytes plus 8 payload bytes, which is 10.
        size += 2 + 8;
      }
      if (HasDeleted) {
        size += 2 + 1;
      }
      if (HasTitle) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (titleTextStyle_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TitleTextStyle);
      }
      if (HasTickLabelInterval) {
        // A uint varint takes 1 to 5 bytes: 127 fits in one byte, and 128 needs two.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TickLabelInterval);
      }
      if (HasTickMarkInterval) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TickMarkInterval);
      }
      if (HasId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (HasKind) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
      }
      if (HasCrossingAxisId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CrossingAxisId);
      }
      if (HasCategoryGapWidth) {
        size += 2 + 8;
      }
      if (HasUnit) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Unit);
      }
      if (HasLogBase) {
        size += 2 + 8;
      }
      if (HasBaseTimeUnit) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BaseTimeUnit);
      }
      if (HasMajorTimeUnit) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MajorTimeUnit);
      }
      if (HasMinorTimeUnit) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MinorTimeUnit);
      }
      if (titleManualLayout_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TitleManualLayout);
      }
      if (displayUnits_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DisplayUnits);
      }
      if (titleText_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(TitleText);
      }
      if (HasTitleOverlay) {
        size += 2 + 1;
      }
      if (HasLabelOffsetPercent) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LabelOffsetPercent);
      }
      if (HasLabelAlignment) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LabelAlignment);
      }
      if (HasNoMultiLevelLabels) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        // Unknown fields report their own encoded size, tags included.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Folds another Axis into this one. Fields present in other overwrite, absent ones leave this
    /// object unchanged, and sub-messages merge field by field rather than being replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Axis other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.textStyle_ != null) {
        // An absent local sub-message is first created empty so the merge has a target. The
        // source's instance is never adopted, so later edits to other do not show up here.
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.line_ != null) {
        if (line_ == null) {
          Line = new global::Bradavel.Coworker.Pptx.Line();
        }
        Line.MergeFrom(other.Line);
      }
      if (other.HasMin) {
        // Assigning through the setter also sets the presence bit, so the merged field becomes
        // present here too.
        Min = other.Min;
      }
      if (other.HasMax) {
        Max = other.Max;
      }
      if (other.majorGridlines_ != null) {
        if (majorGridlines_ == null) {
          MajorGridlines = new global::Bradavel.Coworker.Pptx.Line();
        }
        MajorGridlines.MergeFrom(other.MajorGridlines);
      }
      if (other.minorGridlines_ != null) {
        if (minorGridlines_ == null) {
          MinorGridlines = new global::Bradavel.Coworker.Pptx.Line();
        }
        MinorGridlines.MergeFrom(other.MinorGridlines);
      }
      if (other.HasNumberFormatCode) {
        // Presence in other means a non-null string, so the setter's null check always passes
        // here.
        NumberFormatCode = other.NumberFormatCode;
      }
      if (other.HasNumberFormatSourceLinked) {
        NumberFormatSourceLinked = other.NumberFormatSourceLinked;
      }
      if (other.HasMajorUnit) {
        MajorUnit = other.MajorUnit;
      }
      if (other.HasMinorUnit) {
        MinorUnit = other.MinorUnit;
      }
      if (other.HasPosition) {
        Position = other.Position;
      }
      if (other.HasOrientation) {
        Orientation = other.Orientation;
      }
      if (other.HasMajorTickMark) {
        MajorTickMark = other.MajorTickMark;
      }
      if (other.HasMinorTickMark) {
        MinorTickMark = other.MinorTickMark;
      }
      if (other.HasTickLabelPosition) {
        TickLabelPosition = other.TickLabelPosition;
      }
      if (other.HasCrossBetween) {
        CrossBetween = other.CrossBetween;
      }
      if (other.HasCrosses) {
        Crosses = other.Crosses;
      }
      if (other.HasCrossValue) {
        CrossValue = other.CrossValue;
      }
      if (other.HasDeleted) {
        Deleted = other.Deleted;
      }
      if (other.HasTitle) {
        Title = other.Title;
      }
      if (other.titleTextStyle_ != null) {
        if (titleTextStyle_ == null) {
          TitleTextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TitleTextStyle.MergeFrom(other.TitleTextStyle);
      }
      if (other.HasTickLabelInterval) {
        TickLabelInterval = other.TickLabelInterval;
      }
      if (other.HasTickMarkInterval) {
        TickMarkInterval = other.TickMarkInterval;
      }
      if (other.HasId) {
        Id = other.Id;
      }
      if (other.HasKind) {
        Kind = other.Kind;
      }
      if (other.HasCrossingAxisId) {
        CrossingAxisId = other.CrossingAxisId;
      }
      if (other.HasCategoryGapWidth) {
        CategoryGapWidth = other.CategoryGapWidth;
      }
      if (other.HasUnit) {
        Unit = other.Unit;
      }
      if (other.HasLogBase) {
        LogBase = other.LogBase;
      }
      if (other.HasBaseTimeUnit) {
        BaseTimeUnit = other.BaseTimeUnit;
      }
      if (other.HasMajorTimeUnit) {
        MajorTimeUnit = other.MajorTimeUnit;
      }
      if (other.HasMinorTimeUnit) {
        MinorTimeUnit = other.MinorTimeUnit;
      }
      if (other.titleManualLayout_ != null) {
        if (titleManualLayout_ == null) {
          TitleManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
        }
        TitleManualLayout.MergeFrom(other.TitleManualLayout);
      }
      if (other.displayUnits_ != null) {
        if (displayUnits_ == null) {
          DisplayUnits = new global::Bradavel.Coworker.Pptx.AxisDisplayUnits();
        }
        DisplayUnits.MergeFrom(other.DisplayUnits);
      }
      if (other.titleText_ != null) {
        if (titleText_ == null) {
          TitleText = new global::Bradavel.Coworker.Pptx.ChartText();
        }
        TitleText.MergeFrom(other.TitleText);
      }
      if (other.HasTitleOverlay) {
        TitleOverlay = other.TitleOverlay;
      }
      if (other.HasLabelOffsetPercent) {
        LabelOffsetPercent = other.LabelOffsetPercent;
      }
      if (other.HasLabelAlignment) {
        LabelAlignment = other.LabelAlignment;
      }
      if (other.HasNoMultiLevelLabels) {
        NoMultiLevelLabels = other.NoMultiLevelLabels;
      }
      // Unknown fields from both messages are combined rather than the local set being replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls back into InternalMergeFrom through the IBufferMessage interface.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current message limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are its wire type, and 4 marks the end of a group. Returning
      // here hands control back to whatever is reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Every tag not listed goes to the unknown-field set. That includes a known field
            // number arriving with a different wire type: field 3 sent as a varint has tag 24, not
            // 25, so it lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A second occurrence of field 1 merges into the existing TextStyle instead of
            // replacing it.
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 18: {
            if (line_ == null) {
              Line = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Line);
            break;
          }
          case 25: {
            // When a scalar field repeats in the input, each read overwrites the last, so the
            // final occurrence wins.
            Min = input.ReadDouble();
            break;
          }
          case 33: {
            Max = input.ReadDouble();
            break;
          }
          case 42: {
            if (majorGridlines_ == null) {
              MajorGridlines = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(MajorGridlines);
            break;
          }
          case 50: {
            if (minorGridlines_ == null) {
              MinorGridlines = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(MinorGridlines);
            break;
          }
          case 58: {
            NumberFormatCode = input.ReadString();
            break;
          }
          case 65: {
            MajorUnit = input.ReadDouble();
            break;
          }
          case 73: {
            MinorUnit = input.ReadDouble();
            break;
          }
          case 80: {
            // The int read is cast without being checked against AxisPosition's members, so an
            // unlisted number is stored as is and later written back unchanged.
            Position = (global::Bradavel.Coworker.Pptx.AxisPosition) input.ReadEnum();
            break;
          }
          case 88: {
            Orientation = (global::Bradavel.Coworker.Pptx.AxisOrientation) input.ReadEnum();
            break;
          }
          case 96: {
            MajorTickMark = (global::Bradavel.Coworker.Pptx.TickMark) input.ReadEnum();
            break;
          }
          case 104: {
            MinorTickMark = (global::Bradavel.Coworker.Pptx.TickMark) input.ReadEnum();
            break;
          }
          case 112: {
            TickLabelPosition = (global::Bradavel.Coworker.Pptx.TickLabelPosition) input.ReadEnum();
            break;
          }
          case 120: {
            CrossBetween = (global::Bradavel.Coworker.Pptx.CrossBetween) input.ReadEnum();
            break;
          }
          // ReadTag returns the whole decoded tag, so the two-byte tag 128, 1 is matched here as
          // the single number 128, which is field 16.
          case 128: {
            Crosses = (global::Bradavel.Coworker.Pptx.Crosses) input.ReadEnum();
            break;
          }
          case 137: {
            CrossValue = input.ReadDouble();
            break;
          }
          case 144: {
            Deleted = input.ReadBool();
            break;
          }
          case 154: {
            Title = input.ReadString();
            break;
          }
          case 162: {
            if (titleTextStyle_ == null) {
              TitleTextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TitleTextStyle);
            break;
          }
          case 168: {
            NumberFormatSourceLinked = input.ReadBool();
            break;
          }
          case 176: {
            TickLabelInterval = input.ReadUInt32();
            break;
          }
          case 184: {
            TickMarkInterval = input.ReadUInt32();
            break;
          }
          case 192: {
            Id = input.ReadUInt32();
            break;
          }
          case 200: {
            Kind = (global::Bradavel.Coworker.Pptx.Axis.Types.AxisKind) input.ReadEnum();
            break;
          }
          case 208: {
            CrossingAxisId = input.ReadUInt32();
            break;
          }
          case 217: {
            CategoryGapWidth = input.ReadDouble();
            break;
          }
          case 224: {
            Unit = (global::Bradavel.Coworker.Pptx.Axis.Types.AxisUnit) input.ReadEnum();
            break;
          }
          case 233: {
            LogBase = input.ReadDouble();
            break;
          }
          case 240: {
            BaseTimeUnit = (global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit) input.ReadEnum();
            break;
          }
          case 248: {
            MajorTimeUnit = (global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit) input.ReadEnum();
            break;
          }
          // 256 is 32 shifted left 3, OR 0: field 32 as a varint, the first tag that needs two
          // varint bytes ending in 2.
          case 256: {
            MinorTimeUnit = (global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit) input.ReadEnum();
            break;
          }
          case 266: {
            if (titleManualLayout_ == null) {
              TitleManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
            }
            input.ReadMessage(TitleManualLayout);
            break;
          }
          case 274: {
            if (displayUnits_ == null) {
              DisplayUnits = new global::Bradavel.Coworker.Pptx.AxisDisplayUnits();
            }
            input.ReadMessage(DisplayUnits);
            break;
          }
          case 282: {
            if (titleText_ == null) {
              TitleText = new global::Bradavel.Coworker.Pptx.ChartText();
            }
            input.ReadMessage(TitleText);
            break;
          }
          case 288: {
            TitleOverlay = input.ReadBool();
            break;
          }
          case 296: {
            LabelOffsetPercent = input.ReadUInt32();
            break;
          }
          case 304: {
            LabelAlignment = (global::Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment) input.ReadEnum();
            break;
          }
          // 312 is 39 shifted left 3: field 39, the highest field number this message reads.
          case 312: {
            NoMultiLevelLabels = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Axis message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Member 0, Unspecified, is also what Kind returns when the field is absent.
      /// </summary>
      public enum AxisKind {
        [pbr::OriginalName("AXIS_KIND_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("AXIS_KIND_CATEGORY")] Category = 1,
        [pbr::OriginalName("AXIS_KIND_DATE")] Date = 2,
        [pbr::OriginalName("AXIS_KIND_VALUE")] Value = 3,
        [pbr::OriginalName("AXIS_KIND_SERIES")] Series = 4,
      }

      /// <summary>
      /// Any int outside these two members is still accepted on read and kept in unit_.
      /// </summary>
      public enum AxisUnit {
        [pbr::OriginalName("AXIS_UNIT_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("AXIS_UNIT_PERCENTAGE")] Percentage = 1,
      }

      /// <summary>
      /// Shared by BaseTimeUnit, MajorTimeUnit and MinorTimeUnit, each of which defaults to
      /// Unspecified when absent.
      /// </summary>
      public enum TimeUnit {
        [pbr::OriginalName("TIME_UNIT_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("TIME_UNIT_DAYS")] Days = 1,
        [pbr::OriginalName("TIME_UNIT_MONTHS")] Months = 2,
        [pbr::OriginalName("TIME_UNIT_YEARS")] Years = 3,
      }

      /// <summary>
      /// Unspecified is 0, so an explicit Unspecified and an absent field read the same, and differ
      /// only through HasLabelAlignment.
      /// </summary>
      public enum LabelAlignment {
        [pbr::OriginalName("LABEL_ALIGNMENT_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("LABEL_ALIGNMENT_CENTER")] Center = 1,
        [pbr::OriginalName("LABEL_ALIGNMENT_LEFT")] Left = 2,
        [pbr::OriginalName("LABEL_ALIGNMENT_RIGHT")] Right = 3,
      }

    }
    #endregion
    /// <summary>
    /// The factory builds an empty Axis with every presence bit clear and every sub-message null,
    /// which parsing then fills in.
    /// </summary>
    private static readonly pb::MessageParser<Axis> _parser = new pb::MessageParser<Axis>(() => new Axis());

    /// <summary>
    /// Getters return these fallbacks whenever a field's presence bit is clear or its string is
    /// null. Each is the zero value of its type or the Unspecified member.
    /// </summary>
    private static readonly double MinDefaultValue = 0D;
    private static readonly double MaxDefaultValue = 0D;
    /// <summary>
    /// Both string defaults are empty, so NumberFormatCode and Title never return null.
    /// </summary>
    private static readonly string NumberFormatCodeDefaultValue = "";
    private static readonly bool NumberFormatSourceLinkedDefaultValue = false;
    private static readonly double MajorUnitDefaultValue = 0D;
    private static readonly double MinorUnitDefaultValue = 0D;
    private static readonly global::Bradavel.Coworker.Pptx.AxisPosition PositionDefaultValue = global::Bradavel.Coworker.Pptx.AxisPosition.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.AxisOrientation OrientationDefaultValue = global::Bradavel.Coworker.Pptx.AxisOrientation.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.TickMark MajorTickMarkDefaultValue = global::Bradavel.Coworker.Pptx.TickMark.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.TickMark MinorTickMarkDefaultValue = global::Bradavel.Coworker.Pptx.TickMark.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.TickLabelPosition TickLabelPositionDefaultValue = global::Bradavel.Coworker.Pptx.TickLabelPosition.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.CrossBetween CrossBetweenDefaultValue = global::Bradavel.Coworker.Pptx.CrossBetween.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.Crosses CrossesDefaultValue = global::Bradavel.Coworker.Pptx.Crosses.Unspecified;
    private static readonly double CrossValueDefaultValue = 0D;
    private static readonly bool DeletedDefaultValue = false;
    private static readonly string TitleDefaultValue = "";
    private static readonly uint TickLabelIntervalDefaultValue = 0;
    private static readonly uint TickMarkIntervalDefaultValue = 0;
    private static readonly uint IdDefaultValue = 0;
    /// <summary>
    /// Kind falls back to AxisKind.Unspecified, the 0 member of the nested enum.
    /// </summary>
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.AxisKind KindDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.AxisKind.Unspecified;
    private static readonly uint CrossingAxisIdDefaultValue = 0;
    private static readonly double CategoryGapWidthDefaultValue = 0D;
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.AxisUnit UnitDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.AxisUnit.Unspecified;
    private static readonly double LogBaseDefaultValue = 0D;
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit BaseTimeUnitDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit MajorTimeUnitDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit.Unspecified;
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit MinorTimeUnitDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.TimeUnit.Unspecified;
    private static readonly bool TitleOverlayDefaultValue = false;
    private static readonly uint LabelOffsetPercentDefaultValue = 0;
    private static readonly global::Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment LabelAlignmentDefaultValue = global::Bradavel.Coworker.Pptx.Axis.Types.LabelAlignment.Unspecified;
    /// <summary>
    /// The last default. Its bool false matches what NoMultiLevelLabels returns while mask
    /// 268435456 is clear.
    /// </summary>
    private static readonly bool NoMultiLevelLabelsDefaultValue = false;
  }
}

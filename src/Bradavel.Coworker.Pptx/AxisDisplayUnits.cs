/*
 * Defines two protocol buffer messages: one holds the display units for a chart axis, and the
 * other holds how the label for those units looks. AxisDisplayUnits keeps either a BuiltInUnit
 * enum value or a custom double in one shared slot, plus an optional AxisDisplayUnitLabel.
 * AxisDisplayUnitLabel holds five optional sub-messages. In both types, parsing through Parser or
 * MergeFrom(CodedInputStream) ends in InternalMergeFrom, and WriteTo ends in InternalWriteTo.
 * CalculateSize must count exactly the bytes InternalWriteTo emits. Fields the parser does not
 * recognise go into _unknownFields and are written back out, so they survive a read and write.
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
  /// Stores the unit choice in unit_, and unitCase_ records which member unit_ currently holds. The
  /// label is a separate field that is unaffected by the unit choice.
  /// </summary>
  public sealed class AxisDisplayUnits : pb::IMessage<AxisDisplayUnits>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory hands the parser an empty instance, which parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AxisDisplayUnits> _parser = new pb::MessageParser<AxisDisplayUnits>(() => new AxisDisplayUnits());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AxisDisplayUnits> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 38 in the message list of ChartReflection's file descriptor, so this index must
      // match the order of messages declared there.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnits() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnits(AxisDisplayUnits other) : this() {
      // Clones the label so that later edits to the copy and the source stay independent. The
      // oneof members are an enum and a double, so assigning them through the setters copies the
      // value and restores the case; a source with case None leaves the copy empty.
      label_ = other.label_ != null ? other.label_.Clone() : null;
      switch (other.UnitCase) {
        case UnitOneofCase.BuiltInUnit:
          BuiltInUnit = other.BuiltInUnit;
          break;
        case UnitOneofCase.CustomUnit:
          CustomUnit = other.CustomUnit;
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnits Clone() {
      return new AxisDisplayUnits(this);
    }

    /// <summary>Field number for the "built_in_unit" field.</summary>
    public const int BuiltInUnitFieldNumber = 1;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.AxisDisplayUnits.Types.BuiltInUnit BuiltInUnit {
      // Yields Unspecified whenever the slot holds the custom unit or nothing, so reading never
      // throws; only HasBuiltInUnit tells an explicit Unspecified from absence. The cast unboxes
      // both the enum stored by the setter and the plain int stored by the parser, because the
      // enum's underlying type is int.
      get { return unitCase_ == UnitOneofCase.BuiltInUnit ? (global::Bradavel.Coworker.Pptx.AxisDisplayUnits.Types.BuiltInUnit) unit_ : global::Bradavel.Coworker.Pptx.AxisDisplayUnits.Types.BuiltInUnit.Unspecified; }
      set {
        // Writing here discards any custom unit held in the shared slot.
        unit_ = value;
        unitCase_ = UnitOneofCase.BuiltInUnit;
      }
    }
    /// <summary>Gets whether the "built_in_unit" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasBuiltInUnit {
      get { return unitCase_ == UnitOneofCase.BuiltInUnit; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "built_in_unit"</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearBuiltInUnit() {
      // The guard keeps this call from wiping a custom unit that happens to be the active case.
      if (HasBuiltInUnit) {
        ClearUnit();
      }
    }

    /// <summary>Field number for the "custom_unit" field.</summary>
    public const int CustomUnitFieldNumber = 2;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double CustomUnit {
      // Returns 0 when the active case is not CustomUnit, so a stored 0 and an absent value read
      // the same; HasCustomUnit tells them apart.
      get { return unitCase_ == UnitOneofCase.CustomUnit ? (double) unit_ : 0D; }
      set {
        // Replaces any built-in choice. For example, setting BuiltInUnit to Millions and then
        // CustomUnit to 2.5 leaves UnitCase as CustomUnit, and BuiltInUnit then reads Unspecified.
        unit_ = value;
        unitCase_ = UnitOneofCase.CustomUnit;
      }
    }
    /// <summary>Gets whether the "custom_unit" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasCustomUnit {
      get { return unitCase_ == UnitOneofCase.CustomUnit; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "custom_unit"</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearCustomUnit() {
      if (HasCustomUnit) {
        ClearUnit();
      }
    }

    /// <summary>Field number for the "label" field.</summary>
    public const int LabelFieldNumber = 3;
    /// <summary>
    /// Null means the label is absent; the setter accepts null to remove it, and serialization,
    /// sizing and hashing all skip a null label.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.AxisDisplayUnitLabel label_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.AxisDisplayUnitLabel Label {
      get { return label_; }
      set {
        label_ = value;
      }
    }

    /// <summary>
    /// Holds a boxed enum, int or double, or null; every write to it must also set unitCase_ or the
    /// getters will cast the wrong type.
    /// </summary>
    private object unit_;
    /// <summary>Enum of possible cases for the "unit" oneof.</summary>
    public enum UnitOneofCase {
      None = 0,
      BuiltInUnit = 1,
      CustomUnit = 2,
    }
    private UnitOneofCase unitCase_ = UnitOneofCase.None;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public UnitOneofCase UnitCase {
      get { return unitCase_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearUnit() {
      // Resets the case and the value together, so the getters fall back to their defaults.
      unitCase_ = UnitOneofCase.None;
      unit_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AxisDisplayUnits);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AxisDisplayUnits other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // These comparisons go through the getters, which hide the active case, so the UnitCase
      // check below is also needed.
      if (BuiltInUnit != other.BuiltInUnit) return false;
      // A bitwise comparison, so NaN equals NaN when the bits match, while 0.0 and -0.0 count as
      // different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CustomUnit, other.CustomUnit)) return false;
      if (!object.Equals(Label, other.Label)) return false;
      // Separates messages that the getters alone cannot. For example, CustomUnit set to 0 and no
      // unit at all both read 0 and Unspecified, and they differ only here.
      if (UnitCase != other.UnitCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only the active member adds to the hash, and the case number is mixed in too, so messages
      // that Equals treats as equal get equal hashes.
      if (HasBuiltInUnit) hash ^= BuiltInUnit.GetHashCode();
      if (HasCustomUnit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CustomUnit);
      if (label_ != null) hash ^= Label.GetHashCode();
      hash ^= (int) unitCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message, for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasBuiltInUnit) {
        // Tag 8 is field 1 shifted left three bits with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteEnum((int) BuiltInUnit);
      }
      if (HasCustomUnit) {
        // Tag 17 is (2 << 3) | 1, wire type 1 for a fixed 64-bit value, so the double always takes
        // eight bytes.
        output.WriteRawTag(17);
        output.WriteDouble(CustomUnit);
      }
      if (label_ != null) {
        // Tag 26 is (3 << 3) | 2, length-delimited; WriteMessage writes the label's length before
        // its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(Label);
      }
      if (_unknownFields != null) {
        // Unknown fields kept from parsing are appended after the known ones, in the order they
        // were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBuiltInUnit) {
        // One byte for tag 8 plus the varint length of the enum number; values 0 to 9 fit in one
        // byte, so this adds 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BuiltInUnit);
      }
      if (HasCustomUnit) {
        // One tag byte plus the fixed eight bytes of the double, always 9 in total.
        size += 1 + 8;
      }
      if (label_ != null) {
        // ComputeMessageSize already includes the length prefix, so only the one-byte tag is added
        // here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Label);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AxisDisplayUnits other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // The label is merged field by field into the existing one rather than replaced, and an
      // empty label is created first if none exists yet.
      if (other.label_ != null) {
        if (label_ == null) {
          Label = new global::Bradavel.Coworker.Pptx.AxisDisplayUnitLabel();
        }
        Label.MergeFrom(other.Label);
      }
      // An active member on the other message overwrites ours even if ours is the other member;
      // when the other's case is None, our unit stays as it is.
      switch (other.UnitCase) {
        case UnitOneofCase.BuiltInUnit:
          BuiltInUnit = other.BuiltInUnit;
          break;
        case UnitOneofCase.CustomUnit:
          CustomUnit = other.CustomUnit;
          break;
      }

      // Combines both sets of unknown fields, keeping ours and adding the other's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage sets up a parse context and calls InternalMergeFrom below; it merges into
      // the current contents instead of clearing them first.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0u) {
        // The low three bits hold the wire type, and 4 marks the end of a group; returning hands
        // control back to whoever is reading the enclosing group.
        if ((tag & 7u) == 4u) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unrecognised tags, including a known field number with an unexpected wire type, are
            // kept rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Stores the raw int from the wire without checking it against the enum. A number with
            // no named member, such as 42, is still kept and written back unchanged, and the
            // getter returns it cast to BuiltInUnit.
            unit_ = input.ReadEnum();
            unitCase_ = UnitOneofCase.BuiltInUnit;
            break;
          }
          case 17: {
            // The setter switches the case, and the last unit field in the input wins. For
            // example, tag 8 followed by tag 17 leaves CustomUnit active.
            CustomUnit = input.ReadDouble();
            break;
          }
          case 26: {
            // If field 3 appears more than once, each occurrence is merged into the same label
            // object.
            if (label_ == null) {
              Label = new global::Bradavel.Coworker.Pptx.AxisDisplayUnitLabel();
            }
            input.ReadMessage(Label);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the AxisDisplayUnits message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Zero is Unspecified, which is also what the BuiltInUnit getter returns when that member is
      /// not set. The OriginalName attributes carry the schema names used by reflection and JSON
      /// formatting.
      /// </summary>
      public enum BuiltInUnit {
        [pbr::OriginalName("BUILT_IN_UNIT_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("BUILT_IN_UNIT_HUNDREDS")] Hundreds = 1,
        [pbr::OriginalName("BUILT_IN_UNIT_THOUSANDS")] Thousands = 2,
        [pbr::OriginalName("BUILT_IN_UNIT_TEN_THOUSANDS")] TenThousands = 3,
        [pbr::OriginalName("BUILT_IN_UNIT_HUNDRED_THOUSANDS")] HundredThousands = 4,
        [pbr::OriginalName("BUILT_IN_UNIT_MILLIONS")] Millions = 5,
        [pbr::OriginalName("BUILT_IN_UNIT_TEN_MILLIONS")] TenMillions = 6,
        [pbr::OriginalName("BUILT_IN_UNIT_HUNDRED_MILLIONS")] HundredMillions = 7,
        [pbr::OriginalName("BUILT_IN_UNIT_BILLIONS")] Billions = 8,
        [pbr::OriginalName("BUILT_IN_UNIT_TRILLIONS")] Trillions = 9,
      }

    }
    #endregion

  }

  /// <summary>
  /// Five independent optional sub-message fields, each null when absent; there is no oneof, so any
  /// combination may be set at once.
  /// </summary>
  public sealed class AxisDisplayUnitLabel : pb::IMessage<AxisDisplayUnitLabel>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<AxisDisplayUnitLabel> _parser = new pb::MessageParser<AxisDisplayUnitLabel>(() => new AxisDisplayUnitLabel());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<AxisDisplayUnitLabel> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 39 in the same descriptor list, which directly follows AxisDisplayUnits at 38.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnitLabel() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnitLabel(AxisDisplayUnitLabel other) : this() {
      // Each present sub-message is cloned so that the copy shares no mutable objects with the
      // source.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      manualLayout_ = other.manualLayout_ != null ? other.manualLayout_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      chartText_ = other.chartText_ != null ? other.chartText_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public AxisDisplayUnitLabel Clone() {
      return new AxisDisplayUnitLabel(this);
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 1;
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "manual_layout" field.</summary>
    public const int ManualLayoutFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.ManualLayout manualLayout_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout ManualLayout {
      get { return manualLayout_; }
      set {
        manualLayout_ = value;
      }
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "stroke" field.</summary>
    public const int StrokeFieldNumber = 4;
    /// <summary>
    /// The stroke field uses the Line message type, and its wire field number is 4.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line stroke_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get { return stroke_; }
      set {
        stroke_ = value;
      }
    }

    /// <summary>Field number for the "chart_text" field.</summary>
    public const int ChartTextFieldNumber = 5;
    private global::Bradavel.Coworker.Pptx.ChartText chartText_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ChartText ChartText {
      get { return chartText_; }
      set {
        chartText_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AxisDisplayUnitLabel);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(AxisDisplayUnitLabel other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as different, then defers to the
      // sub-message's own Equals.
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(ManualLayout, other.ManualLayout)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      if (!object.Equals(ChartText, other.ChartText)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Absent fields add nothing, so a message with all fields null and no unknown fields hashes
      // to 1.
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (manualLayout_ != null) hash ^= ManualLayout.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (chartText_ != null) hash ^= ChartText.GetHashCode();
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
      if (textStyle_ != null) {
        // Tags 10, 18, 26, 34 and 42 are (n << 3) | 2 for fields 1 to 5, all length-delimited,
        // written in field-number order.
        output.WriteRawTag(10);
        output.WriteMessage(TextStyle);
      }
      if (manualLayout_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ManualLayout);
      }
      if (fill_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Stroke);
      }
      if (chartText_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ChartText);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (textStyle_ != null) {
        // Field numbers below 16 need a one-byte tag, and ComputeMessageSize already counts the
        // length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (manualLayout_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ManualLayout);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (chartText_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChartText);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(AxisDisplayUnitLabel other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Each sub-message present on the other side is merged into ours, creating an empty one
      // first; sub-messages absent there leave ours unchanged.
      if (other.textStyle_ != null) {
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.manualLayout_ != null) {
        if (manualLayout_ == null) {
          ManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
        }
        ManualLayout.MergeFrom(other.ManualLayout);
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
      if (other.chartText_ != null) {
        if (chartText_ == null) {
          ChartText = new global::Bradavel.Coworker.Pptx.ChartText();
        }
        ChartText.MergeFrom(other.ChartText);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0u) {
        // An end-group wire type stops parsing here, as in AxisDisplayUnits above.
        if ((tag & 7u) == 4u) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unrecognised tags are kept so that they are written back on output.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Creates the sub-message only when it is missing, so repeated occurrences of a field
          // merge into one object instead of replacing it.
          case 10: {
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 18: {
            if (manualLayout_ == null) {
              ManualLayout = new global::Bradavel.Coworker.Pptx.ManualLayout();
            }
            input.ReadMessage(ManualLayout);
            break;
          }
          case 26: {
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 34: {
            if (stroke_ == null) {
              Stroke = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Stroke);
            break;
          }
          case 42: {
            if (chartText_ == null) {
              ChartText = new global::Bradavel.Coworker.Pptx.ChartText();
            }
            input.ReadMessage(ChartText);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

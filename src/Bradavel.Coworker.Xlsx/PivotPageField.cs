/*
 * Defines two protobuf message classes for pivot table settings. PivotPageField holds a page
 * field: field, item, name and hierarchy. PivotDataField holds a data field: field, name, subtotal
 * text and enum, number format, show-as mode, and base field and item. Each class can copy,
 * compare, hash, size, write and read itself in protobuf wire format. Setters record presence,
 * either in a bit mask or as a non-null string, and the writers, size calculators, hash and merge
 * methods all check that presence so only set fields reach the wire. Writing goes from WriteTo
 * into InternalWriteTo, and reading goes from MergeFrom(CodedInputStream) or the static Parser
 * into InternalMergeFrom. Field numbers a reader does not recognise are kept in an unknown-field
 * set and written back out after the known ones.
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
/// Pivot page field
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class PivotPageField : pb::IMessage<PivotPageField>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser that creates an empty PivotPageField for each parse and fills it through
  /// InternalMergeFrom; it is exposed as Parser.
  /// </summary>
  private static readonly pb::MessageParser<PivotPageField> _parser = new pb::MessageParser<PivotPageField>(() => new PivotPageField());
  /// <summary>
  /// Tags read from the wire that match no case in InternalMergeFrom are stored here. It stays null
  /// until the first such tag, and is then cloned, merged, hashed and re-written along with the
  /// known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: bit 1 marks Item as set and bit 2 marks Hierarchy. Field has no bit, and Name
  /// tracks presence by being non-null instead.
  /// </summary>
  private int _hasBits0;

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PivotPageField> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 92 must match this message's position among the message types of the shared
    // spreadsheet file descriptor; a wrong index would give reflection and JSON formatting the
    // schema of a different message.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[92]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotPageField() {
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotPageField(PivotPageField other) : this() {
    // Copying the mask along with the values keeps every Has* flag of the copy equal to the
    // source's. The name can share its string reference because .NET strings are immutable, so
    // only the unknown-field set needs a deep clone.
    _hasBits0 = other._hasBits0;
    field_ = other.field_;
    item_ = other.item_;
    name_ = other.name_;
    hierarchy_ = other.hierarchy_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotPageField Clone() {
    return new PivotPageField(this);
  }

  /// <summary>Field number for the "field" field.</summary>
  public const int FieldFieldNumber = 1;
  /// <summary>
  /// Field has no presence tracking, so zero means unset: a zero Field is skipped on write, in
  /// hashing and in MergeFrom.
  /// </summary>
  private int field_;
  /// <summary>
  /// Pivot field
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Field {
    get { return field_; }
    set {
      field_ = value;
    }
  }

  /// <summary>Field number for the "item" field.</summary>
  public const int ItemFieldNumber = 2;
  private static readonly int ItemDefaultValue = default(int);

  private int item_;
  /// <summary>
  /// Pivot item
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Item {
    // When bit 1 is clear the stored value is ignored, so after ClearItem the getter returns 0
    // even though item_ still holds the old number.
    get { if ((_hasBits0 & 1) != 0) { return item_; } else { return ItemDefaultValue; } }
    set {
      _hasBits0 |= 1;
      item_ = value;
    }
  }
  /// <summary>Gets whether the "item" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasItem {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "item" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearItem() {
    // Only the presence bit is cleared. item_ keeps its value but is hidden by the getter and
    // skipped by InternalWriteTo, CalculateSize and GetHashCode.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 3;
  private static readonly string NameDefaultValue = "";

  private string name_;
  /// <summary>
  /// Field/Item name
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name {
    // An unset name reads as an empty string, so only HasName can tell it apart from an explicitly
    // assigned empty string.
    get { return name_ ?? NameDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException; call ClearName to unset the field instead.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "hierarchy" field.</summary>
  public const int HierarchyFieldNumber = 4;
  private static readonly int HierarchyDefaultValue = default(int);

  private int hierarchy_;
  /// <summary>
  /// Hierarchy index
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Hierarchy {
    // Uses the same mask scheme as Item, with bit 2. Setting Hierarchy to 0 still marks it
    // present, so an explicit zero is written to the wire while an unset hierarchy is not.
    get { if ((_hasBits0 & 2) != 0) { return hierarchy_; } else { return HierarchyDefaultValue; } }
    set {
      _hasBits0 |= 2;
      hierarchy_ = value;
    }
  }
  /// <summary>Gets whether the "hierarchy" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasHierarchy {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "hierarchy" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearHierarchy() {
    _hasBits0 &= ~2;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PivotPageField);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PivotPageField other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Values are compared through the getters, so a cleared field and one explicitly set to its
    // default compare equal. For example, an unset Item and Item = 0 both read as 0 here.
    if (Field != other.Field) return false;
    if (Item != other.Item) return false;
    if (Name != other.Name) return false;
    if (Hierarchy != other.Hierarchy) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Each present field's hash is XORed into a seed of 1; fields that fail their presence check
    // add nothing.
    if (Field != 0) hash ^= Field.GetHashCode();
    if (HasItem) hash ^= Item.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasHierarchy) hash ^= Hierarchy.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text, which the DebuggerDisplay attribute on the class also
    // shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer writer, which calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Field != 0) {
      // A tag byte is the field number shifted left 3, ORed with the wire type. Field 1 as a
      // varint gives 8, field 2 gives 16, field 3 as a length-delimited string gives 3*8+2 = 26,
      // and field 4 gives 32. The case labels in InternalMergeFrom use the same numbers and must
      // stay in step with these.
      output.WriteRawTag(8);
      // Int32 values are written as varints, so a small value like 5 takes one byte, while a
      // negative value is sign-extended and takes ten.
      output.WriteInt32(Field);
    }
    if (HasItem) {
      output.WriteRawTag(16);
      output.WriteInt32(Item);
    }
    if (HasName) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (HasHierarchy) {
      output.WriteRawTag(32);
      output.WriteInt32(Hierarchy);
    }
    if (_unknownFields != null) {
      // Unknown fields are appended after the known ones, so data from fields this class does not
      // define survives a read-then-write round trip.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Field != 0) {
      // Each present field costs one tag byte plus its encoded value: for Field = 5 that is 1 + 1
      // = 2 bytes, and for Field = -1 it is 1 + 10 = 11. This method must add up exactly the
      // fields InternalWriteTo writes, or the reported size will not match the bytes produced.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Field);
    }
    if (HasItem) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Item);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasHierarchy) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hierarchy);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PivotPageField other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // A zero Field in the source cannot overwrite a nonzero one here, because zero cannot be told
    // apart from unset. Fields with presence are copied whenever the source has them set,
    // including explicit zeros.
    if (other.Field != 0) {
      Field = other.Field;
    }
    if (other.HasItem) {
      Item = other.Item;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasHierarchy) {
      Hierarchy = other.Hierarchy;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to the buffer reader, which calls InternalMergeFrom below. Existing values stay
    // unless the input overwrites them.
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here lets an enclosing group parse
      // continue from that point.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
    switch(tag) {
        default:
          // Any tag not listed goes to the unknown-field set rather than being dropped. This
          // includes a known field number arriving with a different wire type, since that changes
          // the tag value.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Field = input.ReadInt32();
          break;
        }
        case 16: {
          Item = input.ReadInt32();
          break;
        }
        case 26: {
          // Each value is stored through its setter, which marks presence, so a field read from
          // input counts as set even when its value is zero. If a tag appears twice, the later
          // value overwrites the earlier one.
          Name = input.ReadString();
          break;
        }
        case 32: {
          Hierarchy = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Pivot data field
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class PivotDataField : pb::IMessage<PivotDataField>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser for PivotDataField; each parse starts from a new empty instance.
  /// </summary>
  private static readonly pb::MessageParser<PivotDataField> _parser = new pb::MessageParser<PivotDataField>(() => new PivotDataField());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask bits: 1 is NumberFormatId, 2 is BaseField, 4 is BaseItem and 8 is SubtotalEnum.
  /// Name, Subtotal and ShowAs track presence by being non-null, and Field has no presence
  /// tracking.
  /// </summary>
  private int _hasBits0;

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PivotDataField> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 93, the entry after PivotPageField's 92, must match this message's position among the
    // message types of the spreadsheet file descriptor.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[93]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotDataField() {
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotDataField(PivotDataField other) : this() {
    // Copying the mask carries over all four bit-tracked presence flags. The three strings share
    // references, and only the unknown-field set is cloned.
    _hasBits0 = other._hasBits0;
    field_ = other.field_;
    name_ = other.name_;
    subtotal_ = other.subtotal_;
    numberFormatId_ = other.numberFormatId_;
    showAs_ = other.showAs_;
    baseField_ = other.baseField_;
    baseItem_ = other.baseItem_;
    subtotalEnum_ = other.subtotalEnum_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotDataField Clone() {
    return new PivotDataField(this);
  }

  /// <summary>Field number for the "field" field.</summary>
  public const int FieldFieldNumber = 1;
  /// <summary>
  /// As with PivotPageField.Field, zero counts as unset here and is never written.
  /// </summary>
  private int field_;
  /// <summary>
  /// Pivot field
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Field {
    get { return field_; }
    set {
      field_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private static readonly string NameDefaultValue = "";

  private string name_;
  /// <summary>
  /// Calculated field name
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name {
    get { return name_ ?? NameDefaultValue; }
    set {
      // Null is rejected; call ClearName to unset the name.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "subtotal" field.</summary>
  public const int SubtotalFieldNumber = 3;
  private static readonly string SubtotalDefaultValue = "";

  /// <summary>
  /// Free-text subtotal name stored alongside SubtotalEnum. The two are separate fields, read,
  /// written, compared and merged independently, and nothing in this class keeps them in agreement.
  /// </summary>
  private string subtotal_;
  /// <summary>
  /// Subtotal function (for example: "min", "max", "count", "avg", "var", "varp", "stddev", "stddevp", "sum", "product")
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Subtotal {
    get { return subtotal_ ?? SubtotalDefaultValue; }
    set {
      subtotal_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "subtotal" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSubtotal {
    get { return subtotal_ != null; }
  }
  /// <summary>Clears the value of the "subtotal" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSubtotal() {
    subtotal_ = null;
  }

  /// <summary>Field number for the "number_format_id" field.</summary>
  public const int NumberFormatIdFieldNumber = 4;
  private static readonly uint NumberFormatIdDefaultValue = 0;

  /// <summary>
  /// Because this is a uint, it is written with WriteUInt32 and never takes the ten-byte negative
  /// varint form that the int fields can.
  /// </summary>
  private uint numberFormatId_;
  /// <summary>
  /// Number format ID
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint NumberFormatId {
    // After ClearNumberFormatId the getter returns 0 regardless of what numberFormatId_ still
    // holds.
    get { if ((_hasBits0 & 1) != 0) { return numberFormatId_; } else { return NumberFormatIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      numberFormatId_ = value;
    }
  }
  /// <summary>Gets whether the "number_format_id" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasNumberFormatId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "number_format_id" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearNumberFormatId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "show_as" field.</summary>
  public const int ShowAsFieldNumber = 5;
  private static readonly string ShowAsDefaultValue = "";

  private string showAs_;
  /// <summary>
  /// Present this field data as
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ShowAs {
    // An unset ShowAs reads as an empty string; only HasShowAs tells it apart from an explicit
    // empty string.
    get { return showAs_ ?? ShowAsDefaultValue; }
    set {
      showAs_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "show_as" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowAs {
    get { return showAs_ != null; }
  }
  /// <summary>Clears the value of the "show_as" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowAs() {
    showAs_ = null;
  }

  /// <summary>Field number for the "base_field" field.</summary>
  public const int BaseFieldFieldNumber = 6;
  private static readonly int BaseFieldDefaultValue = default(int);

  private int baseField_;
  /// <summary>
  /// Present this field relative to
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BaseField {
    // Bit 2 of the mask. An unset BaseField reads as 0, just like an explicit 0, so use
    // HasBaseField to tell them apart.
    get { if ((_hasBits0 & 2) != 0) { return baseField_; } else { return BaseFieldDefaultValue; } }
    set {
      _hasBits0 |= 2;
      baseField_ = value;
    }
  }
  /// <summary>Gets whether the "base_field" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBaseField {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "base_field" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBaseField() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "base_item" field.</summary>
  public const int BaseItemFieldNumber = 7;
  private static readonly int BaseItemDefaultValue = default(int);

  private int baseItem_;
  /// <summary>
  /// Item within baseField
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BaseItem {
    // Bit 4 of the mask; otherwise it behaves the same as BaseField.
    get { if ((_hasBits0 & 4) != 0) { return baseItem_; } else { return BaseItemDefaultValue; } }
    set {
      _hasBits0 |= 4;
      baseItem_ = value;
    }
  }
  /// <summary>Gets whether the "base_item" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBaseItem {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "base_item" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBaseItem() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "subtotal_enum" field.</summary>
  public const int SubtotalEnumFieldNumber = 30;
  /// <summary>
  /// An unset SubtotalEnum reads as DataConsolidateFunction.Unspecified.
  /// </summary>
  private static readonly global::Bradavel.Coworker.Xlsx.DataConsolidateFunction SubtotalEnumDefaultValue = global::Bradavel.Coworker.Xlsx.DataConsolidateFunction.Unspecified;

  private global::Bradavel.Coworker.Xlsx.DataConsolidateFunction subtotalEnum_;
  /// <summary>
  /// Subtotal function enum
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.DataConsolidateFunction SubtotalEnum {
    // Bit 8 of the mask. Assigning Unspecified explicitly still marks the field present, so it is
    // then written to the wire.
    get { if ((_hasBits0 & 8) != 0) { return subtotalEnum_; } else { return SubtotalEnumDefaultValue; } }
    set {
      _hasBits0 |= 8;
      subtotalEnum_ = value;
    }
  }
  /// <summary>Gets whether the "subtotal_enum" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSubtotalEnum {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "subtotal_enum" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSubtotalEnum() {
    _hasBits0 &= ~8;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PivotDataField);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PivotDataField other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Values are compared through the getters. For example, a message with NumberFormatId cleared
    // and one with NumberFormatId = 0 compare equal.
    if (Field != other.Field) return false;
    if (Name != other.Name) return false;
    if (Subtotal != other.Subtotal) return false;
    if (NumberFormatId != other.NumberFormatId) return false;
    if (ShowAs != other.ShowAs) return false;
    if (BaseField != other.BaseField) return false;
    if (BaseItem != other.BaseItem) return false;
    if (SubtotalEnum != other.SubtotalEnum) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute to the hash, each XORed into a seed of 1.
    if (Field != 0) hash ^= Field.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasSubtotal) hash ^= Subtotal.GetHashCode();
    if (HasNumberFormatId) hash ^= NumberFormatId.GetHashCode();
    if (HasShowAs) hash ^= ShowAs.GetHashCode();
    if (HasBaseField) hash ^= BaseField.GetHashCode();
    if (HasBaseItem) hash ^= BaseItem.GetHashCode();
    if (HasSubtotalEnum) hash ^= SubtotalEnum.GetHashCode();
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
    if (Field != 0) {
      // Tag values: field 1 varint is 8; field 2 string is 2*8+2 = 18; field 3 string is 26; field
      // 4 varint is 32; field 5 string is 42; field 6 varint is 48; field 7 varint is 56. They
      // must match the case labels in InternalMergeFrom.
      output.WriteRawTag(8);
      output.WriteInt32(Field);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasSubtotal) {
      output.WriteRawTag(26);
      output.WriteString(Subtotal);
    }
    if (HasNumberFormatId) {
      output.WriteRawTag(32);
      output.WriteUInt32(NumberFormatId);
    }
    if (HasShowAs) {
      output.WriteRawTag(42);
      output.WriteString(ShowAs);
    }
    if (HasBaseField) {
      output.WriteRawTag(48);
      output.WriteInt32(BaseField);
    }
    if (HasBaseItem) {
      output.WriteRawTag(56);
      output.WriteInt32(BaseItem);
    }
    if (HasSubtotalEnum) {
      // Field 30 as a varint gives tag 30*8 = 240, which needs two varint bytes. 240 is 1*128 +
      // 112, so the first byte is 112 with the continuation bit set (240) and the second byte is
      // 1.
      output.WriteRawTag(240, 1);
      // The enum is written as its int number, so values with no named member still round-trip.
      output.WriteEnum((int) SubtotalEnum);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Field != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Field);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasSubtotal) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Subtotal);
    }
    if (HasNumberFormatId) {
      // An unsigned varint size: one byte for values up to 127, two bytes up to 16383, and so on.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumberFormatId);
    }
    if (HasShowAs) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ShowAs);
    }
    if (HasBaseField) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseField);
    }
    if (HasBaseItem) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BaseItem);
    }
    if (HasSubtotalEnum) {
      // The tag costs two bytes here, matching the two-byte tag written above, while fields 1 to 7
      // need one byte each because their tags are below 128.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SubtotalEnum);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PivotDataField other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // A zero Field in the source is skipped, so it cannot clear a nonzero Field here.
    if (other.Field != 0) {
      Field = other.Field;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasSubtotal) {
      Subtotal = other.Subtotal;
    }
    if (other.HasNumberFormatId) {
      NumberFormatId = other.NumberFormatId;
    }
    if (other.HasShowAs) {
      ShowAs = other.ShowAs;
    }
    if (other.HasBaseField) {
      BaseField = other.BaseField;
    }
    if (other.HasBaseItem) {
      BaseItem = other.BaseItem;
    }
    if (other.HasSubtotalEnum) {
      SubtotalEnum = other.SubtotalEnum;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to the buffer reader, which calls InternalMergeFrom below. Fields the input does
    // not mention keep their current values.
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group; returning here hands control back to the enclosing parse.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
    switch(tag) {
        default:
          // Unlisted tags are preserved as unknown fields and written back out by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Field = input.ReadInt32();
          break;
        }
        case 18: {
          // Reading through the setter marks the name as present even if the decoded string is
          // empty.
          Name = input.ReadString();
          break;
        }
        case 26: {
          Subtotal = input.ReadString();
          break;
        }
        case 32: {
          NumberFormatId = input.ReadUInt32();
          break;
        }
        case 42: {
          ShowAs = input.ReadString();
          break;
        }
        case 48: {
          BaseField = input.ReadInt32();
          break;
        }
        case 56: {
          BaseItem = input.ReadInt32();
          break;
        }
        // ReadTag returns the decoded tag value 240, not the raw bytes, so this single case label
        // matches the two-byte tag written by InternalWriteTo.
        case 240: {
          // The int read is cast without any range check, so a number with no matching
          // DataConsolidateFunction member is kept as it is.
          SubtotalEnum = (global::Bradavel.Coworker.Xlsx.DataConsolidateFunction) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

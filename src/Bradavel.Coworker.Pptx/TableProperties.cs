/*
 * Holds a set of table settings (fill, row and column flags, style id and XML, effects, alignment,
 * borders, margins and two style references) as a protocol buffer message, and converts it to and
 * from the wire format. Bool flags and the alignment enum record presence in the bit mask
 * _hasBits0, strings record it by being non-null, and nested messages also by being non-null, so a
 * getter returns a default while its field is unset. Writing goes WriteTo → InternalWriteTo, which
 * emits each present field in field-number order, and CalculateSize mirrors that byte for byte.
 * Parsing goes Parser or MergeFrom(CodedInputStream) → InternalMergeFrom, which dispatches on each
 * tag. The copy constructor, Equals, GetHashCode and MergeFrom(TableProperties) each walk the same
 * field list, so any new field must be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

/// <summary>
/// Implementing IBufferMessage lets the library's buffer-based reader and writer call
/// InternalMergeFrom and InternalWriteTo directly.
/// </summary>
public sealed class TableProperties : pb::IMessage<TableProperties>
    , pb::IBufferMessage
{
  /// <summary>
  /// Holds fields read under tags this class does not handle, so they survive a parse-then-write
  /// round trip. It stays null until the first such tag arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the nine bit-tracked fields: 1 right_to_left, 2 first_row, 4 first_column, 8
  /// last_row, 16 last_column, 32 banded_rows, 64 banded_columns, 128 alignment, 256 keep_together.
  /// For example, setting FirstRow and Alignment gives 2 | 128 = 130, and ClearFirstRow then leaves
  /// 130 &amp; ~2 = 128.
  /// </summary>
  private int _hasBits0;

  /// <summary>Descriptor for the message.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor
  {
    // The descriptor is looked up by its position in PresentationReflection's message list, so
    // this index must stay in step with that list's order.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[45]; }
  }

  /// <summary>
  /// The explicit interface member simply forwards to the static Descriptor, so both routes return
  /// the same object.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Static parser for the message.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<TableProperties> Parser { get { return _parser; } }
  /// <summary>
  /// Parser builds an empty instance through this factory and then merges the input into it.
  /// </summary>
  private static readonly pb::MessageParser<TableProperties> _parser = new pb::MessageParser<TableProperties>(() => new TableProperties());

  /// <summary>Default constructor.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TableProperties() {
  }

  /// <summary>Copy constructor for cloning.</summary>
  /// <param name="other">The object to copy from.</param>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TableProperties(TableProperties other) : this() {
    // Copying the mask together with the values keeps every Has* result identical in the clone.
    _hasBits0 = other._hasBits0;
    // Nested messages are cloned rather than shared, so editing the copy's Fill leaves the
    // original untouched. A null stays null, so the unset state carries over.
    fill_ = other.fill_ != null ? other.fill_.Clone() : null;
    rightToLeft_ = other.rightToLeft_;
    firstRow_ = other.firstRow_;
    firstColumn_ = other.firstColumn_;
    lastRow_ = other.lastRow_;
    lastColumn_ = other.lastColumn_;
    bandedRows_ = other.bandedRows_;
    bandedColumns_ = other.bandedColumns_;
    styleId_ = other.styleId_;
    // effects_ is readonly and never null, so no null check is needed. Clone gives the copy its
    // own list instead of sharing other's.
    effects_ = other.effects_.Clone();
    // Strings are immutable, so sharing the reference is enough. A null reference also carries the
    // unset state across.
    styleXml_ = other.styleXml_;
    alignment_ = other.alignment_;
    borders_ = other.borders_ != null ? other.borders_.Clone() : null;
    cellMargins_ = other.cellMargins_ != null ? other.cellMargins_.Clone() : null;
    keepTogether_ = other.keepTogether_;
    fillReference_ = other.fillReference_ != null ? other.fillReference_.Clone() : null;
    effectReference_ = other.effectReference_ != null ? other.effectReference_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public TableProperties Clone() {
    return new TableProperties(this);
  }

  private global::Bradavel.Coworker.Pptx.Fill fill_;
  /// <summary>
  /// The table fill or background
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.Fill Fill {
    get { return fill_; }
    set {
      fill_ = value;
    }
  }

  /// <summary>
  /// The getter returns this value while bit 1 is clear. After ClearRightToLeft the backing field
  /// can still hold an older value, which is why the getter tests the bit first.
  /// </summary>
  private readonly static bool RightToLeftDefaultValue = false;

  private bool rightToLeft_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool RightToLeft {
    get { if ((_hasBits0 & 1) != 0) { return rightToLeft_; } else { return RightToLeftDefaultValue; } }
    set {
      // Any assignment, including false, marks the field present, so an explicit false is still
      // serialized.
      _hasBits0 |= 1;
      rightToLeft_ = value;
    }
  }
  /// <summary>Gets whether the "right_to_left" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRightToLeft {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "right_to_left" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRightToLeft() {
    // Only the bit is cleared. rightToLeft_ keeps its old value, but the getter hides it and
    // serialization skips it.
    _hasBits0 &= ~1;
  }

  private readonly static bool FirstRowDefaultValue = false;

  private bool firstRow_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool FirstRow {
    // Follows the same pattern as RightToLeft, using bit 2.
    get { if ((_hasBits0 & 2) != 0) { return firstRow_; } else { return FirstRowDefaultValue; } }
    set {
      _hasBits0 |= 2;
      firstRow_ = value;
    }
  }
  /// <summary>Gets whether the "first_row" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFirstRow {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "first_row" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFirstRow() {
    _hasBits0 &= ~2;
  }

  private readonly static bool FirstColumnDefaultValue = false;

  private bool firstColumn_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool FirstColumn {
    get { if ((_hasBits0 & 4) != 0) { return firstColumn_; } else { return FirstColumnDefaultValue; } }
    set {
      _hasBits0 |= 4;
      firstColumn_ = value;
    }
  }
  /// <summary>Gets whether the "first_column" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFirstColumn {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "first_column" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFirstColumn() {
    _hasBits0 &= ~4;
  }

  private readonly static bool LastRowDefaultValue = false;

  private bool lastRow_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool LastRow {
    get { if ((_hasBits0 & 8) != 0) { return lastRow_; } else { return LastRowDefaultValue; } }
    set {
      _hasBits0 |= 8;
      lastRow_ = value;
    }
  }
  /// <summary>Gets whether the "last_row" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLastRow {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "last_row" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLastRow() {
    _hasBits0 &= ~8;
  }

  private readonly static bool LastColumnDefaultValue = false;

  private bool lastColumn_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool LastColumn {
    get { if ((_hasBits0 & 16) != 0) { return lastColumn_; } else { return LastColumnDefaultValue; } }
    set {
      _hasBits0 |= 16;
      lastColumn_ = value;
    }
  }
  /// <summary>Gets whether the "last_column" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLastColumn {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "last_column" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLastColumn() {
    _hasBits0 &= ~16;
  }

  private readonly static bool BandedRowsDefaultValue = false;

  private bool bandedRows_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool BandedRows {
    get { if ((_hasBits0 & 32) != 0) { return bandedRows_; } else { return BandedRowsDefaultValue; } }
    set {
      _hasBits0 |= 32;
      bandedRows_ = value;
    }
  }
  /// <summary>Gets whether the "banded_rows" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBandedRows {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "banded_rows" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBandedRows() {
    _hasBits0 &= ~32;
  }

  private readonly static bool BandedColumnsDefaultValue = false;

  private bool bandedColumns_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool BandedColumns {
    get { if ((_hasBits0 & 64) != 0) { return bandedColumns_; } else { return BandedColumnsDefaultValue; } }
    set {
      _hasBits0 |= 64;
      bandedColumns_ = value;
    }
  }
  /// <summary>Gets whether the "banded_columns" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBandedColumns {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "banded_columns" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBandedColumns() {
    _hasBits0 &= ~64;
  }

  /// <summary>
  /// The getter returns this while styleId_ is null. Strings use null instead of a presence bit.
  /// </summary>
  private readonly static string StyleIdDefaultValue = "";

  private string styleId_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string StyleId {
    get { return styleId_ ?? StyleIdDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException, so ClearStyleId is the only way to unset
      // the field. Assigning "" marks it present.
      styleId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "style_id" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStyleId {
    get { return styleId_ != null; }
  }
  /// <summary>Clears the value of the "style_id" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStyleId() {
    // Setting the field back to null makes HasStyleId false and drops field 9 from the output.
    styleId_ = null;
  }

  /// <summary>
  /// 82 is field 10 with wire type 2 (10 &lt;&lt; 3 | 2 = 82). It prefixes each length-delimited
  /// Effect element, both when writing and when parsing.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Effect> _repeated_effects_codec
      = pb::FieldCodec.ForMessage(82, global::Bradavel.Coworker.Pptx.Effect.Parser);
  /// <summary>
  /// A repeated field has no presence flag; an empty list simply writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Effect> effects_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Effect>();
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Effect> Effects {
    get { return effects_; }
  }

  private readonly static string StyleXmlDefaultValue = "";

  private string styleXml_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string StyleXml {
    get { return styleXml_ ?? StyleXmlDefaultValue; }
    set {
      // Same null rule as StyleId: use ClearStyleXml to unset, and note that "" counts as present.
      styleXml_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "style_xml" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStyleXml {
    get { return styleXml_ != null; }
  }
  /// <summary>Clears the value of the "style_xml" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStyleXml() {
    styleXml_ = null;
  }

  /// <summary>
  /// Alignment is tracked with bit 128, and the getter returns Unspecified while that bit is clear.
  /// </summary>
  private readonly static global::Bradavel.Coworker.Pptx.AlignmentType AlignmentDefaultValue = global::Bradavel.Coworker.Pptx.AlignmentType.Unspecified;

  private global::Bradavel.Coworker.Pptx.AlignmentType alignment_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.AlignmentType Alignment {
    get { if ((_hasBits0 & 128) != 0) { return alignment_; } else { return AlignmentDefaultValue; } }
    set {
      _hasBits0 |= 128;
      alignment_ = value;
    }
  }
  /// <summary>Gets whether the "alignment" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAlignment {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "alignment" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAlignment() {
    _hasBits0 &= ~128;
  }

  /// <summary>
  /// Message fields track presence by null: the setter accepts null, and assigning it unsets the
  /// field.
  /// </summary>
  private global::Bradavel.Coworker.Pptx.TableBorders borders_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.TableBorders Borders {
    get { return borders_; }
    set {
      borders_ = value;
    }
  }

  private global::Bradavel.Coworker.Pptx.TableCellMargins cellMargins_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.TableCellMargins CellMargins {
    get { return cellMargins_; }
    set {
      cellMargins_ = value;
    }
  }

  private readonly static bool KeepTogetherDefaultValue = false;

  private bool keepTogether_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool KeepTogether {
    // KeepTogether uses bit 256, the highest bit this class uses.
    get { if ((_hasBits0 & 256) != 0) { return keepTogether_; } else { return KeepTogetherDefaultValue; } }
    set {
      _hasBits0 |= 256;
      keepTogether_ = value;
    }
  }
  /// <summary>Gets whether the "keep_together" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasKeepTogether {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "keep_together" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearKeepTogether() {
    _hasBits0 &= ~256;
  }

  /// <summary>
  /// Field 16; its field number is what makes its tag take two bytes on the wire.
  /// </summary>
  private global::Bradavel.Coworker.Pptx.StyleReference fillReference_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.StyleReference FillReference {
    get { return fillReference_; }
    set {
      fillReference_ = value;
    }
  }

  private global::Bradavel.Coworker.Pptx.StyleReference effectReference_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.StyleReference EffectReference {
    get { return effectReference_; }
    set {
      effectReference_ = value;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // A null or non-TableProperties argument becomes null through `as`, and the typed overload
    // then returns false.
    return Equals(other as TableProperties);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(TableProperties other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both sides are null and false when only one is, before
    // calling the nested message's own Equals.
    if (!object.Equals(Fill, other.Fill)) return false;
    // Comparison goes through the getters, so an unset flag and one explicitly set to false count
    // as equal.
    if (RightToLeft != other.RightToLeft) return false;
    if (FirstRow != other.FirstRow) return false;
    if (FirstColumn != other.FirstColumn) return false;
    if (LastRow != other.LastRow) return false;
    if (LastColumn != other.LastColumn) return false;
    if (BandedRows != other.BandedRows) return false;
    if (BandedColumns != other.BandedColumns) return false;
    if (StyleId != other.StyleId) return false;
    // Lists are equal only if they hold equal elements in the same order.
    if(!effects_.Equals(other.effects_)) return false;
    if (StyleXml != other.StyleXml) return false;
    if (Alignment != other.Alignment) return false;
    if (!object.Equals(Borders, other.Borders)) return false;
    if (!object.Equals(CellMargins, other.CellMargins)) return false;
    if (KeepTogether != other.KeepTogether) return false;
    if (!object.Equals(FillReference, other.FillReference)) return false;
    if (!object.Equals(EffectReference, other.EffectReference)) return false;
    // Unknown fields must match too, so two messages that differ only in unrecognised data are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only present fields are XORed in, so an unset field contributes nothing. Because
    // false.GetHashCode() is 0, a flag set to false also leaves the hash unchanged, in line with
    // Equals treating it like an unset flag.
    int hash = 1;
    if (fill_ != null) hash ^= Fill.GetHashCode();
    if (HasRightToLeft) hash ^= RightToLeft.GetHashCode();
    if (HasFirstRow) hash ^= FirstRow.GetHashCode();
    if (HasFirstColumn) hash ^= FirstColumn.GetHashCode();
    if (HasLastRow) hash ^= LastRow.GetHashCode();
    if (HasLastColumn) hash ^= LastColumn.GetHashCode();
    if (HasBandedRows) hash ^= BandedRows.GetHashCode();
    if (HasBandedColumns) hash ^= BandedColumns.GetHashCode();
    if (HasStyleId) hash ^= StyleId.GetHashCode();
    // The list is always mixed in, even when it is empty.
    hash ^= effects_.GetHashCode();
    if (HasStyleXml) hash ^= StyleXml.GetHashCode();
    if (HasAlignment) hash ^= Alignment.GetHashCode();
    if (borders_ != null) hash ^= Borders.GetHashCode();
    if (cellMargins_ != null) hash ^= CellMargins.GetHashCode();
    if (HasKeepTogether) hash ^= KeepTogether.GetHashCode();
    if (fillReference_ != null) hash ^= FillReference.GetHashCode();
    if (effectReference_ != null) hash ^= EffectReference.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON text meant for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage runs the output stream's buffer-based writer, which calls InternalWriteTo
    // below.
    output.WriteRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order. Each raw tag is field number << 3 | wire type: for
    // example, 10 is field 1 length-delimited and 16 is field 2 as a varint.
    if (fill_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Fill);
    }
    if (HasRightToLeft) {
      output.WriteRawTag(16);
      output.WriteBool(RightToLeft);
    }
    if (HasFirstRow) {
      output.WriteRawTag(24);
      output.WriteBool(FirstRow);
    }
    if (HasFirstColumn) {
      output.WriteRawTag(32);
      output.WriteBool(FirstColumn);
    }
    if (HasLastRow) {
      output.WriteRawTag(40);
      output.WriteBool(LastRow);
    }
    if (HasLastColumn) {
      output.WriteRawTag(48);
      output.WriteBool(LastColumn);
    }
    if (HasBandedRows) {
      output.WriteRawTag(56);
      output.WriteBool(BandedRows);
    }
    if (HasBandedColumns) {
      output.WriteRawTag(64);
      output.WriteBool(BandedColumns);
    }
    if (HasStyleId) {
      output.WriteRawTag(74);
      output.WriteString(StyleId);
    }
    // WriteTo writes one tag-82 entry per element and writes nothing for an empty list.
    effects_.WriteTo(ref output, _repeated_effects_codec);
    if (HasStyleXml) {
      output.WriteRawTag(90);
      output.WriteString(StyleXml);
    }
    if (HasAlignment) {
      output.WriteRawTag(96);
      // The enum is written as its int value, so a number outside the named members is still
      // emitted unchanged.
      output.WriteEnum((int) Alignment);
    }
    if (borders_ != null) {
      output.WriteRawTag(106);
      output.WriteMessage(Borders);
    }
    if (cellMargins_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(CellMargins);
    }
    if (HasKeepTogether) {
      output.WriteRawTag(120);
      output.WriteBool(KeepTogether);
    }
    if (fillReference_ != null) {
      // Field 16 with wire type 2 gives 16 << 3 | 2 = 130. Being 128 or more, it needs two varint
      // bytes, 0x82 and 0x01.
      output.WriteRawTag(130, 1);
      output.WriteMessage(FillReference);
    }
    if (effectReference_ != null) {
      // Field 17 gives 17 << 3 | 2 = 138, encoded as the bytes 0x8A and 0x01.
      output.WriteRawTag(138, 1);
      output.WriteMessage(EffectReference);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after every known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // The total must equal what InternalWriteTo emits, because a parent message writes it as this
    // message's length prefix.
    int size = 0;
    if (fill_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
    }
    if (HasRightToLeft) {
      // One tag byte plus one varint byte for the bool value.
      size += 1 + 1;
    }
    if (HasFirstRow) {
      size += 1 + 1;
    }
    if (HasFirstColumn) {
      size += 1 + 1;
    }
    if (HasLastRow) {
      size += 1 + 1;
    }
    if (HasLastColumn) {
      size += 1 + 1;
    }
    if (HasBandedRows) {
      size += 1 + 1;
    }
    if (HasBandedColumns) {
      size += 1 + 1;
    }
    if (HasStyleId) {
      // For StyleId = "abc": 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StyleId);
    }
    size += effects_.CalculateSize(_repeated_effects_codec);
    if (HasStyleXml) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StyleXml);
    }
    if (HasAlignment) {
      // ComputeEnumSize depends on the value: 1 byte for 0 to 127, and more for larger or negative
      // numbers.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Alignment);
    }
    if (borders_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Borders);
    }
    if (cellMargins_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CellMargins);
    }
    if (HasKeepTogether) {
      size += 1 + 1;
    }
    if (fillReference_ != null) {
      // The count is 2 rather than 1 because the tag for field 16 takes two bytes, as in
      // InternalWriteTo.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillReference);
    }
    if (effectReference_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(EffectReference);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(TableProperties other) {
    // A null source leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Nested messages are merged recursively into an existing instance rather than replaced, so
    // fields unset in other.Fill keep this object's values.
    if (other.fill_ != null) {
      if (fill_ == null) {
        Fill = new global::Bradavel.Coworker.Pptx.Fill();
      }
      Fill.MergeFrom(other.Fill);
    }
    // Scalars and strings are copied only when set in other, so other's unset fields never
    // overwrite values already here.
    if (other.HasRightToLeft) {
      RightToLeft = other.RightToLeft;
    }
    if (other.HasFirstRow) {
      FirstRow = other.FirstRow;
    }
    if (other.HasFirstColumn) {
      FirstColumn = other.FirstColumn;
    }
    if (other.HasLastRow) {
      LastRow = other.LastRow;
    }
    if (other.HasLastColumn) {
      LastColumn = other.LastColumn;
    }
    if (other.HasBandedRows) {
      BandedRows = other.BandedRows;
    }
    if (other.HasBandedColumns) {
      BandedColumns = other.BandedColumns;
    }
    if (other.HasStyleId) {
      StyleId = other.StyleId;
    }
    // Effects are appended, not replaced: merging a message with 3 effects into one with 2 leaves
    // 5.
    effects_.Add(other.effects_);
    if (other.HasStyleXml) {
      StyleXml = other.StyleXml;
    }
    if (other.HasAlignment) {
      Alignment = other.Alignment;
    }
    if (other.borders_ != null) {
      if (borders_ == null) {
        Borders = new global::Bradavel.Coworker.Pptx.TableBorders();
      }
      Borders.MergeFrom(other.Borders);
    }
    if (other.cellMargins_ != null) {
      if (cellMargins_ == null) {
        CellMargins = new global::Bradavel.Coworker.Pptx.TableCellMargins();
      }
      CellMargins.MergeFrom(other.CellMargins);
    }
    if (other.HasKeepTogether) {
      KeepTogether = other.KeepTogether;
    }
    if (other.fillReference_ != null) {
      if (fillReference_ == null) {
        FillReference = new global::Bradavel.Coworker.Pptx.StyleReference();
      }
      FillReference.MergeFrom(other.FillReference);
    }
    if (other.effectReference_ != null) {
      if (effectReference_ == null) {
        EffectReference = new global::Bradavel.Coworker.Pptx.StyleReference();
      }
      EffectReference.MergeFrom(other.EffectReference);
    }
    // Unknown fields from both sides are combined, so none are lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls InternalMergeFrom. Existing values are overwritten or appended to,
    // never reset first.
    input.ReadRawMessage(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits of the tag hold the wire type, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Unrecognised tags go into _unknownFields and are written back out later. This
            // includes a known field number arriving with an unexpected wire type, such as field 2
            // as tag 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, later occurrences merge into the same Fill
            // instead of replacing it.
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 16: {
            // The setter sets the presence bit. If the tag repeats, the last value read wins.
            RightToLeft = input.ReadBool();
            break;
          }
          case 24: {
            FirstRow = input.ReadBool();
            break;
          }
          case 32: {
            FirstColumn = input.ReadBool();
            break;
          }
          case 40: {
            LastRow = input.ReadBool();
            break;
          }
          case 48: {
            LastColumn = input.ReadBool();
            break;
          }
          case 56: {
            BandedRows = input.ReadBool();
            break;
          }
          case 64: {
            BandedColumns = input.ReadBool();
            break;
          }
          case 74: {
            // An empty string read here still marks the field present.
            StyleId = input.ReadString();
            break;
          }
          case 82: {
            // AddEntriesFrom appends what is read under this tag, so repeated tag-82 entries build
            // up in order.
            effects_.AddEntriesFrom(ref input, _repeated_effects_codec);
            break;
          }
          case 90: {
            StyleXml = input.ReadString();
            break;
          }
          case 96: {
            // The int is cast with no range check, so an unrecognised number is kept as that
            // numeric AlignmentType and written back unchanged.
            Alignment = (global::Bradavel.Coworker.Pptx.AlignmentType) input.ReadEnum();
            break;
          }
          case 106: {
            if (borders_ == null) {
              Borders = new global::Bradavel.Coworker.Pptx.TableBorders();
            }
            input.ReadMessage(Borders);
            break;
          }
          case 114: {
            if (cellMargins_ == null) {
              CellMargins = new global::Bradavel.Coworker.Pptx.TableCellMargins();
            }
            input.ReadMessage(CellMargins);
            break;
          }
          case 120: {
            KeepTogether = input.ReadBool();
            break;
          }
          // ReadTag returns the decoded varint, so the wire bytes 0x82 0x01 arrive here as 130.
          case 130: {
            if (fillReference_ == null) {
              FillReference = new global::Bradavel.Coworker.Pptx.StyleReference();
            }
            input.ReadMessage(FillReference);
            break;
          }
          // Likewise, the bytes 0x8A 0x01 decode to 138, which is field 17.
          case 138: {
            if (effectReference_ == null) {
              EffectReference = new global::Bradavel.Coworker.Pptx.StyleReference();
            }
            input.ReadMessage(EffectReference);
            break;
          }
      }
    }
  }
}

}

#endregion Designer generated code

/*
 * Defines two protocol buffer message classes for the spreadsheet schema. ConditionalFormatting
 * holds ordered lists of RangeTarget and CfRule messages. TableColumn holds an id, a name and
 * seven optional string, int or bool fields. Each class reads wire data in InternalMergeFrom by
 * switching on the raw tag, and writes it back in InternalWriteTo in ascending field order.
 * CalculateSize must predict exactly the bytes InternalWriteTo emits. Tags the switch does not
 * recognise are kept in _unknownFields and written again after the known fields, so they survive a
 * parse and re-serialise round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Bradavel.Coworker.Xlsx {
  /// <summary>
  /// Message with two repeated message fields: field 1 is the list of RangeTarget entries and field
  /// 2 is the list of CfRule entries. There are no scalar fields, so there is no presence tracking
  /// and no hasbits word.
  /// </summary>
  public sealed class ConditionalFormatting : pb::IMessage<ConditionalFormatting>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ConditionalFormatting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 65 selects this message's descriptor from the file descriptor's message list, so it
      // must match the position of ConditionalFormatting in the generated reflection data;
      // TableColumn uses the next index, 66.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[65]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Both lists are created once and never null, so an empty message has two empty lists rather
    /// than nulls. The Ranges and Rules getters hand out these same instances, so callers add and
    /// remove entries directly on them.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RangeTarget> ranges_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RangeTarget>();
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CfRule> rules_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CfRule>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalFormatting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalFormatting(ConditionalFormatting other) : this() {
      // The copy gets its own list instances, so adding to or removing from the copy's Ranges or
      // Rules does not change the source message's lists; readonly fields may still be assigned
      // here because this is a constructor.
      ranges_ = other.ranges_.Clone();
      rules_ = other.rules_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalFormatting Clone() {
      return new ConditionalFormatting(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RangeTarget> Ranges {
      get { return ranges_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CfRule> Rules {
      get { return rules_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload returns false for null.
      return Equals(other as ConditionalFormatting);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ConditionalFormatting other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality is element by element and order-sensitive, so the same ranges in a
      // different order make the messages unequal.
      if(!ranges_.Equals(other.ranges_)) return false;
      if(!rules_.Equals(other.rules_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts from 1 and XORs in each part; unknown fields only contribute when present, matching
      // the null handling in Equals.
      int hash = 1;
      hash ^= ranges_.GetHashCode();
      hash ^= rules_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through IBufferMessage, which does
      // the actual encoding.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each RangeTarget is written as tag 10 followed by a length prefix and its encoded bytes.
      // All ranges are emitted before any rules, whatever order they were added or parsed in.
      ranges_.WriteTo(ref output, _repeated_ranges_codec);
      rules_.WriteTo(ref output, _repeated_rules_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each repeated size includes one tag byte, the length varint and the element body for every
      // entry, so an empty list contributes 0.
      size += ranges_.CalculateSize(_repeated_ranges_codec);
      size += rules_.CalculateSize(_repeated_rules_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ConditionalFormatting other) {
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging a message with 2 ranges into one with
      // 3 leaves 5 ranges.
      ranges_.Add(other.ranges_);
      rules_.Add(other.rules_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, so parsing into a non-empty message appends to
      // its existing lists as MergeFrom does.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning here leaves that tag for whatever parser
        // opened the group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Any tag other than 10 or 18, including a field 1 or 2 with an unexpected wire
              // type, is stored verbatim rather than rejected.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // 10 is field 1 shifted left by 3 with wire type 2 (length-delimited), so one
            // RangeTarget is read and appended per occurrence.
            case 10: {
              ranges_.AddEntriesFrom(ref input, _repeated_ranges_codec);
              break;
            }
            case 18: {
              // 18 is field 2 with wire type 2; each occurrence adds one CfRule parsed by the
              // codec's parser.
              rules_.AddEntriesFrom(ref input, _repeated_rules_codec);
              break;
            }
        }
      }
    }

    /// <summary>
    /// The factory creates an empty instance, which Parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ConditionalFormatting> _parser = new pb::MessageParser<ConditionalFormatting>(() => new ConditionalFormatting());
    /// <summary>
    /// The codec pairs the field's tag with the element parser and is shared by reading, writing
    /// and sizing, so all three agree on tag 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.RangeTarget> _repeated_ranges_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Xlsx.RangeTarget.Parser);
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.CfRule> _repeated_rules_codec
        = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Xlsx.CfRule.Parser);
  }

  /// <summary>
  /// Message whose first two fields, Id and Name, have implicit presence: zero and empty count as
  /// unset and are never written. The other seven fields track presence explicitly, so a value
  /// equal to its default can still be distinguished from an unset one.
  /// </summary>
  public sealed class TableColumn : pb::IMessage<TableColumn>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the non-string optional fields: 1 for DataDxfId, 2 for
    /// CalculatedColumnFormulaArray and 4 for TotalsRowFormulaArray. The optional strings use null
    /// instead of a bit.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TableColumn> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[66]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// No hasbit: Id has implicit presence, so 0 is both the default and the unset state.
    /// </summary>
    private int id_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableColumn() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableColumn(TableColumn other) : this() {
      // The hasbits are copied together with the backing fields, so the copy reports the same Has
      // values. Strings are immutable, so sharing their references is enough.
      _hasBits0 = other._hasBits0;
      id_ = other.id_;
      name_ = other.name_;
      totalsRowLabel_ = other.totalsRowLabel_;
      totalsRowFunction_ = other.totalsRowFunction_;
      dataDxfId_ = other.dataDxfId_;
      calculatedColumnFormula_ = other.calculatedColumnFormula_;
      calculatedColumnFormulaArray_ = other.calculatedColumnFormulaArray_;
      totalsRowFormula_ = other.totalsRowFormula_;
      totalsRowFormulaArray_ = other.totalsRowFormulaArray_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableColumn Clone() {
      return new TableColumn(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>
    /// Starts as "" so Name never returns null; an empty name is treated as unset when writing and
    /// merging.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an exception rather than stored; set "" to reset Name.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private readonly static string TotalsRowLabelDefaultValue = "";

    private string totalsRowLabel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TotalsRowLabel {
      // An unset field reads as "", so callers cannot tell unset from an explicit "" without
      // HasTotalsRowLabel.
      get { return totalsRowLabel_ ?? TotalsRowLabelDefaultValue; }
      set {
        totalsRowLabel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the totalsRowLabel field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTotalsRowLabel {
      // Presence is simply non-null; assigning "" counts as set and is serialised as tag 26 with a
      // zero length.
      get { return totalsRowLabel_ != null; }
    }
    /// <summary>Clears the value of the totalsRowLabel field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTotalsRowLabel() {
      // Setting to null restores the unset state, which the setter cannot do because it rejects
      // null.
      totalsRowLabel_ = null;
    }

    private readonly static string TotalsRowFunctionDefaultValue = "";

    private string totalsRowFunction_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TotalsRowFunction {
      get { return totalsRowFunction_ ?? TotalsRowFunctionDefaultValue; }
      set {
        totalsRowFunction_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the totalsRowFunction field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTotalsRowFunction {
      get { return totalsRowFunction_ != null; }
    }
    /// <summary>Clears the value of the totalsRowFunction field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTotalsRowFunction() {
      totalsRowFunction_ = null;
    }

    private readonly static int DataDxfIdDefaultValue = 0;

    private int dataDxfId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DataDxfId {
      // When bit 1 is clear the stored value is ignored and 0 is returned, even if dataDxfId_
      // still holds an older number.
      get { if ((_hasBits0 & 1) != 0) { return dataDxfId_; } else { return DataDxfIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        dataDxfId_ = value;
      }
    }
    /// <summary>Gets whether the dataDxfId field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataDxfId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the dataDxfId field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataDxfId() {
      // Only the presence bit is cleared and dataDxfId_ keeps its old value. The getter hides it,
      // and a later set overwrites it.
      _hasBits0 &= ~1;
    }

    private readonly static string CalculatedColumnFormulaDefaultValue = "";

    private string calculatedColumnFormula_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CalculatedColumnFormula {
      get { return calculatedColumnFormula_ ?? CalculatedColumnFormulaDefaultValue; }
      set {
        calculatedColumnFormula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the calculatedColumnFormula field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCalculatedColumnFormula {
      get { return calculatedColumnFormula_ != null; }
    }
    /// <summary>Clears the value of the calculatedColumnFormula field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCalculatedColumnFormula() {
      calculatedColumnFormula_ = null;
    }

    private readonly static bool CalculatedColumnFormulaArrayDefaultValue = false;

    private bool calculatedColumnFormulaArray_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CalculatedColumnFormulaArray {
      // Same bit scheme with bit 2. An explicit false sets the bit, so
      // HasCalculatedColumnFormulaArray is true and the field is written.
      get { if ((_hasBits0 & 2) != 0) { return calculatedColumnFormulaArray_; } else { return CalculatedColumnFormulaArrayDefaultValue; } }
      set {
        _hasBits0 |= 2;
        calculatedColumnFormulaArray_ = value;
      }
    }
    /// <summary>Gets whether the calculatedColumnFormulaArray field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCalculatedColumnFormulaArray {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the calculatedColumnFormulaArray field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCalculatedColumnFormulaArray() {
      _hasBits0 &= ~2;
    }

    private readonly static string TotalsRowFormulaDefaultValue = "";

    private string totalsRowFormula_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TotalsRowFormula {
      get { return totalsRowFormula_ ?? TotalsRowFormulaDefaultValue; }
      set {
        totalsRowFormula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the totalsRowFormula field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTotalsRowFormula {
      get { return totalsRowFormula_ != null; }
    }
    /// <summary>Clears the value of the totalsRowFormula field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTotalsRowFormula() {
      totalsRowFormula_ = null;
    }

    private readonly static bool TotalsRowFormulaArrayDefaultValue = false;

    private bool totalsRowFormulaArray_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool TotalsRowFormulaArray {
      // Bit 4 governs this field; clearing it makes the getter return false regardless of the
      // stored bool.
      get { if ((_hasBits0 & 4) != 0) { return totalsRowFormulaArray_; } else { return TotalsRowFormulaArrayDefaultValue; } }
      set {
        _hasBits0 |= 4;
        totalsRowFormulaArray_ = value;
      }
    }
    /// <summary>Gets whether the totalsRowFormulaArray field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTotalsRowFormulaArray {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the totalsRowFormulaArray field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTotalsRowFormulaArray() {
      _hasBits0 &= ~4;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TableColumn);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TableColumn other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset optional field and one holding its
      // default value read the same here.
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (TotalsRowLabel != other.TotalsRowLabel) return false;
      if (TotalsRowFunction != other.TotalsRowFunction) return false;
      if (DataDxfId != other.DataDxfId) return false;
      if (CalculatedColumnFormula != other.CalculatedColumnFormula) return false;
      if (CalculatedColumnFormulaArray != other.CalculatedColumnFormulaArray) return false;
      if (TotalsRowFormula != other.TotalsRowFormula) return false;
      if (TotalsRowFormulaArray != other.TotalsRowFormulaArray) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields are mixed in only when they would be serialised: Id when non-zero, Name when
      // non-empty and the optional fields when their Has flag is true.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (HasTotalsRowLabel) hash ^= TotalsRowLabel.GetHashCode();
      if (HasTotalsRowFunction) hash ^= TotalsRowFunction.GetHashCode();
      if (HasDataDxfId) hash ^= DataDxfId.GetHashCode();
      if (HasCalculatedColumnFormula) hash ^= CalculatedColumnFormula.GetHashCode();
      if (HasCalculatedColumnFormulaArray) hash ^= CalculatedColumnFormulaArray.GetHashCode();
      if (HasTotalsRowFormula) hash ^= TotalsRowFormula.GetHashCode();
      if (HasTotalsRowFormulaArray) hash ^= TotalsRowFormulaArray.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Id is skipped when 0, and its tag 8 is field 1
      // with wire type 0 (varint).
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      // Uses Has rather than a non-empty test, so an explicitly set "" is still emitted; the same
      // rule applies to every optional field below.
      if (HasTotalsRowLabel) {
        output.WriteRawTag(26);
        output.WriteString(TotalsRowLabel);
      }
      if (HasTotalsRowFunction) {
        output.WriteRawTag(34);
        output.WriteString(TotalsRowFunction);
      }
      if (HasDataDxfId) {
        output.WriteRawTag(40);
        output.WriteInt32(DataDxfId);
      }
      if (HasCalculatedColumnFormula) {
        output.WriteRawTag(50);
        output.WriteString(CalculatedColumnFormula);
      }
      if (HasCalculatedColumnFormulaArray) {
        output.WriteRawTag(56);
        output.WriteBool(CalculatedColumnFormulaArray);
      }
      if (HasTotalsRowFormula) {
        output.WriteRawTag(66);
        output.WriteString(TotalsRowFormula);
      }
      if (HasTotalsRowFormulaArray) {
        output.WriteRawTag(72);
        output.WriteBool(TotalsRowFormulaArray);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One byte for the tag plus the varint length. For example, Id 300 takes 1 + 2 = 3 bytes,
        // and a negative Id takes 1 + 10 = 11 because negative int32 values are sign-extended to
        // 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (HasTotalsRowLabel) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TotalsRowLabel);
      }
      if (HasTotalsRowFunction) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TotalsRowFunction);
      }
      if (HasDataDxfId) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataDxfId);
      }
      if (HasCalculatedColumnFormula) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CalculatedColumnFormula);
      }
      if (HasCalculatedColumnFormulaArray) {
        // A bool is a one-byte tag plus a one-byte varint, 0 or 1, so the size is always 2 when
        // the field is present.
        size += 1 + 1;
      }
      if (HasTotalsRowFormula) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TotalsRowFormula);
      }
      if (HasTotalsRowFormulaArray) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TableColumn other) {
      if (other == null) {
        return;
      }
      // Only fields the other message would serialise are copied: non-zero Id, non-empty Name and
      // the optional fields whose Has is true. Going through the setters also sets the presence
      // bits.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // An explicitly set "" in other overwrites this message's label, because presence rather
      // than content decides.
      if (other.HasTotalsRowLabel) {
        TotalsRowLabel = other.TotalsRowLabel;
      }
      if (other.HasTotalsRowFunction) {
        TotalsRowFunction = other.TotalsRowFunction;
      }
      if (other.HasDataDxfId) {
        DataDxfId = other.DataDxfId;
      }
      if (other.HasCalculatedColumnFormula) {
        CalculatedColumnFormula = other.CalculatedColumnFormula;
      }
      if (other.HasCalculatedColumnFormulaArray) {
        CalculatedColumnFormulaArray = other.CalculatedColumnFormulaArray;
      }
      if (other.HasTotalsRowFormula) {
        TotalsRowFormula = other.TotalsRowFormula;
      }
      if (other.HasTotalsRowFormulaArray) {
        TotalsRowFormulaArray = other.TotalsRowFormulaArray;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A field that appears more than once in the input ends with its last value, since each case
      // just calls the setter.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Tag 8 is field 1 as a varint; reading a 0 leaves Id at its default.
            case 8: {
              Id = input.ReadInt32();
              break;
            }
            case 18: {
              Name = input.ReadString();
              break;
            }
            case 26: {
              TotalsRowLabel = input.ReadString();
              break;
            }
            case 34: {
              TotalsRowFunction = input.ReadString();
              break;
            }
            // 40 is field 5 with wire type 0; the setter marks bit 1, so even an explicit 0
            // becomes present.
            case 40: {
              DataDxfId = input.ReadInt32();
              break;
            }
            case 50: {
              CalculatedColumnFormula = input.ReadString();
              break;
            }
            // 56 is field 7 as a varint read as a bool, which sets bit 2 whatever the value.
            case 56: {
              CalculatedColumnFormulaArray = input.ReadBool();
              break;
            }
            case 66: {
              TotalsRowFormula = input.ReadString();
              break;
            }
            // 72 is field 9 as a varint; a field number arriving with any other wire type falls to
            // the default branch and is kept as unknown.
            case 72: {
              TotalsRowFormulaArray = input.ReadBool();
              break;
            }
        }
      }
    }

    /// <summary>
    /// Parser starts each parse from an empty TableColumn with no presence bits set and every
    /// optional string null.
    /// </summary>
    private static readonly pb::MessageParser<TableColumn> _parser = new pb::MessageParser<TableColumn>(() => new TableColumn());
  }

}

#endregion

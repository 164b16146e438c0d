/*
 * Holds one spreadsheet cell as a protocol buffers message: its address, value, formula and
 * formula options, data type, style index, rich-text paragraphs and text style, data-table inputs,
 * metadata indexes and hyperlink. Scalar fields with explicit presence track whether they are set,
 * either through a null backing string or a bit in _hasBits0, so a field set to its default
 * differs from one never set. Serialization (InternalWriteTo), size calculation (CalculateSize)
 * and parsing (InternalMergeFrom) use the same wire tags and presence tests, so all three must
 * change together. MergeFrom overwrites set scalars, appends paragraphs and merges nested messages
 * recursively. Unrecognized tags are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// Xlsx cell
  /// </summary>
  public sealed class Cell : pb::IMessage<Cell>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty Cell for each parse, which InternalMergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<Cell> _parser = new pb::MessageParser<Cell>(() => new Cell());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; it is then written back after the
    /// known fields, so data from newer senders survives a read-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the non-string optional scalars: 1 style index, 2 shared formula si, 4
    /// formula type, 8 always-calculate-array, 16 cell metadata index, 32 row oriented, 64 two
    /// variable, 128 value metadata index, 256 formula calculate cell.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Cell> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message's descriptor up by position in the spreadsheet reflection's message
      // list, so that position has to match the order of message types there.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Cell() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Cell(Cell other) : this() {
      // Copying the bit mask along with the backing fields carries presence over, so a field set
      // to 0 or false in the source still reports Has as true in the copy.
      _hasBits0 = other._hasBits0;
      address_ = other.address_;
      value_ = other.value_;
      formula_ = other.formula_;
      dataType_ = other.dataType_;
      styleIndex_ = other.styleIndex_;
      // The repeated field is cloned rather than shared, so adding to or removing from the copy's
      // Paragraphs leaves the source's list unchanged.
      paragraphs_ = other.paragraphs_.Clone();
      // The nested style is cloned so later edits through the copy don't reach the source; a null
      // source stays null, meaning absent.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      sharedFormulaSi_ = other.sharedFormulaSi_;
      formulaType_ = other.formulaType_;
      formulaRef_ = other.formulaRef_;
      formulaAlwaysCalculateArray_ = other.formulaAlwaysCalculateArray_;
      formulaCalculateCell_ = other.formulaCalculateCell_;
      cellMetadataIndex_ = other.cellMetadataIndex_;
      dataTableRowInput_ = other.dataTableRowInput_;
      dataTableColumnInput_ = other.dataTableColumnInput_;
      dataTableRowOriented_ = other.dataTableRowOriented_;
      dataTableTwoVariable_ = other.dataTableTwoVariable_;
      valueMetadataIndex_ = other.valueMetadataIndex_;
      hyperlink_ = other.hyperlink_ != null ? other.hyperlink_.Clone() : null;
      // Copies unknown fields too, so a cloned cell serializes the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Cell Clone() {
      // Returns a separate copy built by the copy constructor above, with nested messages and the
      // paragraph list cloned as well.
      return new Cell(this);
    }

    /// <summary>Field number for the "address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Address has no presence tracking: an empty string counts as unset and is neither written nor
    /// merged over a non-empty address.
    /// </summary>
    private string address_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Address {
      get { return address_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; to unset an optional string field use
        // its Clear method, because assigning null is rejected.
        address_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    private static readonly string ValueDefaultValue = "";

    /// <summary>
    /// A null backing string means the field is unset; Clear sets it back to null.
    /// </summary>
    private string value_;
    /// <summary>
    /// The value held by a cell
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Value {
      // Reads as an empty string when unset, so call HasValue to tell an unset value from an
      // explicit empty one.
      get { return value_ ?? ValueDefaultValue; }
      set {
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValue {
      get { return value_ != null; }
    }
    /// <summary>Clears the value of the "value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      value_ = null;
    }

    /// <summary>Field number for the "formula" field.</summary>
    public const int FormulaFieldNumber = 3;
    private static readonly string FormulaDefaultValue = "";

    private string formula_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Formula {
      get { return formula_ ?? FormulaDefaultValue; }
      set {
        formula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "formula" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormula {
      get { return formula_ != null; }
    }
    /// <summary>Clears the value of the "formula" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormula() {
      formula_ = null;
    }

    /// <summary>Field number for the "data_type" field.</summary>
    public const int DataTypeFieldNumber = 4;
    /// <summary>
    /// Unspecified is the implicit default: it is never written, and merging a cell whose type is
    /// Unspecified leaves this cell's type unchanged.
    /// </summary>
    private CellDataType dataType_ = CellDataType.Unspecified;
    /// <summary>
    /// Encodes what datatype the cell holds
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CellDataType DataType {
      get { return dataType_; }
      set {
        dataType_ = value;
      }
    }

    /// <summary>Field number for the "style_index" field.</summary>
    public const int StyleIndexFieldNumber = 5;
    private static readonly int StyleIndexDefaultValue = 0;

    /// <summary>
    /// Only meaningful while bit 1 of _hasBits0 is set; otherwise the getter returns the default of
    /// 0.
    /// </summary>
    private int styleIndex_;
    /// <summary>
    /// Which style format index does this cell use
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int StyleIndex {
      // Example: a fresh Cell reads 0 here with HasStyleIndex false; after StyleIndex = 0, it
      // still reads 0 but HasStyleIndex is true and the field is written.
      get { if ((_hasBits0 & 1) != 0) { return styleIndex_; } else { return StyleIndexDefaultValue; } }
      set {
        _hasBits0 |= 1;
        styleIndex_ = value;
      }
    }
    /// <summary>Gets whether the "style_index" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStyleIndex {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "style_index" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStyleIndex() {
      // Only the presence bit is cleared; the stale number stays in styleIndex_ but is hidden,
      // because the getter checks the bit first.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "paragraphs" field.</summary>
    public const int ParagraphsFieldNumber = 6;
    /// <summary>
    /// Wire tag 50 is field 6 shifted left three bits with wire type 2 (6 &lt;&lt; 3 | 2), the
    /// length-delimited form used for each embedded message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Paragraph> _repeated_paragraphs_codec
        = pb::FieldCodec.ForMessage(50, global::Bradavel.Coworker.Pptx.Paragraph.Parser);
    /// <summary>
    /// Readonly and never null; an empty list writes nothing and adds nothing to the size.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Paragraph> paragraphs_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Paragraph>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Paragraph> Paragraphs {
      get { return paragraphs_; }
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 7;
    /// <summary>
    /// Null means the field is absent; the setter accepts null, which removes the style from
    /// output.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "shared_formula_si" field.</summary>
    public const int SharedFormulaSiFieldNumber = 8;
    private static readonly int SharedFormulaSiDefaultValue = 0;

    private int sharedFormulaSi_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SharedFormulaSi {
      // Presence lives in bit 2; reads 0 when the bit is clear.
      get { if ((_hasBits0 & 2) != 0) { return sharedFormulaSi_; } else { return SharedFormulaSiDefaultValue; } }
      set {
        _hasBits0 |= 2;
        sharedFormulaSi_ = value;
      }
    }
    /// <summary>Gets whether the "shared_formula_si" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSharedFormulaSi {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "shared_formula_si" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSharedFormulaSi() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "formula_type" field.</summary>
    public const int FormulaTypeFieldNumber = 9;
    private static readonly CellFormulaType FormulaTypeDefaultValue = CellFormulaType.Unspecified;

    private CellFormulaType formulaType_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CellFormulaType FormulaType {
      // Presence lives in bit 4; when the bit is clear the getter returns Unspecified regardless
      // of the stored value.
      get { if ((_hasBits0 & 4) != 0) { return formulaType_; } else { return FormulaTypeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        formulaType_ = value;
      }
    }
    /// <summary>Gets whether the "formula_type" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormulaType {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "formula_type" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormulaType() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "formula_ref" field.</summary>
    public const int FormulaRefFieldNumber = 10;
    private static readonly string FormulaRefDefaultValue = "";

    private string formulaRef_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FormulaRef {
      get { return formulaRef_ ?? FormulaRefDefaultValue; }
      set {
        formulaRef_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "formula_ref" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormulaRef {
      get { return formulaRef_ != null; }
    }
    /// <summary>Clears the value of the "formula_ref" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormulaRef() {
      formulaRef_ = null;
    }

    /// <summary>Field number for the "formula_always_calculate_array" field.</summary>
    public const int FormulaAlwaysCalculateArrayFieldNumber = 11;
    private static readonly bool FormulaAlwaysCalculateArrayDefaultValue = false;

    private bool formulaAlwaysCalculateArray_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FormulaAlwaysCalculateArray {
      // Presence lives in bit 8, so an explicit false is still written to the wire.
      get { if ((_hasBits0 & 8) != 0) { return formulaAlwaysCalculateArray_; } else { return FormulaAlwaysCalculateArrayDefaultValue; } }
      set {
        _hasBits0 |= 8;
        formulaAlwaysCalculateArray_ = value;
      }
    }
    /// <summary>Gets whether the "formula_always_calculate_array" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormulaAlwaysCalculateArray {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "formula_always_calculate_array" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormulaAlwaysCalculateArray() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "formula_calculate_cell" field.</summary>
    public const int FormulaCalculateCellFieldNumber = 19;
    private static readonly bool FormulaCalculateCellDefaultValue = false;

    private bool formulaCalculateCell_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FormulaCalculateCell {
      // Uses bit 256, the highest in the mask, although its field number (19) places it after the
      // data table fields on the wire.
      get { if ((_hasBits0 & 256) != 0) { return formulaCalculateCell_; } else { return FormulaCalculateCellDefaultValue; } }
      set {
        _hasBits0 |= 256;
        formulaCalculateCell_ = value;
      }
    }
    /// <summary>Gets whether the "formula_calculate_cell" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormulaCalculateCell {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "formula_calculate_cell" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormulaCalculateCell() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "cell_metadata_index" field.</summary>
    public const int CellMetadataIndexFieldNumber = 12;
    private static readonly int CellMetadataIndexDefaultValue = 0;

    private int cellMetadataIndex_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CellMetadataIndex {
      // Presence lives in bit 16; reads 0 when the bit is clear.
      get { if ((_hasBits0 & 16) != 0) { return cellMetadataIndex_; } else { return CellMetadataIndexDefaultValue; } }
      set {
        _hasBits0 |= 16;
        cellMetadataIndex_ = value;
      }
    }
    /// <summary>Gets whether the "cell_metadata_index" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCellMetadataIndex {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "cell_metadata_index" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCellMetadataIndex() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "data_table_row_input" field.</summary>
    public const int DataTableRowInputFieldNumber = 13;
    private static readonly string DataTableRowInputDefaultValue = "";

    private string dataTableRowInput_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DataTableRowInput {
      // Like the other optional strings, presence is the null check on the backing field, not a
      // bit.
      get { return dataTableRowInput_ ?? DataTableRowInputDefaultValue; }
      set {
        dataTableRowInput_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "data_table_row_input" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataTableRowInput {
      get { return dataTableRowInput_ != null; }
    }
    /// <summary>Clears the value of the "data_table_row_input" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataTableRowInput() {
      dataTableRowInput_ = null;
    }

    /// <summary>Field number for the "data_table_column_input" field.</summary>
    public const int DataTableColumnInputFieldNumber = 14;
    private static readonly string DataTableColumnInputDefaultValue = "";

    private string dataTableColumnInput_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DataTableColumnInput {
      get { return dataTableColumnInput_ ?? DataTableColumnInputDefaultValue; }
      set {
        dataTableColumnInput_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "data_table_column_input" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataTableColumnInput {
      get { return dataTableColumnInput_ != null; }
    }
    /// <summary>Clears the value of the "data_table_column_input" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataTableColumnInput() {
      dataTableColumnInput_ = null;
    }

    /// <summary>Field number for the "data_table_row_oriented" field.</summary>
    public const int DataTableRowOrientedFieldNumber = 15;
    private static readonly bool DataTableRowOrientedDefaultValue = false;

    private bool dataTableRowOriented_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DataTableRowOriented {
      // Presence lives in bit 32; an explicit false is still written.
      get { if ((_hasBits0 & 32) != 0) { return dataTableRowOriented_; } else { return DataTableRowOrientedDefaultValue; } }
      set {
        _hasBits0 |= 32;
        dataTableRowOriented_ = value;
      }
    }
    /// <summary>Gets whether the "data_table_row_oriented" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataTableRowOriented {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "data_table_row_oriented" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataTableRowOriented() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "data_table_two_variable" field.</summary>
    public const int DataTableTwoVariableFieldNumber = 16;
    private static readonly bool DataTableTwoVariableDefaultValue = false;

    private bool dataTableTwoVariable_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DataTableTwoVariable {
      // Presence lives in bit 64.
      get { if ((_hasBits0 & 64) != 0) { return dataTableTwoVariable_; } else { return DataTableTwoVariableDefaultValue; } }
      set {
        _hasBits0 |= 64;
        dataTableTwoVariable_ = value;
      }
    }
    /// <summary>Gets whether the "data_table_two_variable" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataTableTwoVariable {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "data_table_two_variable" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataTableTwoVariable() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "value_metadata_index" field.</summary>
    public const int ValueMetadataIndexFieldNumber = 17;
    private static readonly int ValueMetadataIndexDefaultValue = 0;

    private int valueMetadataIndex_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ValueMetadataIndex {
      // Presence lives in bit 128; reads 0 when the bit is clear.
      get { if ((_hasBits0 & 128) != 0) { return valueMetadataIndex_; } else { return ValueMetadataIndexDefaultValue; } }
      set {
        _hasBits0 |= 128;
        valueMetadataIndex_ = value;
      }
    }
    /// <summary>Gets whether the "value_metadata_index" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasValueMetadataIndex {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "value_metadata_index" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValueMetadataIndex() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "hyperlink" field.</summary>
    public const int HyperlinkFieldNumber = 18;
    /// <summary>
    /// Null means no hyperlink; MergeFrom and parsing create an instance on demand before merging
    /// into it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Hyperlink hyperlink_;
    /// <summary>
    /// The Hyperlink to navigate to from this cell
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Hyperlink Hyperlink {
      get { return hyperlink_; }
      set {
        hyperlink_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The cast yields null for non-Cell objects, which the typed overload treats as not equal.
      return Equals(other as Cell);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Cell other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so an unset optional field and one set to its default
      // compare equal here even though only one of them is written to the wire.
      if (Address != other.Address) return false;
      if (Value != other.Value) return false;
      if (Formula != other.Formula) return false;
      if (DataType != other.DataType) return false;
      if (StyleIndex != other.StyleIndex) return false;
      // Compares paragraphs element by element in order, so the same paragraphs in a different
      // order are unequal.
      if(!paragraphs_.Equals(other.paragraphs_)) return false;
      // object.Equals treats two nulls as equal and null against an instance as unequal before
      // calling the nested Equals.
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (SharedFormulaSi != other.SharedFormulaSi) return false;
      if (FormulaType != other.FormulaType) return false;
      if (FormulaRef != other.FormulaRef) return false;
      if (FormulaAlwaysCalculateArray != other.FormulaAlwaysCalculateArray) return false;
      if (FormulaCalculateCell != other.FormulaCalculateCell) return false;
      if (CellMetadataIndex != other.CellMetadataIndex) return false;
      if (DataTableRowInput != other.DataTableRowInput) return false;
      if (DataTableColumnInput != other.DataTableColumnInput) return false;
      if (DataTableRowOriented != other.DataTableRowOriented) return false;
      if (DataTableTwoVariable != other.DataTableTwoVariable) return false;
      if (ValueMetadataIndex != other.ValueMetadataIndex) return false;
      if (!object.Equals(Hyperlink, other.Hyperlink)) return false;
      // Unknown fields take part in equality, so two cells parsed from bytes that differ only in
      // unrecognized tags compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only present fields, so an absent field contributes nothing.
      int hash = 1;
      if (Address.Length != 0) hash ^= Address.GetHashCode();
      if (HasValue) hash ^= Value.GetHashCode();
      if (HasFormula) hash ^= Formula.GetHashCode();
      if (DataType != CellDataType.Unspecified) hash ^= DataType.GetHashCode();
      if (HasStyleIndex) hash ^= StyleIndex.GetHashCode();
      hash ^= paragraphs_.GetHashCode();
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (HasSharedFormulaSi) hash ^= SharedFormulaSi.GetHashCode();
      if (HasFormulaType) hash ^= FormulaType.GetHashCode();
      if (HasFormulaRef) hash ^= FormulaRef.GetHashCode();
      if (HasFormulaAlwaysCalculateArray) hash ^= FormulaAlwaysCalculateArray.GetHashCode();
      if (HasFormulaCalculateCell) hash ^= FormulaCalculateCell.GetHashCode();
      if (HasCellMetadataIndex) hash ^= CellMetadataIndex.GetHashCode();
      if (HasDataTableRowInput) hash ^= DataTableRowInput.GetHashCode();
      if (HasDataTableColumnInput) hash ^= DataTableColumnInput.GetHashCode();
      if (HasDataTableRowOriented) hash ^= DataTableRowOriented.GetHashCode();
      if (HasDataTableTwoVariable) hash ^= DataTableTwoVariable.GetHashCode();
      if (HasValueMetadataIndex) hash ^= ValueMetadataIndex.GetHashCode();
      if (hyperlink_ != null) hash ^= Hyperlink.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON meant for diagnostics, not as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends the message to InternalWriteTo below through a write context.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag byte is the field number shifted left three bits plus the wire type; for example
      // Address is field 1, length-delimited: 1 << 3 | 2 = 10.
      if (Address.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Address);
      }
      if (HasValue) {
        output.WriteRawTag(18);
        output.WriteString(Value);
      }
      if (HasFormula) {
        output.WriteRawTag(26);
        output.WriteString(Formula);
      }
      if (DataType != CellDataType.Unspecified) {
        // Tag 32 is field 4 with varint wire type 0 (4 << 3 | 0).
        output.WriteRawTag(32);
        output.WriteEnum((int) DataType);
      }
      if (HasStyleIndex) {
        output.WriteRawTag(40);
        output.WriteInt32(StyleIndex);
      }
      // Writes each paragraph with tag 50 followed by its length and bytes; an empty list writes
      // nothing.
      paragraphs_.WriteTo(ref output, _repeated_paragraphs_codec);
      if (textStyle_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(TextStyle);
      }
      if (HasSharedFormulaSi) {
        output.WriteRawTag(64);
        output.WriteInt32(SharedFormulaSi);
      }
      if (HasFormulaType) {
        output.WriteRawTag(72);
        output.WriteEnum((int) FormulaType);
      }
      if (HasFormulaRef) {
        output.WriteRawTag(82);
        output.WriteString(FormulaRef);
      }
      if (HasFormulaAlwaysCalculateArray) {
        output.WriteRawTag(88);
        output.WriteBool(FormulaAlwaysCalculateArray);
      }
      if (HasCellMetadataIndex) {
        output.WriteRawTag(96);
        output.WriteInt32(CellMetadataIndex);
      }
      if (HasDataTableRowInput) {
        output.WriteRawTag(106);
        output.WriteString(DataTableRowInput);
      }
      if (HasDataTableColumnInput) {
        output.WriteRawTag(114);
        output.WriteString(DataTableColumnInput);
      }
      if (HasDataTableRowOriented) {
        output.WriteRawTag(120);
        output.WriteBool(DataTableRowOriented);
      }
      if (HasDataTableTwoVariable) {
        // Field 16 with varint type gives 128, which needs two varint bytes, 128 then 1, because
        // values of 128 and up do not fit in one byte.
        output.WriteRawTag(128, 1);
        output.WriteBool(DataTableTwoVariable);
      }
      if (HasValueMetadataIndex) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(ValueMetadataIndex);
      }
      if (hyperlink_ != null) {
        // Field 18, length-delimited: 18 << 3 | 2 = 146, written as the two bytes 146 and 1.
        output.WriteRawTag(146, 1);
        output.WriteMessage(Hyperlink);
      }
      // Written after the hyperlink so that fields go out in field-number order, even though its
      // property sits among the lower-numbered formula fields.
      if (HasFormulaCalculateCell) {
        output.WriteRawTag(152, 1);
        output.WriteBool(FormulaCalculateCell);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must predict exactly the bytes InternalWriteTo emits, field for field, since the size is
      // used for length prefixes when this cell is nested in another message.
      int size = 0;
      if (Address.Length != 0) {
        // One byte for the tag plus the string's length prefix and UTF-8 bytes as computed by the
        // library.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Address);
      }
      if (HasValue) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
      }
      if (HasFormula) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Formula);
      }
      if (DataType != CellDataType.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataType);
      }
      if (HasStyleIndex) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StyleIndex);
      }
      size += paragraphs_.CalculateSize(_repeated_paragraphs_codec);
      if (textStyle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (HasSharedFormulaSi) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SharedFormulaSi);
      }
      if (HasFormulaType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FormulaType);
      }
      if (HasFormulaRef) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FormulaRef);
      }
      if (HasFormulaAlwaysCalculateArray) {
        // One tag byte plus one byte, since a bool is always encoded as a single varint byte.
        size += 1 + 1;
      }
      if (HasFormulaCalculateCell) {
        // Tag 152 for field 19 takes two varint bytes, plus one byte for the bool.
        size += 2 + 1;
      }
      if (HasCellMetadataIndex) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CellMetadataIndex);
      }
      if (HasDataTableRowInput) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DataTableRowInput);
      }
      if (HasDataTableColumnInput) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DataTableColumnInput);
      }
      if (HasDataTableRowOriented) {
        size += 1 + 1;
      }
      if (HasDataTableTwoVariable) {
        size += 2 + 1;
      }
      if (HasValueMetadataIndex) {
        // Field 17 gives tag 136, which takes two bytes, so the tag costs 2 instead of 1.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ValueMetadataIndex);
      }
      if (hyperlink_ != null) {
        // Two tag bytes for field 18, plus the nested message's length prefix and body.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Hyperlink);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Cell other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only a non-empty source address overwrites, so merging never blanks out an existing
      // address.
      if (other.Address.Length != 0) {
        Address = other.Address;
      }
      // Optional scalars overwrite only when set in the source, even when the source value equals
      // the default.
      if (other.HasValue) {
        Value = other.Value;
      }
      if (other.HasFormula) {
        Formula = other.Formula;
      }
      if (other.DataType != CellDataType.Unspecified) {
        DataType = other.DataType;
      }
      if (other.HasStyleIndex) {
        StyleIndex = other.StyleIndex;
      }
      // Paragraphs are appended, not replaced; merging a cell into itself doubles the list.
      paragraphs_.Add(other.paragraphs_);
      if (other.textStyle_ != null) {
        // Creates an empty style first so the source's set fields are merged field by field
        // instead of replacing the whole object.
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.HasSharedFormulaSi) {
        SharedFormulaSi = other.SharedFormulaSi;
      }
      if (other.HasFormulaType) {
        FormulaType = other.FormulaType;
      }
      if (other.HasFormulaRef) {
        FormulaRef = other.FormulaRef;
      }
      if (other.HasFormulaAlwaysCalculateArray) {
        FormulaAlwaysCalculateArray = other.FormulaAlwaysCalculateArray;
      }
      if (other.HasFormulaCalculateCell) {
        FormulaCalculateCell = other.FormulaCalculateCell;
      }
      if (other.HasCellMetadataIndex) {
        CellMetadataIndex = other.CellMetadataIndex;
      }
      if (other.HasDataTableRowInput) {
        DataTableRowInput = other.DataTableRowInput;
      }
      if (other.HasDataTableColumnInput) {
        DataTableColumnInput = other.DataTableColumnInput;
      }
      if (other.HasDataTableRowOriented) {
        DataTableRowOriented = other.DataTableRowOriented;
      }
      if (other.HasDataTableTwoVariable) {
        DataTableTwoVariable = other.DataTableTwoVariable;
      }
      if (other.HasValueMetadataIndex) {
        ValueMetadataIndex = other.ValueMetadataIndex;
      }
      if (other.hyperlink_ != null) {
        if (hyperlink_ == null) {
          Hyperlink = new global::Bradavel.Coworker.Pptx.Hyperlink();
        }
        Hyperlink.MergeFrom(other.Hyperlink);
      }
      // Combines both sets of unknown fields; the result stays null only if both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage parses through InternalMergeFrom, so reading into a cell that already has
      // data merges rather than resets.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, which closes the enclosing message when this cell
        // is read as a group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags not listed below, including known fields sent with an unexpected wire type, are
            // stored as unknown fields rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Address = input.ReadString();
            break;
          }
          case 18: {
            Value = input.ReadString();
            break;
          }
          case 26: {
            Formula = input.ReadString();
            break;
          }
          case 32: {
            // Any integer is accepted and cast, so values outside the defined enum members are
            // kept as-is.
            DataType = (global::Bradavel.Coworker.Xlsx.CellDataType) input.ReadEnum();
            break;
          }
          case 40: {
            StyleIndex = input.ReadInt32();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 appends one paragraph parsed with the shared codec.
            paragraphs_.AddEntriesFrom(ref input, _repeated_paragraphs_codec);
            break;
          }
          case 58: {
            // A repeated occurrence of tag 58 merges into the style already read instead of
            // replacing it.
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 64: {
            SharedFormulaSi = input.ReadInt32();
            break;
          }
          case 72: {
            FormulaType = (global::Bradavel.Coworker.Xlsx.CellFormulaType) input.ReadEnum();
            break;
          }
          case 82: {
            FormulaRef = input.ReadString();
            break;
          }
          case 88: {
            FormulaAlwaysCalculateArray = input.ReadBool();
            break;
          }
          case 96: {
            CellMetadataIndex = input.ReadInt32();
            break;
          }
          case 106: {
            DataTableRowInput = input.ReadString();
            break;
          }
          case 114: {
            DataTableColumnInput = input.ReadString();
            break;
          }
          case 120: {
            DataTableRowOriented = input.ReadBool();
            break;
          }
          // ReadTag returns the whole decoded varint, so the two-byte tag 128, 1 matches the
          // single case value 128.
          case 128: {
            DataTableTwoVariable = input.ReadBool();
            break;
          }
          case 136: {
            ValueMetadataIndex = input.ReadInt32();
            break;
          }
          case 146: {
            // As with the text style, several occurrences of this tag merge into one hyperlink.
            if (hyperlink_ == null) {
              Hyperlink = new global::Bradavel.Coworker.Pptx.Hyperlink();
            }
            input.ReadMessage(Hyperlink);
            break;
          }
          case 152: {
            // Field 19 read with varint type: 19 << 3 | 0 = 152.
            FormulaCalculateCell = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Defines two protobuf message classes. Each can copy, compare, hash, merge, read and write itself
 * in the protobuf wire format. Every property wraps a private backing field. Optional strings use
 * null to mean unset, optional ints use bits of _hasBits0, and Name and Reference count as unset
 * when they are empty. Writing runs from WriteTo into InternalWriteTo and reading runs from
 * MergeFrom into InternalMergeFrom. CalculateSize must mirror InternalWriteTo field for field so
 * that length prefixes match. Fields the reader does not recognise are kept and written back after
 * the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// <c>CT_TimelineCache</c>
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TimelineCache : pb::IMessage<TimelineCache>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory supplies an empty TimelineCache that input
    /// is merged into, so the default constructor must leave every field unset.
    /// </summary>
    private static readonly pb::MessageParser<TimelineCache> _parser = new pb::MessageParser<TimelineCache>(() => new TimelineCache());
    /// <summary>
    /// Stays null until a read meets a tag with no matching case; it then holds those fields so
    /// they survive a later write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds the presence bit for PivotCacheId only, with value 1; the optional strings track
    /// presence by null instead.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches message type name.")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TimelineCache> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 83 selects this message's descriptor from the file-level descriptor list, so it must
      // match this message's position in that list.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[83]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimelineCache() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimelineCache(TimelineCache other) : this() {
      // Presence bits are copied together with the raw values, so a cleared PivotCacheId keeps its
      // old raw number in the copy but stays hidden behind the cleared bit.
      _hasBits0 = other._hasBits0;
      name_ = other.name_;
      caption_ = other.caption_;
      pivotCacheId_ = other.pivotCacheId_;
      // The lists are cloned rather than shared, so adding to or removing from the copy's lists
      // leaves the source untouched; strings are immutable and can be shared as they are.
      pivotTableIds_ = other.pivotTableIds_.Clone();
      columnName_ = other.columnName_;
      items_ = other.items_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TimelineCache Clone() {
      return new TimelineCache(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, not null, because Name has no presence flag; an empty value is
    /// treated as unset when writing, hashing and merging.
    /// </summary>
    private string name_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // A null value is rejected here, and there is no ClearName, so Name is unset by assigning
        // an empty string.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "caption" field.</summary>
    public const int CaptionFieldNumber = 2;
    private readonly static string CaptionDefaultValue = "";

    /// <summary>
    /// Null means unset; the getter substitutes an empty string so readers never see null, and
    /// HasCaption tells an unset caption from an explicitly set empty one.
    /// </summary>
    private string caption_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Caption {
      get { return caption_ ?? CaptionDefaultValue; }
      set {
        caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "caption" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCaption {
      get { return caption_ != null; }
    }
    /// <summary>Clears the value of the "caption" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCaption() {
      caption_ = null;
    }

    /// <summary>Field number for the "pivot_cache_id" field.</summary>
    public const int PivotCacheIdFieldNumber = 3;
    private readonly static int PivotCacheIdDefaultValue = 0;

    private int pivotCacheId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int PivotCacheId {
      // The raw field is read only when bit 1 is set, so after ClearPivotCacheId the getter
      // returns 0 even though pivotCacheId_ still holds its old value.
      get { if ((_hasBits0 & 1) != 0) { return pivotCacheId_; } else { return PivotCacheIdDefaultValue; } }
      set {
        // Any assigned value, including 0, marks the field present, so an explicit 0 is written to
        // the wire while an unset field is left out.
        _hasBits0 |= 1;
        pivotCacheId_ = value;
      }
    }
    /// <summary>Gets whether the "pivot_cache_id" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPivotCacheId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "pivot_cache_id" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPivotCacheId() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "pivot_table_ids" field.</summary>
    public const int PivotTableIdsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2 = 34), so the list is written packed:
    /// one tag, a length, then all the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_pivotTableIds_codec
        = pb::FieldCodec.ForInt32(34);
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents through Add, Clear
    /// and the indexer but never replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<int> pivotTableIds_ = new pbc::RepeatedField<int>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> PivotTableIds {
      get { return pivotTableIds_; }
    }

    /// <summary>Field number for the "column_name" field.</summary>
    public const int ColumnNameFieldNumber = 5;
    private readonly static string ColumnNameDefaultValue = "";

    private string columnName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ColumnName {
      get { return columnName_ ?? ColumnNameDefaultValue; }
      set {
        columnName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "column_name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasColumnName {
      get { return columnName_ != null; }
    }
    /// <summary>Clears the value of the "column_name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearColumnName() {
      columnName_ = null;
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2 = 50); each item is written as its own
    /// length-delimited entry and read back with TimelineCacheItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.TimelineCacheItem> _repeated_items_codec
        = pb::FieldCodec.ForMessage(50, global::Bradavel.Coworker.Xlsx.TimelineCacheItem.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.TimelineCacheItem> items_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.TimelineCacheItem>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.TimelineCacheItem> Items {
      get { return items_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TimelineCache);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TimelineCache other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset string or int compares as its default
      // value; the two lists compare element by element in order.
      if (Name != other.Name) return false;
      if (Caption != other.Caption) return false;
      if (PivotCacheId != other.PivotCacheId) return false;
      if(!pivotTableIds_.Equals(other.pivotTableIds_)) return false;
      if (ColumnName != other.ColumnName) return false;
      if(!items_.Equals(other.items_)) return false;
      // Unknown fields count toward equality, so two messages with equal known fields still differ
      // if only one of them was read with extra fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; unset optional fields and an empty
      // Name add nothing, while both list hashes are always mixed in.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (HasCaption) hash ^= Caption.GetHashCode();
      if (HasPivotCacheId) hash ^= PivotCacheId.GetHashCode();
      hash ^= pivotTableIds_.GetHashCode();
      if (HasColumnName) hash ^= ColumnName.GetHashCode();
      hash ^= items_.GetHashCode();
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
      // WriteRawMessage routes into InternalWriteTo below, so stream output and buffer output
      // share one encoding path.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, and each tag is the field number shifted left 3
      // ORed with the wire type: Name gives 1 << 3 | 2 = 10 and PivotCacheId gives 3 << 3 | 0 =
      // 24.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (HasCaption) {
        output.WriteRawTag(18);
        output.WriteString(Caption);
      }
      if (HasPivotCacheId) {
        output.WriteRawTag(24);
        output.WriteInt32(PivotCacheId);
      }
      // An empty list writes nothing; otherwise the list goes out as one packed block under tag
      // 34.
      pivotTableIds_.WriteTo(ref output, _repeated_pivotTableIds_codec);
      if (HasColumnName) {
        output.WriteRawTag(42);
        output.WriteString(ColumnName);
      }
      items_.WriteTo(ref output, _repeated_items_codec);
      // Unknown fields are appended after all known fields, so they survive a read-then-write
      // round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // This must match InternalWriteTo exactly because the result serves as a length prefix. Each
      // tag here takes 1 byte since every tag is below 128. For example, Name "abc" adds 1 + (1
      // length byte + 3) = 5.
      int size = 0;
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (HasCaption) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
      }
      if (HasPivotCacheId) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PivotCacheId);
      }
      // The codec's size covers the packed tag, the length varint and every element, and an empty
      // list adds 0.
      size += pivotTableIds_.CalculateSize(_repeated_pivotTableIds_codec);
      if (HasColumnName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ColumnName);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TimelineCache other) {
      // A null source is ignored instead of throwing.
      if (other == null) {
        return;
      }
      // Scalars are overwritten only when they are present in other, so an empty Name in other
      // leaves this Name unchanged.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.HasCaption) {
        Caption = other.Caption;
      }
      if (other.HasPivotCacheId) {
        PivotCacheId = other.PivotCacheId;
      }
      // Lists are appended to rather than replaced: [1, 2] merged with [3] gives [1, 2, 3], and
      // items_ follows the same rule.
      pivotTableIds_.Add(other.pivotTableIds_);
      if (other.HasColumnName) {
        ColumnName = other.ColumnName;
      }
      items_.Add(other.items_);
      // The unknown fields of other are combined into this message's own set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom, so stream input and buffer input share the
      // switch below; reading merges into the current contents instead of resetting them.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input, and every non-zero tag goes
      // to the switch.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Tags are matched whole, so a known field number that arrives with an unexpected wire type
      // falls to default and is kept as an unknown field rather than misread.
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so a later write emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A later occurrence of the same scalar field overwrites an earlier one, so the last
            // value read wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            Caption = input.ReadString();
            break;
          }
          case 24: {
            PivotCacheId = input.ReadInt32();
            break;
          }
          // Both list encodings are accepted: 34 is the packed form, and 32 (4 << 3 | 0) is a
          // single unpacked varint; AddEntriesFrom reads the shape that matches the tag that
          // arrived.
          case 34:
          case 32: {
            pivotTableIds_.AddEntriesFrom(ref input, _repeated_pivotTableIds_codec);
            break;
          }
          case 42: {
            ColumnName = input.ReadString();
            break;
          }
          case 50: {
            // Each occurrence of tag 50 appends one parsed TimelineCacheItem to items_.
            items_.AddEntriesFrom(ref input, _repeated_items_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// <c>CT_PivotTableLocation</c>
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PivotTableLocation : pb::IMessage<PivotTableLocation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory gives the parser an empty PivotTableLocation whose six int fields all start
    /// unset, with _hasBits0 equal to 0.
    /// </summary>
    private static readonly pb::MessageParser<PivotTableLocation> _parser = new pb::MessageParser<PivotTableLocation>(() => new PivotTableLocation());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds one presence bit per int field: 1 is FirstHeaderRow, 2 FirstDataRow, 4
    /// FirstHeaderColumn, 8 FirstDataColumn, 16 RowPageCount and 32 ColumnPageCount.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches message type name.")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PivotTableLocation> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 84 selects this message's descriptor and must match its position in the same
      // descriptor list used above.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[84]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotTableLocation() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotTableLocation(PivotTableLocation other) : this() {
      // All six presence bits and raw values are copied together, so the copy reports exactly the
      // same Has results as the source.
      _hasBits0 = other._hasBits0;
      reference_ = other.reference_;
      firstHeaderRow_ = other.firstHeaderRow_;
      firstDataRow_ = other.firstDataRow_;
      firstHeaderColumn_ = other.firstHeaderColumn_;
      firstDataColumn_ = other.firstDataColumn_;
      rowPageCount_ = other.rowPageCount_;
      columnPageCount_ = other.columnPageCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotTableLocation Clone() {
      return new PivotTableLocation(this);
    }

    /// <summary>Field number for the "reference" field.</summary>
    public const int ReferenceFieldNumber = 1;
    /// <summary>
    /// Like Name above, Reference has no presence flag: an empty value means unset, and the setter
    /// rejects null.
    /// </summary>
    private string reference_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Reference {
      get { return reference_; }
      set {
        reference_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "first_header_row" field.</summary>
    public const int FirstHeaderRowFieldNumber = 2;
    private readonly static int FirstHeaderRowDefaultValue = 0;

    private int firstHeaderRow_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int FirstHeaderRow {
      // For example, with _hasBits0 = 6 (bits 2 and 4 set), FirstHeaderRow returns 0 while
      // FirstDataRow and FirstHeaderColumn return their stored values.
      get { if ((_hasBits0 & 1) != 0) { return firstHeaderRow_; } else { return FirstHeaderRowDefaultValue; } }
      set {
        // Setting the field marks it present even when the value is 0, so an explicit row 0 is
        // written while an unset row is left out.
        _hasBits0 |= 1;
        firstHeaderRow_ = value;
      }
    }
    /// <summary>Gets whether the "first_header_row" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstHeaderRow {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "first_header_row" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstHeaderRow() {
      // Only the bit is cleared; the stored number stays hidden until a later set overwrites it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "first_data_row" field.</summary>
    public const int FirstDataRowFieldNumber = 3;
    private readonly static int FirstDataRowDefaultValue = 0;

    private int firstDataRow_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int FirstDataRow {
      get { if ((_hasBits0 & 2) != 0) { return firstDataRow_; } else { return FirstDataRowDefaultValue; } }
      set {
        _hasBits0 |= 2;
        firstDataRow_ = value;
      }
    }
    /// <summary>Gets whether the "first_data_row" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstDataRow {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "first_data_row" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstDataRow() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "first_header_column" field.</summary>
    public const int FirstHeaderColumnFieldNumber = 4;
    private readonly static int FirstHeaderColumnDefaultValue = 0;

    private int firstHeaderColumn_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int FirstHeaderColumn {
      get { if ((_hasBits0 & 4) != 0) { return firstHeaderColumn_; } else { return FirstHeaderColumnDefaultValue; } }
      set {
        _hasBits0 |= 4;
        firstHeaderColumn_ = value;
      }
    }
    /// <summary>Gets whether the "first_header_column" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstHeaderColumn {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "first_header_column" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstHeaderColumn() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "first_data_column" field.</summary>
    public const int FirstDataColumnFieldNumber = 5;
    private readonly static int FirstDataColumnDefaultValue = 0;

    private int firstDataColumn_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int FirstDataColumn {
      get { if ((_hasBits0 & 8) != 0) { return firstDataColumn_; } else { return FirstDataColumnDefaultValue; } }
      set {
        _hasBits0 |= 8;
        firstDataColumn_ = value;
      }
    }
    /// <summary>Gets whether the "first_data_column" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstDataColumn {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "first_data_column" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstDataColumn() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "row_page_count" field.</summary>
    public const int RowPageCountFieldNumber = 6;
    private readonly static int RowPageCountDefaultValue = 0;

    private int rowPageCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int RowPageCount {
      get { if ((_hasBits0 & 16) != 0) { return rowPageCount_; } else { return RowPageCountDefaultValue; } }
      set {
        _hasBits0 |= 16;
        rowPageCount_ = value;
      }
    }
    /// <summary>Gets whether the "row_page_count" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRowPageCount {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "row_page_count" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRowPageCount() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "column_page_count" field.</summary>
    public const int ColumnPageCountFieldNumber = 7;
    private readonly static int ColumnPageCountDefaultValue = 0;

    private int columnPageCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ColumnPageCount {
      get { if ((_hasBits0 & 32) != 0) { return columnPageCount_; } else { return ColumnPageCountDefaultValue; } }
      set {
        _hasBits0 |= 32;
        columnPageCount_ = value;
      }
    }
    /// <summary>Gets whether the "column_page_count" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasColumnPageCount {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "column_page_count" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearColumnPageCount() {
      _hasBits0 &= ~32;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PivotTableLocation);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PivotTableLocation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Reference != other.Reference) return false;
      // Unset fields and fields explicitly set to 0 compare equal here, because the getters return
      // 0 for both.
      if (FirstHeaderRow != other.FirstHeaderRow) return false;
      if (FirstDataRow != other.FirstDataRow) return false;
      if (FirstHeaderColumn != other.FirstHeaderColumn) return false;
      if (FirstDataColumn != other.FirstDataColumn) return false;
      if (RowPageCount != other.RowPageCount) return false;
      if (ColumnPageCount != other.ColumnPageCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each present int XORs in its own value, since an Int32 hashes to itself; for example, only
      // FirstDataRow = 5 being set gives 1 ^ 5 = 4.
      int hash = 1;
      if (Reference.Length != 0) hash ^= Reference.GetHashCode();
      if (HasFirstHeaderRow) hash ^= FirstHeaderRow.GetHashCode();
      if (HasFirstDataRow) hash ^= FirstDataRow.GetHashCode();
      if (HasFirstHeaderColumn) hash ^= FirstHeaderColumn.GetHashCode();
      if (HasFirstDataColumn) hash ^= FirstDataColumn.GetHashCode();
      if (HasRowPageCount) hash ^= RowPageCount.GetHashCode();
      if (HasColumnPageCount) hash ^= ColumnPageCount.GetHashCode();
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
      // The int fields use wire type 0, giving tags 16, 24, 32, 40, 48 and 56 for fields 2 through
      // 7, while Reference uses 10 (1 << 3 | 2).
      if (Reference.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Reference);
      }
      if (HasFirstHeaderRow) {
        output.WriteRawTag(16);
        // WriteInt32 encodes a negative value as a ten-byte varint, so negative row or column
        // numbers take much more space than small positive ones.
        output.WriteInt32(FirstHeaderRow);
      }
      if (HasFirstDataRow) {
        output.WriteRawTag(24);
        output.WriteInt32(FirstDataRow);
      }
      if (HasFirstHeaderColumn) {
        output.WriteRawTag(32);
        output.WriteInt32(FirstHeaderColumn);
      }
      if (HasFirstDataColumn) {
        output.WriteRawTag(40);
        output.WriteInt32(FirstDataColumn);
      }
      if (HasRowPageCount) {
        output.WriteRawTag(48);
        output.WriteInt32(RowPageCount);
      }
      if (HasColumnPageCount) {
        output.WriteRawTag(56);
        output.WriteInt32(ColumnPageCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // This mirrors InternalWriteTo. For example, FirstDataRow = 300 needs a two-byte varint and
      // adds 1 + 2 = 3, while a set value of 0 still adds 1 + 1 = 2.
      int size = 0;
      if (Reference.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reference);
      }
      if (HasFirstHeaderRow) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstHeaderRow);
      }
      if (HasFirstDataRow) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstDataRow);
      }
      if (HasFirstHeaderColumn) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstHeaderColumn);
      }
      if (HasFirstDataColumn) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstDataColumn);
      }
      if (HasRowPageCount) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RowPageCount);
      }
      if (HasColumnPageCount) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColumnPageCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PivotTableLocation other) {
      if (other == null) {
        return;
      }
      // Only fields present in other are copied, and copying them through the property setters
      // turns on the matching presence bits here.
      if (other.Reference.Length != 0) {
        Reference = other.Reference;
      }
      if (other.HasFirstHeaderRow) {
        FirstHeaderRow = other.FirstHeaderRow;
      }
      if (other.HasFirstDataRow) {
        FirstDataRow = other.FirstDataRow;
      }
      if (other.HasFirstHeaderColumn) {
        FirstHeaderColumn = other.FirstHeaderColumn;
      }
      if (other.HasFirstDataColumn) {
        FirstDataColumn = other.FirstDataColumn;
      }
      if (other.HasRowPageCount) {
        RowPageCount = other.RowPageCount;
      }
      if (other.HasColumnPageCount) {
        ColumnPageCount = other.ColumnPageCount;
      }
      // The unknown fields of other are combined into this message's own set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop reads tags until ReadTag returns 0; an end-group tag returns early and leaves any
      // fields already read in place.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // A field number that arrives with an unexpected wire type, such as tag 18 (field 2 as
      // length-delimited), matches no case and goes to the unknown fields.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Reference = input.ReadString();
            break;
          }
          case 16: {
            // The last occurrence of a field wins, and reading a field sets its presence bit
            // through the setter even when the value read is 0.
            FirstHeaderRow = input.ReadInt32();
            break;
          }
          case 24: {
            FirstDataRow = input.ReadInt32();
            break;
          }
          case 32: {
            FirstHeaderColumn = input.ReadInt32();
            break;
          }
          case 40: {
            FirstDataColumn = input.ReadInt32();
            break;
          }
          case 48: {
            RowPageCount = input.ReadInt32();
            break;
          }
          case 56: {
            ColumnPageCount = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

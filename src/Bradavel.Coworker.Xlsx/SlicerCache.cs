/*
 * Holds one slicer cache record as a protocol buffers message and converts it to and from the
 * binary wire format. Every scalar except Name tracks presence. Strings count as unset while their
 * backing field is null. The int, enum and bool fields use one bit each in _hasBits0. Getters
 * return a default when a field is unset, and the Has* properties report whether a value was
 * given. Parsing goes through MergeFrom(CodedInputStream) into InternalMergeFrom, and writing goes
 * through WriteTo into InternalWriteTo; CalculateSize must count exactly the bytes InternalWriteTo
 * emits. Repeated fields are read-only lists that parsing and merging append to, and any field
 * number not handled here is kept in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Xlsx {

#region Messages
/// <summary>
/// Implementing IBufferMessage lets the protobuf library's span-based readers and writers call
/// InternalMergeFrom and InternalWriteTo directly. The class is sealed, so the copy constructor and
/// Clone always produce exactly this type.
/// </summary>
public sealed class SlicerCache : pb::IMessage<SlicerCache>
    , pb::IBufferMessage
{
  /// <summary>
  /// Tag 50 is field 6 with wire type 2, so this codec writes all pivot table ids as one packed,
  /// length-delimited block. Reading also accepts the unpacked varint form; see the case for 48 in
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_pivotTableIds_codec
      = pb::FieldCodec.ForInt32(50);
  /// <summary>
  /// Shared, stateless parser whose factory creates an empty message that parsing then merges into.
  /// </summary>
  private static readonly pb::MessageParser<SlicerCache> _parser = new pb::MessageParser<SlicerCache>(() => new SlicerCache());
  /// <summary>
  /// Holds the fields read from input whose tags match no case in InternalMergeFrom. It stays null
  /// until such a field appears. Those fields are written after the known ones, so unrecognized
  /// data survives a read-then-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the non-string scalars: 1 PivotCacheId, 2 TableId, 4 TypeEnum, 8
  /// CrossFilterEnum, 16 Olap. A Clear* method only drops its bit and leaves the stored value in
  /// place, where the getter then ignores it.
  /// </summary>
  private int _hasBits0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SlicerCache> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position of this message in the SpreadsheetReflection file descriptor's message list. It
    // must match that list, or reflection and JSON formatting would describe a different type.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[107]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SlicerCache() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SlicerCache(SlicerCache other) : this() {
    // Copies the presence bits together with the backing values. A field cleared on the source
    // therefore stays hidden on the copy, even though its old backing value is copied too.
    _hasBits0 = other._hasBits0;
    name_ = other.name_;
    caption_ = other.caption_;
    sourceName_ = other.sourceName_;
    type_ = other.type_;
    pivotCacheId_ = other.pivotCacheId_;
    // Each repeated field gets its own list through Clone, so adding to or removing from the copy
    // leaves the source's lists unchanged. Strings are immutable, so they can be shared by
    // assignment.
    pivotTableIds_ = other.pivotTableIds_.Clone();
    tableId_ = other.tableId_;
    tableName_ = other.tableName_;
    columnName_ = other.columnName_;
    crossFilter_ = other.crossFilter_;
    sortOrder_ = other.sortOrder_;
    items_ = other.items_.Clone();
    typeEnum_ = other.typeEnum_;
    crossFilterEnum_ = other.crossFilterEnum_;
    pivotTableRefs_ = other.pivotTableRefs_.Clone();
    olap_ = other.olap_;
    olapLevels_ = other.olapLevels_.Clone();
    olapSelections_ = other.olapSelections_.Clone();
    // Unknown fields are cloned as well, so the copy re-emits the same unrecognized data when
    // written.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SlicerCache Clone() {
    // Goes through the copy constructor, so presence bits, lists and unknown fields all carry
    // over.
    return new SlicerCache(this);
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 1;
  /// <summary>
  /// Name has no presence tracking. It starts as the empty string and can never be null, and an
  /// empty value is treated as absent when writing, sizing, hashing and merging.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      // Null throws instead of being stored. There is no ClearName, so assign the empty string to
      // drop the field from the output.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "caption" field.</summary>
  public const int CaptionFieldNumber = 2;
  /// <summary>
  /// Returned by Caption while caption_ is null, that is, while the field is unset.
  /// </summary>
  private static readonly string CaptionDefaultValue = "";

  private string caption_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Caption {
    // A null backing field means unset, and the getter hides that by returning the default. Use
    // HasCaption to tell an unset caption from an explicit empty string.
    get { return caption_ ?? CaptionDefaultValue; }
    set {
      // Any string, including the empty one, marks the field present and gets serialized. Passing
      // null throws, so call ClearCaption to unset it.
      caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "caption" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCaption {
    get { return caption_ != null; }
  }
  /// <summary>Clears the value of the "caption" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCaption() {
    // Setting the field back to null makes HasCaption false and drops the field from writing,
    // sizing and hashing.
    caption_ = null;
  }

  /// <summary>Field number for the "source_name" field.</summary>
  public const int SourceNameFieldNumber = 3;
  private static readonly string SourceNameDefaultValue = "";

  private string sourceName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string SourceName {
    // Uses the same null-means-unset pattern as Caption; every optional string field below works
    // this way.
    get { return sourceName_ ?? SourceNameDefaultValue; }
    set {
      sourceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "source_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSourceName {
    get { return sourceName_ != null; }
  }
  /// <summary>Clears the value of the "source_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSourceName() {
    sourceName_ = null;
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 4;
  private static readonly string TypeDefaultValue = "";

  /// <summary>
  /// Free-text type stored alongside TypeEnum (field 13). The two are separate fields, and nothing
  /// in this class keeps them consistent with each other.
  /// </summary>
  private string type_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Type {
    get { return type_ ?? TypeDefaultValue; }
    set {
      type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasType {
    get { return type_ != null; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearType() {
    type_ = null;
  }

  /// <summary>Field number for the "pivot_cache_id" field.</summary>
  public const int PivotCacheIdFieldNumber = 5;
  private static readonly int PivotCacheIdDefaultValue = 0;

  private int pivotCacheId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int PivotCacheId {
    // Reads bit 1 of _hasBits0. If the bit is clear, the getter returns the default 0 even when
    // pivotCacheId_ still holds an older value.
    get { if ((_hasBits0 & 1) != 0) { return pivotCacheId_; } else { return PivotCacheIdDefaultValue; } }
    set {
      // Sets the presence bit on every assignment, so an explicit 0 still counts as present and is
      // written with tag 40.
      _hasBits0 |= 1;
      pivotCacheId_ = value;
    }
  }
  /// <summary>Gets whether the "pivot_cache_id" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPivotCacheId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "pivot_cache_id" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPivotCacheId() {
    // Clears only the bit; pivotCacheId_ keeps its last value but is no longer returned or
    // serialized.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "pivot_table_ids" field.</summary>
  public const int PivotTableIdsFieldNumber = 6;
  /// <summary>
  /// The list is never null and is edited in place through the property. An empty list writes
  /// nothing and adds 0 to the size.
  /// </summary>
  private readonly pbc::RepeatedField<int> pivotTableIds_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<int> PivotTableIds {
    get { return pivotTableIds_; }
  }

  /// <summary>Field number for the "table_id" field.</summary>
  public const int TableIdFieldNumber = 7;
  private static readonly int TableIdDefaultValue = 0;

  private int tableId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int TableId {
    // Bit 2 of _hasBits0 holds presence for TableId, following the same pattern as PivotCacheId.
    get { if ((_hasBits0 & 2) != 0) { return tableId_; } else { return TableIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      tableId_ = value;
    }
  }
  /// <summary>Gets whether the "table_id" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTableId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "table_id" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTableId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "table_name" field.</summary>
  public const int TableNameFieldNumber = 8;
  private static readonly string TableNameDefaultValue = "";

  private string tableName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TableName {
    get { return tableName_ ?? TableNameDefaultValue; }
    set {
      tableName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "table_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTableName {
    get { return tableName_ != null; }
  }
  /// <summary>Clears the value of the "table_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTableName() {
    tableName_ = null;
  }

  /// <summary>Field number for the "column_name" field.</summary>
  public const int ColumnNameFieldNumber = 9;
  private static readonly string ColumnNameDefaultValue = "";

  private string columnName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ColumnName {
    get { return columnName_ ?? ColumnNameDefaultValue; }
    set {
      columnName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "column_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasColumnName {
    get { return columnName_ != null; }
  }
  /// <summary>Clears the value of the "column_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearColumnName() {
    columnName_ = null;
  }

  /// <summary>Field number for the "cross_filter" field.</summary>
  public const int CrossFilterFieldNumber = 10;
  private static readonly string CrossFilterDefaultValue = "";

  /// <summary>
  /// String form stored next to CrossFilterEnum (field 14). Each has its own presence, and both may
  /// be set at once.
  /// </summary>
  private string crossFilter_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CrossFilter {
    get { return crossFilter_ ?? CrossFilterDefaultValue; }
    set {
      crossFilter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cross_filter" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCrossFilter {
    get { return crossFilter_ != null; }
  }
  /// <summary>Clears the value of the "cross_filter" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCrossFilter() {
    crossFilter_ = null;
  }

  /// <summary>Field number for the "sort_order" field.</summary>
  public const int SortOrderFieldNumber = 11;
  private static readonly string SortOrderDefaultValue = "";

  private string sortOrder_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string SortOrder {
    get { return sortOrder_ ?? SortOrderDefaultValue; }
    set {
      sortOrder_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sort_order" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSortOrder {
    get { return sortOrder_ != null; }
  }
  /// <summary>Clears the value of the "sort_order" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSortOrder() {
    sortOrder_ = null;
  }

  /// <summary>Field number for the "items" field.</summary>
  public const int ItemsFieldNumber = 12;
  /// <summary>
  /// Tag 98 is field 12 with wire type 2. Each item is written as its own length-delimited entry
  /// and read back with SlicerCacheItem.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.SlicerCacheItem> _repeated_items_codec
      = pb::FieldCodec.ForMessage(98, global::Bradavel.Coworker.Xlsx.SlicerCacheItem.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheItem> items_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheItem> Items {
    get { return items_; }
  }

  /// <summary>Field number for the "type_enum" field.</summary>
  public const int TypeEnumFieldNumber = 13;
  private static readonly global::Bradavel.Coworker.Xlsx.SlicerCacheType TypeEnumDefaultValue = global::Bradavel.Coworker.Xlsx.SlicerCacheType.Unspecified;

  private global::Bradavel.Coworker.Xlsx.SlicerCacheType typeEnum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.SlicerCacheType TypeEnum {
    // Bit 4 marks TypeEnum as present. While the bit is clear, the getter reports Unspecified.
    get { if ((_hasBits0 & 4) != 0) { return typeEnum_; } else { return TypeEnumDefaultValue; } }
    set {
      _hasBits0 |= 4;
      typeEnum_ = value;
    }
  }
  /// <summary>Gets whether the "type_enum" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTypeEnum {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "type_enum" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTypeEnum() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "cross_filter_enum" field.</summary>
  public const int CrossFilterEnumFieldNumber = 14;
  private static readonly global::Bradavel.Coworker.Xlsx.SlicerCrossFilter CrossFilterEnumDefaultValue = global::Bradavel.Coworker.Xlsx.SlicerCrossFilter.Unspecified;

  private global::Bradavel.Coworker.Xlsx.SlicerCrossFilter crossFilterEnum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Xlsx.SlicerCrossFilter CrossFilterEnum {
    // Bit 8 marks CrossFilterEnum as present. While the bit is clear, the getter reports
    // Unspecified.
    get { if ((_hasBits0 & 8) != 0) { return crossFilterEnum_; } else { return CrossFilterEnumDefaultValue; } }
    set {
      _hasBits0 |= 8;
      crossFilterEnum_ = value;
    }
  }
  /// <summary>Gets whether the "cross_filter_enum" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCrossFilterEnum {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "cross_filter_enum" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCrossFilterEnum() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "pivot_table_refs" field.</summary>
  public const int PivotTableRefsFieldNumber = 15;
  /// <summary>
  /// Tag 122 is 15 &lt;&lt; 3 | 2. Field 15 is the last field number whose tag still fits in a
  /// single varint byte.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.SlicerCachePivotTableReference> _repeated_pivotTableRefs_codec
      = pb::FieldCodec.ForMessage(122, global::Bradavel.Coworker.Xlsx.SlicerCachePivotTableReference.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCachePivotTableReference> pivotTableRefs_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCachePivotTableReference>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCachePivotTableReference> PivotTableRefs {
    get { return pivotTableRefs_; }
  }

  /// <summary>Field number for the "olap" field.</summary>
  public const int OlapFieldNumber = 16;
  private static readonly bool OlapDefaultValue = false;

  private bool olap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Olap {
    // Bit 16 marks Olap as present. A false from the getter can mean unset or explicitly false, so
    // check HasOlap to tell them apart.
    get { if ((_hasBits0 & 16) != 0) { return olap_; } else { return OlapDefaultValue; } }
    set {
      _hasBits0 |= 16;
      olap_ = value;
    }
  }
  /// <summary>Gets whether the "olap" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasOlap {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "olap" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearOlap() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "olap_levels" field.</summary>
  public const int OlapLevelsFieldNumber = 17;
  /// <summary>
  /// Tag 138 is 17 &lt;&lt; 3 | 2. From field 16 on, tags take two varint bytes, and the codec
  /// counts that when it sizes and writes entries.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapLevel> _repeated_olapLevels_codec
      = pb::FieldCodec.ForMessage(138, global::Bradavel.Coworker.Xlsx.SlicerCacheOlapLevel.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapLevel> olapLevels_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapLevel>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapLevel> OlapLevels {
    get { return olapLevels_; }
  }

  /// <summary>Field number for the "olap_selections" field.</summary>
  public const int OlapSelectionsFieldNumber = 18;
  /// <summary>
  /// Tag 146 is 18 &lt;&lt; 3 | 2, another two-byte tag, with entries parsed by
  /// SlicerCacheOlapSelection.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapSelection> _repeated_olapSelections_codec
      = pb::FieldCodec.ForMessage(146, global::Bradavel.Coworker.Xlsx.SlicerCacheOlapSelection.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapSelection> olapSelections_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapSelection>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.SlicerCacheOlapSelection> OlapSelections {
    get { return olapSelections_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // An argument that is not a SlicerCache becomes null through the as cast and so compares
    // unequal.
    return Equals(other as SlicerCache);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SlicerCache other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares values read through the getters, so unset scalars are compared by their default
    // values.
    if (Name != other.Name) return false;
    if (Caption != other.Caption) return false;
    if (SourceName != other.SourceName) return false;
    if (Type != other.Type) return false;
    if (PivotCacheId != other.PivotCacheId) return false;
    // Repeated fields must hold equal elements in the same order; a different order makes the
    // messages unequal.
    if(!pivotTableIds_.Equals(other.pivotTableIds_)) return false;
    if (TableId != other.TableId) return false;
    if (TableName != other.TableName) return false;
    if (ColumnName != other.ColumnName) return false;
    if (CrossFilter != other.CrossFilter) return false;
    if (SortOrder != other.SortOrder) return false;
    if(!items_.Equals(other.items_)) return false;
    if (TypeEnum != other.TypeEnum) return false;
    if (CrossFilterEnum != other.CrossFilterEnum) return false;
    if(!pivotTableRefs_.Equals(other.pivotTableRefs_)) return false;
    if (Olap != other.Olap) return false;
    if(!olapLevels_.Equals(other.olapLevels_)) return false;
    if(!olapSelections_.Equals(other.olapSelections_)) return false;
    // Unknown fields take part in equality. Two messages with identical known fields but different
    // unrecognized data are therefore unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each contributing field. Optional scalars contribute
    // only when their Has* check is true, and Name only when non-empty.
    int hash = 1;
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (HasCaption) hash ^= Caption.GetHashCode();
    if (HasSourceName) hash ^= SourceName.GetHashCode();
    if (HasType) hash ^= Type.GetHashCode();
    if (HasPivotCacheId) hash ^= PivotCacheId.GetHashCode();
    // Repeated fields are always mixed in, even when empty, because their list hash is defined for
    // empty lists too.
    hash ^= pivotTableIds_.GetHashCode();
    if (HasTableId) hash ^= TableId.GetHashCode();
    if (HasTableName) hash ^= TableName.GetHashCode();
    if (HasColumnName) hash ^= ColumnName.GetHashCode();
    if (HasCrossFilter) hash ^= CrossFilter.GetHashCode();
    if (HasSortOrder) hash ^= SortOrder.GetHashCode();
    hash ^= items_.GetHashCode();
    if (HasTypeEnum) hash ^= TypeEnum.GetHashCode();
    if (HasCrossFilterEnum) hash ^= CrossFilterEnum.GetHashCode();
    hash ^= pivotTableRefs_.GetHashCode();
    if (HasOlap) hash ^= Olap.GetHashCode();
    hash ^= olapLevels_.GetHashCode();
    hash ^= olapSelections_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for diagnostics, such as logs and the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the library, which calls InternalWriteTo below with a write context.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, each after a precomputed tag of (field
    // << 3) | wire type. For example, 10 is field 1 as a length-delimited string.
    if (Name.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (HasCaption) {
      output.WriteRawTag(18);
      output.WriteString(Caption);
    }
    if (HasSourceName) {
      output.WriteRawTag(26);
      output.WriteString(SourceName);
    }
    if (HasType) {
      output.WriteRawTag(34);
      output.WriteString(Type);
    }
    if (HasPivotCacheId) {
      // Tag 40 is 5 << 3 | 0, a varint. WriteInt32 encodes negative ids as ten-byte varints.
      output.WriteRawTag(40);
      output.WriteInt32(PivotCacheId);
    }
    // Writes nothing for an empty list; otherwise it writes one packed block under tag 50.
    pivotTableIds_.WriteTo(ref output, _repeated_pivotTableIds_codec);
    if (HasTableId) {
      output.WriteRawTag(56);
      output.WriteInt32(TableId);
    }
    if (HasTableName) {
      output.WriteRawTag(66);
      output.WriteString(TableName);
    }
    if (HasColumnName) {
      output.WriteRawTag(74);
      output.WriteString(ColumnName);
    }
    if (HasCrossFilter) {
      output.WriteRawTag(82);
      output.WriteString(CrossFilter);
    }
    if (HasSortOrder) {
      output.WriteRawTag(90);
      output.WriteString(SortOrder);
    }
    items_.WriteTo(ref output, _repeated_items_codec);
    if (HasTypeEnum) {
      output.WriteRawTag(104);
      // Enums are written as their integer value, so numbers outside the declared members pass
      // through unchanged.
      output.WriteEnum((int) TypeEnum);
    }
    if (HasCrossFilterEnum) {
      output.WriteRawTag(112);
      output.WriteEnum((int) CrossFilterEnum);
    }
    pivotTableRefs_.WriteTo(ref output, _repeated_pivotTableRefs_codec);
    if (HasOlap) {
      // Field 16 gives tag 128, which needs two varint bytes: 128 and then 1.
      output.WriteRawTag(128, 1);
      output.WriteBool(Olap);
    }
    olapLevels_.WriteTo(ref output, _repeated_olapLevels_codec);
    olapSelections_.WriteTo(ref output, _repeated_olapSelections_codec);
    // Unknown fields come last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must mirror InternalWriteTo field for field, with the same conditions. Any mismatch makes
    // the computed size disagree with the bytes actually written.
    int size = 0;
    if (Name.Length != 0) {
      // One tag byte plus the length prefix plus the UTF-8 bytes. For example, Name "abc" costs 1
      // + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasCaption) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
    }
    if (HasSourceName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SourceName);
    }
    if (HasType) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
    }
    if (HasPivotCacheId) {
      // One tag byte plus the varint size of the value: 1 byte for 0 to 127, and 10 bytes for any
      // negative value.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PivotCacheId);
    }
    // The codec adds the tag, the length prefix and the packed varints, or 0 for an empty list.
    size += pivotTableIds_.CalculateSize(_repeated_pivotTableIds_codec);
    if (HasTableId) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TableId);
    }
    if (HasTableName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TableName);
    }
    if (HasColumnName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ColumnName);
    }
    if (HasCrossFilter) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CrossFilter);
    }
    if (HasSortOrder) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SortOrder);
    }
    size += items_.CalculateSize(_repeated_items_codec);
    if (HasTypeEnum) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TypeEnum);
    }
    if (HasCrossFilterEnum) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CrossFilterEnum);
    }
    size += pivotTableRefs_.CalculateSize(_repeated_pivotTableRefs_codec);
    if (HasOlap) {
      // 2 bytes for the two-byte tag (128, 1) plus 1 byte for the bool varint.
      size += 2 + 1;
    }
    size += olapLevels_.CalculateSize(_repeated_olapLevels_codec);
    size += olapSelections_.CalculateSize(_repeated_olapSelections_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SlicerCache other) {
    // A null source merges nothing and leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Name is copied only when non-empty, so merging can never blank out an existing name.
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    // Optional scalars overwrite this message's values only when present on the source; unset ones
    // leave the target as it is.
    if (other.HasCaption) {
      Caption = other.Caption;
    }
    if (other.HasSourceName) {
      SourceName = other.SourceName;
    }
    if (other.HasType) {
      Type = other.Type;
    }
    if (other.HasPivotCacheId) {
      PivotCacheId = other.PivotCacheId;
    }
    // Repeated fields are appended, not replaced, so merging the same source twice duplicates its
    // entries.
    pivotTableIds_.Add(other.pivotTableIds_);
    if (other.HasTableId) {
      TableId = other.TableId;
    }
    if (other.HasTableName) {
      TableName = other.TableName;
    }
    if (other.HasColumnName) {
      ColumnName = other.ColumnName;
    }
    if (other.HasCrossFilter) {
      CrossFilter = other.CrossFilter;
    }
    if (other.HasSortOrder) {
      SortOrder = other.SortOrder;
    }
    items_.Add(other.items_);
    if (other.HasTypeEnum) {
      TypeEnum = other.TypeEnum;
    }
    if (other.HasCrossFilterEnum) {
      CrossFilterEnum = other.CrossFilterEnum;
    }
    pivotTableRefs_.Add(other.pivotTableRefs_);
    if (other.HasOlap) {
      Olap = other.Olap;
    }
    olapLevels_.Add(other.olapLevels_);
    olapSelections_.Add(other.olapSelections_);
    // Unrecognized data from both messages is combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // The library calls InternalMergeFrom with this stream. Parsing adds to existing content
    // rather than resetting it first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A zero tag means the end of the input or of the current length limit, and ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group. Returning here lets the enclosing reader that opened the group
      // consume the tag.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are stored rather than skipped, so they are written back out
            // later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A later occurrence of a singular field overwrites an earlier one.
            Name = input.ReadString();
            break;
          }
          case 18: {
            Caption = input.ReadString();
            break;
          }
          case 26: {
            SourceName = input.ReadString();
            break;
          }
          case 34: {
            Type = input.ReadString();
            break;
          }
          case 40: {
            PivotCacheId = input.ReadInt32();
            break;
          }
          // 50 is the packed form and 48 the single-varint form of field 6. Both are accepted, and
          // their values are appended in the order read.
          case 50:
          case 48: {
            pivotTableIds_.AddEntriesFrom(ref input, _repeated_pivotTableIds_codec);
            break;
          }
          case 56: {
            TableId = input.ReadInt32();
            break;
          }
          case 66: {
            TableName = input.ReadString();
            break;
          }
          case 74: {
            ColumnName = input.ReadString();
            break;
          }
          case 82: {
            CrossFilter = input.ReadString();
            break;
          }
          case 90: {
            SortOrder = input.ReadString();
            break;
          }
          case 98: {
            // Each occurrence parses one SlicerCacheItem and appends it to the list.
            items_.AddEntriesFrom(ref input, _repeated_items_codec);
            break;
          }
          case 104: {
            // The integer is cast without checking, so an undeclared number is kept as a raw enum
            // value.
            TypeEnum = (global::Bradavel.Coworker.Xlsx.SlicerCacheType) input.ReadEnum();
            break;
          }
          case 112: {
            CrossFilterEnum = (global::Bradavel.Coworker.Xlsx.SlicerCrossFilter) input.ReadEnum();
            break;
          }
          case 122: {
            pivotTableRefs_.AddEntriesFrom(ref input, _repeated_pivotTableRefs_codec);
            break;
          }
          // Field 16 with varint wire type. The tag is read back as a single uint, so it is 128
          // here even though it took two bytes on the wire.
          case 128: {
            Olap = input.ReadBool();
            break;
          }
          case 138: {
            olapLevels_.AddEntriesFrom(ref input, _repeated_olapLevels_codec);
            break;
          }
          case 146: {
            olapSelections_.AddEntriesFrom(ref input, _repeated_olapSelections_codec);
            break;
          }
        }
    }
  }
}

#endregion

}

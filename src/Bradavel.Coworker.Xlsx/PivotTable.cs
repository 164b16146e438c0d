/*
 * Holds the settings of one pivot table as a protobuf message and converts it to and from the
 * protobuf wire format. Values enter through property setters. Bool, numeric and double fields
 * record presence in the shared `_hasBits0` mask, and optional strings record it by being
 * non-null. `InternalWriteTo` emits only present or non-default fields in ascending field-number
 * order, and `CalculateSize` must predict exactly those bytes. `InternalMergeFrom` dispatches on
 * each incoming tag, and any tag it does not recognise is kept in `_unknownFields` and written
 * back out. `MergeFrom(PivotTable)` overlays another instance by the same presence rules, while
 * `Equals`, `GetHashCode` and the copy constructor walk the same field list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Bradavel.Coworker.Xlsx {
  /// <summary>
  /// The debugger shows the `ToString` result, which is the JSON diagnostic form produced by
  /// `JsonFormatter`, without surrounding quotes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PivotTable : pb::IMessage<PivotTable>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh, empty `PivotTable` for every parse, so parsed
    /// messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<PivotTable> _parser = new pb::MessageParser<PivotTable>(() => new PivotTable());
    /// <summary>
    /// Holds every tag read by `InternalMergeFrom` that matches no known case. It stays null until
    /// the first such tag, is appended after all known fields when writing, counts toward
    /// `CalculateSize`, and takes part in `Equals` and `GetHashCode`.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the 30 non-string optional fields, one power of two each, from 1 for
    /// DataOnRows up to 536870912 (2^29) for ShowHeaders. A set bit means the backing field holds
    /// the real value. A clear bit makes the getter return the default.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// Entry point for reading a `PivotTable` from bytes or streams through the shared `_parser`.
    /// </summary>
    public static pb::MessageParser<PivotTable> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position 99 in the message types of `SpreadsheetReflection`.
      // The index must line up with where this message sits in that descriptor list, or reflection
      // and JSON formatting would describe the wrong type.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[99]; }
    }

    /// <summary>
    /// Satisfies the non-generic `IMessage` interface by returning the same static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every presence bit clear, every optional string null, Location null, and every
    /// repeated list empty. Name starts as an empty string.
    /// </summary>
    public PivotTable() {
    }

    /// <summary>
    /// Copies the presence mask together with every backing value, so each `Has*` answer and getter
    /// result in the copy matches the source. Strings are immutable and can be shared. Location and
    /// the repeated lists are cloned so that edits to the copy do not reach the source.
    /// </summary>
    public PivotTable(PivotTable other) : this() {
      _hasBits0 = other._hasBits0;
      name_ = other.name_;
      cacheId_ = other.cacheId_;
      // A null Location stays null, because null is how this message marks the location as absent.
      location_ = other.location_ != null ? other.location_.Clone() : null;
      dataOnRows_ = other.dataOnRows_;
      rowGrandTotals_ = other.rowGrandTotals_;
      columnGrandTotals_ = other.columnGrandTotals_;
      // `RepeatedField.Clone` also clones message elements, so the PivotField instances in the
      // copy are separate objects from the source's.
      pivotFields_ = other.pivotFields_.Clone();
      rowFields_ = other.rowFields_.Clone();
      columnFields_ = other.columnFields_.Clone();
      pageFields_ = other.pageFields_.Clone();
      dataFields_ = other.dataFields_.Clone();
      filters_ = other.filters_.Clone();
      compact_ = other.compact_;
      outline_ = other.outline_;
      showDrill_ = other.showDrill_;
      styleName_ = other.styleName_;
      rowItems_ = other.rowItems_.Clone();
      columnItems_ = other.columnItems_.Clone();
      showRowHeaders_ = other.showRowHeaders_;
      showColHeaders_ = other.showColHeaders_;
      showRowStripes_ = other.showRowStripes_;
      showColStripes_ = other.showColStripes_;
      showLastColumn_ = other.showLastColumn_;
      applyNumberFormats_ = other.applyNumberFormats_;
      applyBorderFormats_ = other.applyBorderFormats_;
      applyFontFormats_ = other.applyFontFormats_;
      applyPatternFormats_ = other.applyPatternFormats_;
      applyAlignmentFormats_ = other.applyAlignmentFormats_;
      applyWidthHeightFormats_ = other.applyWidthHeightFormats_;
      dataCaption_ = other.dataCaption_;
      updatedVersion_ = other.updatedVersion_;
      minRefreshableVersion_ = other.minRefreshableVersion_;
      useAutoFormatting_ = other.useAutoFormatting_;
      itemPrintTitles_ = other.itemPrintTitles_;
      createdVersion_ = other.createdVersion_;
      indent_ = other.indent_;
      outlineData_ = other.outlineData_;
      multipleFieldFilters_ = other.multipleFieldFilters_;
      chartFormat_ = other.chartFormat_;
      extensionListXml_ = other.extensionListXml_;
      grandTotalCaption_ = other.grandTotalCaption_;
      compactData_ = other.compactData_;
      formats_ = other.formats_.Clone();
      conditionalFormats_ = other.conditionalFormats_.Clone();
      rowHeaderCaption_ = other.rowHeaderCaption_;
      columnHeaderCaption_ = other.columnHeaderCaption_;
      dataPosition_ = other.dataPosition_;
      pivotHierarchies_ = other.pivotHierarchies_.Clone();
      subtotalHiddenItems_ = other.subtotalHiddenItems_;
      showHeaders_ = other.showHeaders_;
      rowHierarchyUsages_ = other.rowHierarchyUsages_.Clone();
      columnHierarchyUsages_ = other.columnHierarchyUsages_.Clone();
      // `UnknownFieldSet.Clone` accepts a null set and returns null, so a source without unknown
      // fields yields a copy without them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Deep copy through the copy constructor. The result compares equal to this instance until one
    /// of them is changed.
    /// </summary>
    public PivotTable Clone() {
      return new PivotTable(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, so Name never returns null. This field has no
    /// presence tracking: an empty name is treated as unset and is not written.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // Rejects null with an `ArgumentNullException`. To make the name absent on the wire,
        // assign an empty string instead.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "cacheId" field.</summary>
    public const int CacheIdFieldNumber = 2;
    /// <summary>
    /// Plain int32 without presence. A value of 0 is skipped when writing and is ignored by
    /// `MergeFrom`.
    /// </summary>
    private int cacheId_;
    public int CacheId {
      get { return cacheId_; }
      set {
        cacheId_ = value;
      }
    }

    /// <summary>Field number for the "location" field.</summary>
    public const int LocationFieldNumber = 3;
    /// <summary>
    /// Embedded message whose absence is a null reference. There is no Has/Clear pair for it.
    /// </summary>
    private global::Bradavel.Coworker.Xlsx.PivotTableLocation location_;
    public global::Bradavel.Coworker.Xlsx.PivotTableLocation Location {
      get { return location_; }
      set {
        // Unlike the string setters, this accepts null, and assigning null removes the location
        // from output.
        location_ = value;
      }
    }

    /// <summary>Field number for the "dataOnRows" field.</summary>
    public const int DataOnRowsFieldNumber = 4;
    /// <summary>
    /// Value reported by DataOnRows while bit 1 of `_hasBits0` is clear.
    /// </summary>
    private readonly static bool DataOnRowsDefaultValue = false;

    private bool dataOnRows_;
    public bool DataOnRows {
      // Reads bit 1 first, so after `ClearDataOnRows` a stale `true` left in `dataOnRows_` is
      // hidden and the getter returns the default.
      get { if ((_hasBits0 & 1) != 0) { return dataOnRows_; } else { return DataOnRowsDefaultValue; } }
      set {
        // The bit is set even when the value is false, so an explicit false still counts as
        // present and is serialized.
        _hasBits0 |= 1;
        dataOnRows_ = value;
      }
    }
    /// <summary>Gets whether the "dataOnRows" field is set</summary>
    public bool HasDataOnRows {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "dataOnRows" field</summary>
    public void ClearDataOnRows() {
      // Only the presence bit is dropped. `dataOnRows_` keeps its old value, but nothing reads it
      // while the bit is clear.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "rowGrandTotals" field.</summary>
    public const int RowGrandTotalsFieldNumber = 5;
    private readonly static bool RowGrandTotalsDefaultValue = false;

    private bool rowGrandTotals_;
    public bool RowGrandTotals {
      // Same pattern as DataOnRows, using bit 2 of `_hasBits0`.
      get { if ((_hasBits0 & 2) != 0) { return rowGrandTotals_; } else { return RowGrandTotalsDefaultValue; } }
      set {
        _hasBits0 |= 2;
        rowGrandTotals_ = value;
      }
    }
    /// <summary>Gets whether the "rowGrandTotals" field is set</summary>
    public bool HasRowGrandTotals {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "rowGrandTotals" field</summary>
    public void ClearRowGrandTotals() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "colGrandTotals" field.</summary>
    public const int ColumnGrandTotalsFieldNumber = 6;
    private readonly static bool ColumnGrandTotalsDefaultValue = false;

    private bool columnGrandTotals_;
    public bool ColumnGrandTotals {
      // Uses bit 4. The wire name in the field-number comment differs from the property name, but
      // the bit and tag 48 tie the two together.
      get { if ((_hasBits0 & 4) != 0) { return columnGrandTotals_; } else { return ColumnGrandTotalsDefaultValue; } }
      set {
        _hasBits0 |= 4;
        columnGrandTotals_ = value;
      }
    }
    /// <summary>Gets whether the "colGrandTotals" field is set</summary>
    public bool HasColumnGrandTotals {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "colGrandTotals" field</summary>
    public void ClearColumnGrandTotals() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "pivotFields" field.</summary>
    public const int PivotFieldsFieldNumber = 7;
    /// <summary>
    /// Tag 58 encodes field 7 with wire type 2 (length-delimited): 7 × 8 + 2 = 58. Each PivotField
    /// is written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotField> _repeated_pivotFields_codec
        = pb::FieldCodec.ForMessage(58, global::Bradavel.Coworker.Xlsx.PivotField.Parser);
    /// <summary>
    /// The list is readonly and has no setter. Callers change it in place, `MergeFrom` appends to
    /// it, and parsing adds to it rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotField> pivotFields_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotField>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotField> PivotFields {
      get { return pivotFields_; }
    }

    /// <summary>Field number for the "rowFields" field.</summary>
    public const int RowFieldsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 with wire type 2, which makes the int32 list packed when written. That
    /// means one tag, one length, and then every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rowFields_codec
        = pb::FieldCodec.ForInt32(66);
    /// <summary>
    /// Plain int32 entries with no further structure. `Equals` compares them in order, so [1, 2]
    /// and [2, 1] differ.
    /// </summary>
    private readonly pbc::RepeatedField<int> rowFields_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> RowFields {
      get { return rowFields_; }
    }

    /// <summary>Field number for the "colFields" field.</summary>
    public const int ColumnFieldsFieldNumber = 9;
    /// <summary>
    /// Tag 74 = 9 × 8 + 2, so ColumnFields is also written packed, like RowFields.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_columnFields_codec
        = pb::FieldCodec.ForInt32(74);
    private readonly pbc::RepeatedField<int> columnFields_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> ColumnFields {
      get { return columnFields_; }
    }

    /// <summary>Field number for the "pageFields" field.</summary>
    public const int PageFieldsFieldNumber = 10;
    /// <summary>
    /// Tag 82 = 10 × 8 + 2. Each page-field message is a separate length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotPageField> _repeated_pageFields_codec
        = pb::FieldCodec.ForMessage(82, global::Bradavel.Coworker.Xlsx.PivotPageField.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotPageField> pageFields_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotPageField>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotPageField> PageFields {
      get { return pageFields_; }
    }

    /// <summary>Field number for the "dataFields" field.</summary>
    public const int DataFieldsFieldNumber = 11;
    /// <summary>
    /// Tag 90 = 11 × 8 + 2 for each PivotDataField entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotDataField> _repeated_dataFields_codec
        = pb::FieldCodec.ForMessage(90, global::Bradavel.Coworker.Xlsx.PivotDataField.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotDataField> dataFields_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotDataField>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotDataField> DataFields {
      get { return dataFields_; }
    }

    /// <summary>Field number for the "filters" field.</summary>
    public const int FiltersFieldNumber = 12;
    /// <summary>
    /// Tag 98 = 12 × 8 + 2 for each PivotFilter entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotFilter> _repeated_filters_codec
        = pb::FieldCodec.ForMessage(98, global::Bradavel.Coworker.Xlsx.PivotFilter.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFilter> filters_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFilter>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFilter> Filters {
      get { return filters_; }
    }

    /// <summary>Field number for the "compact" field.</summary>
    public const int CompactFieldNumber = 13;
    private readonly static bool CompactDefaultValue = false;

    private bool compact_;
    public bool Compact {
      // Bit 8 of `_hasBits0`. Compact, Outline and ShowDrill (fields 13 to 15) are the last fields
      // whose tags fit in a single byte.
      get { if ((_hasBits0 & 8) != 0) { return compact_; } else { return CompactDefaultValue; } }
      set {
        _hasBits0 |= 8;
        compact_ = value;
      }
    }
    /// <summary>Gets whether the "compact" field is set</summary>
    public bool HasCompact {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "compact" field</summary>
    public void ClearCompact() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "outline" field.</summary>
    public const int OutlineFieldNumber = 14;
    private readonly static bool OutlineDefaultValue = false;

    private bool outline_;
    public bool Outline {
      // Bit 16 of `_hasBits0`. Field 14 with wire type 0 gives tag 112, which is below 128 and
      // therefore one byte.
      get { if ((_hasBits0 & 16) != 0) { return outline_; } else { return OutlineDefaultValue; } }
      set {
        _hasBits0 |= 16;
        outline_ = value;
      }
    }
    /// <summary>Gets whether the "outline" field is set</summary>
    public bool HasOutline {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "outline" field</summary>
    public void ClearOutline() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "showDrill" field.</summary>
    public const int ShowDrillFieldNumber = 15;
    private readonly static bool ShowDrillDefaultValue = false;

    private bool showDrill_;
    public bool ShowDrill {
      // Bit 32. Field 15 gives tag 15 × 8 = 120, the largest single-byte tag used in this message.
      get { if ((_hasBits0 & 32) != 0) { return showDrill_; } else { return ShowDrillDefaultValue; } }
      set {
        _hasBits0 |= 32;
        showDrill_ = value;
      }
    }
    /// <summary>Gets whether the "showDrill" field is set</summary>
    public bool HasShowDrill {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "showDrill" field</summary>
    public void ClearShowDrill() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "styleName" field.</summary>
    public const int StyleNameFieldNumber = 16;
    /// <summary>
    /// Value returned while `styleName_` is null. It is not a value that gets stored.
    /// </summary>
    private readonly static string StyleNameDefaultValue = "";

    /// <summary>
    /// Null means unset. Unlike Name, presence here is independent of content, so an explicitly set
    /// empty string is still written.
    /// </summary>
    private string styleName_;
    public string StyleName {
      // The null-coalescing read lets callers use StyleName without a null check, even when the
      // field is unset.
      get { return styleName_ ?? StyleNameDefaultValue; }
      set {
        // Null is rejected. Call `ClearStyleName` to unset the field instead.
        styleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "styleName" field is set</summary>
    public bool HasStyleName {
      // Presence is the non-null state of the backing string, not a bit in `_hasBits0`.
      get { return styleName_ != null; }
    }
    /// <summary>Clears the value of the "styleName" field</summary>
    public void ClearStyleName() {
      // Makes the field absent again. After this call the getter returns "" and the field is
      // skipped on write.
      styleName_ = null;
    }

    /// <summary>Field number for the "rowItems" field.</summary>
    public const int RowItemsFieldNumber = 17;
    /// <summary>
    /// Tag 138 = 17 × 8 + 2. It exceeds 127, so the codec writes it as the two varint bytes 138 and
    /// 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotFieldItem> _repeated_rowItems_codec
        = pb::FieldCodec.ForMessage(138, global::Bradavel.Coworker.Xlsx.PivotFieldItem.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem> rowItems_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem> RowItems {
      get { return rowItems_; }
    }

    /// <summary>Field number for the "colItems" field.</summary>
    public const int ColumnItemsFieldNumber = 18;
    /// <summary>
    /// Tag 146 = 18 × 8 + 2. ColumnItems uses the same element type and parser as RowItems, but its
    /// own tag keeps the two lists apart on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotFieldItem> _repeated_columnItems_codec
        = pb::FieldCodec.ForMessage(146, global::Bradavel.Coworker.Xlsx.PivotFieldItem.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem> columnItems_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFieldItem> ColumnItems {
      get { return columnItems_; }
    }

    /// <summary>Field number for the "showRowHeaders" field.</summary>
    public const int ShowRowHeadersFieldNumber = 19;
    private readonly static bool ShowRowHeadersDefaultValue = false;

    private bool showRowHeaders_;
    public bool ShowRowHeaders {
      // Bit 64. Field 19 is the first of the bool flags whose tag needs two bytes, which is
      // reflected in `CalculateSize`.
      get { if ((_hasBits0 & 64) != 0) { return showRowHeaders_; } else { return ShowRowHeadersDefaultValue; } }
      set {
        _hasBits0 |= 64;
        showRowHeaders_ = value;
      }
    }
    /// <summary>Gets whether the "showRowHeaders" field is set</summary>
    public bool HasShowRowHeaders {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "showRowHeaders" field</summary>
    public void ClearShowRowHeaders() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "showColHeaders" field.</summary>
    public const int ShowColHeadersFieldNumber = 20;
    private readonly static bool ShowColHeadersDefaultValue = false;

    private bool showColHeaders_;
    public bool ShowColHeaders {
      // Bit 128. Writers and readers must use tag 160 (20 × 8) for this field.
      get { if ((_hasBits0 & 128) != 0) { return showColHeaders_; } else { return ShowColHeadersDefaultValue; } }
      set {
        _hasBits0 |= 128;
        showColHeaders_ = value;
      }
    }
    /// <summary>Gets whether the "showColHeaders" field is set</summary>
    public bool HasShowColHeaders {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "showColHeaders" field</summary>
    public void ClearShowColHeaders() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "showRowStripes" field.</summary>
    public const int ShowRowStripesFieldNumber = 21;
    private readonly static bool ShowRowStripesDefaultValue = false;

    private bool showRowStripes_;
    public bool ShowRowStripes {
      // Bit 256 of `_hasBits0`.
      get { if ((_hasBits0 & 256) != 0) { return showRowStripes_; } else { return ShowRowStripesDefaultValue; } }
      set {
        _hasBits0 |= 256;
        showRowStripes_ = value;
      }
    }
    /// <summary>Gets whether the "showRowStripes" field is set</summary>
    public bool HasShowRowStripes {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "showRowStripes" field</summary>
    public void ClearShowRowStripes() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "showColStripes" field.</summary>
    public const int ShowColStripesFieldNumber = 22;
    private readonly static bool ShowColStripesDefaultValue = false;

    private bool showColStripes_;
    public bool ShowColStripes {
      // Bit 512 of `_hasBits0`.
      get { if ((_hasBits0 & 512) != 0) { return showColStripes_; } else { return ShowColStripesDefaultValue; } }
      set {
        _hasBits0 |= 512;
        showColStripes_ = value;
      }
    }
    /// <summary>Gets whether the "showColStripes" field is set</summary>
    public bool HasShowColStripes {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "showColStripes" field</summary>
    public void ClearShowColStripes() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "showLastColumn" field.</summary>
    public const int ShowLastColumnFieldNumber = 23;
    private readonly static bool ShowLastColumnDefaultValue = false;

    private bool showLastColumn_;
    public bool ShowLastColumn {
      // Bit 1024 of `_hasBits0`.
      get { if ((_hasBits0 & 1024) != 0) { return showLastColumn_; } else { return ShowLastColumnDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        showLastColumn_ = value;
      }
    }
    /// <summary>Gets whether the "showLastColumn" field is set</summary>
    public bool HasShowLastColumn {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "showLastColumn" field</summary>
    public void ClearShowLastColumn() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "applyNumberFormats" field.</summary>
    public const int ApplyNumberFormatsFieldNumber = 24;
    private readonly static bool ApplyNumberFormatsDefaultValue = false;

    private bool applyNumberFormats_;
    public bool ApplyNumberFormats {
      // Bit 2048. The six apply-format flags that follow take consecutive bits from 2048 to 65536.
      get { if ((_hasBits0 & 2048) != 0) { return applyNumberFormats_; } else { return ApplyNumberFormatsDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        applyNumberFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyNumberFormats" field is set</summary>
    public bool HasApplyNumberFormats {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "applyNumberFormats" field</summary>
    public void ClearApplyNumberFormats() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "applyBorderFormats" field.</summary>
    public const int ApplyBorderFormatsFieldNumber = 25;
    private readonly static bool ApplyBorderFormatsDefaultValue = false;

    private bool applyBorderFormats_;
    public bool ApplyBorderFormats {
      // Bit 4096 of `_hasBits0`.
      get { if ((_hasBits0 & 4096) != 0) { return applyBorderFormats_; } else { return ApplyBorderFormatsDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        applyBorderFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyBorderFormats" field is set</summary>
    public bool HasApplyBorderFormats {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "applyBorderFormats" field</summary>
    public void ClearApplyBorderFormats() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "applyFontFormats" field.</summary>
    public const int ApplyFontFormatsFieldNumber = 26;
    private readonly static bool ApplyFontFormatsDefaultValue = false;

    private bool applyFontFormats_;
    public bool ApplyFontFormats {
      // Bit 8192 of `_hasBits0`.
      get { if ((_hasBits0 & 8192) != 0) { return applyFontFormats_; } else { return ApplyFontFormatsDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        applyFontFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyFontFormats" field is set</summary>
    public bool HasApplyFontFormats {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "applyFontFormats" field</summary>
    public void ClearApplyFontFormats() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "applyPatternFormats" field.</summary>
    public const int ApplyPatternFormatsFieldNumber = 27;
    private readonly static bool ApplyPatternFormatsDefaultValue = false;

    private bool applyPatternFormats_;
    public bool ApplyPatternFormats {
      // Bit 16384 of `_hasBits0`.
      get { if ((_hasBits0 & 16384) != 0) { return applyPatternFormats_; } else { return ApplyPatternFormatsDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        applyPatternFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyPatternFormats" field is set</summary>
    public bool HasApplyPatternFormats {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "applyPatternFormats" field</summary>
    public void ClearApplyPatternFormats() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "applyAlignmentFormats" field.</summary>
    public const int ApplyAlignmentFormatsFieldNumber = 28;
    private readonly static bool ApplyAlignmentFormatsDefaultValue = false;

    private bool applyAlignmentFormats_;
    public bool ApplyAlignmentFormats {
      // Bit 32768 of `_hasBits0`.
      get { if ((_hasBits0 & 32768) != 0) { return applyAlignmentFormats_; } else { return ApplyAlignmentFormatsDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        applyAlignmentFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyAlignmentFormats" field is set</summary>
    public bool HasApplyAlignmentFormats {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "applyAlignmentFormats" field</summary>
    public void ClearApplyAlignmentFormats() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "applyWidthHeightFormats" field.</summary>
    public const int ApplyWidthHeightFormatsFieldNumber = 29;
    private readonly static bool ApplyWidthHeightFormatsDefaultValue = false;

    private bool applyWidthHeightFormats_;
    public bool ApplyWidthHeightFormats {
      // Bit 65536 of `_hasBits0`.
      get { if ((_hasBits0 & 65536) != 0) { return applyWidthHeightFormats_; } else { return ApplyWidthHeightFormatsDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        applyWidthHeightFormats_ = value;
      }
    }
    /// <summary>Gets whether the "applyWidthHeightFormats" field is set</summary>
    public bool HasApplyWidthHeightFormats {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "applyWidthHeightFormats" field</summary>
    public void ClearApplyWidthHeightFormats() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "dataCaption" field.</summary>
    public const int DataCaptionFieldNumber = 30;
    /// <summary>
    /// Returned while `dataCaption_` is null. Presence is null-based, as with StyleName.
    /// </summary>
    private readonly static string DataCaptionDefaultValue = "";

    private string dataCaption_;
    public string DataCaption {
      // An unset DataCaption and one set to "" both read as "", but only the latter is written.
      get { return dataCaption_ ?? DataCaptionDefaultValue; }
      set {
        dataCaption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "dataCaption" field is set</summary>
    public bool HasDataCaption {
      get { return dataCaption_ != null; }
    }
    /// <summary>Clears the value of the "dataCaption" field</summary>
    public void ClearDataCaption() {
      dataCaption_ = null;
    }

    /// <summary>Field number for the "updatedVersion" field.</summary>
    public const int UpdatedVersionFieldNumber = 31;
    /// <summary>
    /// Default for an unset unsigned version field. The value is written as a varint, so small
    /// numbers take one byte.
    /// </summary>
    private readonly static uint UpdatedVersionDefaultValue = 0;

    private uint updatedVersion_;
    public uint UpdatedVersion {
      // Bit 131072. The first of the uint32 fields, which are written with `WriteUInt32`.
      get { if ((_hasBits0 & 131072) != 0) { return updatedVersion_; } else { return UpdatedVersionDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        updatedVersion_ = value;
      }
    }
    /// <summary>Gets whether the "updatedVersion" field is set</summary>
    public bool HasUpdatedVersion {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "updatedVersion" field</summary>
    public void ClearUpdatedVersion() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "minRefreshableVersion" field.</summary>
    public const int MinRefreshableVersionFieldNumber = 32;
    private readonly static uint MinRefreshableVersionDefaultValue = 0;

    private uint minRefreshableVersion_;
    public uint MinRefreshableVersion {
      // Bit 262144. Field 32 is the first field whose tag's second varint byte is 2 instead of 1.
      get { if ((_hasBits0 & 262144) != 0) { return minRefreshableVersion_; } else { return MinRefreshableVersionDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        minRefreshableVersion_ = value;
      }
    }
    /// <summary>Gets whether the "minRefreshableVersion" field is set</summary>
    public bool HasMinRefreshableVersion {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "minRefreshableVersion" field</summary>
    public void ClearMinRefreshableVersion() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "useAutoFormatting" field.</summary>
    public const int UseAutoFormattingFieldNumber = 33;
    private readonly static bool UseAutoFormattingDefaultValue = false;

    private bool useAutoFormatting_;
    public bool UseAutoFormatting {
      // Bit 524288 of `_hasBits0`.
      get { if ((_hasBits0 & 524288) != 0) { return useAutoFormatting_; } else { return UseAutoFormattingDefaultValue; } }
      set {
        _hasBits0 |= 524288;
        useAutoFormatting_ = value;
      }
    }
    /// <summary>Gets whether the "useAutoFormatting" field is set</summary>
    public bool HasUseAutoFormatting {
      get { return (_hasBits0 & 524288) != 0; }
    }
    /// <summary>Clears the value of the "useAutoFormatting" field</summary>
    public void ClearUseAutoFormatting() {
      _hasBits0 &= ~524288;
    }

    /// <summary>Field number for the "itemPrintTitles" field.</summary>
    public const int ItemPrintTitlesFieldNumber = 34;
    private readonly static bool ItemPrintTitlesDefaultValue = false;

    private bool itemPrintTitles_;
    public bool ItemPrintTitles {
      // Bit 1048576 of `_hasBits0`.
      get { if ((_hasBits0 & 1048576) != 0) { return itemPrintTitles_; } else { return ItemPrintTitlesDefaultValue; } }
      set {
        _hasBits0 |= 1048576;
        itemPrintTitles_ = value;
      }
    }
    /// <summary>Gets whether the "itemPrintTitles" field is set</summary>
    public bool HasItemPrintTitles {
      get { return (_hasBits0 & 1048576) != 0; }
    }
    /// <summary>Clears the value of the "itemPrintTitles" field</summary>
    public void ClearItemPrintTitles() {
      _hasBits0 &= ~1048576;
    }

    /// <summary>Field number for the "createdVersion" field.</summary>
    public const int CreatedVersionFieldNumber = 35;
    private readonly static uint CreatedVersionDefaultValue = 0;

    private uint createdVersion_;
    public uint CreatedVersion {
      // Bit 2097152 of `_hasBits0`.
      get { if ((_hasBits0 & 2097152) != 0) { return createdVersion_; } else { return CreatedVersionDefaultValue; } }
      set {
        _hasBits0 |= 2097152;
        createdVersion_ = value;
      }
    }
    /// <summary>Gets whether the "createdVersion" field is set</summary>
    public bool HasCreatedVersion {
      get { return (_hasBits0 & 2097152) != 0; }
    }
    /// <summary>Clears the value of the "createdVersion" field</summary>
    public void ClearCreatedVersion() {
      _hasBits0 &= ~2097152;
    }

    /// <summary>Field number for the "indent" field.</summary>
    public const int IndentFieldNumber = 36;
    /// <summary>
    /// Default returned while bit 4194304 is clear. This is the only floating-point field and is
    /// sent as a fixed 8-byte double.
    /// </summary>
    private readonly static double IndentDefaultValue = 0D;

    private double indent_;
    public double Indent {
      // Any double can be stored, including NaN and negative zero. `Equals` distinguishes these by
      // their bit patterns.
      get { if ((_hasBits0 & 4194304) != 0) { return indent_; } else { return IndentDefaultValue; } }
      set {
        _hasBits0 |= 4194304;
        indent_ = value;
      }
    }
    /// <summary>Gets whether the "indent" field is set</summary>
    public bool HasIndent {
      get { return (_hasBits0 & 4194304) != 0; }
    }
    /// <summary>Clears the value of the "indent" field</summary>
    public void ClearIndent() {
      _hasBits0 &= ~4194304;
    }

    /// <summary>Field number for the "outlineData" field.</summary>
    public const int OutlineDataFieldNumber = 37;
    private readonly static bool OutlineDataDefaultValue = false;

    private bool outlineData_;
    public bool OutlineData {
      // Bit 8388608 of `_hasBits0`.
      get { if ((_hasBits0 & 8388608) != 0) { return outlineData_; } else { return OutlineDataDefaultValue; } }
      set {
        _hasBits0 |= 8388608;
        outlineData_ = value;
      }
    }
    /// <summary>Gets whether the "outlineData" field is set</summary>
    public bool HasOutlineData {
      get { return (_hasBits0 & 8388608) != 0; }
    }
    /// <summary>Clears the value of the "outlineData" field</summary>
    public void ClearOutlineData() {
      _hasBits0 &= ~8388608;
    }

    /// <summary>Field number for the "multipleFieldFilters" field.</summary>
    public const int MultipleFieldFiltersFieldNumber = 38;
    private readonly static bool MultipleFieldFiltersDefaultValue = false;

    private bool multipleFieldFilters_;
    public bool MultipleFieldFilters {
      // Bit 16777216 of `_hasBits0`.
      get { if ((_hasBits0 & 16777216) != 0) { return multipleFieldFilters_; } else { return MultipleFieldFiltersDefaultValue; } }
      set {
        _hasBits0 |= 16777216;
        multipleFieldFilters_ = value;
      }
    }
    /// <summary>Gets whether the "multipleFieldFilters" field is set</summary>
    public bool HasMultipleFieldFilters {
      get { return (_hasBits0 & 16777216) != 0; }
    }
    /// <summary>Clears the value of the "multipleFieldFilters" field</summary>
    public void ClearMultipleFieldFilters() {
      _hasBits0 &= ~16777216;
    }

    /// <summary>Field number for the "chartFormat" field.</summary>
    public const int ChartFormatFieldNumber = 39;
    /// <summary>
    /// Default for ChartFormat while bit 33554432 is clear.
    /// </summary>
    private readonly static uint ChartFormatDefaultValue = 0;

    private uint chartFormat_;
    public uint ChartFormat {
      // Unsigned value. Larger values take more varint bytes on the wire, and `CalculateSize`
      // accounts for that through `ComputeUInt32Size`.
      get { if ((_hasBits0 & 33554432) != 0) { return chartFormat_; } else { return ChartFormatDefaultValue; } }
      set {
        _hasBits0 |= 33554432;
        chartFormat_ = value;
      }
    }
    /// <summary>Gets whether the "chartFormat" field is set</summary>
    public bool HasChartFormat {
      get { return (_hasBits0 & 33554432) != 0; }
    }
    /// <summary>Clears the value of the "chartFormat" field</summary>
    public void ClearChartFormat() {
      _hasBits0 &= ~33554432;
    }

    /// <summary>Field number for the "extensionListXml" field.</summary>
    public const int ExtensionListXmlFieldNumber = 40;
    private readonly static string ExtensionListXmlDefaultValue = "";

    private string extensionListXml_;
    public string ExtensionListXml {
      // Returns the stored string unchanged. Nothing here parses or checks it as XML.
      get { return extensionListXml_ ?? ExtensionListXmlDefaultValue; }
      set {
        extensionListXml_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "extensionListXml" field is set</summary>
    public bool HasExtensionListXml {
      get { return extensionListXml_ != null; }
    }
    /// <summary>Clears the value of the "extensionListXml" field</summary>
    public void ClearExtensionListXml() {
      extensionListXml_ = null;
    }

    /// <summary>Field number for the "grandTotalCaption" field.</summary>
    public const int GrandTotalCaptionFieldNumber = 41;
    private readonly static string GrandTotalCaptionDefaultValue = "";

    private string grandTotalCaption_;
    public string GrandTotalCaption {
      // Null-based presence, the same as the other optional strings.
      get { return grandTotalCaption_ ?? GrandTotalCaptionDefaultValue; }
      set {
        grandTotalCaption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "grandTotalCaption" field is set</summary>
    public bool HasGrandTotalCaption {
      get { return grandTotalCaption_ != null; }
    }
    /// <summary>Clears the value of the "grandTotalCaption" field</summary>
    public void ClearGrandTotalCaption() {
      grandTotalCaption_ = null;
    }

    /// <summary>Field number for the "compactData" field.</summary>
    public const int CompactDataFieldNumber = 42;
    private readonly static bool CompactDataDefaultValue = false;

    private bool compactData_;
    public bool CompactData {
      // Bit 67108864 of `_hasBits0`.
      get { if ((_hasBits0 & 67108864) != 0) { return compactData_; } else { return CompactDataDefaultValue; } }
      set {
        _hasBits0 |= 67108864;
        compactData_ = value;
      }
    }
    /// <summary>Gets whether the "compactData" field is set</summary>
    public bool HasCompactData {
      get { return (_hasBits0 & 67108864) != 0; }
    }
    /// <summary>Clears the value of the "compactData" field</summary>
    public void ClearCompactData() {
      _hasBits0 &= ~67108864;
    }

    /// <summary>Field number for the "formats" field.</summary>
    public const int FormatsFieldNumber = 43;
    /// <summary>
    /// Tag 346 = 43 × 8 + 2, written as the two bytes 218 and 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotFormat> _repeated_formats_codec
        = pb::FieldCodec.ForMessage(346, global::Bradavel.Coworker.Xlsx.PivotFormat.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFormat> formats_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFormat>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotFormat> Formats {
      get { return formats_; }
    }

    /// <summary>Field number for the "conditionalFormats" field.</summary>
    public const int ConditionalFormatsFieldNumber = 44;
    /// <summary>
    /// Tag 354 = 44 × 8 + 2 for each PivotConditionalFormat entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotConditionalFormat> _repeated_conditionalFormats_codec
        = pb::FieldCodec.ForMessage(354, global::Bradavel.Coworker.Xlsx.PivotConditionalFormat.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotConditionalFormat> conditionalFormats_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotConditionalFormat>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotConditionalFormat> ConditionalFormats {
      get { return conditionalFormats_; }
    }

    /// <summary>Field number for the "rowHeaderCaption" field.</summary>
    public const int RowHeaderCaptionFieldNumber = 45;
    private readonly static string RowHeaderCaptionDefaultValue = "";

    private string rowHeaderCaption_;
    public string RowHeaderCaption {
      // Null-based presence. An unset RowHeaderCaption reads as "".
      get { return rowHeaderCaption_ ?? RowHeaderCaptionDefaultValue; }
      set {
        rowHeaderCaption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "rowHeaderCaption" field is set</summary>
    public bool HasRowHeaderCaption {
      get { return rowHeaderCaption_ != null; }
    }
    /// <summary>Clears the value of the "rowHeaderCaption" field</summary>
    public void ClearRowHeaderCaption() {
      rowHeaderCaption_ = null;
    }

    /// <summary>Field number for the "colHeaderCaption" field.</summary>
    public const int ColumnHeaderCaptionFieldNumber = 46;
    private readonly static string ColumnHeaderCaptionDefaultValue = "";

    private string columnHeaderCaption_;
    public string ColumnHeaderCaption {
      // Null-based presence. Its tag is 370 (46 × 8 + 2).
      get { return columnHeaderCaption_ ?? ColumnHeaderCaptionDefaultValue; }
      set {
        columnHeaderCaption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "colHeaderCaption" field is set</summary>
    public bool HasColumnHeaderCaption {
      get { return columnHeaderCaption_ != null; }
    }
    /// <summary>Clears the value of the "colHeaderCaption" field</summary>
    public void ClearColumnHeaderCaption() {
      columnHeaderCaption_ = null;
    }

    /// <summary>Field number for the "dataPosition" field.</summary>
    public const int DataPositionFieldNumber = 47;
    private readonly static uint DataPositionDefaultValue = 0;

    private uint dataPosition_;
    public uint DataPosition {
      // Bit 134217728. This is a uint32, so unlike CacheId a negative value cannot be stored.
      get { if ((_hasBits0 & 134217728) != 0) { return dataPosition_; } else { return DataPositionDefaultValue; } }
      set {
        _hasBits0 |= 134217728;
        dataPosition_ = value;
      }
    }
    /// <summary>Gets whether the "dataPosition" field is set</summary>
    public bool HasDataPosition {
      get { return (_hasBits0 & 134217728) != 0; }
    }
    /// <summary>Clears the value of the "dataPosition" field</summary>
    public void ClearDataPosition() {
      _hasBits0 &= ~134217728;
    }

    /// <summary>Field number for the "pivotHierarchies" field.</summary>
    public const int PivotHierarchiesFieldNumber = 48;
    /// <summary>
    /// Tag 386 = 48 × 8 + 2 for each PivotHierarchy entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotHierarchy> _repeated_pivotHierarchies_codec
        = pb::FieldCodec.ForMessage(386, global::Bradavel.Coworker.Xlsx.PivotHierarchy.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchy> pivotHierarchies_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchy>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchy> PivotHierarchies {
      get { return pivotHierarchies_; }
    }

    /// <summary>Field number for the "subtotalHiddenItems" field.</summary>
    public const int SubtotalHiddenItemsFieldNumber = 49;
    private readonly static bool SubtotalHiddenItemsDefaultValue = false;

    private bool subtotalHiddenItems_;
    public bool SubtotalHiddenItems {
      // Bit 268435456 of `_hasBits0`.
      get { if ((_hasBits0 & 268435456) != 0) { return subtotalHiddenItems_; } else { return SubtotalHiddenItemsDefaultValue; } }
      set {
        _hasBits0 |= 268435456;
        subtotalHiddenItems_ = value;
      }
    }
    /// <summary>Gets whether the "subtotalHiddenItems" field is set</summary>
    public bool HasSubtotalHiddenItems {
      get { return (_hasBits0 & 268435456) != 0; }
    }
    /// <summary>Clears the value of the "subtotalHiddenItems" field</summary>
    public void ClearSubtotalHiddenItems() {
      _hasBits0 &= ~268435456;
    }

    /// <summary>Field number for the "showHeaders" field.</summary>
    public const int ShowHeadersFieldNumber = 50;
    private readonly static bool ShowHeadersDefaultValue = false;

    private bool showHeaders_;
    public bool ShowHeaders {
      // Bit 536870912 (2^29), the highest bit of `_hasBits0` that any field uses.
      get { if ((_hasBits0 & 536870912) != 0) { return showHeaders_; } else { return ShowHeadersDefaultValue; } }
      set {
        _hasBits0 |= 536870912;
        showHeaders_ = value;
      }
    }
    /// <summary>Gets whether the "showHeaders" field is set</summary>
    public bool HasShowHeaders {
      get { return (_hasBits0 & 536870912) != 0; }
    }
    /// <summary>Clears the value of the "showHeaders" field</summary>
    public void ClearShowHeaders() {
      _hasBits0 &= ~536870912;
    }

    /// <summary>Field number for the "rowHierarchyUsages" field.</summary>
    public const int RowHierarchyUsagesFieldNumber = 51;
    /// <summary>
    /// Tag 410 = 51 × 8 + 2 for each row PivotHierarchyUsage.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> _repeated_rowHierarchyUsages_codec
        = pb::FieldCodec.ForMessage(410, global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> rowHierarchyUsages_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> RowHierarchyUsages {
      get { return rowHierarchyUsages_; }
    }

    /// <summary>Field number for the "colHierarchyUsages" field.</summary>
    public const int ColumnHierarchyUsagesFieldNumber = 52;
    /// <summary>
    /// Tag 418 = 52 × 8 + 2. Row and column usages share an element type but are kept apart only by
    /// this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> _repeated_columnHierarchyUsages_codec
        = pb::FieldCodec.ForMessage(418, global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> columnHierarchyUsages_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotHierarchyUsage> ColumnHierarchyUsages {
      get { return columnHierarchyUsages_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast turns any object that is not a PivotTable into null, and the typed overload
      // returns false for null.
      return Equals(other as PivotTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PivotTable other) {
      // A null argument is never equal, even when this instance is empty.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance short-circuits to true without walking all 52 fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String `!=` compares values ordinally, so two separate "Sales" strings are equal.
      if (Name != other.Name) return false;
      if (CacheId != other.CacheId) return false;
      // `object.Equals` treats two nulls as equal and otherwise defers to the location's own
      // `Equals`.
      if (!object.Equals(Location, other.Location)) return false;
      // Getters are compared, not presence bits. A flag that is unset and one explicitly set to
      // false both read false here and count as equal.
      if (DataOnRows != other.DataOnRows) return false;
      if (RowGrandTotals != other.RowGrandTotals) return false;
      if (ColumnGrandTotals != other.ColumnGrandTotals) return false;
      // `RepeatedField` equality needs the same count and pairwise-equal elements in the same
      // order.
      if(!pivotFields_.Equals(other.pivotFields_)) return false;
      if(!rowFields_.Equals(other.rowFields_)) return false;
      if(!columnFields_.Equals(other.columnFields_)) return false;
      if(!pageFields_.Equals(other.pageFields_)) return false;
      if(!dataFields_.Equals(other.dataFields_)) return false;
      if(!filters_.Equals(other.filters_)) return false;
      if (Compact != other.Compact) return false;
      if (Outline != other.Outline) return false;
      if (ShowDrill != other.ShowDrill) return false;
      // Compares through the getter, so a null StyleName and an explicit "" count as equal here.
      if (StyleName != other.StyleName) return false;
      if(!rowItems_.Equals(other.rowItems_)) return false;
      if(!columnItems_.Equals(other.columnItems_)) return false;
      if (ShowRowHeaders != other.ShowRowHeaders) return false;
      if (ShowColHeaders != other.ShowColHeaders) return false;
      if (ShowRowStripes != other.ShowRowStripes) return false;
      if (ShowColStripes != other.ShowColStripes) return false;
      if (ShowLastColumn != other.ShowLastColumn) return false;
      if (ApplyNumberFormats != other.ApplyNumberFormats) return false;
      if (ApplyBorderFormats != other.ApplyBorderFormats) return false;
      if (ApplyFontFormats != other.ApplyFontFormats) return false;
      if (ApplyPatternFormats != other.ApplyPatternFormats) return false;
      if (ApplyAlignmentFormats != other.ApplyAlignmentFormats) return false;
      if (ApplyWidthHeightFormats != other.ApplyWidthHeightFormats) return false;
      if (DataCaption != other.DataCaption) return false;
      if (UpdatedVersion != other.UpdatedVersion) return false;
      if (MinRefreshableVersion != other.MinRefreshableVersion) return false;
      if (UseAutoFormatting != other.UseAutoFormatting) return false;
      if (ItemPrintTitles != other.ItemPrintTitles) return false;
      if (CreatedVersion != other.CreatedVersion) return false;
      // Compares the raw 64-bit patterns. NaN equals a NaN with identical bits, while 0.0 and -0.0
      // are unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Indent, other.Indent)) return false;
      if (OutlineData != other.OutlineData) return false;
      if (MultipleFieldFilters != other.MultipleFieldFilters) return false;
      if (ChartFormat != other.ChartFormat) return false;
      if (ExtensionListXml != other.ExtensionListXml) return false;
      if (GrandTotalCaption != other.GrandTotalCaption) return false;
      if (CompactData != other.CompactData) return false;
      if(!formats_.Equals(other.formats_)) return false;
      if(!conditionalFormats_.Equals(other.conditionalFormats_)) return false;
      if (RowHeaderCaption != other.RowHeaderCaption) return false;
      if (ColumnHeaderCaption != other.ColumnHeaderCaption) return false;
      if (DataPosition != other.DataPosition) return false;
      if(!pivotHierarchies_.Equals(other.pivotHierarchies_)) return false;
      if (SubtotalHiddenItems != other.SubtotalHiddenItems) return false;
      if (ShowHeaders != other.ShowHeaders) return false;
      if(!rowHierarchyUsages_.Equals(other.rowHierarchyUsages_)) return false;
      if(!columnHierarchyUsages_.Equals(other.columnHierarchyUsages_)) return false;
      // The static `object.Equals` makes two null unknown-field sets equal and compares them by
      // content otherwise.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in one term for each present field, so absent fields leave
      // it unchanged.
      int hash = 1;
      // Name contributes only when non-empty, which matches how it is written.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (CacheId != 0) hash ^= CacheId.GetHashCode();
      // Location is hashed only when the reference is non-null.
      if (location_ != null) hash ^= Location.GetHashCode();
      // Optional scalars contribute only when their presence bit is set. A set false adds
      // `false.GetHashCode()`, which is 0 and so changes nothing.
      if (HasDataOnRows) hash ^= DataOnRows.GetHashCode();
      if (HasRowGrandTotals) hash ^= RowGrandTotals.GetHashCode();
      if (HasColumnGrandTotals) hash ^= ColumnGrandTotals.GetHashCode();
      // Repeated fields always contribute, including when empty.
      hash ^= pivotFields_.GetHashCode();
      hash ^= rowFields_.GetHashCode();
      hash ^= columnFields_.GetHashCode();
      hash ^= pageFields_.GetHashCode();
      hash ^= dataFields_.GetHashCode();
      hash ^= filters_.GetHashCode();
      if (HasCompact) hash ^= Compact.GetHashCode();
      if (HasOutline) hash ^= Outline.GetHashCode();
      if (HasShowDrill) hash ^= ShowDrill.GetHashCode();
      // Optional strings are gated on being non-null rather than on a bit.
      if (HasStyleName) hash ^= StyleName.GetHashCode();
      hash ^= rowItems_.GetHashCode();
      hash ^= columnItems_.GetHashCode();
      if (HasShowRowHeaders) hash ^= ShowRowHeaders.GetHashCode();
      if (HasShowColHeaders) hash ^= ShowColHeaders.GetHashCode();
      if (HasShowRowStripes) hash ^= ShowRowStripes.GetHashCode();
      if (HasShowColStripes) hash ^= ShowColStripes.GetHashCode();
      if (HasShowLastColumn) hash ^= ShowLastColumn.GetHashCode();
      if (HasApplyNumberFormats) hash ^= ApplyNumberFormats.GetHashCode();
      if (HasApplyBorderFormats) hash ^= ApplyBorderFormats.GetHashCode();
      if (HasApplyFontFormats) hash ^= ApplyFontFormats.GetHashCode();
      if (HasApplyPatternFormats) hash ^= ApplyPatternFormats.GetHashCode();
      if (HasApplyAlignmentFormats) hash ^= ApplyAlignmentFormats.GetHashCode();
      if (HasApplyWidthHeightFormats) hash ^= ApplyWidthHeightFormats.GetHashCode();
      if (HasDataCaption) hash ^= DataCaption.GetHashCode();
      if (HasUpdatedVersion) hash ^= UpdatedVersion.GetHashCode();
      if (HasMinRefreshableVersion) hash ^= MinRefreshableVersion.GetHashCode();
      if (HasUseAutoFormatting) hash ^= UseAutoFormatting.GetHashCode();
      if (HasItemPrintTitles) hash ^= ItemPrintTitles.GetHashCode();
      if (HasCreatedVersion) hash ^= CreatedVersion.GetHashCode();
      // Uses the same bitwise comparer as `Equals`, so the hash follows the raw bits of Indent.
      if (HasIndent) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Indent);
      if (HasOutlineData) hash ^= OutlineData.GetHashCode();
      if (HasMultipleFieldFilters) hash ^= MultipleFieldFilters.GetHashCode();
      if (HasChartFormat) hash ^= ChartFormat.GetHashCode();
      if (HasExtensionListXml) hash ^= ExtensionListXml.GetHashCode();
      if (HasGrandTotalCaption) hash ^= GrandTotalCaption.GetHashCode();
      if (HasCompactData) hash ^= CompactData.GetHashCode();
      hash ^= formats_.GetHashCode();
      hash ^= conditionalFormats_.GetHashCode();
      if (HasRowHeaderCaption) hash ^= RowHeaderCaption.GetHashCode();
      if (HasColumnHeaderCaption) hash ^= ColumnHeaderCaption.GetHashCode();
      if (HasDataPosition) hash ^= DataPosition.GetHashCode();
      hash ^= pivotHierarchies_.GetHashCode();
      if (HasSubtotalHiddenItems) hash ^= SubtotalHiddenItems.GetHashCode();
      if (HasShowHeaders) hash ^= ShowHeaders.GetHashCode();
      hash ^= rowHierarchyUsages_.GetHashCode();
      hash ^= columnHierarchyUsages_.GetHashCode();
      // Unknown fields affect the hash only once at least one has been parsed or merged.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON diagnostic text, useful for logging and for the debugger display above.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // `WriteRawMessage` routes into `InternalWriteTo` through the buffer-message interface, so
      // both write paths produce the same bytes.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are emitted in ascending field-number order, and absent ones are skipped. Any
      // change here needs the matching change in `CalculateSize`, or length prefixes computed from
      // it would be wrong.
      if (Name.Length != 0) {
        // Tag 10 = 1 × 8 + 2. Name is length-delimited.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (CacheId != 0) {
        // Tag 16 = 2 × 8 + 0. The varint int32 is sign-extended, so a negative CacheId takes 10
        // bytes.
        output.WriteRawTag(16);
        output.WriteInt32(CacheId);
      }
      if (location_ != null) {
        // Tag 26 = 3 × 8 + 2. `WriteMessage` writes the location's size first and then its fields.
        output.WriteRawTag(26);
        output.WriteMessage(Location);
      }
      if (HasDataOnRows) {
        // Tag 32 = 4 × 8 + 0. A bool is a one-byte varint holding 0 or 1.
        output.WriteRawTag(32);
        output.WriteBool(DataOnRows);
      }
      if (HasRowGrandTotals) {
        output.WriteRawTag(40);
        output.WriteBool(RowGrandTotals);
      }
      if (HasColumnGrandTotals) {
        output.WriteRawTag(48);
        output.WriteBool(ColumnGrandTotals);
      }
      // Each element gets its own tag 58 and length. An empty list writes nothing.
      pivotFields_.WriteTo(ref output, _repeated_pivotFields_codec);
      // Packed form: one tag 66, the total byte length, and then each value. For [3, 5] that gives
      // 66, 2, 3, 5. An empty list writes nothing.
      rowFields_.WriteTo(ref output, _repeated_rowFields_codec);
      columnFields_.WriteTo(ref output, _repeated_columnFields_codec);
      pageFields_.WriteTo(ref output, _repeated_pageFields_codec);
      dataFields_.WriteTo(ref output, _repeated_dataFields_codec);
      filters_.WriteTo(ref output, _repeated_filters_codec);
      if (HasCompact) {
        // Tag 104 = 13 × 8 + 0, still a single byte.
        output.WriteRawTag(104);
        output.WriteBool(Compact);
      }
      if (HasOutline) {
        output.WriteRawTag(112);
        output.WriteBool(Outline);
      }
      if (HasShowDrill) {
        output.WriteRawTag(120);
        output.WriteBool(ShowDrill);
      }
      if (HasStyleName) {
        // Tag 130 = 16 × 8 + 2 as a varint: the low seven bits (2) plus the continuation bit give
        // 130, and 130 >> 7 = 1 gives the second byte.
        output.WriteRawTag(130, 1);
        output.WriteString(StyleName);
      }
      // RowItems entries go out under tag 138, followed by ColumnItems under 146, preserving
      // field-number order.
      rowItems_.WriteTo(ref output, _repeated_rowItems_codec);
      columnItems_.WriteTo(ref output, _repeated_columnItems_codec);
      if (HasShowRowHeaders) {
        // Tag 152 (19 × 8): the low seven bits are 24, and adding the continuation bit gives 152.
        // Then 152 >> 7 = 1 is the second byte.
        output.WriteRawTag(152, 1);
        output.WriteBool(ShowRowHeaders);
      }
      if (HasShowColHeaders) {
        output.WriteRawTag(160, 1);
        output.WriteBool(ShowColHeaders);
      }
      if (HasShowRowStripes) {
        output.WriteRawTag(168, 1);
        output.WriteBool(ShowRowStripes);
      }
      if (HasShowColStripes) {
        output.WriteRawTag(176, 1);
        output.WriteBool(ShowColStripes);
      }
      if (HasShowLastColumn) {
        output.WriteRawTag(184, 1);
        output.WriteBool(ShowLastColumn);
      }
      if (HasApplyNumberFormats) {
        // Tag 192 = 24 × 8, encoded as 192 and 1.
        output.WriteRawTag(192, 1);
        output.WriteBool(ApplyNumberFormats);
      }
      if (HasApplyBorderFormats) {
        output.WriteRawTag(200, 1);
        output.WriteBool(ApplyBorderFormats);
      }
      if (HasApplyFontFormats) {
        output.WriteRawTag(208, 1);
        output.WriteBool(ApplyFontFormats);
      }
      if (HasApplyPatternFormats) {
        output.WriteRawTag(216, 1);
        output.WriteBool(ApplyPatternFormats);
      }
      if (HasApplyAlignmentFormats) {
        output.WriteRawTag(224, 1);
        output.WriteBool(ApplyAlignmentFormats);
      }
      if (HasApplyWidthHeightFormats) {
        output.WriteRawTag(232, 1);
        output.WriteBool(ApplyWidthHeightFormats);
      }
      if (HasDataCaption) {
        // Tag 242 = 30 × 8 + 2 for the length-delimited caption.
        output.WriteRawTag(242, 1);
        output.WriteString(DataCaption);
      }
      if (HasUpdatedVersion) {
        // Tag 248 = 31 × 8 + 0, the last tag whose second byte is 1.
        output.WriteRawTag(248, 1);
        output.WriteUInt32(UpdatedVersion);
      }
      if (HasMinRefreshableVersion) {
        // Tag 256 (32 × 8): the low seven bits are 0, which with the continuation bit becomes 128.
        // Then 256 >> 7 = 2 is the second byte.
        output.WriteRawTag(128, 2);
        output.WriteUInt32(MinRefreshableVersion);
      }
      if (HasUseAutoFormatting) {
        output.WriteRawTag(136, 2);
        output.WriteBool(UseAutoFormatting);
      }
      if (HasItemPrintTitles) {
        output.WriteRawTag(144, 2);
        output.WriteBool(ItemPrintTitles);
      }
      if (HasCreatedVersion) {
        output.WriteRawTag(152, 2);
        output.WriteUInt32(CreatedVersion);
      }
      if (HasIndent) {
        // Tag 289 = 36 × 8 + 1, where wire type 1 means fixed 64-bit. The low bits give 33 + 128 =
        // 161, and 289 >> 7 = 2. The eight raw bytes of the double follow.
        output.WriteRawTag(161, 2);
        output.WriteDouble(Indent);
      }
      if (HasOutlineData) {
        output.WriteRawTag(168, 2);
        output.WriteBool(OutlineData);
      }
      if (HasMultipleFieldFilters) {
        output.WriteRawTag(176, 2);
        output.WriteBool(MultipleFieldFilters);
      }
      if (HasChartFormat) {
        output.WriteRawTag(184, 2);
        output.WriteUInt32(ChartFormat);
      }
      if (HasExtensionListXml) {
        // Tag 322 = 40 × 8 + 2, written as 194 and 2.
        output.WriteRawTag(194, 2);
        output.WriteString(ExtensionListXml);
      }
      if (HasGrandTotalCaption) {
        output.WriteRawTag(202, 2);
        output.WriteString(GrandTotalCaption);
      }
      if (HasCompactData) {
        output.WriteRawTag(208, 2);
        output.WriteBool(CompactData);
      }
      // Formats entries are written under tag 346 and conditional formats under 354, both ahead of
      // the header captions, as field order requires.
      formats_.WriteTo(ref output, _repeated_formats_codec);
      conditionalFormats_.WriteTo(ref output, _repeated_conditionalFormats_codec);
      if (HasRowHeaderCaption) {
        output.WriteRawTag(234, 2);
        output.WriteString(RowHeaderCaption);
      }
      if (HasColumnHeaderCaption) {
        output.WriteRawTag(242, 2);
        output.WriteString(ColumnHeaderCaption);
      }
      if (HasDataPosition) {
        output.WriteRawTag(248, 2);
        output.WriteUInt32(DataPosition);
      }
      // PivotHierarchies entries are written under tag 386, between DataPosition (47) and
      // SubtotalHiddenItems (49).
      pivotHierarchies_.WriteTo(ref output, _repeated_pivotHierarchies_codec);
      if (HasSubtotalHiddenItems) {
        // Tag 392 = 49 × 8: 392 & 127 = 8, plus 128 gives 136, and 392 >> 7 = 3 is the second
        // byte.
        output.WriteRawTag(136, 3);
        output.WriteBool(SubtotalHiddenItems);
      }
      if (HasShowHeaders) {
        output.WriteRawTag(144, 3);
        output.WriteBool(ShowHeaders);
      }
      // The two hierarchy-usage lists close the known fields at tags 410 and 418.
      rowHierarchyUsages_.WriteTo(ref output, _repeated_rowHierarchyUsages_codec);
      columnHierarchyUsages_.WriteTo(ref output, _repeated_columnHierarchyUsages_codec);
      // Unknown fields are written last, so data for fields this class does not know about
      // survives a read-then-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must equal the exact byte count `InternalWriteTo` produces, since callers use it to size
      // buffers and length prefixes.
      int size = 0;
      if (Name.Length != 0) {
        // One tag byte plus the string's length varint and UTF-8 bytes. For "Sales" that is 1 + 1
        // + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (CacheId != 0) {
        // One tag byte plus the varint. CacheId 5 gives 1 + 1 = 2, and any negative value gives 1
        // + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CacheId);
      }
      if (location_ != null) {
        // One tag byte plus the location's size and its length-prefix varint, both from
        // `ComputeMessageSize`.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Location);
      }
      if (HasDataOnRows) {
        // Field numbers below 16 need a one-byte tag, and a bool's value is one byte.
        size += 1 + 1;
      }
      if (HasRowGrandTotals) {
        size += 1 + 1;
      }
      if (HasColumnGrandTotals) {
        size += 1 + 1;
      }
      // The codec adds each element's tag, length and body. Empty lists contribute 0.
      size += pivotFields_.CalculateSize(_repeated_pivotFields_codec);
      // For packed ints the codec counts one tag, the length varint and each value's varint. [3,
      // 5] gives 1 + 1 + 2 = 4.
      size += rowFields_.CalculateSize(_repeated_rowFields_codec);
      size += columnFields_.CalculateSize(_repeated_columnFields_codec);
      size += pageFields_.CalculateSize(_repeated_pageFields_codec);
      size += dataFields_.CalculateSize(_repeated_dataFields_codec);
      size += filters_.CalculateSize(_repeated_filters_codec);
      if (HasCompact) {
        size += 1 + 1;
      }
      if (HasOutline) {
        size += 1 + 1;
      }
      if (HasShowDrill) {
        size += 1 + 1;
      }
      if (HasStyleName) {
        // Field 16 onward needs a two-byte tag, so the base is 2 instead of 1.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StyleName);
      }
      size += rowItems_.CalculateSize(_repeated_rowItems_codec);
      size += columnItems_.CalculateSize(_repeated_columnItems_codec);
      if (HasShowRowHeaders) {
        // Two tag bytes plus one bool byte, matching the (152, 1) tag written for this field.
        size += 2 + 1;
      }
      if (HasShowColHeaders) {
        size += 2 + 1;
      }
      if (HasShowRowStripes) {
        size += 2 + 1;
      }
      if (HasShowColStripes) {
        size += 2 + 1;
      }
      if (HasShowLastColumn) {
        size += 2 + 1;
      }
      if (HasApplyNumberFormats) {
        size += 2 + 1;
      }
      if (HasApplyBorderFormats) {
        size += 2 + 1;
      }
      if (HasApplyFontFormats) {
        size += 2 + 1;
      }
      if (HasApplyPatternFormats) {
        size += 2 + 1;
      }
      if (HasApplyAlignmentFormats) {
        size += 2 + 1;
      }
      if (HasApplyWidthHeightFormats) {
        size += 2 + 1;
      }
      if (HasDataCaption) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DataCaption);
      }
      if (HasUpdatedVersion) {
        // Two tag bytes plus a variable-length uint32. An UpdatedVersion of 6 gives 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(UpdatedVersion);
      }
      if (HasMinRefreshableVersion) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinRefreshableVersion);
      }
      if (HasUseAutoFormatting) {
        size += 2 + 1;
      }
      if (HasItemPrintTitles) {
        size += 2 + 1;
      }
      if (HasCreatedVersion) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CreatedVersion);
      }
      if (HasIndent) {
        // Two tag bytes plus eight fixed bytes, whatever the double's value.
        size += 2 + 8;
      }
      if (HasOutlineData) {
        size += 2 + 1;
      }
      if (HasMultipleFieldFilters) {
        size += 2 + 1;
      }
      if (HasChartFormat) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ChartFormat);
      }
      if (HasExtensionListXml) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExtensionListXml);
      }
      if (HasGrandTotalCaption) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(GrandTotalCaption);
      }
      if (HasCompactData) {
        size += 2 + 1;
      }
      size += formats_.CalculateSize(_repeated_formats_codec);
      size += conditionalFormats_.CalculateSize(_repeated_conditionalFormats_codec);
      if (HasRowHeaderCaption) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RowHeaderCaption);
      }
      if (HasColumnHeaderCaption) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ColumnHeaderCaption);
      }
      if (HasDataPosition) {
        // Two tag bytes plus the varint length of DataPosition.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DataPosition);
      }
      size += pivotHierarchies_.CalculateSize(_repeated_pivotHierarchies_codec);
      if (HasSubtotalHiddenItems) {
        size += 2 + 1;
      }
      if (HasShowHeaders) {
        size += 2 + 1;
      }
      size += rowHierarchyUsages_.CalculateSize(_repeated_rowHierarchyUsages_codec);
      size += columnHierarchyUsages_.CalculateSize(_repeated_columnHierarchyUsages_codec);
      if (_unknownFields != null) {
        // Unknown fields add the bytes they will write at the end of `InternalWriteTo`.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PivotTable other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // An empty Name in `other` does not overwrite a name here, so merging can never clear Name.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // A zero CacheId in `other` is treated as absent and leaves the current value alone.
      if (other.CacheId != 0) {
        CacheId = other.CacheId;
      }
      if (other.location_ != null) {
        // When this side has no location, an empty one is created first. Otherwise the two
        // locations are merged field by field rather than replaced.
        if (location_ == null) {
          Location = new global::Bradavel.Coworker.Xlsx.PivotTableLocation();
        }
        Location.MergeFrom(other.Location);
      }
      // Optional scalars are copied only when `other` marks them present, and the setter then
      // marks them present here too.
      if (other.HasDataOnRows) {
        DataOnRows = other.DataOnRows;
      }
      if (other.HasRowGrandTotals) {
        RowGrandTotals = other.RowGrandTotals;
      }
      if (other.HasColumnGrandTotals) {
        ColumnGrandTotals = other.ColumnGrandTotals;
      }
      // Repeated fields are appended, not replaced. Merging two tables with 2 and 3 pivot fields
      // yields 5.
      pivotFields_.Add(other.pivotFields_);
      rowFields_.Add(other.rowFields_);
      columnFields_.Add(other.columnFields_);
      pageFields_.Add(other.pageFields_);
      dataFields_.Add(other.dataFields_);
      filters_.Add(other.filters_);
      if (other.HasCompact) {
        Compact = other.Compact;
      }
      if (other.HasOutline) {
        Outline = other.Outline;
      }
      if (other.HasShowDrill) {
        ShowDrill = other.ShowDrill;
      }
      if (other.HasStyleName) {
        // Copies only when `other` has a non-null StyleName, so an unset style in `other` keeps
        // ours.
        StyleName = other.StyleName;
      }
      rowItems_.Add(other.rowItems_);
      columnItems_.Add(other.columnItems_);
      if (other.HasShowRowHeaders) {
        ShowRowHeaders = other.ShowRowHeaders;
      }
      if (other.HasShowColHeaders) {
        ShowColHeaders = other.ShowColHeaders;
      }
      if (other.HasShowRowStripes) {
        ShowRowStripes = other.ShowRowStripes;
      }
      if (other.HasShowColStripes) {
        ShowColStripes = other.ShowColStripes;
      }
      if (other.HasShowLastColumn) {
        ShowLastColumn = other.ShowLastColumn;
      }
      if (other.HasApplyNumberFormats) {
        ApplyNumberFormats = other.ApplyNumberFormats;
      }
      if (other.HasApplyBorderFormats) {
        ApplyBorderFormats = other.ApplyBorderFormats;
      }
      if (other.HasApplyFontFormats) {
        ApplyFontFormats = other.ApplyFontFormats;
      }
      if (other.HasApplyPatternFormats) {
        ApplyPatternFormats = other.ApplyPatternFormats;
      }
      if (other.HasApplyAlignmentFormats) {
        ApplyAlignmentFormats = other.ApplyAlignmentFormats;
      }
      if (other.HasApplyWidthHeightFormats) {
        ApplyWidthHeightFormats = other.ApplyWidthHeightFormats;
      }
      if (other.HasDataCaption) {
        DataCaption = other.DataCaption;
      }
      if (other.HasUpdatedVersion) {
        UpdatedVersion = other.UpdatedVersion;
      }
      if (other.HasMinRefreshableVersion) {
        MinRefreshableVersion = other.MinRefreshableVersion;
      }
      if (other.HasUseAutoFormatting) {
        UseAutoFormatting = other.UseAutoFormatting;
      }
      if (other.HasItemPrintTitles) {
        ItemPrintTitles = other.ItemPrintTitles;
      }
      if (other.HasCreatedVersion) {
        CreatedVersion = other.CreatedVersion;
      }
      if (other.HasIndent) {
        // Copies the double as-is, including NaN or -0.0, once `other` has marked Indent present.
        Indent = other.Indent;
      }
      if (other.HasOutlineData) {
        OutlineData = other.OutlineData;
      }
      if (other.HasMultipleFieldFilters) {
        MultipleFieldFilters = other.MultipleFieldFilters;
      }
      if (other.HasChartFormat) {
        ChartFormat = other.ChartFormat;
      }
      if (other.HasExtensionListXml) {
        ExtensionListXml = other.ExtensionListXml;
      }
      if (other.HasGrandTotalCaption) {
        GrandTotalCaption = other.GrandTotalCaption;
      }
      if (other.HasCompactData) {
        CompactData = other.CompactData;
      }
      formats_.Add(other.formats_);
      conditionalFormats_.Add(other.conditionalFormats_);
      if (other.HasRowHeaderCaption) {
        RowHeaderCaption = other.RowHeaderCaption;
      }
      if (other.HasColumnHeaderCaption) {
        ColumnHeaderCaption = other.ColumnHeaderCaption;
      }
      if (other.HasDataPosition) {
        DataPosition = other.DataPosition;
      }
      pivotHierarchies_.Add(other.pivotHierarchies_);
      if (other.HasSubtotalHiddenItems) {
        SubtotalHiddenItems = other.SubtotalHiddenItems;
      }
      if (other.HasShowHeaders) {
        ShowHeaders = other.ShowHeaders;
      }
      rowHierarchyUsages_.Add(other.rowHierarchyUsages_);
      columnHierarchyUsages_.Add(other.columnHierarchyUsages_);
      // Unknown fields from both sides are combined. Either set may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // `ReadRawMessage` feeds into `InternalMergeFrom`, so parsing into an existing instance
      // merges into it rather than resetting it.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // `ReadTag` returns 0 at the end of the input or at the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group. Returning here gives control back to the enclosing group reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case below, including a known field sent with an unexpected wire
            // type, is stored in `_unknownFields` rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a scalar appears more than once, the last occurrence wins, because each read
            // goes through the setter again.
            Name = input.ReadString();
            break;
          }
          case 16: {
            // Read as a varint int32. A 10-byte negative encoding yields the negative value.
            CacheId = input.ReadInt32();
            break;
          }
          case 26: {
            // The location is created only if missing. A second tag-26 occurrence merges into the
            // existing location instead of replacing it.
            if (location_ == null) {
              Location = new global::Bradavel.Coworker.Xlsx.PivotTableLocation();
            }
            input.ReadMessage(Location);
            break;
          }
          case 32: {
            // The setter also sets bit 1, so a parsed false counts as present and is written again
            // on output.
            DataOnRows = input.ReadBool();
            break;
          }
          case 40: {
            RowGrandTotals = input.ReadBool();
            break;
          }
          case 48: {
            ColumnGrandTotals = input.ReadBool();
            break;
          }
          case 58: {
            // Each tag-58 occurrence adds one PivotField. Entries spread across the input
            // accumulate in order.
            pivotFields_.AddEntriesFrom(ref input, _repeated_pivotFields_codec);
            break;
          }
          // 66 is the packed form and 64 (8 × 8 + 0) the single-value form. The codec reads both,
          // so either encoding of RowFields is accepted.
          case 66:
          case 64: {
            rowFields_.AddEntriesFrom(ref input, _repeated_rowFields_codec);
            break;
          }
          // 74 is the packed form and 72 the unpacked form of ColumnFields, handled the same way
          // as RowFields.
          case 74:
          case 72: {
            columnFields_.AddEntriesFrom(ref input, _repeated_columnFields_codec);
            break;
          }
          case 82: {
            // Each tag-82 occurrence adds one page-field entry.
            pageFields_.AddEntriesFrom(ref input, _repeated_pageFields_codec);
            break;
          }
          case 90: {
            dataFields_.AddEntriesFrom(ref input, _repeated_dataFields_codec);
            break;
          }
          case 98: {
            filters_.AddEntriesFrom(ref input, _repeated_filters_codec);
            break;
          }
          case 104: {
            Compact = input.ReadBool();
            break;
          }
          case 112: {
            Outline = input.ReadBool();
            break;
          }
          case 120: {
            ShowDrill = input.ReadBool();
            break;
          }
          // The reader sees the tag as a decoded number, so field 16 arrives here as 130, while
          // the writer emitted the two bytes 130 and 1.
          case 130: {
            StyleName = input.ReadString();
            break;
          }
          case 138: {
            // RowItems (138) and ColumnItems (146) share an element parser but fill different
            // lists.
            rowItems_.AddEntriesFrom(ref input, _repeated_rowItems_codec);
            break;
          }
          case 146: {
            columnItems_.AddEntriesFrom(ref input, _repeated_columnItems_codec);
            break;
          }
          case 152: {
            // Tag 152 (19 × 8) sets ShowRowHeaders and its presence bit.
            ShowRowHeaders = input.ReadBool();
            break;
          }
          case 160: {
            ShowColHeaders = input.ReadBool();
            break;
          }
          case 168: {
            ShowRowStripes = input.ReadBool();
            break;
          }
          case 176: {
            ShowColStripes = input.ReadBool();
            break;
          }
          case 184: {
            ShowLastColumn = input.ReadBool();
            break;
          }
          case 192: {
            ApplyNumberFormats = input.ReadBool();
            break;
          }
          case 200: {
            ApplyBorderFormats = input.ReadBool();
            break;
          }
          case 208: {
            ApplyFontFormats = input.ReadBool();
            break;
          }
          case 216: {
            ApplyPatternFormats = input.ReadBool();
            break;
          }
          case 224: {
            ApplyAlignmentFormats = input.ReadBool();
            break;
          }
          case 232: {
            ApplyWidthHeightFormats = input.ReadBool();
            break;
          }
          case 242: {
            DataCaption = input.ReadString();
            break;
          }
          case 248: {
            // Tag 248 = 31 × 8. The setter sets bit 131072.
            UpdatedVersion = input.ReadUInt32();
            break;
          }
          case 256: {
            // Tag 256 = 32 × 8, the decoded form of the two written bytes 128 and 2.
            MinRefreshableVersion = input.ReadUInt32();
            break;
          }
          case 264: {
            UseAutoFormatting = input.ReadBool();
            break;
          }
          case 272: {
            ItemPrintTitles = input.ReadBool();
            break;
          }
          case 280: {
            CreatedVersion = input.ReadUInt32();
            break;
          }
          case 289: {
            // Tag 289 = 36 × 8 + 1. `ReadDouble` consumes eight fixed bytes, not a varint.
            Indent = input.ReadDouble();
            break;
          }
          case 296: {
            OutlineData = input.ReadBool();
            break;
          }
          case 304: {
            MultipleFieldFilters = input.ReadBool();
            break;
          }
          case 312: {
            // Tag 312 = 39 × 8 + 0 for the uint32 chart format.
            ChartFormat = input.ReadUInt32();
            break;
          }
          case 322: {
            // Tag 322 = 40 × 8 + 2. The string is read as UTF-8 and stored without checking its
            // content.
            ExtensionListXml = input.ReadString();
            break;
          }
          case 330: {
            GrandTotalCaption = input.ReadString();
            break;
          }
          case 336: {
            CompactData = input.ReadBool();
            break;
          }
          case 346: {
            // Tag 346 appends one PivotFormat per occurrence.
            formats_.AddEntriesFrom(ref input, _repeated_formats_codec);
            break;
          }
          case 354: {
            conditionalFormats_.AddEntriesFrom(ref input, _repeated_conditionalFormats_codec);
            break;
          }
          case 362: {
            RowHeaderCaption = input.ReadString();
            break;
          }
          case 370: {
            ColumnHeaderCaption = input.ReadString();
            break;
          }
          case 376: {
            // Tag 376 = 47 × 8 + 0, which sets DataPosition and its bit 134217728.
            DataPosition = input.ReadUInt32();
            break;
          }
          case 386: {
            // Tag 386 appends one PivotHierarchy per occurrence.
            pivotHierarchies_.AddEntriesFrom(ref input, _repeated_pivotHierarchies_codec);
            break;
          }
          case 392: {
            // Tag 392 = 49 × 8 + 0 for SubtotalHiddenItems.
            SubtotalHiddenItems = input.ReadBool();
            break;
          }
          case 400: {
            // Tag 400 = 50 × 8 + 0 for ShowHeaders, the last bit-tracked field.
            ShowHeaders = input.ReadBool();
            break;
          }
          case 410: {
            // Tag 410 adds a row hierarchy usage.
            rowHierarchyUsages_.AddEntriesFrom(ref input, _repeated_rowHierarchyUsages_codec);
            break;
          }
          case 418: {
            // Tag 418 adds a column hierarchy usage. This is the highest field number the parser
            // recognises, and anything beyond it falls to the default case.
            columnHierarchyUsages_.AddEntriesFrom(ref input, _repeated_columnHierarchyUsages_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

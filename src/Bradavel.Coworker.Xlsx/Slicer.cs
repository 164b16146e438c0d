/*
 * Holds one slicer's settings as a protobuf message and converts it to and from the protobuf
 * binary format. It keeps names, caption, cache reference, flags, sizes and sort settings, plus
 * anchor markers and fill, line and header text-style sub-messages. Copying, equality, hashing,
 * size calculation, writing and parsing all follow one field list, so a field added in one of them
 * must be added to all. Field presence is kept three ways: a bit mask for twelve scalar fields,
 * null for the SortBy and Style strings and the sub-messages, and "non-empty" for Name, Caption
 * and Cache.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Xlsx {
/// <summary>
/// Implements IBufferMessage so the span-based WriteContext and ParseContext paths reach
/// InternalWriteTo and InternalMergeFrom directly.
/// </summary>
public sealed class Slicer : pb::IMessage<Slicer>
    , pb::IBufferMessage
{
    /// <summary>
    /// The factory makes a new empty Slicer for each parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<Slicer> _parser = new pb::MessageParser<Slicer>(() => new Slicer());
    /// <summary>
    /// Holds tags this class does not recognise, kept from parsing so they are written back
    /// unchanged; stays null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// One presence bit per optional scalar: 1 LockedPosition, 2 DisplayHeader, 4 ShowNoDataItems,
    /// 8 CacheId, 16 Width, 32 Height, 64 IsMultiSelect, 128 SortByEnum, 256 ColumnCount, 512
    /// RowHeight, 1024 Level, 2048 StartItem.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Slicer> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the file's message list, so the
      // index must match the schema's declaration order.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[100]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Slicer() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Slicer(Slicer other) : this() {
      _hasBits0 = other._hasBits0;
      name_ = other.name_;
      caption_ = other.caption_;
      cache_ = other.cache_;
      lockedPosition_ = other.lockedPosition_;
      displayHeader_ = other.displayHeader_;
      showNoDataItems_ = other.showNoDataItems_;
      sortBy_ = other.sortBy_;
      style_ = other.style_;
      // Sub-messages are cloned, not shared, so later edits to a clone's anchors, fill, line or
      // text style do not reach the source.
      fromAnchor_ = other.fromAnchor_ != null ? other.fromAnchor_.Clone() : null;
      toAnchor_ = other.toAnchor_ != null ? other.toAnchor_.Clone() : null;
      cacheId_ = other.cacheId_;
      width_ = other.width_;
      height_ = other.height_;
      isMultiSelect_ = other.isMultiSelect_;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      line_ = other.line_ != null ? other.line_.Clone() : null;
      headerTextStyle_ = other.headerTextStyle_ != null ? other.headerTextStyle_.Clone() : null;
      sortByEnum_ = other.sortByEnum_;
      columnCount_ = other.columnCount_;
      rowHeight_ = other.rowHeight_;
      level_ = other.level_;
      startItem_ = other.startItem_;
      // Unknown fields are cloned as well, so both copies write the same extra bytes.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Slicer Clone() {
      return new Slicer(this);
    }

    /// <summary>
    /// Name has no presence tracking: an empty string counts as absent and is never written.
    /// </summary>
    private string name_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with ArgumentNullException; use an empty string to mean "no name".
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string caption_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Caption {
      get { return caption_; }
      set {
        caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string cache_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Cache {
      get { return cache_; }
      set {
        cache_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Returned by the getter whenever bit 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static bool LockedPositionDefaultValue = false;

    private bool lockedPosition_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool LockedPosition {
      // When the bit is clear the default is returned, even if lockedPosition_ still holds an
      // older value.
      get { if ((_hasBits0 & 1) != 0) { return lockedPosition_; } else { return LockedPositionDefaultValue; } }
      set {
        _hasBits0 |= 1;
        lockedPosition_ = value;
      }
    }
    /// <summary>Gets whether the "lockedPosition" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLockedPosition {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "lockedPosition" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLockedPosition() {
      // Only the presence bit is cleared; the stale backing value is hidden by the getter rather
      // than erased.
      _hasBits0 &= ~1;
    }

    private readonly static bool DisplayHeaderDefaultValue = false;

    private bool displayHeader_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DisplayHeader {
      get { if ((_hasBits0 & 2) != 0) { return displayHeader_; } else { return DisplayHeaderDefaultValue; } }
      set {
        _hasBits0 |= 2;
        displayHeader_ = value;
      }
    }
    /// <summary>Gets whether the "displayHeader" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDisplayHeader {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "displayHeader" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDisplayHeader() {
      _hasBits0 &= ~2;
    }

    private readonly static bool ShowNoDataItemsDefaultValue = false;

    private bool showNoDataItems_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShowNoDataItems {
      get { if ((_hasBits0 & 4) != 0) { return showNoDataItems_; } else { return ShowNoDataItemsDefaultValue; } }
      set {
        _hasBits0 |= 4;
        showNoDataItems_ = value;
      }
    }
    /// <summary>Gets whether the "showNoDataItems" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShowNoDataItems {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "showNoDataItems" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShowNoDataItems() {
      _hasBits0 &= ~4;
    }

    private readonly static string SortByDefaultValue = "";

    /// <summary>
    /// Null here means unset, which is how HasSortBy tells "unset" from an explicit empty string.
    /// </summary>
    private string sortBy_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SortBy {
      get { return sortBy_ ?? SortByDefaultValue; }
      set {
        // Setting "" marks the field present: it is then written as tag 58 with length 0, which
        // takes 2 bytes.
        sortBy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "sortBy" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSortBy {
      get { return sortBy_ != null; }
    }
    /// <summary>Clears the value of the "sortBy" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSortBy() {
      // Resetting to null makes the getter return the empty default and drops the field from
      // output.
      sortBy_ = null;
    }

    private readonly static string StyleDefaultValue = "";

    private string style_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Style {
      get { return style_ ?? StyleDefaultValue; }
      set {
        style_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "style" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStyle {
      get { return style_ != null; }
    }
    /// <summary>Clears the value of the "style" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStyle() {
      style_ = null;
    }

    /// <summary>
    /// Null means absent; the setter accepts null, and any non-null value is written as a
    /// length-delimited sub-message.
    /// </summary>
    private global::Bradavel.Coworker.Xlsx.AnchorMarker fromAnchor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.AnchorMarker FromAnchor {
      get { return fromAnchor_; }
      set {
        fromAnchor_ = value;
      }
    }

    private global::Bradavel.Coworker.Xlsx.AnchorMarker toAnchor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.AnchorMarker ToAnchor {
      get { return toAnchor_; }
      set {
        toAnchor_ = value;
      }
    }

    /// <summary>
    /// Returned when bit 8 is clear, so an unset CacheId reads as 0 just like one set to 0.
    /// </summary>
    private readonly static int CacheIdDefaultValue = 0;

    private int cacheId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CacheId {
      get { if ((_hasBits0 & 8) != 0) { return cacheId_; } else { return CacheIdDefaultValue; } }
      set {
        _hasBits0 |= 8;
        cacheId_ = value;
      }
    }
    /// <summary>Gets whether the "cacheId" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCacheId {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "cacheId" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCacheId() {
      _hasBits0 &= ~8;
    }

    private readonly static double WidthDefaultValue = 0D;

    /// <summary>
    /// Written as a fixed 8-byte double, not a varint.
    /// </summary>
    private double width_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Width {
      get { if ((_hasBits0 & 16) != 0) { return width_; } else { return WidthDefaultValue; } }
      set {
        _hasBits0 |= 16;
        width_ = value;
      }
    }
    /// <summary>Gets whether the "width" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWidth {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "width" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWidth() {
      _hasBits0 &= ~16;
    }

    private readonly static double HeightDefaultValue = 0D;

    private double height_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Height {
      get { if ((_hasBits0 & 32) != 0) { return height_; } else { return HeightDefaultValue; } }
      set {
        _hasBits0 |= 32;
        height_ = value;
      }
    }
    /// <summary>Gets whether the "height" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHeight {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "height" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHeight() {
      _hasBits0 &= ~32;
    }

    private readonly static bool IsMultiSelectDefaultValue = false;

    private bool isMultiSelect_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsMultiSelect {
      get { if ((_hasBits0 & 64) != 0) { return isMultiSelect_; } else { return IsMultiSelectDefaultValue; } }
      set {
        _hasBits0 |= 64;
        isMultiSelect_ = value;
      }
    }
    /// <summary>Gets whether the "isMultiSelect" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsMultiSelect {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "isMultiSelect" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsMultiSelect() {
      _hasBits0 &= ~64;
    }

    /// <summary>
    /// The fill, line and header text style reuse message types from the Pptx namespace.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.Line line_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line Line {
      get { return line_; }
      set {
        line_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.TextStyle headerTextStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle HeaderTextStyle {
      get { return headerTextStyle_; }
      set {
        headerTextStyle_ = value;
      }
    }

    /// <summary>
    /// Reported while bit 128 is clear; setting any value, including Unspecified, marks the field
    /// present.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Xlsx.SlicerSortBy SortByEnumDefaultValue = global::Bradavel.Coworker.Xlsx.SlicerSortBy.Unspecified;

    private global::Bradavel.Coworker.Xlsx.SlicerSortBy sortByEnum_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.SlicerSortBy SortByEnum {
      get { if ((_hasBits0 & 128) != 0) { return sortByEnum_; } else { return SortByEnumDefaultValue; } }
      set {
        _hasBits0 |= 128;
        sortByEnum_ = value;
      }
    }
    /// <summary>Gets whether the "sortByEnum" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSortByEnum {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "sortByEnum" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSortByEnum() {
      _hasBits0 &= ~128;
    }

    private readonly static int ColumnCountDefaultValue = 0;

    private int columnCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ColumnCount {
      get { if ((_hasBits0 & 256) != 0) { return columnCount_; } else { return ColumnCountDefaultValue; } }
      set {
        _hasBits0 |= 256;
        columnCount_ = value;
      }
    }
    /// <summary>Gets whether the "columnCount" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasColumnCount {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "columnCount" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearColumnCount() {
      _hasBits0 &= ~256;
    }

    private readonly static uint RowHeightDefaultValue = 0;

    /// <summary>
    /// Unsigned, so it is written with WriteUInt32 and never takes the 10-byte varint form that a
    /// negative int32 does.
    /// </summary>
    private uint rowHeight_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint RowHeight {
      get { if ((_hasBits0 & 512) != 0) { return rowHeight_; } else { return RowHeightDefaultValue; } }
      set {
        _hasBits0 |= 512;
        rowHeight_ = value;
      }
    }
    /// <summary>Gets whether the "rowHeight" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRowHeight {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "rowHeight" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRowHeight() {
      _hasBits0 &= ~512;
    }

    private readonly static uint LevelDefaultValue = 0;

    private uint level_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Level {
      get { if ((_hasBits0 & 1024) != 0) { return level_; } else { return LevelDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        level_ = value;
      }
    }
    /// <summary>Gets whether the "level" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLevel {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "level" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLevel() {
      _hasBits0 &= ~1024;
    }

    private readonly static uint StartItemDefaultValue = 0;

    private uint startItem_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint StartItem {
      get { if ((_hasBits0 & 2048) != 0) { return startItem_; } else { return StartItemDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        startItem_ = value;
      }
    }
    /// <summary>Gets whether the "startItem" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStartItem {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "startItem" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStartItem() {
      _hasBits0 &= ~2048;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a Slicer becomes null through the as-cast, so the comparison
      // returns false.
      return Equals(other as Slicer);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Slicer other) {
      // Null is never equal; the same reference is equal without checking any field.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset field and one explicitly set to its default
      // count as equal, even though only the set one is written.
      if (Name != other.Name) return false;
      if (Caption != other.Caption) return false;
      if (Cache != other.Cache) return false;
      if (LockedPosition != other.LockedPosition) return false;
      if (DisplayHeader != other.DisplayHeader) return false;
      if (ShowNoDataItems != other.ShowNoDataItems) return false;
      if (SortBy != other.SortBy) return false;
      if (Style != other.Style) return false;
      // Sub-messages are compared by value through their own Equals; two nulls are equal.
      if (!object.Equals(FromAnchor, other.FromAnchor)) return false;
      if (!object.Equals(ToAnchor, other.ToAnchor)) return false;
      if (CacheId != other.CacheId) return false;
      // Compares the raw 64-bit patterns: NaN equals a NaN with the same bits, while 0.0 and -0.0
      // differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Width, other.Width)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Height, other.Height)) return false;
      if (IsMultiSelect != other.IsMultiSelect) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Line, other.Line)) return false;
      if (!object.Equals(HeaderTextStyle, other.HeaderTextStyle)) return false;
      if (SortByEnum != other.SortByEnum) return false;
      if (ColumnCount != other.ColumnCount) return false;
      if (RowHeight != other.RowHeight) return false;
      if (Level != other.Level) return false;
      if (StartItem != other.StartItem) return false;
      // Two messages that differ only in unrecognised fields are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs in only fields that are present or non-empty, so an untouched message hashes to 1.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Caption.Length != 0) hash ^= Caption.GetHashCode();
      if (Cache.Length != 0) hash ^= Cache.GetHashCode();
      if (HasLockedPosition) hash ^= LockedPosition.GetHashCode();
      if (HasDisplayHeader) hash ^= DisplayHeader.GetHashCode();
      if (HasShowNoDataItems) hash ^= ShowNoDataItems.GetHashCode();
      if (HasSortBy) hash ^= SortBy.GetHashCode();
      if (HasStyle) hash ^= Style.GetHashCode();
      if (fromAnchor_ != null) hash ^= FromAnchor.GetHashCode();
      if (toAnchor_ != null) hash ^= ToAnchor.GetHashCode();
      if (HasCacheId) hash ^= CacheId.GetHashCode();
      // Uses the same bitwise comparer as Equals, keeping Width hashing consistent with Width
      // equality.
      if (HasWidth) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Width);
      if (HasHeight) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Height);
      if (HasIsMultiSelect) hash ^= IsMultiSelect.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (line_ != null) hash ^= Line.GetHashCode();
      if (headerTextStyle_ != null) hash ^= HeaderTextStyle.GetHashCode();
      if (HasSortByEnum) hash ^= SortByEnum.GetHashCode();
      if (HasColumnCount) hash ^= ColumnCount.GetHashCode();
      if (HasRowHeight) hash ^= RowHeight.GetHashCode();
      if (HasLevel) hash ^= Level.GetHashCode();
      if (HasStartItem) hash ^= StartItem.GetHashCode();
      // Unknown fields take part in the hash, matching their part in Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON text of the message for logs and debugging, not for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library routes this call to InternalWriteTo below, through a WriteContext wrapped
      // around the stream.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes fields in field-number order; each tag is (field number << 3) | wire type, so tag
      // 10 is field 1 with wire type 2 (length-delimited).
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Caption.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Caption);
      }
      if (Cache.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Cache);
      }
      // Bool fields are written only when their bit is set, so an explicit false is kept on the
      // wire.
      if (HasLockedPosition) {
        output.WriteRawTag(32);
        output.WriteBool(LockedPosition);
      }
      if (HasDisplayHeader) {
        output.WriteRawTag(40);
        output.WriteBool(DisplayHeader);
      }
      if (HasShowNoDataItems) {
        output.WriteRawTag(48);
        output.WriteBool(ShowNoDataItems);
      }
      if (HasSortBy) {
        output.WriteRawTag(58);
        output.WriteString(SortBy);
      }
      if (HasStyle) {
        output.WriteRawTag(66);
        output.WriteString(Style);
      }
      // Sub-messages are written with a length prefix followed by their own bytes.
      if (fromAnchor_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(FromAnchor);
      }
      if (toAnchor_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(ToAnchor);
      }
      if (HasCacheId) {
        output.WriteRawTag(88);
        output.WriteInt32(CacheId);
      }
      if (HasWidth) {
        // Tag 97 is field 12 with wire type 1 (fixed 64-bit), which holds the double.
        output.WriteRawTag(97);
        output.WriteDouble(Width);
      }
      if (HasHeight) {
        output.WriteRawTag(105);
        output.WriteDouble(Height);
      }
      if (HasIsMultiSelect) {
        output.WriteRawTag(112);
        output.WriteBool(IsMultiSelect);
      }
      if (fill_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(Fill);
      }
      if (line_ != null) {
        // Field 16 with wire type 2 gives tag 130, which needs two varint bytes: 130 and 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(Line);
      }
      if (headerTextStyle_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(HeaderTextStyle);
      }
      if (HasSortByEnum) {
        output.WriteRawTag(144, 1);
        // The enum goes out as its integer value, so values not named in SlicerSortBy are still
        // written.
        output.WriteEnum((int) SortByEnum);
      }
      if (HasColumnCount) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(ColumnCount);
      }
      if (HasRowHeight) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(RowHeight);
      }
      if (HasLevel) {
        output.WriteRawTag(168, 1);
        output.WriteUInt32(Level);
      }
      if (HasStartItem) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(StartItem);
      }
      // Unrecognised fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must give exactly the byte count InternalWriteTo produces, since length prefixes of
      // enclosing messages rely on it.
      int size = 0;
      if (Name.Length != 0) {
        // One tag byte plus the string's length prefix and UTF-8 bytes; for "abc" that is 1 + 1 +
        // 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Caption.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
      }
      if (Cache.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Cache);
      }
      if (HasLockedPosition) {
        // One tag byte plus one varint byte for the bool value.
        size += 1 + 1;
      }
      if (HasDisplayHeader) {
        size += 1 + 1;
      }
      if (HasShowNoDataItems) {
        size += 1 + 1;
      }
      if (HasSortBy) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SortBy);
      }
      if (HasStyle) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Style);
      }
      if (fromAnchor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FromAnchor);
      }
      if (toAnchor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ToAnchor);
      }
      if (HasCacheId) {
        // Varint length depends on the value: 5 takes 1 byte and 300 takes 2, so 300 gives 1 + 2 =
        // 3; a negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CacheId);
      }
      if (HasWidth) {
        // A double always takes 8 bytes after its one tag byte.
        size += 1 + 8;
      }
      if (HasHeight) {
        size += 1 + 8;
      }
      if (HasIsMultiSelect) {
        size += 1 + 1;
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (line_ != null) {
        // Fields numbered 16 and above have tags of 128 or more, so their tags take 2 bytes.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Line);
      }
      if (headerTextStyle_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(HeaderTextStyle);
      }
      if (HasSortByEnum) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SortByEnum);
      }
      if (HasColumnCount) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ColumnCount);
      }
      if (HasRowHeight) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RowHeight);
      }
      if (HasLevel) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Level);
      }
      if (HasStartItem) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartItem);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Slicer other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Name, Caption and Cache are copied only when non-empty, so an empty source string never
      // erases an existing value.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Caption.Length != 0) {
        Caption = other.Caption;
      }
      if (other.Cache.Length != 0) {
        Cache = other.Cache;
      }
      // Scalars are copied only when present in the source; when copied they also set this
      // message's presence bit.
      if (other.HasLockedPosition) {
        LockedPosition = other.LockedPosition;
      }
      if (other.HasDisplayHeader) {
        DisplayHeader = other.DisplayHeader;
      }
      if (other.HasShowNoDataItems) {
        ShowNoDataItems = other.ShowNoDataItems;
      }
      if (other.HasSortBy) {
        SortBy = other.SortBy;
      }
      if (other.HasStyle) {
        Style = other.Style;
      }
      if (other.fromAnchor_ != null) {
        // Sub-messages are merged field by field into an existing instance rather than replaced;
        // one is created first only when this side has none.
        if (fromAnchor_ == null) {
          FromAnchor = new global::Bradavel.Coworker.Xlsx.AnchorMarker();
        }
        FromAnchor.MergeFrom(other.FromAnchor);
      }
      if (other.toAnchor_ != null) {
        if (toAnchor_ == null) {
          ToAnchor = new global::Bradavel.Coworker.Xlsx.AnchorMarker();
        }
        ToAnchor.MergeFrom(other.ToAnchor);
      }
      if (other.HasCacheId) {
        CacheId = other.CacheId;
      }
      if (other.HasWidth) {
        Width = other.Width;
      }
      if (other.HasHeight) {
        Height = other.Height;
      }
      if (other.HasIsMultiSelect) {
        IsMultiSelect = other.IsMultiSelect;
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.line_ != null) {
        if (line_ == null) {
          Line = new global::Bradavel.Coworker.Pptx.Line();
        }
        Line.MergeFrom(other.Line);
      }
      if (other.headerTextStyle_ != null) {
        if (headerTextStyle_ == null) {
          HeaderTextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        HeaderTextStyle.MergeFrom(other.HeaderTextStyle);
      }
      if (other.HasSortByEnum) {
        SortByEnum = other.SortByEnum;
      }
      if (other.HasColumnCount) {
        ColumnCount = other.ColumnCount;
      }
      if (other.HasRowHeight) {
        RowHeight = other.RowHeight;
      }
      if (other.HasLevel) {
        Level = other.Level;
      }
      if (other.HasStartItem) {
        StartItem = other.StartItem;
      }
      // Unknown fields from both messages are combined rather than overwritten.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library routes this to InternalMergeFrom below, so parsing merges into the current
      // values instead of resetting them.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to the enclosing
      // reader.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unmatched tags are stored in _unknownFields, so data from newer schema fields
            // survives a parse and write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A string or scalar field that appears more than once keeps its last value.
            Name = input.ReadString();
            break;
          }
          case 18: {
            Caption = input.ReadString();
            break;
          }
          case 26: {
            Cache = input.ReadString();
            break;
          }
          case 32: {
            LockedPosition = input.ReadBool();
            break;
          }
          case 40: {
            DisplayHeader = input.ReadBool();
            break;
          }
          case 48: {
            ShowNoDataItems = input.ReadBool();
            break;
          }
          case 58: {
            SortBy = input.ReadString();
            break;
          }
          case 66: {
            Style = input.ReadString();
            break;
          }
          case 74: {
            // A repeated occurrence of a sub-message field is merged into the instance already
            // read, not swapped for a new one.
            if (fromAnchor_ == null) {
              FromAnchor = new global::Bradavel.Coworker.Xlsx.AnchorMarker();
            }
            input.ReadMessage(FromAnchor);
            break;
          }
          case 82: {
            if (toAnchor_ == null) {
              ToAnchor = new global::Bradavel.Coworker.Xlsx.AnchorMarker();
            }
            input.ReadMessage(ToAnchor);
            break;
          }
          case 88: {
            CacheId = input.ReadInt32();
            break;
          }
          case 97: {
            // Tag 97 is read as a fixed 8-byte double, matching how it is written.
            Width = input.ReadDouble();
            break;
          }
          case 105: {
            Height = input.ReadDouble();
            break;
          }
          case 112: {
            IsMultiSelect = input.ReadBool();
            break;
          }
          case 122: {
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          // ReadTag rebuilds the two-byte varint 130, 1 into (130 & 127) | (1 << 7) = 130, the tag
          // for field 16.
          case 130: {
            if (line_ == null) {
              Line = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Line);
            break;
          }
          case 138: {
            if (headerTextStyle_ == null) {
              HeaderTextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(HeaderTextStyle);
            break;
          }
          case 144: {
            // The integer is cast without checking, so values missing from SlicerSortBy are kept
            // as their number.
            SortByEnum = (global::Bradavel.Coworker.Xlsx.SlicerSortBy) input.ReadEnum();
            break;
          }
          case 152: {
            ColumnCount = input.ReadInt32();
            break;
          }
          case 160: {
            RowHeight = input.ReadUInt32();
            break;
          }
          case 168: {
            Level = input.ReadUInt32();
            break;
          }
          case 176: {
            StartItem = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
}

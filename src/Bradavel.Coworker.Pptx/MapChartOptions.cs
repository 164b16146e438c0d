/*
 * Defines two message types for chart settings and converts them to and from the protobuf wire
 * format. MapChartOptions holds the filled-map settings: eight scalar and enum fields whose
 * presence is tracked in one bitmask, a string and a nested ColorScale whose presence is shown by
 * null, and a list of Color entries. Writing runs through WriteTo into InternalWriteTo, which must
 * emit exactly the bytes that CalculateSize counts. Reading runs through
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on each tag and keeps
 * unrecognized data so it is written back later. CategoryPath holds an ordered list of strings and
 * uses the same read and write path.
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
/// Specifies options for configuring a filled map chart.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class MapChartOptions : pb::IMessage<MapChartOptions>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty MapChartOptions, which parsing then fills through
  /// MergeFrom, so each parse starts from a state with every field unset.
  /// </summary>
  private static readonly pb::MessageParser<MapChartOptions> _parser = new pb::MessageParser<MapChartOptions>(() => new MapChartOptions());
  /// <summary>
  /// Holds input fields whose tags this class does not recognize. It stays null until one arrives,
  /// and it is written after the known fields so that data survives a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bitmask for the eight fields that are not strings, lists or messages: 1 MapArea, 2
  /// Projection, 4 LabelLayout, 8 DataLevel, 16 ShowUnknown, 32 OnlyRegionsWithData, 64 Buckets,
  /// 128 Classification. A set bit means the field was assigned, even if it was assigned its
  /// default, and the bit decides whether the field is hashed, sized and written.
  /// </summary>
  private int _hasBits0;
  /// <summary>
  /// Starts empty and is never null. The copy constructor replaces it with a clone so that a copy
  /// never shares this list.
  /// </summary>
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> colorScale_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color>();
  private global::Bradavel.Coworker.Pptx.MapArea mapArea_;
  private global::Bradavel.Coworker.Pptx.MapProjection projection_;
  private global::Bradavel.Coworker.Pptx.MapLabelLayout labelLayout_;
  private global::Bradavel.Coworker.Pptx.MapDataLevel dataLevel_;
  private bool showUnknown_;
  private bool onlyRegionsWithData_;
  /// <summary>
  /// Null means unset. Presence for this field comes from null, not from a bit in _hasBits0.
  /// </summary>
  private string regionFilter_;
  private int buckets_;
  private global::Bradavel.Coworker.Pptx.MapChartOptions.Types.Classification classification_;
  /// <summary>
  /// Nested message. Null means absent, and no presence bit exists for it.
  /// </summary>
  private global::Bradavel.Coworker.Pptx.ColorScale colorScaleDetails_;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public static pb::MessageParser<MapChartOptions> Parser { get { return _parser; } }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the shared ChartReflection file
    // descriptor. Reflection and ToString's JSON output both rely on this descriptor.
    get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[43]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// A new instance has every field unset, an empty ColorScale list and no unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MapChartOptions() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MapChartOptions(MapChartOptions other) : this() {
    // Copying the whole bitmask keeps presence identical, so a field that was explicitly set to
    // its default is still reported as set on the copy.
    _hasBits0 = other._hasBits0;
    mapArea_ = other.mapArea_;
    projection_ = other.projection_;
    labelLayout_ = other.labelLayout_;
    dataLevel_ = other.dataLevel_;
    showUnknown_ = other.showUnknown_;
    onlyRegionsWithData_ = other.onlyRegionsWithData_;
    // Strings are immutable, so copying the reference is enough. A null here keeps the field unset
    // in the copy.
    regionFilter_ = other.regionFilter_;
    // Cloning the list means that adding to or removing from the copy's list does not change the
    // source's list.
    colorScale_ = other.colorScale_.Clone();
    buckets_ = other.buckets_;
    classification_ = other.classification_;
    // Clones the nested message so that later edits to one instance's ColorScaleDetails do not
    // show up in the other. Null stays null.
    colorScaleDetails_ = other.colorScaleDetails_ != null ? other.colorScaleDetails_.Clone() : null;
    // Unknown fields are carried over as well, so the copy writes out the same unrecognized data
    // as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MapChartOptions Clone() {
    // Goes through the copy constructor, so the clone and its source share neither the list nor
    // the nested message.
    return new MapChartOptions(this);
  }

  /// <summary>Field number for the "map_area" field.</summary>
  public const int MapAreaFieldNumber = 1;
  /// <summary>
  /// The getter returns this value whenever bit 1 of _hasBits0 is clear.
  /// </summary>
  private static readonly global::Bradavel.Coworker.Pptx.MapArea MapAreaDefaultValue = global::Bradavel.Coworker.Pptx.MapArea.Unspecified;

  /// <summary>
  /// Scope of map area in the chart.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.MapArea MapArea {
    // Returns the stored value only while bit 1 is set. Otherwise it returns the default, even if
    // mapArea_ still holds a value left behind by ClearMapArea.
    get { if ((_hasBits0 & 1) != 0) { return mapArea_; } else { return MapAreaDefaultValue; } }
    set {
      // Assigning marks the field present even when the value is Unspecified, so the field is then
      // written explicitly.
      _hasBits0 |= 1;
      mapArea_ = value;
    }
  }
  /// <summary>Gets whether the "map_area" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasMapArea {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "map_area" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearMapArea() {
    // Clears only the presence bit. mapArea_ keeps its old value, but the getter hides that value
    // and serialization skips the field.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "projection" field.</summary>
  public const int ProjectionFieldNumber = 2;
  private static readonly global::Bradavel.Coworker.Pptx.MapProjection ProjectionDefaultValue = global::Bradavel.Coworker.Pptx.MapProjection.Unspecified;

  /// <summary>
  /// Projection used to translate the map data to 2D. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.MapProjection Projection {
    // Follows the same pattern as MapArea, using mask value 2.
    get { if ((_hasBits0 & 2) != 0) { return projection_; } else { return ProjectionDefaultValue; } }
    set {
      _hasBits0 |= 2;
      projection_ = value;
    }
  }
  /// <summary>Gets whether the "projection" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasProjection {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "projection" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearProjection() {
    // Example: with _hasBits0 = 6 (Projection and LabelLayout set), AND with ~2 leaves 4, so only
    // LabelLayout stays set.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "label_layout" field.</summary>
  public const int LabelLayoutFieldNumber = 3;
  private static readonly global::Bradavel.Coworker.Pptx.MapLabelLayout LabelLayoutDefaultValue = global::Bradavel.Coworker.Pptx.MapLabelLayout.Unspecified;

  /// <summary>
  /// How to layout map labels. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.MapLabelLayout LabelLayout {
    get { if ((_hasBits0 & 4) != 0) { return labelLayout_; } else { return LabelLayoutDefaultValue; } }
    set {
      _hasBits0 |= 4;
      labelLayout_ = value;
    }
  }
  /// <summary>Gets whether the "label_layout" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasLabelLayout {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "label_layout" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearLabelLayout() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "data_level" field.</summary>
  public const int DataLevelFieldNumber = 4;
  private static readonly global::Bradavel.Coworker.Pptx.MapDataLevel DataLevelDefaultValue = global::Bradavel.Coworker.Pptx.MapDataLevel.Unspecified;

  /// <summary>
  /// How to render map data in the map chart. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.MapDataLevel DataLevel {
    // Uses mask value 8. A read while the bit is clear returns Unspecified.
    get { if ((_hasBits0 & 8) != 0) { return dataLevel_; } else { return DataLevelDefaultValue; } }
    set {
      _hasBits0 |= 8;
      dataLevel_ = value;
    }
  }
  /// <summary>Gets whether the "data_level" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasDataLevel {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "data_level" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearDataLevel() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "show_unknown" field.</summary>
  public const int ShowUnknownFieldNumber = 5;
  /// <summary>
  /// Because the default is false, reading an unset field and reading an explicit false give the
  /// same result. HasShowUnknown is the only way to tell them apart.
  /// </summary>
  private static readonly bool ShowUnknownDefaultValue = false;

  /// <summary>
  /// Whether the map chart shows unknown regions (or chooses to hide them). Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public bool ShowUnknown {
    // Uses mask value 16. Set and clear behave as they do for MapArea.
    get { if ((_hasBits0 & 16) != 0) { return showUnknown_; } else { return ShowUnknownDefaultValue; } }
    set {
      _hasBits0 |= 16;
      showUnknown_ = value;
    }
  }
  /// <summary>Gets whether the "show_unknown" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasShowUnknown {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "show_unknown" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearShowUnknown() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "only_regions_with_data" field.</summary>
  public const int OnlyRegionsWithDataFieldNumber = 6;
  private static readonly bool OnlyRegionsWithDataDefaultValue = false;

  /// <summary>
  /// Whether the map chart omits non-data regions from rendering. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public bool OnlyRegionsWithData {
    // Uses mask value 32. As with ShowUnknown, false and unset read the same through this getter.
    get { if ((_hasBits0 & 32) != 0) { return onlyRegionsWithData_; } else { return OnlyRegionsWithDataDefaultValue; } }
    set {
      _hasBits0 |= 32;
      onlyRegionsWithData_ = value;
    }
  }
  /// <summary>Gets whether the "only_regions_with_data" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasOnlyRegionsWithData {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "only_regions_with_data" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearOnlyRegionsWithData() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "region_filter" field.</summary>
  public const int RegionFilterFieldNumber = 7;
  private static readonly string RegionFilterDefaultValue = "";

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public string RegionFilter {
    // Falls back to the default when the field is unset, so this getter does not return null.
    get { return regionFilter_ ?? RegionFilterDefaultValue; }
    set {
      // Null is rejected with an ArgumentNullException, so ClearRegionFilter is the way to unset
      // the field. Any non-null string, including the default, counts as set.
      regionFilter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "region_filter" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasRegionFilter {
    // Presence for this field means only that regionFilter_ is not null.
    get { return regionFilter_ != null; }
  }
  /// <summary>Clears the value of the "region_filter" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearRegionFilter() {
    // Unsets the field. After this call, HasRegionFilter is false and the field is neither written
    // nor hashed.
    regionFilter_ = null;
  }

  /// <summary>Field number for the "color_scale" field.</summary>
  public const int ColorScaleFieldNumber = 8;
  /// <summary>
  /// Codec for the elements of field 8. 66 is the tag (8 &lt;&lt; 3 | 2, a length-delimited value),
  /// the same value that InternalMergeFrom matches.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Color> _repeated_colorScale_codec
      = pb::FieldCodec.ForMessage(66, global::Bradavel.Coworker.Pptx.Color.Parser);

  /// <summary>
  /// Explicit custom color scale for map chart regions.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> ColorScale {
    // There is no setter: callers edit the returned list in place. The list has no presence flag,
    // and an empty list writes nothing.
    get { return colorScale_; }
  }

  /// <summary>Field number for the "buckets" field.</summary>
  public const int BucketsFieldNumber = 9;
  private static readonly int BucketsDefaultValue = 0;

  /// <summary>
  /// When specified in non-custom category scaling methods, determines the number of range buckets to create. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public int Buckets {
    // Uses mask value 64. The default 0 is returned while the bit is clear.
    get { if ((_hasBits0 & 64) != 0) { return buckets_; } else { return BucketsDefaultValue; } }
    set {
      _hasBits0 |= 64;
      // Stores any int, including zero and negative values. No range is enforced here.
      buckets_ = value;
    }
  }
  /// <summary>Gets whether the "buckets" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasBuckets {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "buckets" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearBuckets() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "classification" field.</summary>
  public const int ClassificationFieldNumber = 10;
  private static readonly global::Bradavel.Coworker.Pptx.MapChartOptions.Types.Classification ClassificationDefaultValue = global::Bradavel.Coworker.Pptx.MapChartOptions.Types.Classification.Unspecified;

  /// <summary>
  /// How to break all data down into the color scale buckets. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.MapChartOptions.Types.Classification Classification {
    // Uses mask value 128, the highest of the eight bits in use.
    get { if ((_hasBits0 & 128) != 0) { return classification_; } else { return ClassificationDefaultValue; } }
    set {
      _hasBits0 |= 128;
      classification_ = value;
    }
  }
  /// <summary>Gets whether the "classification" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool HasClassification {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "classification" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearClassification() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "color_scale_details" field.</summary>
  public const int ColorScaleDetailsFieldNumber = 11;

  /// <summary>
  /// A color scale using OPC. Optional.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public global::Bradavel.Coworker.Pptx.ColorScale ColorScaleDetails {
    // Returns null when the field is absent. Unlike the other getters, it has no default to fall
    // back on.
    get { return colorScaleDetails_; }
    set {
      // Stores the given reference without copying it, so later edits to that object show up here.
      // Assigning null makes the field absent again.
      colorScaleDetails_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for any other type, and the typed Equals then returns false.
    return Equals(other as MapChartOptions);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MapChartOptions other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field compares as its default value.
    if (MapArea != other.MapArea) return false;
    if (Projection != other.Projection) return false;
    if (LabelLayout != other.LabelLayout) return false;
    if (DataLevel != other.DataLevel) return false;
    if (ShowUnknown != other.ShowUnknown) return false;
    if (OnlyRegionsWithData != other.OnlyRegionsWithData) return false;
    // In C#, != on strings compares the characters (an ordinal comparison), not the references.
    if (RegionFilter != other.RegionFilter) return false;
    // RepeatedField.Equals compares the two lists element by element, in order.
    if(!colorScale_.Equals(other.colorScale_)) return false;
    if (Buckets != other.Buckets) return false;
    if (Classification != other.Classification) return false;
    // object.Equals handles null on either side: two nulls are equal, and a single null is not.
    if (!object.Equals(ColorScaleDetails, other.ColorScaleDetails)) return false;
    // Unknown fields count too, so two messages that differ only in unrecognized data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts from 1 and XORs in the hash of each field that contributes.
    int hash = 1;
    // Only fields whose presence bit is set contribute. Unset fields leave the hash unchanged.
    if (HasMapArea) hash ^= MapArea.GetHashCode();
    if (HasProjection) hash ^= Projection.GetHashCode();
    if (HasLabelLayout) hash ^= LabelLayout.GetHashCode();
    if (HasDataLevel) hash ^= DataLevel.GetHashCode();
    if (HasShowUnknown) hash ^= ShowUnknown.GetHashCode();
    if (HasOnlyRegionsWithData) hash ^= OnlyRegionsWithData.GetHashCode();
    if (HasRegionFilter) hash ^= RegionFilter.GetHashCode();
    // The list always contributes, even when it is empty.
    hash ^= colorScale_.GetHashCode();
    if (HasBuckets) hash ^= Buckets.GetHashCode();
    if (HasClassification) hash ^= Classification.GetHashCode();
    if (colorScaleDetails_ != null) hash ^= ColorScaleDetails.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a diagnostic JSON string through the descriptor. The DebuggerDisplay attribute on
    // the class also shows this string.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo, where the actual field writing happens.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written only when present, in ascending field-number order. Tag 8 is field 1 << 3
    // | wire type 0 (a varint).
    if (HasMapArea) {
      output.WriteRawTag(8);
      output.WriteEnum((int) MapArea);
    }
    if (HasProjection) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Projection);
    }
    if (HasLabelLayout) {
      output.WriteRawTag(24);
      output.WriteEnum((int) LabelLayout);
    }
    if (HasDataLevel) {
      output.WriteRawTag(32);
      output.WriteEnum((int) DataLevel);
    }
    if (HasShowUnknown) {
      output.WriteRawTag(40);
      // A bool is encoded as a single varint byte, 0 or 1.
      output.WriteBool(ShowUnknown);
    }
    if (HasOnlyRegionsWithData) {
      output.WriteRawTag(48);
      output.WriteBool(OnlyRegionsWithData);
    }
    if (HasRegionFilter) {
      // 58 is 7 << 3 | 2. A string is length-delimited: a length prefix followed by its UTF-8
      // bytes.
      output.WriteRawTag(58);
      output.WriteString(RegionFilter);
    }
    // Writes one tagged entry (tag 66, from the codec) per Color, in list order. An empty list
    // writes nothing.
    colorScale_.WriteTo(ref output, _repeated_colorScale_codec);
    if (HasBuckets) {
      output.WriteRawTag(72);
      // A negative int32 is sign-extended and written as ten varint bytes.
      output.WriteInt32(Buckets);
    }
    if (HasClassification) {
      output.WriteRawTag(80);
      output.WriteEnum((int) Classification);
    }
    if (colorScaleDetails_ != null) {
      // 90 is 11 << 3 | 2. WriteMessage writes the nested message's size and then its fields.
      output.WriteRawTag(90);
      output.WriteMessage(ColorScaleDetails);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after every known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must match, field for field, what InternalWriteTo writes, because the size is used
    // for length prefixes and buffer sizing.
    int size = 0;
    if (HasMapArea) {
      // The leading 1 is the tag byte. Every tag in this class is below 128, so each tag fits in
      // one varint byte.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MapArea);
    }
    if (HasProjection) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Projection);
    }
    if (HasLabelLayout) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LabelLayout);
    }
    if (HasDataLevel) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataLevel);
    }
    if (HasShowUnknown) {
      // One tag byte plus one value byte, whether the value is true or false.
      size += 1 + 1;
    }
    if (HasOnlyRegionsWithData) {
      size += 1 + 1;
    }
    if (HasRegionFilter) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "ab" that is 1 + 2 =
      // 3, so the field totals 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RegionFilter);
    }
    size += colorScale_.CalculateSize(_repeated_colorScale_codec);
    if (HasBuckets) {
      // Buckets = 5 gives 1 + 1 = 2 bytes. Buckets = -1 gives 1 + 10 = 11 bytes, because negative
      // values take ten varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Buckets);
    }
    if (HasClassification) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Classification);
    }
    if (colorScaleDetails_ != null) {
      // ComputeMessageSize counts the nested message's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ColorScaleDetails);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MapChartOptions other) {
    // A null source is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this instance. A field that other left unset keeps
    // this instance's value.
    if (other.HasMapArea) {
      MapArea = other.MapArea;
    }
    if (other.HasProjection) {
      Projection = other.Projection;
    }
    if (other.HasLabelLayout) {
      LabelLayout = other.LabelLayout;
    }
    if (other.HasDataLevel) {
      DataLevel = other.DataLevel;
    }
    if (other.HasShowUnknown) {
      ShowUnknown = other.ShowUnknown;
    }
    if (other.HasOnlyRegionsWithData) {
      OnlyRegionsWithData = other.OnlyRegionsWithData;
    }
    if (other.HasRegionFilter) {
      // HasRegionFilter guarantees that the value is not null, so the setter's null check passes.
      RegionFilter = other.RegionFilter;
    }
    // Appends rather than replaces: merging [A] into [B, C] gives [B, C, A], and duplicates are
    // kept.
    colorScale_.Add(other.colorScale_);
    if (other.HasBuckets) {
      Buckets = other.Buckets;
    }
    if (other.HasClassification) {
      Classification = other.Classification;
    }
    if (other.colorScaleDetails_ != null) {
      // An empty ColorScale is created first, so the merge fills an object this instance owns
      // instead of taking other's reference.
      if (colorScaleDetails_ == null) {
        ColorScaleDetails = new global::Bradavel.Coworker.Pptx.ColorScale();
      }
      // The nested message is merged field by field by its own MergeFrom, not overwritten as a
      // whole.
      ColorScaleDetails.MergeFrom(other.ColorScaleDetails);
    }
    // Unknown fields from both instances are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2583:Conditionally executed code should be reachable", Justification = "Required code shape for CodedInputStream without unsafe blocks.")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2589:Boolean expressions should not be gratuitous", Justification = "Required code shape for CodedInputStream without unsafe blocks.")]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom. Parsing merges into the current state, so fields
    // missing from the input keep their present values.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or at the current message's limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type. Wire type 4 closes a group, so reading stops
    // here.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not listed below are stored in _unknownFields. This includes a known field number
          // that arrives with a different wire type, because the switch matches the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The cast does not check the number against the enum's members, so an unlisted value is
          // stored as it is.
          MapArea = (global::Bradavel.Coworker.Pptx.MapArea) input.ReadEnum();
          break;
        }
        case 16: {
          Projection = (global::Bradavel.Coworker.Pptx.MapProjection) input.ReadEnum();
          break;
        }
        case 24: {
          LabelLayout = (global::Bradavel.Coworker.Pptx.MapLabelLayout) input.ReadEnum();
          break;
        }
        case 32: {
          DataLevel = (global::Bradavel.Coworker.Pptx.MapDataLevel) input.ReadEnum();
          break;
        }
        case 40: {
          // Assigning through the property also sets the presence bit, so the parsed field counts
          // as present.
          ShowUnknown = input.ReadBool();
          break;
        }
        case 48: {
          OnlyRegionsWithData = input.ReadBool();
          break;
        }
        case 58: {
          // If the same tag appears again later in the input, the later value replaces the earlier
          // one.
          RegionFilter = input.ReadString();
          break;
        }
        case 66: {
          // Each occurrence of tag 66 adds one parsed Color to the end of the list.
          colorScale_.AddEntriesFrom(ref input, _repeated_colorScale_codec);
          break;
        }
        case 72: {
          Buckets = input.ReadInt32();
          break;
        }
        case 80: {
          Classification = (global::Bradavel.Coworker.Pptx.MapChartOptions.Types.Classification) input.ReadEnum();
          break;
        }
        case 90: {
          // Repeated occurrences of tag 90 merge into the same nested message instead of replacing
          // it.
          if (colorScaleDetails_ == null) {
            ColorScaleDetails = new global::Bradavel.Coworker.Pptx.ColorScale();
          }
          input.ReadMessage(ColorScaleDetails);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the MapChartOptions message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public static class Types {
    /// <summary>
    /// Specifies how the map chart should be classified.
    ///
    /// It follows common statistical definitions, e.g. https://support.google.com/fusiontables/answer/4156064?hl=en.
    /// </summary>
    public enum Classification {
      /// <summary>
      /// Zero is the value the Classification getter returns while the field is unset.
      /// </summary>
      [pbr::OriginalName("CLASSIFICATION_UNSPECIFIED")] Unspecified = 0,
      /// <summary>
      /// Fixed number of intervals, where an interval is an equal part of the range determined by the min and max values.
      /// </summary>
      [pbr::OriginalName("CLASSIFICATION_EQUAL_INTERVAL")] EqualInterval = 1,
      /// <summary>Fixed number of intervals classified by quantiles.</summary>
      [pbr::OriginalName("CLASSIFICATION_QUANTILE")] Quantile = 2,
      /// <summary>Classified into custom ranges, as specified by the custom color scale.</summary>
      [pbr::OriginalName("CLASSIFICATION_CUSTOM")] Custom = 3,
    }
  }
  #endregion
}

/// <summary>
/// An ordered list of localized hierarchical categories. Ex. Company/Division/Office.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class CategoryPath : pb::IMessage<CategoryPath>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty CategoryPath for each parse.
  /// </summary>
  private static readonly pb::MessageParser<CategoryPath> _parser = new pb::MessageParser<CategoryPath>(() => new CategoryPath());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Starts empty and is never null. Levels keep the order in which they were added or read.
  /// </summary>
  private readonly pbc::RepeatedField<string> levels_ = new pbc::RepeatedField<string>();

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public static pb::MessageParser<CategoryPath> Parser { get { return _parser; } }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by its position in the shared ChartReflection file
    // descriptor.
    get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[44]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CategoryPath() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CategoryPath(CategoryPath other) : this() {
    // Cloning the list keeps the copy's levels separate from the source's levels.
    levels_ = other.levels_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CategoryPath Clone() {
    return new CategoryPath(this);
  }

  /// <summary>Field number for the "levels" field.</summary>
  public const int LevelsFieldNumber = 1;
  /// <summary>
  /// 10 is 1 &lt;&lt; 3 | 2. Each level is written as its own tagged, length-delimited string.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_levels_codec
      = pb::FieldCodec.ForString(10);

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1104:Fields should not have public accessibility", Justification = "Follows the code shape of protoc output.")]
  public pbc::RepeatedField<string> Levels {
    // There is no setter: callers edit the list in place.
    get { return levels_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CategoryPath);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CategoryPath other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two paths are equal only when they hold the same strings in the same order and the same
    // unknown fields.
    if(!levels_.Equals(other.levels_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list contributes even when it is empty.
    hash ^= levels_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes one tag-10 entry per level, in list order. For example, ["a", "b"] writes two
    // entries, a and then b.
    levels_.WriteTo(ref output, _repeated_levels_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // For ["ab"] the size is 1 tag byte + 1 length byte + 2 string bytes = 4.
    size += levels_.CalculateSize(_repeated_levels_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CategoryPath other) {
    if (other == null) {
      return;
    }
    // Appends the source's levels: merging ["x"] into ["a", "b"] gives ["a", "b", "x"].
    levels_.Add(other.levels_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2583:Conditionally executed code should be reachable", Justification = "Required code shape for CodedInputStream without unsafe blocks.")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S2589:Boolean expressions should not be gratuitous", Justification = "Required code shape for CodedInputStream without unsafe blocks.")]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom, which appends to the existing levels instead of
    // clearing them first.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group, so reading stops here.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 10 is kept as an unknown field.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 appends one string to the end of the levels.
          levels_.AddEntriesFrom(ref input, _repeated_levels_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

/*
 * Holds two protocol buffer message classes with chart settings: one for a plain pie and one for a
 * pie whose chosen points go to a second plot. Each scalar field has a bit in a presence mask, and
 * OfPieOptions also carries two repeated fields. Values come in through property setters or
 * through InternalMergeFrom, which reads tagged fields from a stream and keeps any unrecognised
 * ones in an unknown-field set. CalculateSize and InternalWriteTo walk the fields in field-number
 * order and skip any scalar whose presence bit is clear. GetHashCode, Clone and MergeFrom read the
 * same presence bits, while Equals compares getter values.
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
  /// PieOptions
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class PieOptions : pb::IMessage<PieOptions>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty PieOptions for each parse, so callers can parse
    /// through Parser without building an instance first.
    /// </summary>
    private static readonly pb::MessageParser<PieOptions> _parser = new pb::MessageParser<PieOptions>(() => new PieOptions());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask where bit 1 marks FirstSliceAngle as set and bit 2 marks VaryColors as set.
    /// Getters, Has and Clear members, writing, sizing and hashing all read it, so a field set to 0
    /// or false still counts as present and is written.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public static pb::MessageParser<PieOptions> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position in the chart descriptor's message list, so
      // the index has to stay aligned with the order of messages there.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PieOptions() {
      // OnConstruction is a partial method, and the call is dropped if no other part of the class
      // implements it. A new instance then has every field at its zero value and no presence bits
      // set.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PieOptions(PieOptions other) : this() {
      // The mask is copied along with the values so the clone writes exactly the fields the source
      // would. The unknown-field set is cloned rather than shared.
      _hasBits0 = other._hasBits0;
      firstSliceAngle_ = other.firstSliceAngle_;
      varyColors_ = other.varyColors_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PieOptions Clone() {
      return new PieOptions(this);
    }

    /// <summary>Field number for the "first_slice_angle" field.</summary>
    public const int FirstSliceAngleFieldNumber = 1;
    private readonly static uint FirstSliceAngleDefaultValue = 0;

    private uint firstSliceAngle_;
    /// <summary>
    /// point (first pie slice is aligned with this point)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FirstSliceAngle {
      // While bit 1 is clear the getter returns the default even if firstSliceAngle_ still holds
      // an older value. That is why clearing needs to touch only the mask.
      get { if ((_hasBits0 & 1) != 0) { return firstSliceAngle_; } else { return FirstSliceAngleDefaultValue; } }
      set {
        // No range check is made, so any uint is stored and marked present.
        _hasBits0 |= 1;
        firstSliceAngle_ = value;
      }
    }
    /// <summary>Gets whether the "first_slice_angle" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFirstSliceAngle {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "first_slice_angle" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFirstSliceAngle() {
      // Only the presence bit is cleared, and firstSliceAngle_ keeps its old value, which the
      // getter, writer and hash then ignore.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "vary_colors" field.</summary>
    public const int VaryColorsFieldNumber = 2;
    private readonly static bool VaryColorsDefaultValue = false;

    private bool varyColors_;
    /// <summary>
    /// point (each pie slice gets its own color)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool VaryColors {
      get { if ((_hasBits0 & 2) != 0) { return varyColors_; } else { return VaryColorsDefaultValue; } }
      set {
        _hasBits0 |= 2;
        varyColors_ = value;
      }
    }
    /// <summary>Gets whether the "vary_colors" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasVaryColors {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "vary_colors" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearVaryColors() {
      _hasBits0 &= ~2;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not a PieOptions into null, which the typed
      // overload reports as unequal.
      return Equals(other as PieOptions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PieOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset field and one explicitly set to its
      // default count as equal here, even though their Has values differ.
      if (FirstSliceAngle != other.FirstSliceAngle) return false;
      if (VaryColors != other.VaryColors) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields feed the hash, which starts at 1 and XORs in each part, so an empty
      // message hashes to 1.
      if (HasFirstSliceAngle) hash ^= FirstSliceAngle.GetHashCode();
      if (HasVaryColors) hash ^= VaryColors.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form, which the DebuggerDisplay attribute on the class also
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes through InternalWriteTo below, which is the one place that lays out
      // the wire format.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasFirstSliceAngle) {
        // Tag 8 is field 1 shifted left by three with wire type 0 (varint), so 1 << 3 | 0 = 8. Tag
        // 16 below is field 2 built the same way.
        output.WriteRawTag(8);
        output.WriteUInt32(FirstSliceAngle);
      }
      if (HasVaryColors) {
        output.WriteRawTag(16);
        output.WriteBool(VaryColors);
      }
      if (_unknownFields != null) {
        // Unknown fields kept during parsing are written after the known ones, so fields this
        // class does not recognise survive a parse and rewrite.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasFirstSliceAngle) {
        // The size is one byte for the tag plus the varint length of the value. For example, 300
        // needs two varint bytes, so this field adds 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FirstSliceAngle);
      }
      if (HasVaryColors) {
        // A bool always costs one tag byte plus one varint byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PieOptions other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this instance. Fields absent there leave this
      // instance's values and presence bits as they were.
      if (other.HasFirstSliceAngle) {
        FirstSliceAngle = other.FirstSliceAngle;
      }
      if (other.HasVaryColors) {
        VaryColors = other.VaryColors;
      }
      // Unknown fields from other are added to this instance's set, and the result is reassigned
      // because the call may return a different set object.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below. Reading into an existing instance merges,
      // so fields already set stay unless the input carries them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type, and 4 marks an end group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are stored in the unknown set instead of being dropped. This
            // includes a known field number arriving with a different wire type, such as tag 9 for
            // field 1.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A later occurrence overwrites an earlier one, so the last value in the input wins.
            FirstSliceAngle = input.ReadUInt32();
            break;
          }
          case 16: {
            VaryColors = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// ofPieOptions (OfPieOptions)
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class OfPieOptions : pb::IMessage<OfPieOptions>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<OfPieOptions> _parser = new pb::MessageParser<OfPieOptions>(() => new OfPieOptions());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the six scalar fields: 1 for OfPieType, 2 for SplitType, 4 for
    /// SplitPosition, 8 for GapWidth, 16 for SecondPieSize and 32 for VaryColors. SecondaryIndices
    /// and SerLines have no bit, and an empty list counts as absent.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public static pb::MessageParser<OfPieOptions> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public static pbr::MessageDescriptor Descriptor {
      // Takes position 31 in the same message list used by PieOptions, so this index must track
      // that descriptor's order too.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfPieOptions() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfPieOptions(OfPieOptions other) : this() {
      _hasBits0 = other._hasBits0;
      ofPieType_ = other.ofPieType_;
      splitType_ = other.splitType_;
      splitPosition_ = other.splitPosition_;
      gapWidth_ = other.gapWidth_;
      secondPieSize_ = other.secondPieSize_;
      // Repeated fields are cloned, so the copy gets its own lists and adding to one leaves the
      // other unchanged.
      secondaryIndices_ = other.secondaryIndices_.Clone();
      varyColors_ = other.varyColors_;
      serLines_ = other.serLines_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OfPieOptions Clone() {
      return new OfPieOptions(this);
    }

    /// <summary>Field number for the "of_pie_type" field.</summary>
    public const int OfPieTypeFieldNumber = 1;
    /// <summary>
    /// Unspecified, numbered 0, is the value OfPieType reports whenever bit 1 is clear.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.OfPieOptions.Types.OfPieType OfPieTypeDefaultValue = global::Bradavel.Coworker.Pptx.OfPieOptions.Types.OfPieType.Unspecified;

    private global::Bradavel.Coworker.Pptx.OfPieOptions.Types.OfPieType ofPieType_;
    /// <summary>
    /// point (type of of-pie chart)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.OfPieOptions.Types.OfPieType OfPieType {
      get { if ((_hasBits0 & 1) != 0) { return ofPieType_; } else { return OfPieTypeDefaultValue; } }
      set {
        _hasBits0 |= 1;
        ofPieType_ = value;
      }
    }
    /// <summary>Gets whether the "of_pie_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasOfPieType {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "of_pie_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOfPieType() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "split_type" field.</summary>
    public const int SplitTypeFieldNumber = 2;
    private readonly static global::Bradavel.Coworker.Pptx.OfPieOptions.Types.SplitType SplitTypeDefaultValue = global::Bradavel.Coworker.Pptx.OfPieOptions.Types.SplitType.Unspecified;

    private global::Bradavel.Coworker.Pptx.OfPieOptions.Types.SplitType splitType_;
    /// <summary>
    /// point? (type of split)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.OfPieOptions.Types.SplitType SplitType {
      get { if ((_hasBits0 & 2) != 0) { return splitType_; } else { return SplitTypeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        splitType_ = value;
      }
    }
    /// <summary>Gets whether the "split_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSplitType {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "split_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSplitType() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "split_position" field.</summary>
    public const int SplitPositionFieldNumber = 3;
    private readonly static double SplitPositionDefaultValue = 0D;

    private double splitPosition_;
    /// <summary>
    /// point or percent (Xth value of each series or Yth percent of whole)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SplitPosition {
      // The setter stores any double, including NaN or negatives, and marks it present. No range
      // check is made here.
      get { if ((_hasBits0 & 4) != 0) { return splitPosition_; } else { return SplitPositionDefaultValue; } }
      set {
        _hasBits0 |= 4;
        splitPosition_ = value;
      }
    }
    /// <summary>Gets whether the "split_position" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSplitPosition {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "split_position" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSplitPosition() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "gap_width" field.</summary>
    public const int GapWidthFieldNumber = 4;
    private readonly static uint GapWidthDefaultValue = 0;

    private uint gapWidth_;
    /// <summary>
    /// point (width of gap between two pies)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GapWidth {
      get { if ((_hasBits0 & 8) != 0) { return gapWidth_; } else { return GapWidthDefaultValue; } }
      set {
        _hasBits0 |= 8;
        gapWidth_ = value;
      }
    }
    /// <summary>Gets whether the "gap_width" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasGapWidth {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "gap_width" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearGapWidth() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "second_pie_size" field.</summary>
    public const int SecondPieSizeFieldNumber = 5;
    private readonly static uint SecondPieSizeDefaultValue = 0;

    private uint secondPieSize_;
    /// <summary>
    /// point? (size of second pie/bar relative to first)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SecondPieSize {
      get { if ((_hasBits0 & 16) != 0) { return secondPieSize_; } else { return SecondPieSizeDefaultValue; } }
      set {
        _hasBits0 |= 16;
        secondPieSize_ = value;
      }
    }
    /// <summary>Gets whether the "second_pie_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSecondPieSize {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "second_pie_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSecondPieSize() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "secondary_indices" field.</summary>
    public const int SecondaryIndicesFieldNumber = 6;
    private static readonly pb::FieldCodec<uint> _repeated_secondaryIndices_codec
        = pb::FieldCodec.ForUInt32(50);
    /// <summary>
    /// The list is readonly and reachable only through the getter, so callers can change its
    /// contents but never replace it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> secondaryIndices_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// point (indexes of data points that shall be drawn in the second pies)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> SecondaryIndices {
      get { return secondaryIndices_; }
    }

    /// <summary>Field number for the "vary_colors" field.</summary>
    public const int VaryColorsFieldNumber = 7;
    private readonly static bool VaryColorsDefaultValue = false;

    private bool varyColors_;
    /// <summary>
    /// point? (whether each point of each series shall use varying colors)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool VaryColors {
      get { if ((_hasBits0 & 32) != 0) { return varyColors_; } else { return VaryColorsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        varyColors_ = value;
      }
    }
    /// <summary>Gets whether the "vary_colors" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasVaryColors {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "vary_colors" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearVaryColors() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "ser_lines" field.</summary>
    public const int SerLinesFieldNumber = 8;
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Line> _repeated_serLines_codec
        = pb::FieldCodec.ForMessage(66, global::Bradavel.Coworker.Pptx.Line.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Line> serLines_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Line>();
    /// <summary>
    /// point? (line properties of series)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Line> SerLines {
      get { return serLines_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OfPieOptions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OfPieOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OfPieType != other.OfPieType) return false;
      if (SplitType != other.SplitType) return false;
      // Doubles are compared by bit pattern, so two NaNs with identical bits are equal while 0.0
      // and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SplitPosition, other.SplitPosition)) return false;
      if (GapWidth != other.GapWidth) return false;
      if (SecondPieSize != other.SecondPieSize) return false;
      // Repeated fields compare element by element, in order.
      if(!secondaryIndices_.Equals(other.secondaryIndices_)) return false;
      if (VaryColors != other.VaryColors) return false;
      if(!serLines_.Equals(other.serLines_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (HasOfPieType) hash ^= OfPieType.GetHashCode();
      if (HasSplitType) hash ^= SplitType.GetHashCode();
      if (HasSplitPosition) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SplitPosition);
      if (HasGapWidth) hash ^= GapWidth.GetHashCode();
      if (HasSecondPieSize) hash ^= SecondPieSize.GetHashCode();
      // Repeated fields have no presence bit, so they are always hashed, even when empty.
      hash ^= secondaryIndices_.GetHashCode();
      if (HasVaryColors) hash ^= VaryColors.GetHashCode();
      hash ^= serLines_.GetHashCode();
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
      if (HasOfPieType) {
        output.WriteRawTag(8);
        // The enum is written as its int value, so a number outside the declared members still
        // round-trips.
        output.WriteEnum((int) OfPieType);
      }
      if (HasSplitType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SplitType);
      }
      if (HasSplitPosition) {
        // Tag 25 is field 3 with wire type 1, a fixed 64-bit value, since 3 << 3 | 1 = 25.
        output.WriteRawTag(25);
        output.WriteDouble(SplitPosition);
      }
      if (HasGapWidth) {
        output.WriteRawTag(32);
        output.WriteUInt32(GapWidth);
      }
      if (HasSecondPieSize) {
        output.WriteRawTag(40);
        output.WriteUInt32(SecondPieSize);
      }
      // Writes nothing when the list is empty, and otherwise one packed field under tag 50.
      secondaryIndices_.WriteTo(ref output, _repeated_secondaryIndices_codec);
      if (HasVaryColors) {
        output.WriteRawTag(56);
        output.WriteBool(VaryColors);
      }
      serLines_.WriteTo(ref output, _repeated_serLines_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasOfPieType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OfPieType);
      }
      if (HasSplitType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SplitType);
      }
      if (HasSplitPosition) {
        // A double always costs one tag byte plus eight fixed bytes.
        size += 1 + 8;
      }
      if (HasGapWidth) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GapWidth);
      }
      if (HasSecondPieSize) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SecondPieSize);
      }
      // For the packed indices this counts the tag, the length prefix and every varint. For
      // example, indices 1 and 2 give 1 + 1 + 2 = 4 bytes.
      size += secondaryIndices_.CalculateSize(_repeated_secondaryIndices_codec);
      if (HasVaryColors) {
        size += 1 + 1;
      }
      size += serLines_.CalculateSize(_repeated_serLines_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OfPieOptions other) {
      if (other == null) {
        return;
      }
      if (other.HasOfPieType) {
        OfPieType = other.OfPieType;
      }
      if (other.HasSplitType) {
        SplitType = other.SplitType;
      }
      if (other.HasSplitPosition) {
        SplitPosition = other.SplitPosition;
      }
      if (other.HasGapWidth) {
        GapWidth = other.GapWidth;
      }
      if (other.HasSecondPieSize) {
        SecondPieSize = other.SecondPieSize;
      }
      // Repeated fields append rather than replace, so merging [1] into [2] leaves [2, 1].
      secondaryIndices_.Add(other.secondaryIndices_);
      if (other.HasVaryColors) {
        VaryColors = other.VaryColors;
      }
      serLines_.Add(other.serLines_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast keeps whatever int was read, so an enum number with no declared member is
            // stored as it is rather than rejected.
            OfPieType = (global::Bradavel.Coworker.Pptx.OfPieOptions.Types.OfPieType) input.ReadEnum();
            break;
          }
          case 16: {
            SplitType = (global::Bradavel.Coworker.Pptx.OfPieOptions.Types.SplitType) input.ReadEnum();
            break;
          }
          case 25: {
            // Field 3 arrives as eight fixed bytes under tag 25, matching the 1 + 8 counted in
            // CalculateSize.
            SplitPosition = input.ReadDouble();
            break;
          }
          case 32: {
            GapWidth = input.ReadUInt32();
            break;
          }
          case 40: {
            SecondPieSize = input.ReadUInt32();
            break;
          }
          // Both encodings of field 6 are accepted: tag 50 is the packed form and tag 48 (6 << 3 |
          // 0) is a single unpacked varint. AddEntriesFrom appends in either case.
          case 50:
          case 48: {
            secondaryIndices_.AddEntriesFrom(ref input, _repeated_secondaryIndices_codec);
            break;
          }
          case 56: {
            VaryColors = input.ReadBool();
            break;
          }
          case 66: {
            // Each tag 66 occurrence appends one parsed Line, so lines build up across repeated
            // entries and across merges.
            serLines_.AddEntriesFrom(ref input, _repeated_serLines_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the OfPieOptions message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// Zero is Unspecified, the value the OfPieType getter returns while its presence bit is
      /// clear.
      /// </summary>
      public enum OfPieType {
        [pbr::OriginalName("OF_PIE_TYPE_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("OF_PIE_TYPE_PIE")] Pie = 1,
        [pbr::OriginalName("OF_PIE_TYPE_BAR")] Bar = 2,
      }

      /// <summary>
      /// Zero is Unspecified, which is likewise the SplitType default. Members are written and read
      /// as their int numbers.
      /// </summary>
      public enum SplitType {
        [pbr::OriginalName("SPLIT_TYPE_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("SPLIT_TYPE_AUTO")] Auto = 1,
        [pbr::OriginalName("SPLIT_TYPE_POSITION")] Position = 2,
        [pbr::OriginalName("SPLIT_TYPE_VALUE")] Value = 3,
        [pbr::OriginalName("SPLIT_TYPE_PERCENT")] Percent = 4,
        [pbr::OriginalName("SPLIT_TYPE_CUSTOM")] Custom = 5,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code

/*
 * Three protobuf message classes hold chart settings: histogram binning, a link to external chart
 * data, and waterfall subtotal positions. Each one turns itself into protobuf wire bytes and back.
 * Each class records which optional scalar fields were assigned as bits in a private integer.
 * Those bits decide what Equals reads, what GetHashCode mixes in, what InternalWriteTo emits, what
 * CalculateSize counts and what MergeFrom copies. Bytes come in through
 * MergeFrom(CodedInputStream) or Parser, which pass to InternalMergeFrom, and go out through
 * WriteTo, which passes to InternalWriteTo; CalculateSize has to stay in step with that writer.
 * Tags the readers do not know are kept in an unknown-field set and written back out, so such data
 * survives a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class HistogramOptions : pb::IMessage<HistogramOptions>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Parser builds each parsed instance through the parameterless constructor, so OnConstruction
    /// runs for parsed messages as well.
    /// </summary>
    private static readonly pb::MessageParser<HistogramOptions> _parser = new pb::MessageParser<HistogramOptions>(() => new HistogramOptions());
    /// <summary>
    /// Stays null until a copy, merge or parse brings in a tag this class does not read, which is
    /// why the hash, write and size code test it before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds one presence bit per optional field: 1 IntervalClosed, 2 BinWidth, 4 BinCount, 8
    /// Underflow, 16 Overflow and 32 Aggregated. Setting BinWidth and then Underflow leaves the
    /// value 10.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HistogramOptions> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the message list of ChartReflection's file
      // descriptor, so this index has to match where the message sits in that list.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[47]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HistogramOptions() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HistogramOptions(HistogramOptions other) : this() {
      // Copying the presence bits keeps the copy's Has* answers and its written bytes identical to
      // the source's, not only its values.
      _hasBits0 = other._hasBits0;
      intervalClosed_ = other.intervalClosed_;
      binWidth_ = other.binWidth_;
      binCount_ = other.binCount_;
      underflow_ = other.underflow_;
      overflow_ = other.overflow_;
      aggregated_ = other.aggregated_;
      // Gives the copy its own unknown-field set, so a later merge into one does not change the
      // other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HistogramOptions Clone() {
      return new HistogramOptions(this);
    }

    /// <summary>Field number for the "interval_closed" field.</summary>
    public const int IntervalClosedFieldNumber = 1;
    /// <summary>
    /// The getter returns this whenever bit 1 is clear, so a cleared field reads as Unspecified
    /// even if intervalClosed_ still holds an older value.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed IntervalClosedDefaultValue = global::Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed.Unspecified;
    private global::Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed intervalClosed_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed IntervalClosed {
      // Hides the stored value behind the presence bit. ClearIntervalClosed only drops the bit and
      // leaves intervalClosed_ as it was.
      get { if ((_hasBits0 & 1) != 0) { return intervalClosed_; } else { return IntervalClosedDefaultValue; } }
      set {
        // Any assignment marks the field present, even an assignment of Unspecified, so that value
        // will then be written and counted.
        _hasBits0 |= 1;
        intervalClosed_ = value;
      }
    }
    /// <summary>Gets whether the "interval_closed" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasIntervalClosed {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "interval_closed" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearIntervalClosed() {
      // ~1 clears only bit 1, and the other five presence bits keep their state.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "bin_width" field.</summary>
    public const int BinWidthFieldNumber = 2;
    private readonly static double BinWidthDefaultValue = 0D;
    private double binWidth_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BinWidth {
      // Follows the same pattern with bit 2: after ClearBinWidth the getter returns 0 whatever
      // binWidth_ holds.
      get { if ((_hasBits0 & 2) != 0) { return binWidth_; } else { return BinWidthDefaultValue; } }
      set {
        _hasBits0 |= 2;
        binWidth_ = value;
      }
    }
    /// <summary>Gets whether the "bin_width" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasBinWidth {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "bin_width" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearBinWidth() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "bin_count" field.</summary>
    public const int BinCountFieldNumber = 3;
    private readonly static uint BinCountDefaultValue = 0;
    private uint binCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BinCount {
      // Bit 4 guards BinCount. A count of 0 that was set explicitly stays present and is
      // serialized, unlike an unset one.
      get { if ((_hasBits0 & 4) != 0) { return binCount_; } else { return BinCountDefaultValue; } }
      set {
        _hasBits0 |= 4;
        binCount_ = value;
      }
    }
    /// <summary>Gets whether the "bin_count" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasBinCount {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "bin_count" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearBinCount() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "underflow" field.</summary>
    public const int UnderflowFieldNumber = 4;
    private readonly static double UnderflowDefaultValue = 0D;
    private double underflow_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Underflow {
      // Bit 8 guards Underflow in the same way.
      get { if ((_hasBits0 & 8) != 0) { return underflow_; } else { return UnderflowDefaultValue; } }
      set {
        _hasBits0 |= 8;
        underflow_ = value;
      }
    }
    /// <summary>Gets whether the "underflow" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasUnderflow {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "underflow" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearUnderflow() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "overflow" field.</summary>
    public const int OverflowFieldNumber = 5;
    private readonly static double OverflowDefaultValue = 0D;
    private double overflow_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Overflow {
      // Bit 16 guards Overflow in the same way.
      get { if ((_hasBits0 & 16) != 0) { return overflow_; } else { return OverflowDefaultValue; } }
      set {
        _hasBits0 |= 16;
        overflow_ = value;
      }
    }
    /// <summary>Gets whether the "overflow" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasOverflow {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "overflow" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOverflow() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "aggregated" field.</summary>
    public const int AggregatedFieldNumber = 6;
    private readonly static bool AggregatedDefaultValue = false;
    private bool aggregated_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Aggregated {
      // Bit 32 guards Aggregated, so setting it to false still marks it present and writes it.
      get { if ((_hasBits0 & 32) != 0) { return aggregated_; } else { return AggregatedDefaultValue; } }
      set {
        _hasBits0 |= 32;
        aggregated_ = value;
      }
    }
    /// <summary>Gets whether the "aggregated" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAggregated {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "aggregated" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAggregated() {
      _hasBits0 &= ~32;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns an object of any other type into null, which the typed overload then
      // reports as unequal.
      return Equals(other as HistogramOptions);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HistogramOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset field and a field set to its default compare
      // equal here.
      if (IntervalClosed != other.IntervalClosed) return false;
      // The bitwise comparer matches the raw bits of the doubles, unlike the == operator. Two NaN
      // values with the same bits are equal, while 0.0 and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BinWidth, other.BinWidth)) return false;
      if (BinCount != other.BinCount) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Underflow, other.Underflow)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Overflow, other.Overflow)) return false;
      if (Aggregated != other.Aggregated) return false;
      // The static object.Equals treats two nulls as equal, so two messages with no unknown fields
      // pass this last check.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Mixes in only present fields, each by XOR onto a start value of 1.
      if (HasIntervalClosed) hash ^= IntervalClosed.GetHashCode();
      // Uses the same bitwise comparer as Equals, so doubles that Equals accepts also hash alike.
      if (HasBinWidth) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BinWidth);
      if (HasBinCount) hash ^= BinCount.GetHashCode();
      if (HasUnderflow) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Underflow);
      if (HasOverflow) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Overflow);
      if (HasAggregated) hash ^= Aggregated.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for debugging, which the DebuggerDisplay attribute on the class also
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through the buffer writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order and only when present. Each tag is the field number
      // times 8 plus the wire type: 8 is field 1 as a varint and 17 is field 2 as 64-bit (2*8+1).
      // Likewise 24 is field 3 as a varint, 33 and 41 are fields 4 and 5 as 64-bit, and 48 is
      // field 6 as a varint.
      if (HasIntervalClosed) {
        output.WriteRawTag(8);
        output.WriteEnum((int) IntervalClosed);
      }
      if (HasBinWidth) {
        output.WriteRawTag(17);
        output.WriteDouble(BinWidth);
      }
      if (HasBinCount) {
        output.WriteRawTag(24);
        output.WriteUInt32(BinCount);
      }
      if (HasUnderflow) {
        output.WriteRawTag(33);
        output.WriteDouble(Underflow);
      }
      if (HasOverflow) {
        output.WriteRawTag(41);
        output.WriteDouble(Overflow);
      }
      if (HasAggregated) {
        output.WriteRawTag(48);
        output.WriteBool(Aggregated);
      }
      // Unknown fields read earlier are written last, so unrecognized input data is written back
      // unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasIntervalClosed) {
        // Each field costs one tag byte, since every field number here is below 16, plus its
        // value. Enums are varints whose length depends on the value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IntervalClosed);
      }
      if (HasBinWidth) {
        // A double always takes 8 bytes on the wire, so a present BinWidth adds 9.
        size += 1 + 8;
      }
      if (HasBinCount) {
        // A uint32 varint takes 1 to 5 bytes, for example 1 byte for 100 and 2 bytes for 300.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BinCount);
      }
      if (HasUnderflow) {
        size += 1 + 8;
      }
      if (HasOverflow) {
        size += 1 + 8;
      }
      if (HasAggregated) {
        // A bool is one varint byte, so a present Aggregated adds 2.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HistogramOptions other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Copies only fields that are present in other, and they overwrite ours. If this has
      // BinCount 5 and other has only BinWidth 2.5, the result has BinCount 5 and BinWidth 2.5.
      if (other.HasIntervalClosed) {
        IntervalClosed = other.IntervalClosed;
      }
      if (other.HasBinWidth) {
        BinWidth = other.BinWidth;
      }
      if (other.HasBinCount) {
        BinCount = other.BinCount;
      }
      if (other.HasUnderflow) {
        Underflow = other.Underflow;
      }
      if (other.HasOverflow) {
        Overflow = other.Overflow;
      }
      if (other.HasAggregated) {
        Aggregated = other.Aggregated;
      }
      // Combines the unknown fields from both sides rather than replacing ours.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through the parse context, which calls InternalMergeFrom below; values read
      // overwrite ones already set.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, and reading of this message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed is kept in the unknown-field set instead of being dropped,
            // including a known field number with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast keeps numbers that have no named member, so a value such as 7 survives as
            // an IntervalClosed outside the three names.
            IntervalClosed = (global::Bradavel.Coworker.Pptx.HistogramOptions.Types.IntervalClosed) input.ReadEnum();
            break;
          }
          case 17: {
            // When a tag appears more than once, the later value wins, because each case just
            // assigns.
            BinWidth = input.ReadDouble();
            break;
          }
          case 24: {
            BinCount = input.ReadUInt32();
            break;
          }
          case 33: {
            Underflow = input.ReadDouble();
            break;
          }
          case 41: {
            Overflow = input.ReadDouble();
            break;
          }
          case 48: {
            Aggregated = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the HistogramOptions message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// Unspecified is 0, the value an unset field reads as.
      /// </summary>
      public enum IntervalClosed {
        [pbr::OriginalName("INTERVAL_CLOSED_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("INTERVAL_CLOSED_LEFT")] Left = 1,
        [pbr::OriginalName("INTERVAL_CLOSED_RIGHT")] Right = 2,
      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ChartExternalData : pb::IMessage<ChartExternalData>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Follows the same parser pattern as above. Only AutoUpdate has a presence bit, while
    /// ArtifactId relies on its length.
    /// </summary>
    private static readonly pb::MessageParser<ChartExternalData> _parser = new pb::MessageParser<ChartExternalData>(() => new ChartExternalData());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Uses only bit 1, for AutoUpdate.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChartExternalData> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Uses the same positional lookup, one entry after HistogramOptions.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartExternalData() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartExternalData(ChartExternalData other) : this() {
      // Copies the presence bit and both stored values. Sharing the string reference still leaves
      // the copies independent, because strings cannot be changed.
      _hasBits0 = other._hasBits0;
      artifactId_ = other.artifactId_;
      autoUpdate_ = other.autoUpdate_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartExternalData Clone() {
      return new ChartExternalData(this);
    }

    /// <summary>Field number for the "artifact_id" field.</summary>
    public const int ArtifactIdFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null, so ArtifactId.Length can be read below without a null check.
    /// </summary>
    private string artifactId_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ArtifactId {
      get { return artifactId_; }
      set {
        // Throws ArgumentNullException on null, which keeps artifactId_ non-null.
        artifactId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "auto_update" field.</summary>
    public const int AutoUpdateFieldNumber = 2;
    private readonly static bool AutoUpdateDefaultValue = false;

    private bool autoUpdate_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AutoUpdate {
      // AutoUpdate follows the presence-bit pattern, unlike ArtifactId.
      get { if ((_hasBits0 & 1) != 0) { return autoUpdate_; } else { return AutoUpdateDefaultValue; } }
      set {
        _hasBits0 |= 1;
        autoUpdate_ = value;
      }
    }
    /// <summary>Gets whether the "auto_update" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAutoUpdate {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "auto_update" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAutoUpdate() {
      _hasBits0 &= ~1;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ChartExternalData);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChartExternalData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The != operator compares the strings by value.
      if (ArtifactId != other.ArtifactId) return false;
      if (AutoUpdate != other.AutoUpdate) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // A zero-length ArtifactId adds nothing to the hash, matching the writer, which skips it.
      if (ArtifactId.Length != 0) hash ^= ArtifactId.GetHashCode();
      if (HasAutoUpdate) hash ^= AutoUpdate.GetHashCode();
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // ArtifactId has no presence bit, so a zero-length value is not written and cannot be told
      // apart from one never set after a round trip. Tag 10 is field 1 as length-delimited
      // (1*8+2).
      if (ArtifactId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ArtifactId);
      }
      if (HasAutoUpdate) {
        // Tag 16 is field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteBool(AutoUpdate);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ArtifactId.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, so "ab" adds 1
        // tag + 1 length + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ArtifactId);
      }
      if (HasAutoUpdate) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChartExternalData other) {
      if (other == null) {
        return;
      }
      // A zero-length source value leaves ours in place, since zero length stands for absent here.
      if (other.ArtifactId.Length != 0) {
        ArtifactId = other.ArtifactId;
      }
      if (other.HasAutoUpdate) {
        AutoUpdate = other.AutoUpdate;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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
          case 10: {
            // A later occurrence of this tag replaces an earlier one.
            ArtifactId = input.ReadString();
            break;
          }
          case 16: {
            AutoUpdate = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class WaterfallOptions : pb::IMessage<WaterfallOptions>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<WaterfallOptions> _parser = new pb::MessageParser<WaterfallOptions>(() => new WaterfallOptions());
    /// <summary>
    /// Has no presence bits, because the one field is a list and an empty list stands for absent.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<WaterfallOptions> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WaterfallOptions() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WaterfallOptions(WaterfallOptions other) : this() {
      // Clones the list so the copy and the source can each be changed without affecting the
      // other.
      subtotalIndices_ = other.subtotalIndices_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WaterfallOptions Clone() {
      return new WaterfallOptions(this);
    }

    /// <summary>Field number for the "subtotal_indices" field.</summary>
    public const int SubtotalIndicesFieldNumber = 1;
    /// <summary>
    /// Tag 10 makes this field 1 as length-delimited, so the list is written packed: one tag, one
    /// length, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_subtotalIndices_codec
        = pb::FieldCodec.ForUInt32(10);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers change its contents but
    /// never replace it. Clone, MergeFrom and the reader all work on this one instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> subtotalIndices_ = new pbc::RepeatedField<uint>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> SubtotalIndices {
      get { return subtotalIndices_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as WaterfallOptions);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(WaterfallOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares elements in order, so [1,3] and [3,1] differ.
      if(!subtotalIndices_.Equals(other.subtotalIndices_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Hashes the list even when it is empty, unlike the scalar fields, since it has no presence
      // to test.
      hash ^= subtotalIndices_.GetHashCode();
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty list writes nothing. Indices 2, 5 and 9 write tag 10, length 3, then one byte
      // each, five bytes in all.
      subtotalIndices_.WriteTo(ref output, _repeated_subtotalIndices_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Must match what InternalWriteTo emits with the same codec; for the 2, 5, 9 example it
      // returns 5.
      size += subtotalIndices_.CalculateSize(_repeated_subtotalIndices_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(WaterfallOptions other) {
      if (other == null) {
        return;
      }
      // Appends other's indices after ours and keeps duplicates, so [1] merged with [1,4] gives
      // [1,1,4].
      subtotalIndices_.Add(other.subtotalIndices_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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
          // Tag 10 is the packed form and tag 8 the unpacked form, one varint per tag. Both append
          // to the list, so lists written either way can be read.
          case 10:
          case 8: {
            subtotalIndices_.AddEntriesFrom(ref input, _repeated_subtotalIndices_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

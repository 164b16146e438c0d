/*
 * Holds seven optional bar-chart settings as a protobuf message with explicit presence, and
 * converts them to and from the protobuf wire format. Each field pairs a backing value with one
 * bit of _hasBits0. The getter returns the stored value only while that bit is on, and the Has and
 * Clear members read or drop the bit. InternalWriteTo and CalculateSize both visit only fields
 * whose bit is set, in field-number order, so the size they report always matches what the write
 * emits. MergeFrom(CodedInputStream) routes bytes through InternalMergeFrom, which assigns through
 * the same setters, so every field read from input becomes present.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  public sealed class BarOptions : pb::IMessage<BarOptions>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory hands each parse a fresh BarOptions, so every parse starts from
    /// an empty message with no presence bits set.
    /// </summary>
    private static readonly pb::MessageParser<BarOptions> _parser = new pb::MessageParser<BarOptions>(() => new BarOptions());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask: 1 direction, 2 grouping, 4 vary_colors, 8 gap_width, 16 overlap, 32
    /// gap_depth, 64 bar_3d_shape. A field counts as set only while its bit is on, whatever its
    /// backing value holds.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<BarOptions> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 18 in the chart file descriptor's message list; this index must match the type's
      // place there for reflection and JSON formatting to describe it.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BarOptions() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BarOptions(BarOptions other) : this() {
      // Copies the mask and every backing value as they are, so a cleared field's stale value is
      // carried over but stays hidden because its bit is still off.
      _hasBits0 = other._hasBits0;
      direction_ = other.direction_;
      grouping_ = other.grouping_;
      varyColors_ = other.varyColors_;
      gapWidth_ = other.gapWidth_;
      overlap_ = other.overlap_;
      gapDepth_ = other.gapDepth_;
      bar3DShape_ = other.bar3DShape_;
      // Unknown fields are cloned as well, so bytes this type could not interpret survive a Clone
      // and are written back out.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BarOptions Clone() {
      return new BarOptions(this);
    }

    private readonly static BarDirection DirectionDefaultValue = global::Bradavel.Coworker.Pptx.BarDirection.Unspecified;

    private BarDirection direction_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BarDirection Direction {
      // Returns Unspecified instead of direction_ while bit 1 is off, which is how ClearDirection
      // takes effect without touching the backing field.
      get { if ((_hasBits0 & 1) != 0) { return direction_; } else { return DirectionDefaultValue; } }
      set {
        // Setting always marks presence, even for the default, so Direction = Unspecified still
        // makes HasDirection true and causes the field to be serialized.
        _hasBits0 |= 1;
        direction_ = value;
      }
    }
    /// <summary>Gets whether the "direction" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDirection {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "direction" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDirection() {
      // Only the bit is cleared; direction_ keeps its old value, which the getter then masks.
      _hasBits0 &= ~1;
    }

    private readonly static BarGrouping GroupingDefaultValue = global::Bradavel.Coworker.Pptx.BarGrouping.Unspecified;

    private BarGrouping grouping_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BarGrouping Grouping {
      get { if ((_hasBits0 & 2) != 0) { return grouping_; } else { return GroupingDefaultValue; } }
      set {
        _hasBits0 |= 2;
        grouping_ = value;
      }
    }
    /// <summary>Gets whether the "grouping" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGrouping {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "grouping" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGrouping() {
      _hasBits0 &= ~2;
    }

    private readonly static bool VaryColorsDefaultValue = false;

    private bool varyColors_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool VaryColors {
      get { if ((_hasBits0 & 4) != 0) { return varyColors_; } else { return VaryColorsDefaultValue; } }
      set {
        _hasBits0 |= 4;
        varyColors_ = value;
      }
    }
    /// <summary>Gets whether the "vary_colors" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVaryColors {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "vary_colors" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVaryColors() {
      _hasBits0 &= ~4;
    }

    private readonly static uint GapWidthDefaultValue = 0;

    private uint gapWidth_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint GapWidth {
      // Example: a fresh message returns 0 with HasGapWidth false; after GapWidth = 0 it still
      // returns 0, but HasGapWidth is true and the field costs 2 bytes on the wire (tag 32 plus a
      // one-byte varint).
      get { if ((_hasBits0 & 8) != 0) { return gapWidth_; } else { return GapWidthDefaultValue; } }
      set {
        _hasBits0 |= 8;
        gapWidth_ = value;
      }
    }
    /// <summary>Gets whether the "gap_width" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGapWidth {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "gap_width" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGapWidth() {
      _hasBits0 &= ~8;
    }

    private readonly static int OverlapDefaultValue = 0;

    private int overlap_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Overlap {
      // The only signed field here; it travels as sint32 (zigzag), so negative values stay short
      // on the wire.
      get { if ((_hasBits0 & 16) != 0) { return overlap_; } else { return OverlapDefaultValue; } }
      set {
        _hasBits0 |= 16;
        overlap_ = value;
      }
    }
    /// <summary>Gets whether the "overlap" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOverlap {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "overlap" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOverlap() {
      _hasBits0 &= ~16;
    }

    private readonly static uint GapDepthDefaultValue = 0;

    private uint gapDepth_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint GapDepth {
      get { if ((_hasBits0 & 32) != 0) { return gapDepth_; } else { return GapDepthDefaultValue; } }
      set {
        _hasBits0 |= 32;
        gapDepth_ = value;
      }
    }
    /// <summary>Gets whether the "gap_depth" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGapDepth {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "gap_depth" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGapDepth() {
      _hasBits0 &= ~32;
    }

    private readonly static global::Bradavel.Coworker.Pptx.Bar3DShape Bar3DShapeDefaultValue = global::Bradavel.Coworker.Pptx.Bar3DShape.Unspecified;

    private global::Bradavel.Coworker.Pptx.Bar3DShape bar3DShape_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Bar3DShape Bar3DShape {
      get { if ((_hasBits0 & 64) != 0) { return bar3DShape_; } else { return Bar3DShapeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        bar3DShape_ = value;
      }
    }
    /// <summary>Gets whether the "bar_3d_shape" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBar3DShape {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "bar_3d_shape" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBar3DShape() {
      _hasBits0 &= ~64;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not a BarOptions becomes null through the as cast, and the typed
      // overload treats null as unequal.
      return Equals(other as BarOptions);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(BarOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares getter results rather than presence bits, so an unset field and one explicitly
      // set to its default compare equal.
      if (Direction != other.Direction) return false;
      if (Grouping != other.Grouping) return false;
      if (VaryColors != other.VaryColors) return false;
      if (GapWidth != other.GapWidth) return false;
      if (Overlap != other.Overlap) return false;
      if (GapDepth != other.GapDepth) return false;
      if (Bar3DShape != other.Bar3DShape) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields whose presence bit is on, plus the unknown fields
      // when any were kept.
      int hash = 1;
      if (HasDirection) hash ^= Direction.GetHashCode();
      if (HasGrouping) hash ^= Grouping.GetHashCode();
      if (HasVaryColors) hash ^= VaryColors.GetHashCode();
      if (HasGapWidth) hash ^= GapWidth.GetHashCode();
      if (HasOverlap) hash ^= Overlap.GetHashCode();
      if (HasGapDepth) hash ^= GapDepth.GetHashCode();
      if (HasBar3DShape) hash ^= Bar3DShape.GetHashCode();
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
      // Each tag is the field number times 8 plus wire type 0 (varint): 8 is field 1, 16 is field
      // 2, and so on up to 56 for field 7. Fields are written in that ascending order.
      if (HasDirection) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Direction);
      }
      if (HasGrouping) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Grouping);
      }
      if (HasVaryColors) {
        output.WriteRawTag(24);
        output.WriteBool(VaryColors);
      }
      if (HasGapWidth) {
        output.WriteRawTag(32);
        output.WriteUInt32(GapWidth);
      }
      if (HasOverlap) {
        output.WriteRawTag(40);
        // Zigzag encoding maps -25 to 49, which fits in one byte, whereas a plain int32 varint of
        // -25 takes ten bytes.
        output.WriteSInt32(Overlap);
      }
      if (HasGapDepth) {
        output.WriteRawTag(48);
        output.WriteUInt32(GapDepth);
      }
      if (HasBar3DShape) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Bar3DShape);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasDirection) {
        // Each present field adds one tag byte, since all field numbers are below 16, plus the
        // encoded size of its value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      }
      if (HasGrouping) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Grouping);
      }
      if (HasVaryColors) {
        // A bool always encodes as a one-byte varint, so vary_colors costs exactly 2 bytes when
        // present.
        size += 1 + 1;
      }
      if (HasGapWidth) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GapWidth);
      }
      if (HasOverlap) {
        // Uses the zigzag size to match WriteSInt32 in InternalWriteTo; the size and the write
        // must agree field by field.
        size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Overlap);
      }
      if (HasGapDepth) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GapDepth);
      }
      if (HasBar3DShape) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Bar3DShape);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(BarOptions other) {
      // A null source does nothing. Only fields present in other are copied, through the setters,
      // so they become present here too; absent fields leave this message's values alone.
      if (other == null) {
        return;
      }
      if (other.HasDirection) {
        Direction = other.Direction;
      }
      if (other.HasGrouping) {
        Grouping = other.Grouping;
      }
      if (other.HasVaryColors) {
        VaryColors = other.VaryColors;
      }
      if (other.HasGapWidth) {
        GapWidth = other.GapWidth;
      }
      if (other.HasOverlap) {
        Overlap = other.Overlap;
      }
      if (other.HasGapDepth) {
        GapDepth = other.GapDepth;
      }
      if (other.HasBar3DShape) {
        Bar3DShape = other.Bar3DShape;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
      switch(tag) {
          default:
            // Tags with no matching case land here. These include a known field number sent with
            // an unexpected wire type, since that changes the tag value. Such fields are kept so
            // they survive a round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast keeps any number read, even one that BarDirection does not name. When a
            // field appears twice in the input, the later value overwrites the earlier one, so the
            // last occurrence wins.
            Direction = (global::Bradavel.Coworker.Pptx.BarDirection) input.ReadEnum();
            break;
          }
          case 16: {
            Grouping = (global::Bradavel.Coworker.Pptx.BarGrouping) input.ReadEnum();
            break;
          }
          case 24: {
            VaryColors = input.ReadBool();
            break;
          }
          case 32: {
            GapWidth = input.ReadUInt32();
            break;
          }
          case 40: {
            // Reads zigzag to match the write side; tag 40 is field 5 as a varint.
            Overlap = input.ReadSInt32();
            break;
          }
          case 48: {
            GapDepth = input.ReadUInt32();
            break;
          }
          case 56: {
            Bar3DShape = (global::Bradavel.Coworker.Pptx.Bar3DShape) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

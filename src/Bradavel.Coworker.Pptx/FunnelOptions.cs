/*
 * Defines two protocol buffer message classes for chart settings: FunnelOptions, with one optional
 * double gap width, and ChartStyleRef, with optional style ids, optional theme and color-method
 * strings, an optional marker message and three repeated message lists. Scalar fields record
 * presence in bits of _hasBits0, while strings and the marker record it by being non-null, and
 * writing, sizing and hashing skip absent fields. Output goes from WriteTo into InternalWriteTo,
 * and CalculateSize has to count exactly the bytes that method emits. Input goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which dispatches on wire tags and keeps
 * unrecognised fields in _unknownFields so they are written back out.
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
  /// Message holding an optional funnel gap width as a double; reading GapWidth gives 0 when it was
  /// never set, and HasGapWidth tells an explicit value apart from that default.
  /// </summary>
  public sealed class FunnelOptions : pb::IMessage<FunnelOptions>, pb::IBufferMessage {
    private static readonly pb::MessageParser<FunnelOptions> _parser = new pb::MessageParser<FunnelOptions>(() => new FunnelOptions());
    /// <summary>
    /// Stays null until an unrecognised field is parsed or merged in; the write, size, hash and
    /// equality steps treat null as having no unknown fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks GapWidth as set; the remaining bits are unused in this class.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<FunnelOptions> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema descriptor up by position in ChartReflection's message list, so it relies
      // on this message keeping that position.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[50]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FunnelOptions() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FunnelOptions(FunnelOptions other) : this() {
      // Presence bits are copied along with the value so HasGapWidth on the copy matches the
      // source; unknown fields are cloned rather than shared.
      _hasBits0 = other._hasBits0;
      gapWidth_ = other.gapWidth_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FunnelOptions Clone() {
      return new FunnelOptions(this);
    }

    private readonly static double GapWidthDefaultValue = 0D;

    private double gapWidth_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double GapWidth {
      // Checks the presence bit first, so a value left in gapWidth_ after ClearGapWidth is hidden
      // and 0 is returned instead.
      get { if ((_hasBits0 & 1) != 0) { return gapWidth_; } else { return GapWidthDefaultValue; } }
      set {
        _hasBits0 |= 1;
        gapWidth_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGapWidth {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGapWidth() {
      // Only drops the presence bit; gapWidth_ keeps its old value, but the getter, serializer and
      // hash all ignore it while the bit is clear.
      _hasBits0 &= ~1;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as FunnelOptions);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(FunnelOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the raw bit patterns of the doubles, so two NaNs with the same bits are equal,
      // while 0.0 and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(GapWidth, other.GapWidth)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in the hash of each present field, so an unset gap width
      // contributes nothing.
      if (HasGapWidth) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(GapWidth);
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
      if (HasGapWidth) {
        // Tag 9 is field 1 shifted left by 3 and OR-ed with wire type 1, the fixed 64-bit
        // encoding: (1 << 3) | 1 = 9.
        output.WriteRawTag(9);
        output.WriteDouble(GapWidth);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasGapWidth) {
        // One byte for the tag plus eight bytes for the fixed-width double, so a set gap width
        // always adds 9 bytes.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(FunnelOptions other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      if (other.HasGapWidth) {
        // Only a present value overwrites this one; an unset gap width in other leaves the current
        // value and its presence bit as they are.
        GapWidth = other.GapWidth;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning here leaves that tag to the enclosing
        // parser that opened the group.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Any tag that is not recognised, including field 1 sent with a different wire type,
            // is stored in _unknownFields so it survives a round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 9: {
            // When field 1 occurs more than once in the input, the last value read wins.
            GapWidth = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message describing a chart style reference: two optional int ids, a color palette, optional
  /// theme name and color-style method strings, style entries, an optional marker layout and color
  /// transforms. Repeated fields are exposed as live lists without setters and merge by appending,
  /// while scalars and strings are overwritten only when the source has them set.
  /// </summary>
  public sealed class ChartStyleRef : pb::IMessage<ChartStyleRef>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ChartStyleRef> _parser = new pb::MessageParser<ChartStyleRef>(() => new ChartStyleRef());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks StyleId as set and bit 2 marks ColorStyleId; the strings and the marker use null
    /// for absence instead.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChartStyleRef> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[51]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleRef() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleRef(ChartStyleRef other) : this() {
      _hasBits0 = other._hasBits0;
      // Both ids are copied unconditionally; the presence bits copied just above decide whether
      // they count as set.
      styleId_ = other.styleId_;
      colorStyleId_ = other.colorStyleId_;
      // Each repeated list is cloned so adding to or removing from the copy's lists does not
      // change the source.
      palette_ = other.palette_.Clone();
      themeName_ = other.themeName_;
      colorStyleMethod_ = other.colorStyleMethod_;
      chartStyleEntries_ = other.chartStyleEntries_.Clone();
      // The marker is deep-cloned when present and left null when absent, keeping its presence the
      // same in the copy.
      chartStyleMarkerLayout_ = other.chartStyleMarkerLayout_ != null ? other.chartStyleMarkerLayout_.Clone() : null;
      colorStyleVariations_ = other.colorStyleVariations_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleRef Clone() {
      return new ChartStyleRef(this);
    }

    private readonly static int StyleIdDefaultValue = 0;

    private int styleId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int StyleId {
      get { if ((_hasBits0 & 1) != 0) { return styleId_; } else { return StyleIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        styleId_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStyleId {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStyleId() {
      _hasBits0 &= ~1;
    }

    private readonly static int ColorStyleIdDefaultValue = 0;

    private int colorStyleId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ColorStyleId {
      get { if ((_hasBits0 & 2) != 0) { return colorStyleId_; } else { return ColorStyleIdDefaultValue; } }
      set {
        _hasBits0 |= 2;
        colorStyleId_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasColorStyleId {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearColorStyleId() {
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// Tag 26 is field 3 with wire type 2, the length-delimited encoding: (3 &lt;&lt; 3) | 2 = 26.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Color> _repeated_palette_codec
        = pb::FieldCodec.ForMessage(26, global::Bradavel.Coworker.Pptx.Color.Parser);
    /// <summary>
    /// The list is created once per instance and never replaced; callers change the palette by
    /// editing this list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> palette_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> Palette {
      get { return palette_; }
    }

    private readonly static string ThemeNameDefaultValue = "";

    private string themeName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ThemeName {
      // Returns an empty string when the field is unset, so use HasThemeName to tell unset apart
      // from an explicit empty value.
      get { return themeName_ ?? ThemeNameDefaultValue; }
      set {
        // Null is rejected with an exception; ClearThemeName is the way to unset the field.
        themeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasThemeName {
      // Presence is the reference being non-null, so an explicitly set empty string counts as
      // present and is written out.
      get { return themeName_ != null; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearThemeName() {
      themeName_ = null;
    }

    private readonly static string ColorStyleMethodDefaultValue = "";

    private string colorStyleMethod_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ColorStyleMethod {
      get { return colorStyleMethod_ ?? ColorStyleMethodDefaultValue; }
      set {
        // As with ThemeName, null is rejected here and ClearColorStyleMethod unsets the field.
        colorStyleMethod_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasColorStyleMethod {
      get { return colorStyleMethod_ != null; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearColorStyleMethod() {
      colorStyleMethod_ = null;
    }

    /// <summary>
    /// Tag 50 is field 6, length-delimited: (6 &lt;&lt; 3) | 2 = 50.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.ChartStyleEntry> _repeated_chartStyleEntries_codec
        = pb::FieldCodec.ForMessage(50, global::Bradavel.Coworker.Pptx.ChartStyleEntry.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ChartStyleEntry> chartStyleEntries_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ChartStyleEntry>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ChartStyleEntry> ChartStyleEntries {
      get { return chartStyleEntries_; }
    }

    /// <summary>
    /// Null means the marker layout is absent; the setter accepts null, which clears it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Marker chartStyleMarkerLayout_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Marker ChartStyleMarkerLayout {
      get { return chartStyleMarkerLayout_; }
      set {
        chartStyleMarkerLayout_ = value;
      }
    }

    /// <summary>
    /// Tag 66 is field 8, length-delimited: (8 &lt;&lt; 3) | 2 = 66.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.ColorTransform> _repeated_colorStyleVariations_codec
        = pb::FieldCodec.ForMessage(66, global::Bradavel.Coworker.Pptx.ColorTransform.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ColorTransform> colorStyleVariations_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ColorTransform>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.ColorTransform> ColorStyleVariations {
      get { return colorStyleVariations_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ChartStyleRef);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChartStyleRef other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Ids and strings are compared through their getters, so an unset field and a field set to
      // its default compare equal.
      if (StyleId != other.StyleId) return false;
      if (ColorStyleId != other.ColorStyleId) return false;
      // Repeated fields compare element by element in order, so the same colors in a different
      // order make the messages unequal.
      if(!palette_.Equals(other.palette_)) return false;
      if (ThemeName != other.ThemeName) return false;
      if (ColorStyleMethod != other.ColorStyleMethod) return false;
      if(!chartStyleEntries_.Equals(other.chartStyleEntries_)) return false;
      // object.Equals handles one or both markers being null before calling the marker's own
      // Equals.
      if (!object.Equals(ChartStyleMarkerLayout, other.ChartStyleMarkerLayout)) return false;
      if(!colorStyleVariations_.Equals(other.colorStyleVariations_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasStyleId) hash ^= StyleId.GetHashCode();
      if (HasColorStyleId) hash ^= ColorStyleId.GetHashCode();
      hash ^= palette_.GetHashCode();
      if (HasThemeName) hash ^= ThemeName.GetHashCode();
      if (HasColorStyleMethod) hash ^= ColorStyleMethod.GetHashCode();
      hash ^= chartStyleEntries_.GetHashCode();
      if (chartStyleMarkerLayout_ != null) hash ^= ChartStyleMarkerLayout.GetHashCode();
      hash ^= colorStyleVariations_.GetHashCode();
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
      // Fields are written in ascending field-number order, 1 through 8, followed by any unknown
      // fields.
      if (HasStyleId) {
        // Tag 8 is field 1 with wire type 0, a varint: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        // Int32 values are written as varints, so a negative id is sign-extended and takes ten
        // bytes.
        output.WriteInt32(StyleId);
      }
      if (HasColorStyleId) {
        output.WriteRawTag(16);
        output.WriteInt32(ColorStyleId);
      }
      // An empty list writes nothing; otherwise each color is written with tag 26 and a length
      // prefix.
      palette_.WriteTo(ref output, _repeated_palette_codec);
      if (HasThemeName) {
        output.WriteRawTag(34);
        output.WriteString(ThemeName);
      }
      if (HasColorStyleMethod) {
        output.WriteRawTag(42);
        output.WriteString(ColorStyleMethod);
      }
      chartStyleEntries_.WriteTo(ref output, _repeated_chartStyleEntries_codec);
      if (chartStyleMarkerLayout_ != null) {
        // Tag 58 is field 7, length-delimited; WriteMessage emits the marker's length and then its
        // body.
        output.WriteRawTag(58);
        output.WriteMessage(ChartStyleMarkerLayout);
      }
      colorStyleVariations_.WriteTo(ref output, _repeated_colorStyleVariations_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasStyleId) {
        // One tag byte plus the varint length of the value; for example StyleId 300 needs 2 varint
        // bytes, adding 3 in all. One tag byte is enough because every field number here is at
        // most 15.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StyleId);
      }
      if (HasColorStyleId) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorStyleId);
      }
      size += palette_.CalculateSize(_repeated_palette_codec);
      if (HasThemeName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ThemeName);
      }
      if (HasColorStyleMethod) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ColorStyleMethod);
      }
      size += chartStyleEntries_.CalculateSize(_repeated_chartStyleEntries_codec);
      if (chartStyleMarkerLayout_ != null) {
        // ComputeMessageSize includes the marker's length prefix as well as its body, matching
        // what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChartStyleMarkerLayout);
      }
      size += colorStyleVariations_.CalculateSize(_repeated_colorStyleVariations_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChartStyleRef other) {
      if (other == null) {
        return;
      }
      if (other.HasStyleId) {
        StyleId = other.StyleId;
      }
      if (other.HasColorStyleId) {
        ColorStyleId = other.ColorStyleId;
      }
      // Appends other's colors after the existing ones instead of replacing them: merging [a] into
      // [b] gives [b, a].
      palette_.Add(other.palette_);
      if (other.HasThemeName) {
        ThemeName = other.ThemeName;
      }
      if (other.HasColorStyleMethod) {
        ColorStyleMethod = other.ColorStyleMethod;
      }
      chartStyleEntries_.Add(other.chartStyleEntries_);
      if (other.chartStyleMarkerLayout_ != null) {
        // An absent local marker is created first, so the incoming marker is merged into an empty
        // one rather than stored by reference.
        if (chartStyleMarkerLayout_ == null) {
          ChartStyleMarkerLayout = new global::Bradavel.Coworker.Pptx.Marker();
        }
        // A marker already present is merged field by field with other's marker, not replaced.
        ChartStyleMarkerLayout.MergeFrom(other.ChartStyleMarkerLayout);
      }
      colorStyleVariations_.Add(other.colorStyleVariations_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Same tag loop as in FunnelOptions: a 0 tag ends the input and an end-group tag returns to
      // the caller.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            StyleId = input.ReadInt32();
            break;
          }
          case 16: {
            ColorStyleId = input.ReadInt32();
            break;
          }
          case 26: {
            // Each occurrence of tag 26 appends one parsed color, so palette entries keep their
            // order in the input.
            palette_.AddEntriesFrom(ref input, _repeated_palette_codec);
            break;
          }
          case 34: {
            // A repeated string field in the input overwrites the earlier value; the last
            // occurrence wins.
            ThemeName = input.ReadString();
            break;
          }
          case 42: {
            ColorStyleMethod = input.ReadString();
            break;
          }
          case 50: {
            chartStyleEntries_.AddEntriesFrom(ref input, _repeated_chartStyleEntries_codec);
            break;
          }
          case 58: {
            // When field 7 appears more than once, later occurrences merge into the marker already
            // built instead of replacing it.
            if (chartStyleMarkerLayout_ == null) {
              ChartStyleMarkerLayout = new global::Bradavel.Coworker.Pptx.Marker();
            }
            input.ReadMessage(ChartStyleMarkerLayout);
            break;
          }
          case 66: {
            colorStyleVariations_.AddEntriesFrom(ref input, _repeated_colorStyleVariations_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

/*
 * Defines two protocol buffer message classes for a presentation model. PictureEffect holds an
 * effect type, two optional integers and three optional nested effect messages. GradientStop pairs
 * an optional integer position with an optional nested Color. Each class reads and writes the
 * protobuf wire format through the library's buffer interfaces: WriteTo and
 * MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, which handle
 * fields in field-number order. The optional integers track presence in a per-instance bit mask,
 * nested messages count as present when non-null, and unrecognised fields are kept so they survive
 * a read-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Picture effect.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PictureEffect : pb::IMessage<PictureEffect>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared, stateless parser whose factory hands each parse a fresh PictureEffect to fill.
    /// </summary>
    private static readonly pb::MessageParser<PictureEffect> _parser = new pb::MessageParser<PictureEffect>(() => new PictureEffect());
    /// <summary>
    /// Holds fields whose tags this class does not recognise, collected while parsing and written
    /// back after the known fields; stays null until such a field is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask: bit 1 marks AlphaModFix as set and bit 2 marks BiLevelThreshold; the other
    /// fields need no bit.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    public static pb::MessageParser<PictureEffect> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 into the file descriptor's message list; it has to match this message's position
      // in the schema so reflection-based code sees these fields.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PictureEffect() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PictureEffect(PictureEffect other) : this() {
      // Copying the mask keeps cleared fields cleared and explicitly set zeros set, so the copy
      // writes the same bytes as the source.
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      alphaModFix_ = other.alphaModFix_;
      // Nested messages are cloned rather than shared, so edits on the copy do not reach the
      // source; a null reference stays null.
      luminance_ = other.luminance_ != null ? other.luminance_.Clone() : null;
      duotone_ = other.duotone_ != null ? other.duotone_.Clone() : null;
      biLevelThreshold_ = other.biLevelThreshold_;
      colorChange_ = other.colorChange_ != null ? other.colorChange_.Clone() : null;
      // Unknown fields are copied as well, so the clone re-emits them when written.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PictureEffect Clone() {
      return new PictureEffect(this);
    }

    /// <summary>
    /// The mask does not track this field: the value Unspecified counts as absent, so it is neither
    /// written nor hashed.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.PictureEffectType type_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.PictureEffectType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    private readonly static int AlphaModFixDefaultValue = 0;

    private int alphaModFix_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int AlphaModFix {
      // A cleared field reads as the default 0 rather than the last stored number, because
      // clearing only drops the bit.
      get { if ((_hasBits0 & 1) != 0) { return alphaModFix_; } else { return AlphaModFixDefaultValue; } }
      set {
        // Any assignment marks the field present, including 0, so AlphaModFix = 0 is still written
        // as two bytes (tag 16, then value 0).
        _hasBits0 |= 1;
        alphaModFix_ = value;
      }
    }
    /// <summary>Gets whether the "alpha_mod_fix" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlphaModFix {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "alpha_mod_fix" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlphaModFix() {
      // Only the bit is cleared; alphaModFix_ keeps its old number, but no getter, writer or hash
      // reads it while the bit is off.
      _hasBits0 &= ~1;
    }

    /// <summary>
    /// Null means absent; MergeFrom and parsing create an empty instance here before merging into
    /// it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.PictureLuminanceEffect luminance_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.PictureLuminanceEffect Luminance {
      get { return luminance_; }
      set {
        luminance_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.Duotone duotone_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Duotone Duotone {
      get { return duotone_; }
      set {
        duotone_ = value;
      }
    }

    private readonly static int BiLevelThresholdDefaultValue = 0;

    private int biLevelThreshold_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int BiLevelThreshold {
      // Same presence scheme as AlphaModFix, using bit 2 of the mask.
      get { if ((_hasBits0 & 2) != 0) { return biLevelThreshold_; } else { return BiLevelThresholdDefaultValue; } }
      set {
        // Setting any value, 0 included, makes the field present, so it is written under tag 40.
        _hasBits0 |= 2;
        biLevelThreshold_ = value;
      }
    }
    /// <summary>Gets whether the "bi_level_threshold" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBiLevelThreshold {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "bi_level_threshold" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBiLevelThreshold() {
      // Leaves biLevelThreshold_ untouched; the getter returns 0 until the field is set again.
      _hasBits0 &= ~2;
    }

    private global::Bradavel.Coworker.Pptx.ColorChange colorChange_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ColorChange ColorChange {
      get { return colorChange_; }
      set {
        colorChange_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An object of any other type becomes null through the as cast, so the typed overload
      // returns false.
      return Equals(other as PictureEffect);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PictureEffect other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparing getter values means a cleared optional integer equals one set to 0, even though
      // only the latter appears on the wire.
      if (Type != other.Type) return false;
      if (AlphaModFix != other.AlphaModFix) return false;
      // object.Equals returns true when both sides are null, false when only one is, and otherwise
      // calls the nested message's own Equals.
      if (!object.Equals(Luminance, other.Luminance)) return false;
      if (!object.Equals(Duotone, other.Duotone)) return false;
      if (BiLevelThreshold != other.BiLevelThreshold) return false;
      if (!object.Equals(ColorChange, other.ColorChange)) return false;
      // Unknown fields take part, so two messages with the same known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hash of each present field into a seed of 1. A message with only AlphaModFix = 0
      // gets 1 ^ 0 = 1, the same as one with the field cleared, which keeps the hash consistent
      // with Equals.
      int hash = 1;
      if (Type != global::Bradavel.Coworker.Pptx.PictureEffectType.Unspecified) hash ^= Type.GetHashCode();
      if (HasAlphaModFix) hash ^= AlphaModFix.GetHashCode();
      if (luminance_ != null) hash ^= Luminance.GetHashCode();
      if (duotone_ != null) hash ^= Duotone.GetHashCode();
      if (HasBiLevelThreshold) hash ^= BiLevelThreshold.GetHashCode();
      if (colorChange_ != null) hash ^= ColorChange.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for debugging; the DebuggerDisplay attribute on the class uses
      // this as well.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through the library's buffer path, which ends up calling InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field number. Each raw tag is the field number shifted
      // left three bits plus the wire type, so 8 means field 1 as a varint.
      if (Type != global::Bradavel.Coworker.Pptx.PictureEffectType.Unspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (HasAlphaModFix) {
        output.WriteRawTag(16);
        output.WriteInt32(AlphaModFix);
      }
      if (luminance_ != null) {
        // 26 is field 3 with wire type 2: a length prefix followed by the nested message's bytes.
        output.WriteRawTag(26);
        output.WriteMessage(Luminance);
      }
      if (duotone_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Duotone);
      }
      if (HasBiLevelThreshold) {
        // 40 is field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(BiLevelThreshold);
      }
      if (colorChange_ != null) {
        // 50 is field 6, length-delimited like the other nested messages.
        output.WriteRawTag(50);
        output.WriteMessage(ColorChange);
      }
      if (_unknownFields != null) {
        // Unrecognised fields go after all known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // This has to mirror InternalWriteTo field for field, because the result becomes the length
      // prefix when this message is nested inside another.
      int size = 0;
      if (Type != global::Bradavel.Coworker.Pptx.PictureEffectType.Unspecified) {
        // Every tag in this class fits in one byte because all field numbers are below 16; an enum
        // value of 3 costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasAlphaModFix) {
        // An int32 varint takes one byte for 0 to 127 and two for 128 to 16383. Any negative value
        // takes ten bytes, because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AlphaModFix);
      }
      if (luminance_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Luminance);
      }
      if (duotone_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Duotone);
      }
      if (HasBiLevelThreshold) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BiLevelThreshold);
      }
      if (colorChange_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ColorChange);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PictureEffect other) {
      // Merging null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Scalars from other overwrite this instance only when present there; an Unspecified Type or
      // a cleared integer leaves the current value alone.
      if (other.Type != global::Bradavel.Coworker.Pptx.PictureEffectType.Unspecified) {
        Type = other.Type;
      }
      if (other.HasAlphaModFix) {
        AlphaModFix = other.AlphaModFix;
      }
      if (other.luminance_ != null) {
        // Nested messages are merged field by field, not replaced. An empty instance is created
        // first, so other's values land on top of whatever this one already holds.
        if (luminance_ == null) {
          Luminance = new global::Bradavel.Coworker.Pptx.PictureLuminanceEffect();
        }
        Luminance.MergeFrom(other.Luminance);
      }
      if (other.duotone_ != null) {
        if (duotone_ == null) {
          Duotone = new global::Bradavel.Coworker.Pptx.Duotone();
        }
        Duotone.MergeFrom(other.Duotone);
      }
      if (other.HasBiLevelThreshold) {
        BiLevelThreshold = other.BiLevelThreshold;
      }
      if (other.colorChange_ != null) {
        if (colorChange_ == null) {
          ColorChange = new global::Bradavel.Coworker.Pptx.ColorChange();
        }
        ColorChange.MergeFrom(other.ColorChange);
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Values already held are kept unless the input sets them, since parsing merges into this
      // instance.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited section, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning hands control back to the caller that
        // opened the group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not listed, including a known field number with an unexpected wire type, is
            // stored rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // ReadEnum yields the raw number and the cast does not check it, so numbers
            // PictureEffectType does not name are kept as they are.
            Type = (global::Bradavel.Coworker.Pptx.PictureEffectType) input.ReadEnum();
            break;
          }
          case 16: {
            // Going through the setter sets presence bit 1; if the field appears more than once,
            // the last value wins.
            AlphaModFix = input.ReadInt32();
            break;
          }
          case 26: {
            // If the field repeats in the input, later occurrences merge into the same instance
            // instead of replacing it.
            if (luminance_ == null) {
              Luminance = new global::Bradavel.Coworker.Pptx.PictureLuminanceEffect();
            }
            input.ReadMessage(Luminance);
            break;
          }
          case 34: {
            if (duotone_ == null) {
              Duotone = new global::Bradavel.Coworker.Pptx.Duotone();
            }
            input.ReadMessage(Duotone);
            break;
          }
          case 40: {
            BiLevelThreshold = input.ReadInt32();
            break;
          }
          case 50: {
            if (colorChange_ == null) {
              ColorChange = new global::Bradavel.Coworker.Pptx.ColorChange();
            }
            input.ReadMessage(ColorChange);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Gradient stop.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GradientStop : pb::IMessage<GradientStop>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same role as PictureEffect's parser, producing fresh GradientStop instances.
    /// </summary>
    private static readonly pb::MessageParser<GradientStop> _parser = new pb::MessageParser<GradientStop>(() => new GradientStop());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks Position as set; Color's presence is its non-null reference.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    public static pb::MessageParser<GradientStop> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16, the entry after PictureEffect's 15; it must follow the schema's message order.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GradientStop() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GradientStop(GradientStop other) : this() {
      // Copying the mask keeps an explicit Position of 0 distinct from an unset one in the copy.
      _hasBits0 = other._hasBits0;
      position_ = other.position_;
      // Color is cloned so the copy and the source never share a nested instance.
      color_ = other.color_ != null ? other.color_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GradientStop Clone() {
      return new GradientStop(this);
    }

    private readonly static int PositionDefaultValue = 0;

    private int position_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Position {
      // An unset Position reads as 0, so a stop with no position and one at 0 look alike through
      // the getter; HasPosition tells them apart.
      get { if ((_hasBits0 & 1) != 0) { return position_; } else { return PositionDefaultValue; } }
      set {
        _hasBits0 |= 1;
        position_ = value;
      }
    }
    /// <summary>Gets whether the "position" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPosition {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "position" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPosition() {
      // Only the bit is dropped; position_ is ignored until the setter runs again.
      _hasBits0 &= ~1;
    }

    private global::Bradavel.Coworker.Pptx.Color color_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GradientStop);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GradientStop other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares getter values, so an unset Position and an explicit 0 compare equal.
      if (Position != other.Position) return false;
      if (!object.Equals(Color, other.Color)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // int.GetHashCode returns the value itself, so a stop with only Position = 5 hashes to 1 ^ 5
      // = 4.
      if (HasPosition) hash ^= Position.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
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
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 as a varint; tag 18 below is field 2, length-delimited.
      if (HasPosition) {
        output.WriteRawTag(8);
        output.WriteInt32(Position);
      }
      if (color_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Color);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasPosition) {
        // Position 100000 needs three varint bytes, so this adds 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (color_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GradientStop other) {
      if (other == null) {
        return;
      }
      // Only a present Position overwrites this one, an explicit 0 included.
      if (other.HasPosition) {
        Position = other.Position;
      }
      if (other.color_ != null) {
        // An existing Color is merged into rather than replaced, so its fields that other leaves
        // unset are kept.
        if (color_ == null) {
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches original name")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Returns on an end-group tag so the enclosing group reader can check it.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unrecognised tags are preserved for re-emission instead of being skipped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Sets presence bit 1; a repeated Position field keeps the last value read.
            Position = input.ReadInt32();
            break;
          }
          case 18: {
            // A repeated Color field merges into the instance created for the first occurrence.
            if (color_ == null) {
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(Color);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

/*
 * Defines a Protocol Buffers message with three optional 64-bit integers, an optional string, two
 * optional nested Bevel messages and two optional Color messages, plus the nested Bevel type with
 * two optional integers and a string. Setting a property records presence, either through a bit in
 * _hasBits0 or through a non-null backing field. Serialization reads those presence checks and
 * writes only present fields, in ascending field-number order, then any preserved unknown fields.
 * Parsing walks the input tag by tag and routes each to a property setter or into the
 * unknown-field set. MergeFrom overlays only another instance's present values onto this one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Implements IBufferMessage, so span-based parsing and writing from the Google.Protobuf runtime
  /// go through the two Internal methods below rather than the stream-based ones.
  /// </summary>
  public sealed class Shape3D : pb::IMessage<Shape3D>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared by all callers; its factory creates an empty instance, which parsing then fills
    /// through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<Shape3D> _parser = new pb::MessageParser<Shape3D>(() => new Shape3D());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags for the three integer fields: bit 1 is ZEmu, bit 2 is ExtrusionHeightEmu and
    /// bit 4 is ContourWidthEmu. The string and message fields use null for "unset" instead.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<Shape3D> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this message's entry by index from the file-level reflection descriptor; Bevel's
      // descriptor is reached in turn through this one.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Shape3D() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Shape3D(Shape3D other) : this() {
      // Presence bits are copied along with the raw values, so Has* answers on the copy match the
      // source even for fields that were cleared.
      _hasBits0 = other._hasBits0;
      zEmu_ = other.zEmu_;
      extrusionHeightEmu_ = other.extrusionHeightEmu_;
      contourWidthEmu_ = other.contourWidthEmu_;
      presetMaterial_ = other.presetMaterial_;
      // Sub-messages are cloned rather than shared, so a later change to the copy's BevelTop does
      // not reach the source. Strings are immutable and can be shared.
      bevelTop_ = other.bevelTop_ != null ? other.bevelTop_.Clone() : null;
      bevelBottom_ = other.bevelBottom_ != null ? other.bevelBottom_.Clone() : null;
      extrusionColor_ = other.extrusionColor_ != null ? other.extrusionColor_.Clone() : null;
      contourColor_ = other.contourColor_ != null ? other.contourColor_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Shape3D Clone() {
      return new Shape3D(this);
    }

    /// <summary>Field number for the "z_emu" field.</summary>
    public const int ZEmuFieldNumber = 1;
    /// <summary>
    /// Returned by the getter whenever bit 1 is clear.
    /// </summary>
    private readonly static long ZEmuDefaultValue = 0L;

    private long zEmu_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long ZEmu {
      // After ClearZEmu the old number stays in zEmu_ but is hidden here, because only the bit is
      // checked.
      get { if ((_hasBits0 & 1) != 0) { return zEmu_; } else { return ZEmuDefaultValue; } }
      set {
        // Any assignment marks the field present, even 0. With ZEmu = 0 the message still writes
        // the two bytes 08 00, while an unset field writes nothing.
        _hasBits0 |= 1;
        zEmu_ = value;
      }
    }
    /// <summary>Gets whether the "z_emu" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasZEmu {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "z_emu" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearZEmu() {
      // Clears only bit 1; the other two bits keep their state.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "extrusion_height_emu" field.</summary>
    public const int ExtrusionHeightEmuFieldNumber = 2;
    private readonly static long ExtrusionHeightEmuDefaultValue = 0L;

    private long extrusionHeightEmu_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long ExtrusionHeightEmu {
      // Same scheme as ZEmu, using bit 2.
      get { if ((_hasBits0 & 2) != 0) { return extrusionHeightEmu_; } else { return ExtrusionHeightEmuDefaultValue; } }
      set {
        _hasBits0 |= 2;
        extrusionHeightEmu_ = value;
      }
    }
    /// <summary>Gets whether the "extrusion_height_emu" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasExtrusionHeightEmu {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "extrusion_height_emu" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearExtrusionHeightEmu() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "contour_width_emu" field.</summary>
    public const int ContourWidthEmuFieldNumber = 3;
    private readonly static long ContourWidthEmuDefaultValue = 0L;

    private long contourWidthEmu_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long ContourWidthEmu {
      // Same scheme as ZEmu, using bit 4.
      get { if ((_hasBits0 & 4) != 0) { return contourWidthEmu_; } else { return ContourWidthEmuDefaultValue; } }
      set {
        _hasBits0 |= 4;
        contourWidthEmu_ = value;
      }
    }
    /// <summary>Gets whether the "contour_width_emu" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasContourWidthEmu {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "contour_width_emu" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearContourWidthEmu() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "preset_material" field.</summary>
    public const int PresetMaterialFieldNumber = 4;
    private readonly static string PresetMaterialDefaultValue = "";

    private string presetMaterial_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string PresetMaterial {
      // A null backing field means "unset", and the getter then reports the empty-string default.
      get { return presetMaterial_ ?? PresetMaterialDefaultValue; }
      set {
        // Assigning null throws ArgumentNullException; ClearPresetMaterial is the way to unset.
        // Assigning "" counts as set and is serialized.
        presetMaterial_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "preset_material" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasPresetMaterial {
      get { return presetMaterial_ != null; }
    }
    /// <summary>Clears the value of the "preset_material" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearPresetMaterial() {
      presetMaterial_ = null;
    }

    /// <summary>Field number for the "bevel_top" field.</summary>
    public const int BevelTopFieldNumber = 5;
    /// <summary>
    /// Message fields have no Has or Clear members: null means absent, and assigning null through
    /// the setter removes the field.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel bevelTop_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel BevelTop {
      get { return bevelTop_; }
      set {
        bevelTop_ = value;
      }
    }

    /// <summary>Field number for the "bevel_bottom" field.</summary>
    public const int BevelBottomFieldNumber = 6;
    private global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel bevelBottom_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel BevelBottom {
      get { return bevelBottom_; }
      set {
        bevelBottom_ = value;
      }
    }

    /// <summary>Field number for the "extrusion_color" field.</summary>
    public const int ExtrusionColorFieldNumber = 7;
    private global::Bradavel.Coworker.Pptx.Color extrusionColor_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Color ExtrusionColor {
      get { return extrusionColor_; }
      set {
        extrusionColor_ = value;
      }
    }

    /// <summary>Field number for the "contour_color" field.</summary>
    public const int ContourColorFieldNumber = 8;
    private global::Bradavel.Coworker.Pptx.Color contourColor_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Color ContourColor {
      get { return contourColor_; }
      set {
        contourColor_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any object that is not a Shape3D, and the typed overload then
      // returns false.
      return Equals(other as Shape3D);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(Shape3D other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared through their getters, so an unset field and one explicitly set to
      // its default compare equal.
      if (ZEmu != other.ZEmu) return false;
      if (ExtrusionHeightEmu != other.ExtrusionHeightEmu) return false;
      if (ContourWidthEmu != other.ContourWidthEmu) return false;
      if (PresetMaterial != other.PresetMaterial) return false;
      // object.Equals treats two nulls as equal and a single null as unequal; otherwise it defers
      // to the sub-message's own Equals.
      if (!object.Equals(BevelTop, other.BevelTop)) return false;
      if (!object.Equals(BevelBottom, other.BevelBottom)) return false;
      if (!object.Equals(ExtrusionColor, other.ExtrusionColor)) return false;
      if (!object.Equals(ContourColor, other.ContourColor)) return false;
      // Unknown fields kept from parsing must match as well.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in a hash only for fields that are present, with null unknown fields
      // skipped.
      int hash = 1;
      if (HasZEmu) hash ^= ZEmu.GetHashCode();
      if (HasExtrusionHeightEmu) hash ^= ExtrusionHeightEmu.GetHashCode();
      if (HasContourWidthEmu) hash ^= ContourWidthEmu.GetHashCode();
      if (HasPresetMaterial) hash ^= PresetMaterial.GetHashCode();
      if (bevelTop_ != null) hash ^= BevelTop.GetHashCode();
      if (bevelBottom_ != null) hash ^= BevelBottom.GetHashCode();
      if (extrusionColor_ != null) hash ^= ExtrusionColor.GetHashCode();
      if (contourColor_ != null) hash ^= ContourColor.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON text for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The runtime routes this through InternalWriteTo.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits, OR'd with the wire type. For field 1
      // as a varint that gives 1<<3|0 = 8.
      if (HasZEmu) {
        output.WriteRawTag(8);
        output.WriteInt64(ZEmu);
      }
      if (HasExtrusionHeightEmu) {
        output.WriteRawTag(16);
        output.WriteInt64(ExtrusionHeightEmu);
      }
      if (HasContourWidthEmu) {
        output.WriteRawTag(24);
        output.WriteInt64(ContourWidthEmu);
      }
      if (HasPresetMaterial) {
        // 34 is 4<<3|2: field 4, length-delimited. WriteString emits the UTF-8 byte length and
        // then the bytes.
        output.WriteRawTag(34);
        output.WriteString(PresetMaterial);
      }
      if (bevelTop_ != null) {
        // 42 is 5<<3|2. WriteMessage writes the sub-message's size first, then its fields.
        output.WriteRawTag(42);
        output.WriteMessage(BevelTop);
      }
      if (bevelBottom_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(BevelBottom);
      }
      if (extrusionColor_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(ExtrusionColor);
      }
      if (contourColor_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ContourColor);
      }
      // Written after the known fields, so tags this type does not recognise survive a
      // parse-and-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, because the length prefix written for this
      // message inside an enclosing one comes from here.
      int size = 0;
      if (HasZEmu) {
        // One byte covers the tag because every field number here is at most 15. For example, ZEmu
        // = 300 takes 1 + 2 = 3 bytes, and any negative value takes 1 + 10 as a varint.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ZEmu);
      }
      if (HasExtrusionHeightEmu) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExtrusionHeightEmu);
      }
      if (HasContourWidthEmu) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ContourWidthEmu);
      }
      if (HasPresetMaterial) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PresetMaterial);
      }
      if (bevelTop_ != null) {
        // ComputeMessageSize counts the nested length prefix as well as the nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BevelTop);
      }
      if (bevelBottom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BevelBottom);
      }
      if (extrusionColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExtrusionColor);
      }
      if (contourColor_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContourColor);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Shape3D other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Only fields present in the source overwrite; absent ones leave this instance's values and
      // presence bits untouched.
      if (other.HasZEmu) {
        ZEmu = other.ZEmu;
      }
      if (other.HasExtrusionHeightEmu) {
        ExtrusionHeightEmu = other.ExtrusionHeightEmu;
      }
      if (other.HasContourWidthEmu) {
        ContourWidthEmu = other.ContourWidthEmu;
      }
      if (other.HasPresetMaterial) {
        PresetMaterial = other.PresetMaterial;
      }
      // Sub-messages are merged field by field rather than replaced, and an empty one is created
      // first if needed. If this BevelTop has WidthEmu 5 and the source's has only HeightEmu 7,
      // the result has both.
      if (other.bevelTop_ != null) {
        if (bevelTop_ == null) {
          BevelTop = new global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel();
        }
        BevelTop.MergeFrom(other.BevelTop);
      }
      if (other.bevelBottom_ != null) {
        if (bevelBottom_ == null) {
          BevelBottom = new global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel();
        }
        BevelBottom.MergeFrom(other.BevelBottom);
      }
      if (other.extrusionColor_ != null) {
        if (extrusionColor_ == null) {
          ExtrusionColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        ExtrusionColor.MergeFrom(other.ExtrusionColor);
      }
      if (other.contourColor_ != null) {
        if (contourColor_ == null) {
          ContourColor = new global::Bradavel.Coworker.Pptx.Color();
        }
        ContourColor.MergeFrom(other.ContourColor);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The runtime routes this through InternalMergeFrom, which adds to existing values and does
      // not reset the instance first.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits are the wire type. Returning on an end-group tag hands control back to
      // whatever is parsing the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // This also catches a known field number that arrives with an unexpected wire type.
            // Tag 10 is field 1 length-delimited, not 8, so it is stored as unknown instead of
            // being read into ZEmu.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the same scalar tag appears more than once, the last value read wins.
            ZEmu = input.ReadInt64();
            break;
          }
          case 16: {
            ExtrusionHeightEmu = input.ReadInt64();
            break;
          }
          case 24: {
            ContourWidthEmu = input.ReadInt64();
            break;
          }
          case 34: {
            PresetMaterial = input.ReadString();
            break;
          }
          case 42: {
            // A message field that appears more than once is merged into the same instance,
            // matching MergeFrom's behaviour.
            if (bevelTop_ == null) {
              BevelTop = new global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel();
            }
            input.ReadMessage(BevelTop);
            break;
          }
          case 50: {
            if (bevelBottom_ == null) {
              BevelBottom = new global::Bradavel.Coworker.Pptx.Shape3D.Types.Bevel();
            }
            input.ReadMessage(BevelBottom);
            break;
          }
          case 58: {
            if (extrusionColor_ == null) {
              ExtrusionColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(ExtrusionColor);
            break;
          }
          case 66: {
            if (contourColor_ == null) {
              ContourColor = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(ContourColor);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Shape3D message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Nested message with two optional 64-bit integers and an optional string, using the same
      /// presence and serialization scheme as its parent.
      /// </summary>
      public sealed class Bevel : pb::IMessage<Bevel>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<Bevel> _parser = new pb::MessageParser<Bevel>(() => new Bevel());
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Bit 1 is WidthEmu and bit 2 is HeightEmu; Preset uses null for "unset".
        /// </summary>
        private int _hasBits0;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<Bevel> Parser { get { return _parser; } }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Reached through the parent's descriptor, as its first nested type.
          get { return global::Bradavel.Coworker.Pptx.Shape3D.Descriptor.NestedTypes[0]; }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Bevel() {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Bevel(Bevel other) : this() {
          // Every field is a value type or an immutable string, so copying the fields gives an
          // independent instance. Only the unknown fields need a clone.
          _hasBits0 = other._hasBits0;
          widthEmu_ = other.widthEmu_;
          heightEmu_ = other.heightEmu_;
          preset_ = other.preset_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Bevel Clone() {
          return new Bevel(this);
        }

        /// <summary>Field number for the "width_emu" field.</summary>
        public const int WidthEmuFieldNumber = 1;
        private readonly static long WidthEmuDefaultValue = 0L;

        private long widthEmu_;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public long WidthEmu {
          // A value stored before ClearWidthEmu stays in widthEmu_ but is not returned here.
          get { if ((_hasBits0 & 1) != 0) { return widthEmu_; } else { return WidthEmuDefaultValue; } }
          set {
            _hasBits0 |= 1;
            widthEmu_ = value;
          }
        }
        /// <summary>Gets whether the "width_emu" field is set</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool HasWidthEmu {
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "width_emu" field</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void ClearWidthEmu() {
          _hasBits0 &= ~1;
        }

        /// <summary>Field number for the "height_emu" field.</summary>
        public const int HeightEmuFieldNumber = 2;
        private readonly static long HeightEmuDefaultValue = 0L;

        private long heightEmu_;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public long HeightEmu {
          get { if ((_hasBits0 & 2) != 0) { return heightEmu_; } else { return HeightEmuDefaultValue; } }
          set {
            // Marks HeightEmu present even when the value is 0, so it is serialized.
            _hasBits0 |= 2;
            heightEmu_ = value;
          }
        }
        /// <summary>Gets whether the "height_emu" field is set</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool HasHeightEmu {
          get { return (_hasBits0 & 2) != 0; }
        }
        /// <summary>Clears the value of the "height_emu" field</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void ClearHeightEmu() {
          _hasBits0 &= ~2;
        }

        /// <summary>Field number for the "preset" field.</summary>
        public const int PresetFieldNumber = 3;
        private readonly static string PresetDefaultValue = "";

        private string preset_;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public string Preset {
          get { return preset_ ?? PresetDefaultValue; }
          set {
            // Assigning null throws; ClearPreset is the way to unset. Assigning "" counts as set.
            preset_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "preset" field is set</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool HasPreset {
          get { return preset_ != null; }
        }
        /// <summary>Clears the value of the "preset" field</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void ClearPreset() {
          preset_ = null;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Bevel);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(Bevel other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compared through getters, so unset and explicit-default values compare equal.
          if (WidthEmu != other.WidthEmu) return false;
          if (HeightEmu != other.HeightEmu) return false;
          if (Preset != other.Preset) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // Only present fields and non-null unknown fields are mixed into the hash.
          int hash = 1;
          if (HasWidthEmu) hash ^= WidthEmu.GetHashCode();
          if (HasHeightEmu) hash ^= HeightEmu.GetHashCode();
          if (HasPreset) hash ^= Preset.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (HasWidthEmu) {
            output.WriteRawTag(8);
            output.WriteInt64(WidthEmu);
          }
          if (HasHeightEmu) {
            output.WriteRawTag(16);
            output.WriteInt64(HeightEmu);
          }
          if (HasPreset) {
            // 26 is 3<<3|2: field 3, length-delimited, so the same wire type as the parent's
            // PresetMaterial but with a different field number.
            output.WriteRawTag(26);
            output.WriteString(Preset);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          // Mirrors InternalWriteTo: one tag byte plus the encoded value for each present field.
          int size = 0;
          if (HasWidthEmu) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(WidthEmu);
          }
          if (HasHeightEmu) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(HeightEmu);
          }
          if (HasPreset) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Preset);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(Bevel other) {
          // A null source is a no-op; present fields in the source overwrite those here.
          if (other == null) {
            return;
          }
          if (other.HasWidthEmu) {
            WidthEmu = other.WidthEmu;
          }
          if (other.HasHeightEmu) {
            HeightEmu = other.HeightEmu;
          }
          if (other.HasPreset) {
            Preset = other.Preset;
          }
          // Unknown fields from both sides are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Stops when ReadTag returns 0 at the end of input; an end-group tag returns early.
          while ((tag = input.ReadTag()) != 0) {
          if ((tag & 7) == 4) {
            // Abort on any end group tag.
            return;
          }
          switch(tag) {
              default:
                // Unrecognised tags, including known numbers with the wrong wire type, are kept
                // for re-serialization.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                WidthEmu = input.ReadInt64();
                break;
              }
              case 16: {
                HeightEmu = input.ReadInt64();
                break;
              }
              case 26: {
                // The last occurrence in the input wins, and it marks Preset as set even when
                // empty.
                Preset = input.ReadString();
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

}

#endregion Designer generated code

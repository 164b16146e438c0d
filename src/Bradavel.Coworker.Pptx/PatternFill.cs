/*
 * Holds a pattern fill as a protocol buffers message with three fields: an enum pattern kind, a
 * nested Color message and an optional Preset string. Reading goes from Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom. Writing goes from WriteTo into
 * InternalWriteTo, and CalculateSize must count exactly the bytes InternalWriteTo emits. Each
 * field tracks presence its own way: PatternType counts as absent when zero, Color when its
 * reference is null, and Preset when its backing string is null. Tags the code does not handle are
 * kept in _unknownFields, so a read-then-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Implements IBufferMessage, so the library's buffer-based reader and writer can call the
  /// explicit InternalMergeFrom and InternalWriteTo members below.
  /// </summary>
  public sealed class PatternFill : pb::IMessage<PatternFill>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all parses. Its factory yields an empty PatternFill, which the
    /// parser then fills through MergeFrom, so every parsed message starts from defaults.
    /// </summary>
    private static readonly pb::MessageParser<PatternFill> _parser = new pb::MessageParser<PatternFill>(() => new PatternFill());
    /// <summary>
    /// Stays null until an unhandled tag arrives in InternalMergeFrom or MergeFrom copies unknown
    /// fields in. Each use below either checks for null or passes the value to a static
    /// UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static pb::MessageParser<PatternFill> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static pbr::MessageDescriptor Descriptor {
      // Reads entry 10 of the message types listed by UtilsReflection.Descriptor. Reflection-based
      // tools, such as the JsonFormatter used in ToString, take field names and numbers from it.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PatternFill() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PatternFill(PatternFill other) : this() {
      // The enum and string are copied as values. The nested Color goes through its Clone method
      // instead of sharing the reference, and a null Color stays null.
      patternType_ = other.patternType_;
      color_ = other.color_ != null ? other.color_.Clone() : null;
      preset_ = other.preset_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public PatternFill Clone() {
      return new PatternFill(this);
    }

    /// <summary>Field number for the "pattern_type" field.</summary>
    public const int PatternTypeFieldNumber = 1;
    /// <summary>
    /// Zero (Unspecified) doubles as the unset state because there is no presence flag. A zero
    /// value is never written and never hashed, and MergeFrom never copies it over another value.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.PatternFill.Types.PatternType patternType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public global::Bradavel.Coworker.Pptx.PatternFill.Types.PatternType PatternType {
      get { return patternType_; }
      set {
        patternType_ = value;
      }
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 3;
    /// <summary>
    /// Null means absent. The setter also accepts null, which drops the field from output, since
    /// InternalWriteTo and CalculateSize test color_ against null.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color color_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    /// <summary>Field number for the "preset" field.</summary>
    public const int PresetFieldNumber = 4;
    private readonly static string PresetDefaultValue = "";

    private string preset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public string Preset {
      // Substitutes PresetDefaultValue for an unset field, so callers never get null. HasPreset
      // inspects the raw field instead.
      get { return preset_ ?? PresetDefaultValue; }
      set {
        // Null is refused here; use ClearPreset to return the field to the unset state.
        preset_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "preset" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool HasPreset {
      get { return preset_ != null; }
    }
    /// <summary>Clears the value of the "preset" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void ClearPreset() {
      preset_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override bool Equals(object other) {
      // A null or non-PatternFill argument becomes null through 'as', and the typed overload
      // answers null with false.
      return Equals(other as PatternFill);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public bool Equals(PatternFill other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Preset is compared through its getter, so an unset Preset equals one explicitly set to the
      // default value. Color goes through object.Equals, so two null Colors match, but a null
      // Color never matches a non-null one.
      if (PatternType != other.PatternType) return false;
      if (!object.Equals(Color, other.Color)) return false;
      if (Preset != other.Preset) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that would be written. A message with every field
      // unset and no unknown fields therefore hashes to 1.
      int hash = 1;
      if (PatternType != 0) hash ^= PatternType.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
      if (HasPreset) hash ^= Preset.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public override string ToString() {
      // Returns a JSON rendering meant for logs and debugging, not for exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into the explicit InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, with each tag byte equal to (field number << 3)
      // | wire type. 8 is field 1 as a varint, 26 is field 3 length-delimited (3 << 3 = 24, plus
      // 2), and 34 is field 4 length-delimited.
      if (PatternType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) PatternType);
      }
      if (color_ != null) {
        output.WriteRawTag(26);
        // WriteMessage puts the nested Color's byte length before its bytes.
        output.WriteMessage(Color);
      }
      if (HasPreset) {
        output.WriteRawTag(34);
        output.WriteString(Preset);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public int CalculateSize() {
      // Each known field adds 1 byte for its tag plus its payload. For example, PatternType Solid
      // (2) adds 1 + 1 = 2, and a Preset of three ASCII characters adds 1 + (1 length byte + 3) =
      // 5.
      int size = 0;
      if (PatternType != 0) {
        // Enums are encoded as int32 varints, so a negative value cast into the enum costs 10
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PatternType);
      }
      if (color_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (HasPreset) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Preset);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void MergeFrom(PatternFill other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      if (other.PatternType != 0) {
        PatternType = other.PatternType;
      }
      // The source's Color is merged field by field into this message's Color instead of replacing
      // it. An empty Color is created first when this message has none.
      if (other.color_ != null) {
        if (color_ == null) {
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      if (other.HasPreset) {
        Preset = other.Preset;
      }
      // Adds the source's unknown fields to this message's set; the helper returns the set to
      // store back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom. Values already present stay unless the input
      // overrides them, so calling this on a used instance merges rather than resets.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0)
      {
      // The low three bits of a tag hold the wire type, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case is stored as an unknown field instead of being dropped. This
            // includes a known field number that arrives with an unexpected wire type, such as
            // field 1 with tag 10.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // ReadEnum yields the raw int. The cast keeps values outside the declared PatternType
            // members as they are.
            PatternType = (global::Bradavel.Coworker.Pptx.PatternFill.Types.PatternType) input.ReadEnum();
            break;
          }
          case 26: {
            // A repeated field 3 merges into the Color already present instead of replacing it,
            // matching how MergeFrom(PatternFill) treats the nested message.
            if (color_ == null) {
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(Color);
            break;
          }
          case 34: {
            // A later field 4 replaces an earlier one, since the setter simply overwrites.
            Preset = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PatternFill message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    public static class Types {
      /// <summary>
      /// OriginalName records the name that reflection-based formatters use for each value. Value 0
      /// is the unset value that InternalWriteTo skips.
      /// </summary>
      public enum PatternType {
        [pbr::OriginalName("PATTERN_TYPE_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("PATTERN_TYPE_NONE")] None = 1,
        [pbr::OriginalName("PATTERN_TYPE_SOLID")] Solid = 2,
        [pbr::OriginalName("PATTERN_TYPE_MEDIUM_GRAY")] MediumGray = 3,
        [pbr::OriginalName("PATTERN_TYPE_DARK_GRAY")] DarkGray = 4,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_GRAY")] LightGray = 5,
        [pbr::OriginalName("PATTERN_TYPE_DARK_HORIZONTAL")] DarkHorizontal = 6,
        [pbr::OriginalName("PATTERN_TYPE_DARK_VERTICAL")] DarkVertical = 7,
        [pbr::OriginalName("PATTERN_TYPE_DARK_DOWN")] DarkDown = 8,
        [pbr::OriginalName("PATTERN_TYPE_DARK_UP")] DarkUp = 9,
        [pbr::OriginalName("PATTERN_TYPE_DARK_GRID")] DarkGrid = 10,
        [pbr::OriginalName("PATTERN_TYPE_DARK_TRELLIS")] DarkTrellis = 11,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_HORIZONTAL")] LightHorizontal = 12,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_VERTICAL")] LightVertical = 13,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_DOWN")] LightDown = 14,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_UP")] LightUp = 15,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_GRID")] LightGrid = 16,
        [pbr::OriginalName("PATTERN_TYPE_LIGHT_TRELLIS")] LightTrellis = 17,
        [pbr::OriginalName("PATTERN_TYPE_GRAY125")] Gray125 = 18,
        [pbr::OriginalName("PATTERN_TYPE_GRAY0625")] Gray0625 = 19,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_5")] Percent5 = 20,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_10")] Percent10 = 21,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_20")] Percent20 = 22,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_25")] Percent25 = 23,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_30")] Percent30 = 24,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_40")] Percent40 = 25,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_50")] Percent50 = 26,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_60")] Percent60 = 27,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_70")] Percent70 = 28,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_75")] Percent75 = 29,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_80")] Percent80 = 30,
        [pbr::OriginalName("PATTERN_TYPE_PERCENT_90")] Percent90 = 31,
        [pbr::OriginalName("PATTERN_TYPE_HORIZONTAL")] Horizontal = 32,
        [pbr::OriginalName("PATTERN_TYPE_VERTICAL")] Vertical = 33,
        [pbr::OriginalName("PATTERN_TYPE_NARROW_HORIZONTAL")] NarrowHorizontal = 34,
        [pbr::OriginalName("PATTERN_TYPE_NARROW_VERTICAL")] NarrowVertical = 35,
        [pbr::OriginalName("PATTERN_TYPE_DASHED_HORIZONTAL")] DashedHorizontal = 36,
        [pbr::OriginalName("PATTERN_TYPE_DASHED_VERTICAL")] DashedVertical = 37,
        [pbr::OriginalName("PATTERN_TYPE_CROSS")] Cross = 38,
        [pbr::OriginalName("PATTERN_TYPE_LARGE_GRID")] LargeGrid = 39,
        [pbr::OriginalName("PATTERN_TYPE_SMALL_GRID")] SmallGrid = 40,
        [pbr::OriginalName("PATTERN_TYPE_DOT_GRID")] DotGrid = 41,
        [pbr::OriginalName("PATTERN_TYPE_DOWNWARD_DIAGONAL")] DownwardDiagonal = 42,
        [pbr::OriginalName("PATTERN_TYPE_UPWARD_DIAGONAL")] UpwardDiagonal = 43,
        [pbr::OriginalName("PATTERN_TYPE_WIDE_DOWNWARD_DIAGONAL")] WideDownwardDiagonal = 44,
        [pbr::OriginalName("PATTERN_TYPE_WIDE_UPWARD_DIAGONAL")] WideUpwardDiagonal = 45,
        [pbr::OriginalName("PATTERN_TYPE_DASHED_DOWNWARD_DIAGONAL")] DashedDownwardDiagonal = 46,
        [pbr::OriginalName("PATTERN_TYPE_DASHED_UPWARD_DIAGONAL")] DashedUpwardDiagonal = 47,
        [pbr::OriginalName("PATTERN_TYPE_DIAGONAL_CROSS")] DiagonalCross = 48,
        [pbr::OriginalName("PATTERN_TYPE_SMALL_CHECK")] SmallCheck = 49,
        [pbr::OriginalName("PATTERN_TYPE_LARGE_CHECK")] LargeCheck = 50,
        [pbr::OriginalName("PATTERN_TYPE_SMALL_CONFETTI")] SmallConfetti = 51,
        [pbr::OriginalName("PATTERN_TYPE_LARGE_CONFETTI")] LargeConfetti = 52,
        [pbr::OriginalName("PATTERN_TYPE_HORIZONTAL_BRICK")] HorizontalBrick = 53,
        [pbr::OriginalName("PATTERN_TYPE_DIAGONAL_BRICK")] DiagonalBrick = 54,
        [pbr::OriginalName("PATTERN_TYPE_SOLID_DIAMOND")] SolidDiamond = 55,
        [pbr::OriginalName("PATTERN_TYPE_OPEN_DIAMOND")] OpenDiamond = 56,
        [pbr::OriginalName("PATTERN_TYPE_DOTTED_DIAMOND")] DottedDiamond = 57,
        [pbr::OriginalName("PATTERN_TYPE_PLAID")] Plaid = 58,
        [pbr::OriginalName("PATTERN_TYPE_SPHERE")] Sphere = 59,
        [pbr::OriginalName("PATTERN_TYPE_WEAVE")] Weave = 60,
        [pbr::OriginalName("PATTERN_TYPE_DIVOT")] Divot = 61,
        [pbr::OriginalName("PATTERN_TYPE_SHINGLE")] Shingle = 62,
        [pbr::OriginalName("PATTERN_TYPE_WAVE")] Wave = 63,
        [pbr::OriginalName("PATTERN_TYPE_TRELLIS")] Trellis = 64,
        [pbr::OriginalName("PATTERN_TYPE_ZIG_ZAG")] ZigZag = 65,
      }

    }
    #endregion

  }

}

#endregion Designer generated code

/*
 * Holds the text-formatting settings for a math node as a Google.Protobuf message with explicit
 * presence for every field: bold, italic, size, typeface, language, fill, alphabet variant, and
 * the normal-text and literal flags. Presence is tracked two ways. The bool, int and enum fields
 * share the bit mask _hasBits0, while the string and Fill fields count as present when their
 * backing reference is non-null. The Has* checks decide what InternalWriteTo and CalculateSize
 * emit and what MergeFrom copies, so a field set to its default value is still written and still
 * overrides on merge, while a cleared field is skipped. Parsing goes through InternalMergeFrom,
 * which keeps unrecognised fields in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Text style for a math zone or math leaf. Typeface and size are resolved
  /// from this node's own local:math/local:mRPr first, then walking up the
  /// parent chain (until a zone/formula is reached, then to the theme).
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class MathStyle : pb::IMessage<MathStyle>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MathStyle> _parser = new pb::MessageParser<MathStyle>(() => new MathStyle());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits are 1 bold, 2 italic, 4 font size, 8 variant, 16 normal text and 32 literal. A
    /// set bit means the field was assigned or parsed, and each value field is read only while its
    /// bit is on.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MathStyle> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 must match this message's position among the math descriptor's top-level messages.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "bold" field.</summary>
    public const int BoldFieldNumber = 1;
    private static readonly bool BoldDefaultValue = false;

    private bool bold_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Bold {
      // With bit 1 off, the getter returns false no matter what bold_ holds, so a cleared value
      // behaves as unset.
      get { if ((_hasBits0 & 1) != 0) { return bold_; } else { return BoldDefaultValue; } }
      set {
        // Assigning marks the field present even when the value is false, so an explicit false is
        // serialized and overrides a true during MergeFrom.
        _hasBits0 |= 1;
        bold_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasBold {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearBold() {
      // Only the presence bit is cleared; bold_ keeps its old value, but the getter hides it until
      // the next assignment.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "italic" field.</summary>
    public const int ItalicFieldNumber = 2;
    private static readonly bool ItalicDefaultValue = false;

    private bool italic_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Italic {
      get { if ((_hasBits0 & 2) != 0) { return italic_; } else { return ItalicDefaultValue; } }
      set {
        _hasBits0 |= 2;
        italic_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasItalic {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearItalic() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "font_size" field.</summary>
    public const int FontSizeFieldNumber = 3;
    private static readonly int FontSizeDefaultValue = 0;

    private int fontSize_;
    /// <summary>
    /// Size in hundredths of a point (OOXML native)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int FontSize {
      // Reads 0 when unset, which a caller can only tell apart from an explicit 0 through
      // HasFontSize; for example, 1800 means 18 pt.
      get { if ((_hasBits0 & 4) != 0) { return fontSize_; } else { return FontSizeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        fontSize_ = value;
      }
    }
    /// <summary>
    /// Gets whether the "font_size" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasFontSize {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>
    /// Clears the value of the "font_size" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearFontSize() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "typeface" field.</summary>
    public const int TypefaceFieldNumber = 4;
    private static readonly string TypefaceDefaultValue = "";

    private string typeface_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Typeface {
      // Presence is the null check on typeface_ rather than a bit, so an unset typeface reads as
      // an empty string.
      get { return typeface_ ?? TypefaceDefaultValue; }
      set {
        // Assigning null throws ArgumentNullException, so ClearTypeface is the way to unset the
        // field. Assigning an empty string makes the field present, and it is then serialized.
        typeface_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>
    /// Gets whether the "typeface" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasTypeface {
      get { return typeface_ != null; }
    }
    /// <summary>
    /// Clears the value of the "typeface" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearTypeface() {
      typeface_ = null;
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 5;
    private static readonly string LanguageDefaultValue = "";

    private string language_;
    /// <summary>
    /// Script/language tag (OOXML lang, e.g. ar-SA) used for per-run script
    /// font selection (localeTypefaces slot), e.g. for Arabic letters and for
    /// forced-feature access (arabicPassthrough=&apos;rlig calt liga&apos;)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Language {
      get { return language_ ?? LanguageDefaultValue; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>
    /// Gets whether the "language" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasLanguage {
      get { return language_ != null; }
    }
    /// <summary>
    /// Clears the value of the "language" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearLanguage() {
      language_ = null;
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 6;
    /// <summary>
    /// Has no presence bit and no default instance: a null fill_ means absent and the getter
    /// returns null. The setter accepts null, which clears the field.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "variant" field.</summary>
    public const int VariantFieldNumber = 7;
    private static readonly global::Bradavel.Coworker.Pptx.MathVariant VariantDefaultValue = global::Bradavel.Coworker.Pptx.MathVariant.Unspecified;

    private global::Bradavel.Coworker.Pptx.MathVariant variant_;
    /// <summary>
    /// Math-alphabet variant (serif/sans/script/fraktur/double-struck/...),
    /// conventionally derived from the Unicode math-alphanumeric codeblock a
    /// symbol was written in (see the math glyph-lookup table), independent
    /// of this node's bold/italic flags
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathVariant Variant {
      // Unset reads as MathVariant.Unspecified, which only HasVariant distinguishes from an
      // explicitly set Unspecified.
      get { if ((_hasBits0 & 8) != 0) { return variant_; } else { return VariantDefaultValue; } }
      set {
        _hasBits0 |= 8;
        variant_ = value;
      }
    }
    /// <summary>
    /// Gets whether the "variant" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasVariant {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>
    /// Clears the value of the "variant" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearVariant() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "normal_text" field.</summary>
    public const int NormalTextFieldNumber = 8;
    private static readonly bool NormalTextDefaultValue = false;

    private bool normalText_;
    /// <summary>
    /// If true, glyph lookup/substitution is suppressed entirely: the raw
    /// string is rendered verbatim with the theme's default font (m:nor)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool NormalText {
      get { if ((_hasBits0 & 16) != 0) { return normalText_; } else { return NormalTextDefaultValue; } }
      set {
        _hasBits0 |= 16;
        normalText_ = value;
      }
    }
    /// <summary>
    /// Gets whether the "normal_text" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasNormalText {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>
    /// Clears the value of the "normal_text" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearNormalText() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "literal" field.</summary>
    public const int LiteralFieldNumber = 9;
    private static readonly bool LiteralDefaultValue = false;

    private bool literal_;
    /// <summary>
    /// If true, individual words are not split apart and fonted independently
    /// (local:sty=&apos;lit&apos;): a single spacing convention, e.g. for a unit string
    /// eg. &quot;180 cd&quot; kept as one run
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Literal {
      get { if ((_hasBits0 & 32) != 0) { return literal_; } else { return LiteralDefaultValue; } }
      set {
        _hasBits0 |= 32;
        literal_ = value;
      }
    }
    /// <summary>
    /// Gets whether the "literal" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasLiteral {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>
    /// Clears the value of the "literal" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearLiteral() {
      _hasBits0 &= ~32;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathStyle() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathStyle(MathStyle other) : this() {
      // Copying _hasBits0 along with the values keeps the copy's presence identical, including
      // fields that were cleared after being set.
      _hasBits0 = other._hasBits0;
      bold_ = other.bold_;
      italic_ = other.italic_;
      fontSize_ = other.fontSize_;
      typeface_ = other.typeface_;
      language_ = other.language_;
      // Fill is cloned so the two styles do not share one Fill object; the strings are shared,
      // which is harmless because strings are immutable.
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      variant_ = other.variant_;
      normalText_ = other.normalText_;
      literal_ = other.literal_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathStyle Clone() {
      return new MathStyle(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathStyle);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MathStyle other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison uses the getters, so each field is compared by the value it reads as. Fill is
      // compared through object.Equals, which also handles nulls on either side.
      if (Bold != other.Bold) return false;
      if (Italic != other.Italic) return false;
      if (FontSize != other.FontSize) return false;
      if (Typeface != other.Typeface) return false;
      if (Language != other.Language) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (Variant != other.Variant) return false;
      if (NormalText != other.NormalText) return false;
      if (Literal != other.Literal) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only present fields contribute, each XORed into a seed of 1, so an all-unset style with no
      // unknown fields hashes to 1.
      if (HasBold) hash ^= Bold.GetHashCode();
      if (HasItalic) hash ^= Italic.GetHashCode();
      if (HasFontSize) hash ^= FontSize.GetHashCode();
      if (HasTypeface) hash ^= Typeface.GetHashCode();
      if (HasLanguage) hash ^= Language.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (HasVariant) hash ^= Variant.GetHashCode();
      if (HasNormalText) hash ^= NormalText.GetHashCode();
      if (HasLiteral) hash ^= Literal.GetHashCode();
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
      // Fields are written in ascending field-number order, each only when present, with unknown
      // fields last.
      if (HasBold) {
        // A wire tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, and
        // likewise 16, 24, 56, 64 and 72 are fields 2, 3, 7, 8 and 9.
        output.WriteRawTag(8);
        output.WriteBool(Bold);
      }
      if (HasItalic) {
        output.WriteRawTag(16);
        output.WriteBool(Italic);
      }
      if (HasFontSize) {
        output.WriteRawTag(24);
        output.WriteInt32(FontSize);
      }
      if (HasTypeface) {
        // 34 is field 4 with wire type 2 (4*8+2), a length-prefixed string; 42 and 50 below are
        // fields 5 and 6 in the same form.
        output.WriteRawTag(34);
        output.WriteString(Typeface);
      }
      if (HasLanguage) {
        output.WriteRawTag(42);
        output.WriteString(Language);
      }
      if (fill_ != null) {
        output.WriteRawTag(50);
        // The fill is written as a length-prefixed nested message.
        output.WriteMessage(Fill);
      }
      if (HasVariant) {
        output.WriteRawTag(56);
        // The enum is written as its int value, so a number read from input that no MathVariant
        // member names is written back unchanged.
        output.WriteEnum((int) Variant);
      }
      if (HasNormalText) {
        output.WriteRawTag(64);
        output.WriteBool(NormalText);
      }
      if (HasLiteral) {
        output.WriteRawTag(72);
        output.WriteBool(Literal);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBold) {
        // One tag byte plus one value byte, since a bool always encodes as a single varint byte.
        size += 1 + 1;
      }
      if (HasItalic) {
        size += 1 + 1;
      }
      if (HasFontSize) {
        // One tag byte plus the varint length of the value. For example, 1800 is at least 128 and
        // below 16384, so it needs two bytes and the field costs 3; a negative size takes ten
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FontSize);
      }
      if (HasTypeface) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Typeface);
      }
      if (HasLanguage) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (fill_ != null) {
        // One tag byte plus the nested message's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (HasVariant) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Variant);
      }
      if (HasNormalText) {
        size += 1 + 1;
      }
      if (HasLiteral) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MathStyle other) {
      if (other == null) {
        return;
      }
      // Only fields present on other are copied, and each overwrites the current value, so a field
      // unset on other leaves this style's field as it was.
      if (other.HasBold) {
        Bold = other.Bold;
      }
      if (other.HasItalic) {
        Italic = other.Italic;
      }
      if (other.HasFontSize) {
        FontSize = other.FontSize;
      }
      if (other.HasTypeface) {
        Typeface = other.Typeface;
      }
      if (other.HasLanguage) {
        Language = other.Language;
      }
      // Fill is merged rather than replaced: a Fill is created here if needed and other's fill is
      // merged into it, so settings present only on this style's fill survive.
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.HasVariant) {
        Variant = other.Variant;
      }
      if (other.HasNormalText) {
        NormalText = other.NormalText;
      }
      if (other.HasLiteral) {
        Literal = other.Literal;
      }
      // Unknown fields from both messages are combined, with this style's own kept first.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tag after tag until ReadTag returns 0 at the end of this message's data.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // A tag not handled below is kept in _unknownFields so it can be written back.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a field appears more than once in the input, the last value read wins.
            Bold = input.ReadBool();
            break;
          }
          case 16: {
            Italic = input.ReadBool();
            break;
          }
          case 24: {
            // Negative values are accepted as read; no range check is applied.
            FontSize = input.ReadInt32();
            break;
          }
          case 34: {
            Typeface = input.ReadString();
            break;
          }
          case 42: {
            Language = input.ReadString();
            break;
          }
          case 50: {
            // A repeated fill record merges into the same Fill instance instead of replacing it,
            // matching how MergeFrom(MathStyle) treats the field.
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 56: {
            // The cast keeps any number, including one that no MathVariant member names, so it
            // survives a later write unchanged.
            Variant = (global::Bradavel.Coworker.Pptx.MathVariant) input.ReadEnum();
            break;
          }
          case 64: {
            NormalText = input.ReadBool();
            break;
          }
          case 72: {
            Literal = input.ReadBool();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code

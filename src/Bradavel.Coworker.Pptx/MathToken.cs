/*
 * Stores one text leaf of a math expression as a Google.Protobuf message, holding its text, an
 * optional kind and an optional language. Text uses implicit presence: it is never null, reads as
 * an empty string by default, and is written only when non-empty. Kind has explicit presence
 * through bit 1 of _hasBits0, and Language counts as present when its reference is non-null.
 * Reading runs through InternalMergeFrom and writing through InternalWriteTo, with CalculateSize
 * matching the writer byte for byte and unknown fields carried in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// A text leaf inside a math zone
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class MathToken : pb::IMessage<MathToken>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MathToken> _parser = new pb::MessageParser<MathToken>(() => new MathToken());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only bit 1 is used, for Kind; Text and Language need no bit.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MathToken> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must match this message's position among the math descriptor's top-level messages.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public const int TextFieldNumber = 1;
    /// <summary>
    /// Initialised to an empty string so Text never returns null, even before anything is assigned
    /// or parsed.
    /// </summary>
    private string text_ = "";
    /// <summary>
    /// Text content
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Text {
      get { return text_; }
      set {
        // Null is rejected with ArgumentNullException, so assigning an empty string is the only
        // way to clear the text.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int KindFieldNumber = 2;
    private static readonly MathTokenKind KindDefaultValue = MathTokenKind.Unspecified;

    private MathTokenKind kind_;
    /// <summary>
    /// Semantic kind, if known (e.g. WordArtToken sets WORD_ART)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathTokenKind Kind {
      // Returns Unspecified while bit 1 is off; once assigned, even Unspecified counts as present
      // and is written.
      get { if ((_hasBits0 & 1) != 0) { return kind_; } else { return KindDefaultValue; } }
      set {
        _hasBits0 |= 1;
        kind_ = value;
      }
    }
    /// <summary>
    /// Gets whether the "kind" field is set
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasKind {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>
    /// Clears the value of the "kind" field
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearKind() {
      _hasBits0 &= ~1;
    }

    public const int LanguageFieldNumber = 3;
    private static readonly string LanguageDefaultValue = "";

    private string language_;
    /// <summary>
    /// Optional language tag for complex scripts (arab, heb, thal)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Language {
      // A null language_ means unset, which reads as an empty string.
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathToken() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathToken(MathToken other) : this() {
      // Copying the bit mask keeps Kind's presence the same in the copy.
      _hasBits0 = other._hasBits0;
      text_ = other.text_;
      kind_ = other.kind_;
      language_ = other.language_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MathToken Clone() {
      return new MathToken(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathToken);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MathToken other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Text != other.Text) return false;
      if (Kind != other.Kind) return false;
      if (Language != other.Language) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty text adds nothing to the hash, just as it adds nothing on the wire.
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (HasKind) hash ^= Kind.GetHashCode();
      if (HasLanguage) hash ^= Language.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2 (1*8+2). Empty text is skipped, so empty and
      // never-assigned text encode identically.
      if (Text.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Text);
      }
      if (HasKind) {
        // 16 is field 2 as a varint (2*8+0), and 26 below is field 3 with wire type 2.
        output.WriteRawTag(16);
        output.WriteEnum((int) Kind);
      }
      if (HasLanguage) {
        output.WriteRawTag(26);
        output.WriteString(Language);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Text.Length != 0) {
        // One tag byte plus the string's length prefix and UTF-8 bytes, so the text "x" costs
        // 1+1+1 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (HasKind) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
      }
      if (HasLanguage) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MathToken other) {
      if (other == null) {
        return;
      }
      // An empty Text on other is treated as unset and does not overwrite this token's text. Kind
      // and Language overwrite only when present on other.
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.HasKind) {
        Kind = other.Kind;
      }
      if (other.HasLanguage) {
        Language = other.Language;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of this message's data.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags not listed below are kept in _unknownFields for writing back.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated text field overwrites the earlier value, so the last occurrence wins.
            Text = input.ReadString();
            break;
          }
          case 16: {
            // The cast keeps any number, so a kind that no MathTokenKind member names is
            // preserved.
            Kind = (global::Bradavel.Coworker.Pptx.MathTokenKind) input.ReadEnum();
            break;
          }
          case 26: {
            Language = input.ReadString();
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code

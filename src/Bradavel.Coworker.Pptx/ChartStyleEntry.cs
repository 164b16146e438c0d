/*
 * Defines two protocol buffer message classes for chart styling: ChartStyleEntry pairs one
 * EntryKind slot with optional style references, literal overrides and two string settings, and
 * ColorScale holds a scale Type and an ordered list of Color messages. In each class,
 * MergeFrom(CodedInputStream) and WriteTo hand off to the IBufferMessage methods InternalMergeFrom
 * and InternalWriteTo, and CalculateSize must count exactly the bytes that InternalWriteTo emits.
 * Presence is tracked three ways: null for sub-messages and the two strings, a nonzero value for
 * Kind, and a bit in _hasBits0 for Type. Tags the parser does not recognise are kept in
 * _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// One style slot (kind) and its resolved properties: style references,
  /// literal formatting overrides and text styling.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class ChartStyleEntry : pb::IMessage<ChartStyleEntry>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty entry for each parse; callers reach it through
    /// the Parser property.
    /// </summary>
    private static readonly pb::MessageParser<ChartStyleEntry> _parser = new pb::MessageParser<ChartStyleEntry>(() => new ChartStyleEntry());
    /// <summary>
    /// Collects every field whose tag the parser's switch does not recognise, kept as raw data so
    /// that writing the message emits those fields again; it stays null until the first such field
    /// arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChartStyleEntry> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 55 picks this message from the types declared in the generated reflection
      // descriptor, so it depends on the declaration order there; ColorScale uses the next index,
      // 56.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleEntry() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleEntry(ChartStyleEntry other) : this() {
      // Enums and strings are copied directly because enums are values and .NET strings are
      // immutable; copying the backing fields rather than the getters keeps an unset Modifiers or
      // LineWidthScale unset in the copy.
      kind_ = other.kind_;
      modifiers_ = other.modifiers_;
      // Each sub-message is copied through its own Clone rather than shared, and a null field
      // stays null, so the copy keeps the difference between an absent part and a present but
      // empty one.
      lineReference_ = other.lineReference_ != null ? other.lineReference_.Clone() : null;
      fillReference_ = other.fillReference_ != null ? other.fillReference_.Clone() : null;
      effectReference_ = other.effectReference_ != null ? other.effectReference_.Clone() : null;
      fontReference_ = other.fontReference_ != null ? other.fontReference_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      line_ = other.line_ != null ? other.line_.Clone() : null;
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      body_ = other.body_ != null ? other.body_.Clone() : null;
      lineWidthScale_ = other.lineWidthScale_;
      // Unknown fields are cloned too, so the copy writes the same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleEntry Clone() {
      return new ChartStyleEntry(this);
    }

    /// <summary>Field number for the "kind" field.</summary>
    public const int KindFieldNumber = 1;
    /// <summary>
    /// Kind has no separate presence flag: the zero value Unspecified counts as not set, so it is
    /// never written and a merge never copies it over a value that is already set.
    /// </summary>
    private ChartStyleEntry.Types.EntryKind kind_;
    /// <summary>
    /// Which of the named style slots this entry styles.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleEntry.Types.EntryKind Kind {
      get { return kind_; }
      set {
        kind_ = value;
      }
    }

    /// <summary>Field number for the "modifiers" field.</summary>
    public const int ModifiersFieldNumber = 2;
    /// <summary>
    /// Shared fallback that the getter returns when modifiers_ is null, so readers never see null.
    /// </summary>
    private readonly static string ModifiersDefaultValue = "";

    private string modifiers_;
    /// <summary>
    /// Preset colour variation (e.g. "cycle", "variation"); empty if none.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Modifiers {
      // The getter returns the empty default while modifiers_ stays null, which lets HasModifiers
      // tell an explicitly set empty string, which is written to the wire, from an unset one,
      // which is left out.
      get { return modifiers_ ?? ModifiersDefaultValue; }
      set {
        // A null value throws; ClearModifiers is the only way back to the unset state.
        modifiers_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "modifiers" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasModifiers {
      // True once any string, even an empty one, has been set or parsed; this flag, not the value,
      // decides whether the field is written, sized and hashed.
      get { return modifiers_ != null; }
    }
    /// <summary>Clears the value of the "modifiers" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearModifiers() {
      // Setting the field back to null makes the getter report the empty default again and removes
      // the field from output, size and hash.
      modifiers_ = null;
    }

    /// <summary>Field number for the "line_reference" field.</summary>
    public const int LineReferenceFieldNumber = 3;
    /// <summary>
    /// Reference fields are null when absent, and the getter returns that null directly, so callers
    /// must check before reading a reference's members.
    /// </summary>
    private ChartStyleReference lineReference_;
    /// <summary>
    /// Style references, precedence line -> fill -> effect.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleReference LineReference {
      get { return lineReference_; }
      set {
        lineReference_ = value;
      }
    }

    /// <summary>Field number for the "fill_reference" field.</summary>
    public const int FillReferenceFieldNumber = 4;
    private ChartStyleReference fillReference_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleReference FillReference {
      get { return fillReference_; }
      set {
        fillReference_ = value;
      }
    }

    /// <summary>Field number for the "effect_reference" field.</summary>
    public const int EffectReferenceFieldNumber = 5;
    private ChartStyleReference effectReference_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleReference EffectReference {
      get { return effectReference_; }
      set {
        effectReference_ = value;
      }
    }

    /// <summary>Field number for the "font_reference" field.</summary>
    public const int FontReferenceFieldNumber = 6;
    private ChartStyleFontReference fontReference_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleFontReference FontReference {
      get { return fontReference_; }
      set {
        fontReference_ = value;
      }
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 7;
    /// <summary>
    /// Like the other sub-message fields, a null Fill is skipped by InternalWriteTo, CalculateSize
    /// and GetHashCode, and is created on demand by the merge methods.
    /// </summary>
    private Fill fill_;
    /// <summary>
    /// Literal formatting overrides, which win over references.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "line" field.</summary>
    public const int LineFieldNumber = 8;
    private Line line_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Line Line {
      get { return line_; }
      set {
        line_ = value;
      }
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 10;
    /// <summary>
    /// Text style uses field number 10. No field 9 appears in this class, so a field 9 found on the
    /// wire falls to the parser's default branch and is kept as an unknown field.
    /// </summary>
    private TextStyle textStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "body" field.</summary>
    public const int BodyFieldNumber = 11;
    private ChartStyleTextBodyProperties body_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleTextBodyProperties Body {
      get { return body_; }
      set {
        body_ = value;
      }
    }

    /// <summary>Field number for the "line_width_scale" field.</summary>
    public const int LineWidthScaleFieldNumber = 12;
    private readonly static string LineWidthScaleDefaultValue = "";

    private string lineWidthScale_;
    /// <summary>
    /// Width multiplier applied to LineReference's preset width, a decimal
    /// string (e.g. "2"); empty means no scaling.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string LineWidthScale {
      // Same pattern as Modifiers: a null backing field means unset, and the getter substitutes
      // the empty string, which means no scaling by the field's own description. The value stays
      // text; this class never parses it as a number.
      get { return lineWidthScale_ ?? LineWidthScaleDefaultValue; }
      set {
        lineWidthScale_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "line_width_scale" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLineWidthScale {
      get { return lineWidthScale_ != null; }
    }
    /// <summary>Clears the value of the "line_width_scale" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLineWidthScale() {
      lineWidthScale_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The 'as' cast turns any object that is not a ChartStyleEntry into null, and the typed
      // overload answers null with false.
      return Equals(other as ChartStyleEntry);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChartStyleEntry other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset string and an empty string compare
      // equal here. Sub-messages go through object.Equals, which treats two nulls as equal and
      // otherwise uses the sub-message's own Equals.
      if (Kind != other.Kind) return false;
      if (Modifiers != other.Modifiers) return false;
      if (!object.Equals(LineReference, other.LineReference)) return false;
      if (!object.Equals(FillReference, other.FillReference)) return false;
      if (!object.Equals(EffectReference, other.EffectReference)) return false;
      if (!object.Equals(FontReference, other.FontReference)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Line, other.Line)) return false;
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(Body, other.Body)) return false;
      if (LineWidthScale != other.LineWidthScale) return false;
      // Unknown fields take part too, so two entries that differ only in fields this class cannot
      // name are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each present field's hash is XORed into a seed of 1, and absent fields add nothing;
      // because XOR is used, the order in which fields are combined does not change the result.
      int hash = 1;
      if (Kind != ChartStyleEntry.Types.EntryKind.Unspecified) hash ^= Kind.GetHashCode();
      if (HasModifiers) hash ^= Modifiers.GetHashCode();
      if (lineReference_ != null) hash ^= LineReference.GetHashCode();
      if (fillReference_ != null) hash ^= FillReference.GetHashCode();
      if (effectReference_ != null) hash ^= EffectReference.GetHashCode();
      if (fontReference_ != null) hash ^= FontReference.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (line_ != null) hash ^= Line.GetHashCode();
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (body_ != null) hash ^= Body.GetHashCode();
      if (HasLineWidthScale) hash ^= LineWidthScale.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for debugging; nothing in this class parses that text back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits plus the wire type: Kind's tag 8 is
      // (1 << 3) | 0 for a varint, and Modifiers' tag 18 is (2 << 3) | 2 for a length-delimited
      // string. Fields are written in field-number order.
      if (Kind != ChartStyleEntry.Types.EntryKind.Unspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Kind);
      }
      if (HasModifiers) {
        output.WriteRawTag(18);
        output.WriteString(Modifiers);
      }
      if (lineReference_ != null) {
        // Sub-messages also use wire type 2, so 26 = (3 << 3) | 2; WriteMessage writes a length
        // prefix taken from the child's CalculateSize before the child's bytes.
        output.WriteRawTag(26);
        output.WriteMessage(LineReference);
      }
      if (fillReference_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(FillReference);
      }
      if (effectReference_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(EffectReference);
      }
      if (fontReference_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(FontReference);
      }
      if (fill_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Fill);
      }
      if (line_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Line);
      }
      if (textStyle_ != null) {
        // TextStyle is field 10, so its tag is (10 << 3) | 2 = 82; Body (11) gives 90 and
        // LineWidthScale (12) gives 98, all below 128 and so one byte each.
        output.WriteRawTag(82);
        output.WriteMessage(TextStyle);
      }
      if (body_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(Body);
      }
      if (HasLineWidthScale) {
        output.WriteRawTag(98);
        output.WriteString(LineWidthScale);
      }
      // Unknown fields go last, after all known fields, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // This method must use the same presence tests as InternalWriteTo and count exactly the
      // bytes it emits; otherwise the length prefix a parent writes for this message will not
      // match its content.
      int size = 0;
      if (Kind != ChartStyleEntry.Types.EntryKind.Unspecified) {
        // The leading 1 is the tag byte: every field number here is at most 12, and tags for field
        // numbers up to 15 fit in one varint byte. For example, Kind = Legend (20) costs 1 + 1 = 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
      }
      if (HasModifiers) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Modifiers set to
        // "cycle" adds 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Modifiers);
      }
      if (lineReference_ != null) {
        // ComputeMessageSize includes the child's length prefix, so an empty sub-message still
        // costs 2 bytes: one tag byte and one zero length byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LineReference);
      }
      if (fillReference_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FillReference);
      }
      if (effectReference_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EffectReference);
      }
      if (fontReference_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FontReference);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (line_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Line);
      }
      if (textStyle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (body_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Body);
      }
      if (HasLineWidthScale) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LineWidthScale);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChartStyleEntry other) {
      // A null source leaves this entry unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Kind is copied only when the source holds a nonzero value, so merging an entry whose Kind
      // is Unspecified keeps this entry's Kind.
      if (other.Kind != ChartStyleEntry.Types.EntryKind.Unspecified) {
        Kind = other.Kind;
      }
      // Strings are copied whenever the source has them set, even to the empty string, and replace
      // this entry's value; an unset string in the source leaves the value here alone.
      if (other.HasModifiers) {
        Modifiers = other.Modifiers;
      }
      if (other.lineReference_ != null) {
        // A missing target sub-message is first created empty and then merged into field by field.
        // Settings already in this entry survive unless the source sets them too, so merging never
        // removes a reference.
        if (lineReference_ == null) {
          LineReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
        }
        LineReference.MergeFrom(other.LineReference);
      }
      if (other.fillReference_ != null) {
        if (fillReference_ == null) {
          FillReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
        }
        FillReference.MergeFrom(other.FillReference);
      }
      if (other.effectReference_ != null) {
        if (effectReference_ == null) {
          EffectReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
        }
        EffectReference.MergeFrom(other.EffectReference);
      }
      if (other.fontReference_ != null) {
        if (fontReference_ == null) {
          FontReference = new global::Bradavel.Coworker.Pptx.ChartStyleFontReference();
        }
        FontReference.MergeFrom(other.FontReference);
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.line_ != null) {
        if (line_ == null) {
          Line = new global::Bradavel.Coworker.Pptx.Line();
        }
        Line.MergeFrom(other.Line);
      }
      if (other.textStyle_ != null) {
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.body_ != null) {
        if (body_ == null) {
          Body = new global::Bradavel.Coworker.Pptx.ChartStyleTextBodyProperties();
        }
        Body.MergeFrom(other.Body);
      }
      if (other.HasLineWidthScale) {
        LineWidthScale = other.LineWidthScale;
      }
      // Unknown fields from the source are appended to this entry's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below. Reading into an instance that already holds
      // data merges rather than resets: scalars read from the stream overwrite, and sub-messages
      // are merged into.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to the caller that
      // opened the group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
        default:
          // Any tag without a case, including a known field number sent with an unexpected wire
          // type, is stored whole in _unknownFields so that it is written back unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The raw number is cast without a range check, so a value above 30 is kept as an
          // unnamed EntryKind and written back with the same number.
          Kind = (global::Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind) input.ReadEnum();
          break;
        }
        case 18: {
          Modifiers = input.ReadString();
          break;
        }
        case 26: {
          // If LineReference appears more than once in the stream, the later occurrence is merged
          // into the instance built from the earlier one instead of replacing it; the other
          // sub-message cases below behave the same way.
          if (lineReference_ == null) {
            LineReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
          }
          input.ReadMessage(LineReference);
          break;
        }
        case 34: {
          if (fillReference_ == null) {
            FillReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
          }
          input.ReadMessage(FillReference);
          break;
        }
        case 42: {
          if (effectReference_ == null) {
            EffectReference = new global::Bradavel.Coworker.Pptx.ChartStyleReference();
          }
          input.ReadMessage(EffectReference);
          break;
        }
        case 50: {
          if (fontReference_ == null) {
            FontReference = new global::Bradavel.Coworker.Pptx.ChartStyleFontReference();
          }
          input.ReadMessage(FontReference);
          break;
        }
        case 58: {
          if (fill_ == null) {
            Fill = new global::Bradavel.Coworker.Pptx.Fill();
          }
          input.ReadMessage(Fill);
          break;
        }
        case 66: {
          if (line_ == null) {
            Line = new global::Bradavel.Coworker.Pptx.Line();
          }
          input.ReadMessage(Line);
          break;
        }
        case 82: {
          if (textStyle_ == null) {
            TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
          }
          input.ReadMessage(TextStyle);
          break;
        }
        case 90: {
          if (body_ == null) {
            Body = new global::Bradavel.Coworker.Pptx.ChartStyleTextBodyProperties();
          }
          input.ReadMessage(Body);
          break;
        }
        case 98: {
          // A repeated string field overwrites, so the last occurrence in the stream wins.
          LineWidthScale = input.ReadString();
          break;
        }
      }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ChartStyleEntry message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// These numbers are what goes on the wire; Unspecified at 0 is the default that
      /// InternalWriteTo leaves out.
      /// </summary>
      public enum EntryKind {
        [pbr::OriginalName("ENTRY_KIND_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("ENTRY_KIND_AXIS_TITLE")] AxisTitle = 1,
        [pbr::OriginalName("ENTRY_KIND_CATEGORY_AXIS")] CategoryAxis = 2,
        [pbr::OriginalName("ENTRY_KIND_CHART_AREA")] ChartArea = 3,
        [pbr::OriginalName("ENTRY_KIND_DATA_LABEL")] DataLabel = 4,
        [pbr::OriginalName("ENTRY_KIND_DATA_LABEL_CALLOUT")] DataLabelCallout = 5,
        [pbr::OriginalName("ENTRY_KIND_DATA_POINT")] DataPoint = 6,
        [pbr::OriginalName("ENTRY_KIND_DATA_POINT_3D")] DataPoint3D = 7,
        [pbr::OriginalName("ENTRY_KIND_DATA_POINT_LINE")] DataPointLine = 8,
        [pbr::OriginalName("ENTRY_KIND_DATA_POINT_MARKER")] DataPointMarker = 9,
        [pbr::OriginalName("ENTRY_KIND_DATA_POINT_WIREFRAME")] DataPointWireframe = 10,
        [pbr::OriginalName("ENTRY_KIND_DATA_TABLE")] DataTable = 11,
        [pbr::OriginalName("ENTRY_KIND_DOWN_BAR")] DownBar = 12,
        [pbr::OriginalName("ENTRY_KIND_DROP_LINE")] DropLine = 13,
        [pbr::OriginalName("ENTRY_KIND_ERROR_BAR")] ErrorBar = 14,
        [pbr::OriginalName("ENTRY_KIND_FLOOR")] Floor = 15,
        [pbr::OriginalName("ENTRY_KIND_GRIDLINE_MAJOR")] GridlineMajor = 16,
        [pbr::OriginalName("ENTRY_KIND_GRIDLINE_MINOR")] GridlineMinor = 17,
        [pbr::OriginalName("ENTRY_KIND_HI_LO_LINE")] HiLoLine = 18,
        [pbr::OriginalName("ENTRY_KIND_LEADER_LINE")] LeaderLine = 19,
        [pbr::OriginalName("ENTRY_KIND_LEGEND")] Legend = 20,
        [pbr::OriginalName("ENTRY_KIND_PLOT_AREA")] PlotArea = 21,
        [pbr::OriginalName("ENTRY_KIND_PLOT_AREA_3D")] PlotArea3D = 22,
        [pbr::OriginalName("ENTRY_KIND_SERIES_AXIS")] SeriesAxis = 23,
        [pbr::OriginalName("ENTRY_KIND_SERIES_LINE")] SeriesLine = 24,
        [pbr::OriginalName("ENTRY_KIND_TITLE")] Title = 25,
        [pbr::OriginalName("ENTRY_KIND_TRENDLINE")] Trendline = 26,
        [pbr::OriginalName("ENTRY_KIND_TRENDLINE_LABEL")] TrendlineLabel = 27,
        [pbr::OriginalName("ENTRY_KIND_UP_BAR")] UpBar = 28,
        [pbr::OriginalName("ENTRY_KIND_VALUE_AXIS")] ValueAxis = 29,
        [pbr::OriginalName("ENTRY_KIND_WALL")] Wall = 30,
      }

    }
    #endregion
  }

  #region Messages
  /// <summary>
  /// A colour scale: an optional Type whose presence is tracked apart from its value, plus an
  /// ordered list of Color messages that can repeat.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class ColorScale : pb::IMessage<ColorScale>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ColorScale> _parser = new pb::MessageParser<ColorScale>(() => new ColorScale());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags; only bit 1 is used, marking Type as set so that an explicit Unspecified can
    /// be told apart from a Type that was never set.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ColorScale> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorScale() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorScale(ColorScale other) : this() {
      // Presence bits are copied along with the value, so the clone reports HasType the same way.
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      // Cloning the repeated field gives the copy its own list, so adding or removing colours in
      // one scale does not affect the other.
      colors_ = other.colors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ColorScale Clone() {
      return new ColorScale(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    private readonly static global::Bradavel.Coworker.Pptx.ColorScale.Types.Type TypeDefaultValue = global::Bradavel.Coworker.Pptx.ColorScale.Types.Type.Unspecified;

    private global::Bradavel.Coworker.Pptx.ColorScale.Types.Type type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ColorScale.Types.Type Type {
      // When bit 1 is clear, the getter ignores type_ and reports the default, so a stale type_
      // left behind by ClearType is never visible.
      get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        // Setting any value, including Unspecified, sets the bit, so the field will be written to
        // the wire.
        _hasBits0 |= 1;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      // Only the bit is cleared; type_ keeps its old value, but the getter masks it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "colors" field.</summary>
    public const int ColorsFieldNumber = 2;
    /// <summary>
    /// The codec carries tag 18, which is (2 &lt;&lt; 3) | 2, and writes each Color as its own
    /// length-delimited record under that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Color> _repeated_colors_codec
        = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Pptx.Color.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> colors_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Color> Colors {
      get { return colors_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ColorScale);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ColorScale other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // RepeatedField equality compares the lengths and then the elements in order, so the same
      // colours in a different order are unequal.
      if(!colors_.Equals(other.colors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Presence decides whether Type's hash is included, while the colour list always
      // contributes, even when it is empty.
      if (HasType) hash ^= Type.GetHashCode();
      hash ^= colors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Unlike Kind in ChartStyleEntry, Type is written whenever its bit is set, so an explicit
      // Unspecified produces the two bytes 8 and 0.
      if (HasType) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      // Writes one tag-18 record per Color in list order; an empty list writes nothing.
      colors_.WriteTo(ref output, _repeated_colors_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      // Sizes the colour records with the same codec, so the total matches what the write above
      // emits; three colours cost three tag bytes plus three length-prefixed bodies.
      size += colors_.CalculateSize(_repeated_colors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ColorScale other) {
      if (other == null) {
        return;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      // Colours are appended, not replaced: merging a scale of 2 colours into one of 3 leaves 5,
      // duplicates included.
      colors_.Add(other.colors_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Assigning through the setter sets the presence bit, even when the value on the wire is
          // 0.
          Type = (global::Bradavel.Coworker.Pptx.ColorScale.Types.Type) input.ReadEnum();
          break;
        }
        case 18: {
          // Each tag-18 record adds one Color to the end of the list, so the order on the wire
          // becomes the order of the list.
          colors_.AddEntriesFrom(ref input, _repeated_colors_codec);
          break;
        }
      }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ColorScale message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Wire numbers for the scale type. Values outside 0 to 3 read from the stream are kept as
      /// unnamed Type values by the cast in InternalMergeFrom.
      /// </summary>
      public enum Type {
        [pbr::OriginalName("TYPE_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("TYPE_SEQUENTIAL")] Sequential = 1,
        [pbr::OriginalName("TYPE_DIVERGING")] Diverging = 2,
        [pbr::OriginalName("TYPE_QUALITATIVE")] Qualitative = 3,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code

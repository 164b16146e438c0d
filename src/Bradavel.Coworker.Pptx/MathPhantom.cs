/*
 * Two serializable message types for math layout, each built from nested MathNode content plus
 * optional settings. The first holds one body node and four boolean flags, and the second holds an
 * ordered list of row nodes plus an enum value and a string. Both keep presence apart from value,
 * through a bit mask or a null string, so the write, size, hash and merge methods all skip fields
 * that were never set. Parsing runs a tag loop in InternalMergeFrom, and writing emits the same
 * tags in field order. Any tag that is not recognized is stored and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  ///  Omml m:phant.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MathPhantom : pb::IMessage<MathPhantom>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser for all callers; its factory makes an empty instance, which the parse
    /// then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MathPhantom> _parser = new pb::MessageParser<MathPhantom>(() => new MathPhantom());
    /// <summary>
    /// Holds fields read from input whose tag no case matched, so they are written back unchanged;
    /// it stays null until such a field appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 is show, 2 is zero_width, 4 is zero_ascent and 8 is zero_descent. They let
    /// an explicitly written false be told apart from a flag that was never set.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathPhantom> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The position of this message among the message types of the MathReflection file
      // descriptor.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathPhantom() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathPhantom(MathPhantom other) : this() {
      // Copying the mask copies presence; the raw flag values are copied too, and getters ignore
      // those whose bit is clear.
      _hasBits0 = other._hasBits0;
      // A deep clone of the body, so editing the copy's sub-tree leaves the source untouched; a
      // null body stays null.
      body_ = other.body_ != null ? other.body_.Clone() : null;
      show_ = other.show_;
      zeroWidth_ = other.zeroWidth_;
      zeroAscent_ = other.zeroAscent_;
      zeroDescent_ = other.zeroDescent_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathPhantom Clone() {
      return new MathPhantom(this);
    }

    /// <summary>Field number for the "body" field.</summary>
    public const int BodyFieldNumber = 1;
    private global::Bradavel.Coworker.Pptx.MathNode body_;
    /// <summary>
    ///  The m:e child equation operand.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathNode Body {
      get { return body_; }
      set {
        // No null check here. Null means the body is absent, and the write, size, hash and merge
        // methods all skip it.
        body_ = value;
      }
    }

    /// <summary>Field number for the "show" field.</summary>
    public const int ShowFieldNumber = 2;
    private static readonly bool ShowDefaultValue = false;

    private bool show_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Show {
      // With bit 1 clear this returns false even when show_ still holds true from before a
      // ClearShow call.
      get { if ((_hasBits0 & 1) != 0) { return show_; } else { return ShowDefaultValue; } }
      set {
        _hasBits0 |= 1;
        show_ = value;
      }
    }
    /// <summary>Gets whether the "show" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShow {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "show" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShow() {
      // Only the presence bit is cleared; show_ keeps its old value but is hidden by the getter
      // and skipped when writing.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "zero_width" field.</summary>
    public const int ZeroWidthFieldNumber = 3;
    private static readonly bool ZeroWidthDefaultValue = false;

    private bool zeroWidth_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ZeroWidth {
      get { if ((_hasBits0 & 2) != 0) { return zeroWidth_; } else { return ZeroWidthDefaultValue; } }
      set {
        _hasBits0 |= 2;
        zeroWidth_ = value;
      }
    }
    /// <summary>Gets whether the "zero_width" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasZeroWidth {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "zero_width" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearZeroWidth() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "zero_ascent" field.</summary>
    public const int ZeroAscentFieldNumber = 4;
    private static readonly bool ZeroAscentDefaultValue = false;

    private bool zeroAscent_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ZeroAscent {
      get { if ((_hasBits0 & 4) != 0) { return zeroAscent_; } else { return ZeroAscentDefaultValue; } }
      set {
        _hasBits0 |= 4;
        zeroAscent_ = value;
      }
    }
    /// <summary>Gets whether the "zero_ascent" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasZeroAscent {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "zero_ascent" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearZeroAscent() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "zero_descent" field.</summary>
    public const int ZeroDescentFieldNumber = 5;
    private static readonly bool ZeroDescentDefaultValue = false;

    private bool zeroDescent_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ZeroDescent {
      get { if ((_hasBits0 & 8) != 0) { return zeroDescent_; } else { return ZeroDescentDefaultValue; } }
      set {
        _hasBits0 |= 8;
        zeroDescent_ = value;
      }
    }
    /// <summary>Gets whether the "zero_descent" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasZeroDescent {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "zero_descent" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearZeroDescent() {
      _hasBits0 &= ~8;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathPhantom);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathPhantom other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with a null body on either side; two null bodies compare equal.
      if (!object.Equals(Body, other.Body)) return false;
      // The comparison uses getters, so an unset flag equals an explicitly false one even though
      // HasShow differs between them.
      if (Show != other.Show) return false;
      if (ZeroWidth != other.ZeroWidth) return false;
      if (ZeroAscent != other.ZeroAscent) return false;
      if (ZeroDescent != other.ZeroDescent) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in each present part. false.GetHashCode() is 0 and
      // true.GetHashCode() is 1, so an explicit false changes nothing, which keeps the hash
      // consistent with Equals.
      if (body_ != null) hash ^= Body.GetHashCode();
      if (HasShow) hash ^= Show.GetHashCode();
      if (HasZeroWidth) hash ^= ZeroWidth.GetHashCode();
      if (HasZeroAscent) hash ^= ZeroAscent.GetHashCode();
      if (HasZeroDescent) hash ^= ZeroDescent.GetHashCode();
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
      // WriteRawMessage routes into InternalWriteTo below through the buffer-based writer.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (body_ != null) {
        // Tag 10 is field 1 shifted left by three, ORed with wire type 2 (length-delimited). The
        // flags below use 16, 24, 32 and 40, which are fields 2 to 5 with wire type 0 (varint).
        output.WriteRawTag(10);
        output.WriteMessage(Body);
      }
      if (HasShow) {
        output.WriteRawTag(16);
        output.WriteBool(Show);
      }
      if (HasZeroWidth) {
        output.WriteRawTag(24);
        output.WriteBool(ZeroWidth);
      }
      if (HasZeroAscent) {
        output.WriteRawTag(32);
        output.WriteBool(ZeroAscent);
      }
      if (HasZeroDescent) {
        output.WriteRawTag(40);
        output.WriteBool(ZeroDescent);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (body_ != null) {
        // One byte for tag 10, plus ComputeMessageSize, which covers the body's length prefix and
        // its bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Body);
      }
      if (HasShow) {
        // One tag byte plus one varint byte for the bool; the same holds for each flag below.
        size += 1 + 1;
      }
      if (HasZeroWidth) {
        size += 1 + 1;
      }
      if (HasZeroAscent) {
        size += 1 + 1;
      }
      if (HasZeroDescent) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathPhantom other) {
      if (other == null) {
        return;
      }
      if (other.body_ != null) {
        // When the target has no body yet, an empty one is made, so the incoming body's fields
        // merge into it rather than replacing a whole tree.
        if (body_ == null) {
          Body = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Body.MergeFrom(other.Body);
      }
      // Only flags set on the source overwrite; an unset source flag leaves this one as it was.
      if (other.HasShow) {
        Show = other.Show;
      }
      if (other.HasZeroWidth) {
        ZeroWidth = other.ZeroWidth;
      }
      if (other.HasZeroAscent) {
        ZeroAscent = other.ZeroAscent;
      }
      if (other.HasZeroDescent) {
        ZeroDescent = other.ZeroDescent;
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
      // Wire type 4 marks an end group, so the loop returns and the enclosing reader handles the
      // group boundary.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Field numbers not listed below end up here. So does a listed tag number arriving
            // with a different wire type, since the whole tag value must match a case.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 in the input merge into one body rather than the
            // last one replacing the rest.
            if (body_ == null) {
              Body = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Body);
            break;
          }
          case 16: {
            // Each occurrence sets the bit and overwrites the value, so the last one read wins.
            Show = input.ReadBool();
            break;
          }
          case 24: {
            ZeroWidth = input.ReadBool();
            break;
          }
          case 32: {
            ZeroAscent = input.ReadBool();
            break;
          }
          case 40: {
            ZeroDescent = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Omml m:eqArr.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MathEquationArray : pb::IMessage<MathEquationArray>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<MathEquationArray> _parser = new pb::MessageParser<MathEquationArray>(() => new MathEquationArray());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only bit 1 is used, for justification; base_justification tracks presence by being non-null.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathEquationArray> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The position of this message among the message types of the MathReflection file
      // descriptor.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathEquationArray() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathEquationArray(MathEquationArray other) : this() {
      _hasBits0 = other._hasBits0;
      // The copy gets its own list, so adding or removing rows on one message does not affect the
      // other.
      rows_ = other.rows_.Clone();
      justification_ = other.justification_;
      baseJustification_ = other.baseJustification_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathEquationArray Clone() {
      return new MathEquationArray(this);
    }

    /// <summary>Field number for the "rows" field.</summary>
    public const int RowsFieldNumber = 1;
    /// <summary>
    /// This codec handles each row for both writing and reading. Every element is sent as its own
    /// tag 10 entry: field 1, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.MathNode> _repeated_rows_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Pptx.MathNode.Parser);
    /// <summary>
    /// Readonly and never null. Rows has no setter, so callers add, remove and replace entries in
    /// place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> rows_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode>();
    /// <summary>
    ///  The rows (m:e children).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> Rows {
      get { return rows_; }
    }

    /// <summary>Field number for the "justification" field.</summary>
    public const int JustificationFieldNumber = 2;
    /// <summary>
    /// Returned by the getter while bit 1 is clear.
    /// </summary>
    private static readonly global::Bradavel.Coworker.Pptx.MathJustification JustificationDefaultValue = global::Bradavel.Coworker.Pptx.MathJustification.Unspecified;

    private global::Bradavel.Coworker.Pptx.MathJustification justification_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.MathJustification Justification {
      get { if ((_hasBits0 & 1) != 0) { return justification_; } else { return JustificationDefaultValue; } }
      set {
        _hasBits0 |= 1;
        justification_ = value;
      }
    }
    /// <summary>Gets whether the "justification" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJustification {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "justification" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJustification() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "base_justification" field.</summary>
    public const int BaseJustificationFieldNumber = 3;
    private static readonly string BaseJustificationDefaultValue = "";

    private string baseJustification_;
    /// <summary>
    ///  The base justification, empty when absent.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BaseJustification {
      // A null backing field means unset, and the getter then gives the empty default, so callers
      // cannot tell unset from "" without HasBaseJustification.
      get { return baseJustification_ ?? BaseJustificationDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException for null; ClearBaseJustification is the way to
        // unset the value.
        baseJustification_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "base_justification" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBaseJustification {
      get { return baseJustification_ != null; }
    }
    /// <summary>Clears the value of the "base_justification" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBaseJustification() {
      baseJustification_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathEquationArray);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathEquationArray other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares rows element by element and in order, so the same rows in a different order are
      // unequal.
      if(!rows_.Equals(other.rows_)) return false;
      if (Justification != other.Justification) return false;
      // An explicit "" and an unset value both read as "", so they compare equal here.
      if (BaseJustification != other.BaseJustification) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Rows are always hashed, because the list exists even when empty.
      hash ^= rows_.GetHashCode();
      if (HasJustification) hash ^= Justification.GetHashCode();
      if (HasBaseJustification) hash ^= BaseJustification.GetHashCode();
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
      // Each row is written as its own tag 10 entry; an empty list writes nothing.
      rows_.WriteTo(ref output, _repeated_rows_codec);
      if (HasJustification) {
        output.WriteRawTag(16);
        // The enum goes out as its int value in a varint after tag 16, which is field 2 with wire
        // type 0.
        output.WriteEnum((int) Justification);
      }
      if (HasBaseJustification) {
        // Tag 26 is field 3 with wire type 2; WriteString writes a length prefix and then the
        // UTF-8 bytes.
        output.WriteRawTag(26);
        output.WriteString(BaseJustification);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += rows_.CalculateSize(_repeated_rows_codec);
      if (HasJustification) {
        // ComputeEnumSize gives the varint length of the int; a negative value would take ten
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Justification);
      }
      if (HasBaseJustification) {
        // The string size covers the length prefix plus the UTF-8 byte count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BaseJustification);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathEquationArray other) {
      if (other == null) {
        return;
      }
      // Rows are appended, not replaced. Merging a source with 3 rows into a target with 2 leaves
      // 5 rows, the target's first.
      rows_.Add(other.rows_);
      if (other.HasJustification) {
        Justification = other.Justification;
      }
      if (other.HasBaseJustification) {
        BaseJustification = other.BaseJustification;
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
            // AddEntriesFrom appends one parsed MathNode per tag 10 entry to the existing rows.
            rows_.AddEntriesFrom(ref input, _repeated_rows_codec);
            break;
          }
          case 16: {
            // The cast does no range check, so a number outside MathJustification's named values
            // is kept as that number.
            Justification = (global::Bradavel.Coworker.Pptx.MathJustification) input.ReadEnum();
            break;
          }
          case 26: {
            // Decodes a length-prefixed UTF-8 string; as with the flags, the last occurrence wins.
            BaseJustification = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code

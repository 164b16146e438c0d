/*
 * Defines two protocol buffer message types for math expressions. MathNary holds an operator
 * string, three optional MathNode subtrees and three optional scalars (limit placement, hide
 * subscript, hide superscript). MathDelimited holds optional delimiter and shape strings, a list
 * of MathNode items and an optional grow flag. Each class serializes through InternalWriteTo and
 * CalculateSize, parses through InternalMergeFrom, and copies through its copy constructor.
 * Presence is tracked either by bits in _hasBits0 or by a null backing string. Tags the class does
 * not recognise are kept in _unknownFields, so they survive a parse-then-write round trip.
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
  public sealed partial class MathNary : pb::IMessage<MathNary>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for the type; each parse starts from a new empty MathNary made by the
    /// lambda.
    /// </summary>
    private static readonly pb::MessageParser<MathNary> _parser = new pb::MessageParser<MathNary>(() => new MathNary());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. InternalWriteTo writes its
    /// contents after all known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 is LimitPlacement, 2 is HideSubscript, 4 is HideSuperscript. Operator has
    /// no bit, because an empty string counts as unset.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathNary> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 selects this type's descriptor from the message list of MathReflection.Descriptor.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNary() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNary(MathNary other) : this() {
      // Copying the bits first keeps the copy's presence state identical, so a field set to its
      // default value is still reported as set.
      _hasBits0 = other._hasBits0;
      operator_ = other.operator_;
      // Subtrees are deep-copied with Clone, so editing the copy's limits or body never changes
      // the original. A null subtree stays null.
      lowerLimit_ = other.lowerLimit_ != null ? other.lowerLimit_.Clone() : null;
      upperLimit_ = other.upperLimit_ != null ? other.upperLimit_.Clone() : null;
      body_ = other.body_ != null ? other.body_.Clone() : null;
      limitPlacement_ = other.limitPlacement_;
      hideSubscript_ = other.hideSubscript_;
      hideSuperscript_ = other.hideSuperscript_;
      // Unknown fields are copied as well, so the clone writes the same bytes as the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNary Clone() {
      return new MathNary(this);
    }

    /// <summary>
    /// Operator has no presence tracking. An empty string means unset and is skipped when writing
    /// and merging.
    /// </summary>
    private string operator_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Operator {
      get { return operator_; }
      set {
        // Null is rejected by throwing. To unset Operator, assign an empty string instead.
        operator_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// A null subtree means the field is absent. Assigning null clears it, and nothing is written
    /// for it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.MathNode lowerLimit_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNode LowerLimit {
      get { return lowerLimit_; }
      set {
        lowerLimit_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.MathNode upperLimit_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNode UpperLimit {
      get { return upperLimit_; }
      set {
        upperLimit_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.MathNode body_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathNode Body {
      get { return body_; }
      set {
        body_ = value;
      }
    }

    /// <summary>
    /// This is the value LimitPlacement reads as while bit 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static global::Bradavel.Coworker.Pptx.MathLimitPlacement LimitPlacementDefaultValue = global::Bradavel.Coworker.Pptx.MathLimitPlacement.Unspecified;

    private global::Bradavel.Coworker.Pptx.MathLimitPlacement limitPlacement_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathLimitPlacement LimitPlacement {
      // The stored value is visible only while bit 1 is set. After ClearLimitPlacement the old
      // value stays in limitPlacement_, but the getter returns Unspecified.
      get { if ((_hasBits0 & 1) != 0) { return limitPlacement_; } else { return LimitPlacementDefaultValue; } }
      set {
        _hasBits0 |= 1;
        limitPlacement_ = value;
      }
    }
    /// <summary>Gets whether the "limit_placement" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLimitPlacement {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "limit_placement" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLimitPlacement() {
      // Only the presence bit is cleared. The backing field is left as is and hidden by the
      // getter.
      _hasBits0 &= ~1;
    }

    private readonly static bool HideSubscriptDefaultValue = false;

    private bool hideSubscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HideSubscript {
      // Assigning false still sets bit 2. HasHideSubscript is then true and the field is written
      // as a false value, which differs from never setting it.
      get { if ((_hasBits0 & 2) != 0) { return hideSubscript_; } else { return HideSubscriptDefaultValue; } }
      set {
        _hasBits0 |= 2;
        hideSubscript_ = value;
      }
    }
    /// <summary>Gets whether the "hide_subscript" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHideSubscript {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "hide_subscript" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHideSubscript() {
      _hasBits0 &= ~2;
    }

    private readonly static bool HideSuperscriptDefaultValue = false;

    private bool hideSuperscript_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HideSuperscript {
      // Works like HideSubscript but uses bit 4. Reading HideSuperscript returns false whenever
      // that bit is clear.
      get { if ((_hasBits0 & 4) != 0) { return hideSuperscript_; } else { return HideSuperscriptDefaultValue; } }
      set {
        _hasBits0 |= 4;
        hideSuperscript_ = value;
      }
    }
    /// <summary>Gets whether the "hide_superscript" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHideSuperscript {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "hide_superscript" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHideSuperscript() {
      _hasBits0 &= ~4;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns any object of another type into null, so the typed Equals returns
      // false for it.
      return Equals(other as MathNary);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathNary other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so the comparison is by effective value, not by
      // presence.
      if (Operator != other.Operator) return false;
      // object.Equals treats two null subtrees as equal and a null against a non-null subtree as
      // unequal. Otherwise it compares the MathNode values.
      if (!object.Equals(LowerLimit, other.LowerLimit)) return false;
      if (!object.Equals(UpperLimit, other.UpperLimit)) return false;
      if (!object.Equals(Body, other.Body)) return false;
      if (LimitPlacement != other.LimitPlacement) return false;
      if (HideSubscript != other.HideSubscript) return false;
      if (HideSuperscript != other.HideSuperscript) return false;
      // Unknown fields take part in equality. Two messages with the same known fields but
      // different unknown tags are therefore not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Each field is folded in with XOR, and only when it is present. Unset fields leave the hash
      // unchanged.
      int hash = 1;
      if (Operator.Length != 0) hash ^= Operator.GetHashCode();
      if (lowerLimit_ != null) hash ^= LowerLimit.GetHashCode();
      if (upperLimit_ != null) hash ^= UpperLimit.GetHashCode();
      if (body_ != null) hash ^= Body.GetHashCode();
      if (HasLimitPlacement) hash ^= LimitPlacement.GetHashCode();
      if (HasHideSubscript) hash ^= HideSubscript.GetHashCode();
      if (HasHideSuperscript) hash ^= HideSuperscript.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON-style diagnostic text; DebuggerDisplay on the class shows this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes to InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited), because 10 = 1 << 3 | 2. Fields are
      // written in ascending field number.
      if (Operator.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Operator);
      }
      if (lowerLimit_ != null) {
        // Tag 18 = 2 << 3 | 2, which is field 2 written as a length-prefixed nested message. Tags
        // 26 and 34 follow the same pattern for fields 3 and 4.
        output.WriteRawTag(18);
        output.WriteMessage(LowerLimit);
      }
      if (upperLimit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(UpperLimit);
      }
      if (body_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Body);
      }
      if (HasLimitPlacement) {
        // Tag 40 = 5 << 3 | 0, which is field 5 as a varint. The enum is written as its integer
        // value.
        output.WriteRawTag(40);
        output.WriteEnum((int) LimitPlacement);
      }
      if (HasHideSubscript) {
        // Tags 48 and 56 are fields 6 and 7 as varints. They are written whenever the presence bit
        // is set, even when the value is false.
        output.WriteRawTag(48);
        output.WriteBool(HideSubscript);
      }
      if (HasHideSuperscript) {
        output.WriteRawTag(56);
        output.WriteBool(HideSuperscript);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Operator.Length != 0) {
        // Each tag here is below 128, so it fits in one varint byte; that is the leading 1.
        // ComputeStringSize adds the length prefix and the UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Operator);
      }
      if (lowerLimit_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LowerLimit);
      }
      if (upperLimit_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpperLimit);
      }
      if (body_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Body);
      }
      if (HasLimitPlacement) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LimitPlacement);
      }
      if (HasHideSubscript) {
        // One tag byte plus one byte for the bool value, which is always 0 or 1.
        size += 1 + 1;
      }
      if (HasHideSuperscript) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        // CalculateSize must count exactly what InternalWriteTo emits, including unknown fields.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathNary other) {
      // Merging from null is a no-op.
      if (other == null) {
        return;
      }
      // An empty Operator in the source does not overwrite a non-empty one here.
      if (other.Operator.Length != 0) {
        Operator = other.Operator;
      }
      if (other.lowerLimit_ != null) {
        // Subtrees are merged recursively instead of replaced. An empty MathNode is created first
        // so that the source's fields layer onto any existing ones.
        if (lowerLimit_ == null) {
          LowerLimit = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        LowerLimit.MergeFrom(other.LowerLimit);
      }
      if (other.upperLimit_ != null) {
        if (upperLimit_ == null) {
          UpperLimit = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        UpperLimit.MergeFrom(other.UpperLimit);
      }
      if (other.body_ != null) {
        if (body_ == null) {
          Body = new global::Bradavel.Coworker.Pptx.MathNode();
        }
        Body.MergeFrom(other.Body);
      }
      // Scalars are copied only when the source marks them present. Copying also sets the matching
      // bit here.
      if (other.HasLimitPlacement) {
        LimitPlacement = other.LimitPlacement;
      }
      if (other.HasHideSubscript) {
        HideSubscript = other.HideSubscript;
      }
      if (other.HasHideSuperscript) {
        HideSuperscript = other.HideSuperscript;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage reads this message's bytes and hands parsing to InternalMergeFrom.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Any tag not listed falls here, including a known field number arriving with an
            // unexpected wire type (for example 11). It is stored rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Operator = input.ReadString();
            break;
          }
          case 18: {
            // A repeated occurrence of a message field merges into the existing subtree, following
            // protocol buffer rules, rather than replacing it.
            if (lowerLimit_ == null) {
              LowerLimit = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(LowerLimit);
            break;
          }
          case 26: {
            if (upperLimit_ == null) {
              UpperLimit = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(UpperLimit);
            break;
          }
          case 34: {
            if (body_ == null) {
              Body = new global::Bradavel.Coworker.Pptx.MathNode();
            }
            input.ReadMessage(Body);
            break;
          }
          case 40: {
            // The int read is cast to the enum without validation, so a number outside the named
            // members is kept as is.
            LimitPlacement = (global::Bradavel.Coworker.Pptx.MathLimitPlacement) input.ReadEnum();
            break;
          }
          case 48: {
            // The setter marks presence, so a parsed false value still counts as set.
            HideSubscript = input.ReadBool();
            break;
          }
          case 56: {
            HideSuperscript = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class MathDelimited : pb::IMessage<MathDelimited>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields empty MathDelimited instances.
    /// </summary>
    private static readonly pb::MessageParser<MathDelimited> _parser = new pb::MessageParser<MathDelimited>(() => new MathDelimited());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only bit 1 is used, for Grow. Presence of the string fields is tracked by whether their
    /// backing field is null.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MathDelimited> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 selects this type's descriptor from the same reflection message list.
      get { return global::Bradavel.Coworker.Pptx.MathReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathDelimited() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathDelimited(MathDelimited other) : this() {
      _hasBits0 = other._hasBits0;
      beginDelimiter_ = other.beginDelimiter_;
      separatorDelimiter_ = other.separatorDelimiter_;
      endDelimiter_ = other.endDelimiter_;
      // RepeatedField.Clone clones each message element as well, so the copy's items are
      // independent of the source's.
      items_ = other.items_.Clone();
      grow_ = other.grow_;
      shape_ = other.shape_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MathDelimited Clone() {
      return new MathDelimited(this);
    }

    private readonly static string BeginDelimiterDefaultValue = "";

    /// <summary>
    /// Null means unset. The getter then returns an empty string, while HasBeginDelimiter reports
    /// false.
    /// </summary>
    private string beginDelimiter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BeginDelimiter {
      get { return beginDelimiter_ ?? BeginDelimiterDefaultValue; }
      set {
        // Assigning an empty string marks the field present, so it is written as an empty string.
        // This differs from Operator in MathNary.
        beginDelimiter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the begin_delimiter field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBeginDelimiter {
      get { return beginDelimiter_ != null; }
    }
    /// <summary>Clears the value of the begin_delimiter field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBeginDelimiter() {
      // Unset is represented by null, so clearing restores both the default read value and the
      // absence on the wire.
      beginDelimiter_ = null;
    }

    private readonly static string SeparatorDelimiterDefaultValue = "";

    private string separatorDelimiter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SeparatorDelimiter {
      get { return separatorDelimiter_ ?? SeparatorDelimiterDefaultValue; }
      set {
        separatorDelimiter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the separator_delimiter field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSeparatorDelimiter {
      get { return separatorDelimiter_ != null; }
    }
    /// <summary>Clears the value of the separator_delimiter field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSeparatorDelimiter() {
      separatorDelimiter_ = null;
    }

    private readonly static string EndDelimiterDefaultValue = "";

    private string endDelimiter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string EndDelimiter {
      get { return endDelimiter_ ?? EndDelimiterDefaultValue; }
      set {
        endDelimiter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the end_delimiter field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEndDelimiter {
      get { return endDelimiter_ != null; }
    }
    /// <summary>Clears the value of the end_delimiter field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEndDelimiter() {
      endDelimiter_ = null;
    }

    /// <summary>
    /// Tag 34 = 4 &lt;&lt; 3 | 2. Each item is written as its own tagged, length-prefixed MathNode.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.MathNode> _repeated_items_codec
        = pb::FieldCodec.ForMessage(34, global::Bradavel.Coworker.Pptx.MathNode.Parser);
    /// <summary>
    /// The list is readonly and never null. Callers change its contents through Items but cannot
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> items_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.MathNode> Items {
      get { return items_; }
    }

    private readonly static bool GrowDefaultValue = false;

    private bool grow_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Grow {
      // Reads false unless bit 1 is set. Setting false still marks Grow present.
      get { if ((_hasBits0 & 1) != 0) { return grow_; } else { return GrowDefaultValue; } }
      set {
        _hasBits0 |= 1;
        grow_ = value;
      }
    }
    /// <summary>Gets whether the "grow" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGrow {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "grow" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGrow() {
      _hasBits0 &= ~1;
    }

    private readonly static string ShapeDefaultValue = "";

    private string shape_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Shape {
      // Works like the delimiters: null means unset, and reads return an empty string in that
      // case.
      get { return shape_ ?? ShapeDefaultValue; }
      set {
        shape_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the shape field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShape {
      get { return shape_ != null; }
    }
    /// <summary>Clears the value of the shape field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShape() {
      shape_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MathDelimited);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MathDelimited other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BeginDelimiter != other.BeginDelimiter) return false;
      if (SeparatorDelimiter != other.SeparatorDelimiter) return false;
      if (EndDelimiter != other.EndDelimiter) return false;
      // The lists must have the same length and equal elements in the same order.
      if(!items_.Equals(other.items_)) return false;
      if (Grow != other.Grow) return false;
      if (Shape != other.Shape) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only present strings contribute, so an unset string and a string set to empty hash
      // differently.
      if (HasBeginDelimiter) hash ^= BeginDelimiter.GetHashCode();
      if (HasSeparatorDelimiter) hash ^= SeparatorDelimiter.GetHashCode();
      if (HasEndDelimiter) hash ^= EndDelimiter.GetHashCode();
      // The list always contributes; an empty list still contributes its own hash.
      hash ^= items_.GetHashCode();
      if (HasGrow) hash ^= Grow.GetHashCode();
      if (HasShape) hash ^= Shape.GetHashCode();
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
      if (HasBeginDelimiter) {
        output.WriteRawTag(10);
        output.WriteString(BeginDelimiter);
      }
      if (HasSeparatorDelimiter) {
        output.WriteRawTag(18);
        output.WriteString(SeparatorDelimiter);
      }
      if (HasEndDelimiter) {
        output.WriteRawTag(26);
        output.WriteString(EndDelimiter);
      }
      // Writes one tagged entry per item. An empty list writes nothing.
      items_.WriteTo(ref output, _repeated_items_codec);
      if (HasGrow) {
        output.WriteRawTag(40);
        output.WriteBool(Grow);
      }
      if (HasShape) {
        // Tag 50 = 6 << 3 | 2, which is field 6 as a length-delimited string.
        output.WriteRawTag(50);
        output.WriteString(Shape);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBeginDelimiter) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BeginDelimiter);
      }
      if (HasSeparatorDelimiter) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SeparatorDelimiter);
      }
      if (HasEndDelimiter) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndDelimiter);
      }
      // The codec's size includes the tag and length prefix of every item.
      size += items_.CalculateSize(_repeated_items_codec);
      if (HasGrow) {
        // Grow costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (HasShape) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Shape);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MathDelimited other) {
      if (other == null) {
        return;
      }
      if (other.HasBeginDelimiter) {
        BeginDelimiter = other.BeginDelimiter;
      }
      if (other.HasSeparatorDelimiter) {
        SeparatorDelimiter = other.SeparatorDelimiter;
      }
      if (other.HasEndDelimiter) {
        EndDelimiter = other.EndDelimiter;
      }
      // Items are appended, not replaced. Merging a source with 3 items into a message with 2
      // leaves 5, and merging the same source twice adds its items twice.
      items_.Add(other.items_);
      if (other.HasGrow) {
        Grow = other.Grow;
      }
      if (other.HasShape) {
        Shape = other.Shape;
      }
      // Unknown fields from the source are merged into this message's set.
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
      switch (tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // The setter marks the field present, even when the parsed string is empty.
            BeginDelimiter = input.ReadString();
            break;
          }
          case 18: {
            SeparatorDelimiter = input.ReadString();
            break;
          }
          case 26: {
            EndDelimiter = input.ReadString();
            break;
          }
          case 34: {
            // Each occurrence of field 4 in the input appends to items_. Items spread across the
            // stream are collected in the order they are read.
            items_.AddEntriesFrom(ref input, _repeated_items_codec);
            break;
          }
          case 40: {
            Grow = input.ReadBool();
            break;
          }
          case 50: {
            // A later occurrence of field 6 overwrites an earlier one, because the setter simply
            // replaces shape_.
            Shape = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion
}

#endregion Designer generated code

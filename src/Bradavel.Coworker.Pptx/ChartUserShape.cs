/*
 * Holds a shape laid over a chart as a protobuf message: a Kind enum, four optional double
 * coordinates tracked by bits in _hasBits0, and four optional sub-messages (TextStyle, Fill, Line,
 * ChartRichText) tracked by non-null references. Kind has no presence bit; its zero value,
 * Unspecified, counts as absent and is skipped when hashing, writing, sizing and merging. The
 * coordinates use presence bits, so an explicit 0.0 is still written and merged. InternalMergeFrom
 * decodes wire tags into the setters, InternalWriteTo and CalculateSize walk the same fields in
 * field-number order, and unrecognised fields survive a round trip in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// A user-created shape drawn over a chart: either a text box anchored at
  /// a (from_x, from_y) point or a connector running from the "from" point
  /// to the "to" point.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ChartUserShape : pb::IMessage<ChartUserShape>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser; its factory gives an empty shape that InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<ChartUserShape> _parser = new pb::MessageParser<ChartUserShape>(() => new ChartUserShape());
    /// <summary>
    /// Fields no case in InternalMergeFrom recognises; null until one arrives, and written back
    /// after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the doubles: 1 FromX, 2 FromY, 4 ToX, 8 ToY. Kind and the sub-messages are
    /// not tracked here.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChartUserShape> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up as entry 4 among the message types of ChartReflection's file
      // descriptor.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartUserShape() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartUserShape(ChartUserShape other) : this() {
      // The mask is copied so that coordinates explicitly set to 0.0 stay present in the copy.
      _hasBits0 = other._hasBits0;
      kind_ = other.kind_;
      fromX_ = other.fromX_;
      fromY_ = other.fromY_;
      toX_ = other.toX_;
      toY_ = other.toY_;
      // All four sub-messages are cloned deeply, so the copy shares no mutable state with the
      // source.
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      textBody_ = other.textBody_ != null ? other.textBody_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartUserShape Clone() {
      return new ChartUserShape(this);
    }

    /// <summary>Field number for the "kind" field.</summary>
    public const int KindFieldNumber = 1;
    /// <summary>
    /// Starts at Unspecified (0). Because that value means absent, setting Kind back to Unspecified
    /// removes it from output.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind kind_ = global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind.Unspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind Kind {
      get { return kind_; }
      set {
        kind_ = value;
      }
    }

    /// <summary>Field number for the "from_x" field.</summary>
    public const int FromXFieldNumber = 2;
    /// <summary>
    /// Reported by the getter while bit 1 is clear.
    /// </summary>
    private readonly static double FromXDefaultValue = 0D;

    private double fromX_;
    /// <summary>
    /// Anchor point — left/top corner for text boxes; start point for
    /// connectors.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FromX {
      // While bit 1 is clear the getter returns 0 and ignores the stored field, so a value left
      // behind by ClearFromX is hidden.
      get { if ((_hasBits0 & 1) != 0) { return fromX_; } else { return FromXDefaultValue; } }
      set {
        // Assigning 0.0 still sets the bit, so an origin coordinate is serialised rather than
        // treated as missing.
        _hasBits0 |= 1;
        fromX_ = value;
      }
    }
    /// <summary>Gets whether the "from_x" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFromX {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "from_x" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFromX() {
      // Only the bit is cleared; the stored double stays but is no longer read, written or hashed.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "from_y" field.</summary>
    public const int FromYFieldNumber = 3;
    private readonly static double FromYDefaultValue = 0D;

    private double fromY_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FromY {
      get { if ((_hasBits0 & 2) != 0) { return fromY_; } else { return FromYDefaultValue; } }
      set {
        _hasBits0 |= 2;
        fromY_ = value;
      }
    }
    /// <summary>Gets whether the "from_y" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFromY {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "from_y" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFromY() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "to_x" field.</summary>
    public const int ToXFieldNumber = 4;
    private readonly static double ToXDefaultValue = 0D;

    private double toX_;
    /// <summary>
    /// End point.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ToX {
      get { if ((_hasBits0 & 4) != 0) { return toX_; } else { return ToXDefaultValue; } }
      set {
        _hasBits0 |= 4;
        toX_ = value;
      }
    }
    /// <summary>Gets whether the "to_x" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasToX {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "to_x" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearToX() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "to_y" field.</summary>
    public const int ToYFieldNumber = 5;
    private readonly static double ToYDefaultValue = 0D;

    private double toY_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ToY {
      // Same scheme as the other coordinates, using bit 8.
      get { if ((_hasBits0 & 8) != 0) { return toY_; } else { return ToYDefaultValue; } }
      set {
        _hasBits0 |= 8;
        toY_ = value;
      }
    }
    /// <summary>Gets whether the "to_y" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasToY {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "to_y" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearToY() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 6;
    /// <summary>
    /// Like the other sub-messages, present exactly when not null; assigning null drops it from
    /// output.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 7;
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "stroke" field.</summary>
    public const int StrokeFieldNumber = 8;
    private global::Bradavel.Coworker.Pptx.Line stroke_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get { return stroke_; }
      set {
        stroke_ = value;
      }
    }

    /// <summary>Field number for the "text_body" field.</summary>
    public const int TextBodyFieldNumber = 9;
    private global::Bradavel.Coworker.Pptx.ChartRichText textBody_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.ChartRichText TextBody {
      get { return textBody_; }
      set {
        textBody_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-ChartUserShape becomes null through the as cast and compares unequal.
      return Equals(other as ChartUserShape);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChartUserShape other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Getter values are compared, so an unset coordinate equals one explicitly set to 0.0.
      if (Kind != other.Kind) return false;
      // Doubles are compared by their bit patterns: NaN equals a NaN with the same bits, while 0.0
      // and -0.0 compare unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FromX, other.FromX)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FromY, other.FromY)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ToX, other.ToX)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ToY, other.ToY)) return false;
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      if (!object.Equals(TextBody, other.TextBody)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Kind adds to the hash only when it is not Unspecified, which matches its absent-when-zero
      // rule.
      if (Kind != global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind.Unspecified) hash ^= Kind.GetHashCode();
      // Hashes the bit pattern, consistent with the bitwise comparison in Equals.
      if (HasFromX) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FromX);
      if (HasFromY) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FromY);
      if (HasToX) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ToX);
      if (HasToY) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ToY);
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (textBody_ != null) hash ^= TextBody.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 = 1<<3 | 0, field 1 as a varint. Written only when Kind is not Unspecified.
      if (Kind != global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind.Unspecified) {
        output.WriteRawTag(8);
        // The int cast writes the enum's number, so values outside the three named members are
        // written as they are.
        output.WriteEnum((int) Kind);
      }
      if (HasFromX) {
        // 17 = 2<<3 | 1; wire type 1 is a fixed 64-bit value. Tags 25, 33 and 41 are fields 3 to 5
        // in the same form.
        output.WriteRawTag(17);
        output.WriteDouble(FromX);
      }
      if (HasFromY) {
        output.WriteRawTag(25);
        output.WriteDouble(FromY);
      }
      if (HasToX) {
        output.WriteRawTag(33);
        output.WriteDouble(ToX);
      }
      if (HasToY) {
        output.WriteRawTag(41);
        output.WriteDouble(ToY);
      }
      if (textStyle_ != null) {
        // 50 = 6<<3 | 2 is length-delimited. Fill, Stroke and TextBody follow as 58, 66 and 74
        // (fields 7 to 9), each with a size prefix.
        output.WriteRawTag(50);
        output.WriteMessage(TextStyle);
      }
      if (fill_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Stroke);
      }
      if (textBody_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(TextBody);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Kind != global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind.Unspecified) {
        // Tag byte plus the varint length of the enum number. For example, Connector (2) takes 1
        // byte, so 2 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Kind);
      }
      if (HasFromX) {
        // Tag byte plus a fixed 8-byte double, whatever the value.
        size += 1 + 8;
      }
      if (HasFromY) {
        size += 1 + 8;
      }
      if (HasToX) {
        size += 1 + 8;
      }
      if (HasToY) {
        size += 1 + 8;
      }
      if (textStyle_ != null) {
        // Tag byte plus ComputeMessageSize, which counts the length prefix and the nested body.
        // This must agree with InternalWriteTo.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (textBody_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextBody);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChartUserShape other) {
      // A null source leaves this shape unchanged.
      if (other == null) {
        return;
      }
      // An Unspecified Kind in other never overwrites a Kind already set here.
      if (other.Kind != global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind.Unspecified) {
        Kind = other.Kind;
      }
      // Only coordinates present in other are copied, so an explicit 0.0 there replaces a non-zero
      // value here.
      if (other.HasFromX) {
        FromX = other.FromX;
      }
      if (other.HasFromY) {
        FromY = other.FromY;
      }
      if (other.HasToX) {
        ToX = other.ToX;
      }
      if (other.HasToY) {
        ToY = other.ToY;
      }
      if (other.textStyle_ != null) {
        // Sub-messages are merged into the existing instance, or into a new empty one, rather than
        // replaced.
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.stroke_ != null) {
        if (stroke_ == null) {
          Stroke = new global::Bradavel.Coworker.Pptx.Line();
        }
        Stroke.MergeFrom(other.Stroke);
      }
      if (other.textBody_ != null) {
        if (textBody_ == null) {
          TextBody = new global::Bradavel.Coworker.Pptx.ChartRichText();
        }
        TextBody.MergeFrom(other.TextBody);
      }
      // Unknown fields from other are added to this shape's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Uses the same tag loop as parsing from a buffer.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning hands control to the caller reading the enclosing
      // group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag without a case, including a known field with the wrong wire type, is kept
            // for round-tripping.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The number read is cast directly, so values outside the named members are kept as
            // unnamed Kind values.
            Kind = (global::Bradavel.Coworker.Pptx.ChartUserShape.Types.Kind) input.ReadEnum();
            break;
          }
          case 17: {
            // The setter also marks presence; a repeated field keeps the last value read.
            FromX = input.ReadDouble();
            break;
          }
          case 25: {
            FromY = input.ReadDouble();
            break;
          }
          case 33: {
            ToX = input.ReadDouble();
            break;
          }
          case 41: {
            ToY = input.ReadDouble();
            break;
          }
          case 50: {
            // Repeated occurrences of field 6 merge into one TextStyle instead of replacing it;
            // cases 58, 66 and 74 do the same.
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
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
            if (stroke_ == null) {
              Stroke = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Stroke);
            break;
          }
          case 74: {
            if (textBody_ == null) {
              TextBody = new global::Bradavel.Coworker.Pptx.ChartRichText();
            }
            input.ReadMessage(TextBody);
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Selects how the coordinates are read: a TextBox uses only the "from" point as its corner,
      /// while a Connector runs from the "from" point to the "to" point.
      /// </summary>
      public enum Kind {
        /// <summary>
        /// The zero value doubles as "not set": it is never written, hashed or merged.
        /// </summary>
        [pbr::OriginalName("KIND_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("KIND_TEXT_BOX")] TextBox = 1,
        [pbr::OriginalName("KIND_CONNECTOR")] Connector = 2,
      }
    }
    #endregion
  }
}

#endregion

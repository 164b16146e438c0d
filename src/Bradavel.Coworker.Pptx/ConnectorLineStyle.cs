/*
 * Describes how a connector line is drawn, as a protobuf message: end-cap and join styles as
 * optional enums, plus optional head and tail LineEnd sub-messages for the arrowheads at each end.
 * Presence of cap and join is tracked in the bit field _hasBits0, while head and tail count as
 * present exactly when their references are non-null. LineEnd uses plain enum fields where the
 * value 0 (Unspecified) counts as absent, so that value is never written, merged or hashed. Data
 * enters through the setters, MergeFrom or InternalMergeFrom and leaves through InternalWriteTo,
 * with CalculateSize matching the bytes written. Unknown fields are carried along in each
 * message's _unknownFields.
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
/// Line endings and join/cap.
/// </summary>
public sealed partial class ConnectorLineStyle : pb::IMessage<ConnectorLineStyle>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh ConnectorLineStyle with no bits set and
  /// null head and tail.
  /// </summary>
  private static readonly pb::MessageParser<ConnectorLineStyle> _parser = new pb::MessageParser<ConnectorLineStyle>(() => new ConnectorLineStyle());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks cap as set and bit 2 marks join as set. The enum backing fields keep their old
  /// values after a clear, so every read must go through these bits.
  /// </summary>
  private int _hasBits0;

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ConnectorLineStyle> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by position in PresentationReflection's message type list, so the
    // index has to match this message's place in that list.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[88]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ConnectorLineStyle() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ConnectorLineStyle(ConnectorLineStyle other) : this() {
    // Copying the bits along with the values keeps presence the same in the clone.
    _hasBits0 = other._hasBits0;
    cap_ = other.cap_;
    join_ = other.join_;
    // Sub-messages are cloned so that editing the copy's head or tail leaves the original alone.
    // Absent ones stay null.
    head_ = other.head_ != null ? other.head_.Clone() : null;
    tail_ = other.tail_ != null ? other.tail_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ConnectorLineStyle Clone() {
    return new ConnectorLineStyle(this);
  }

  /// <summary>Field number for the "cap" field.</summary>
  public const int CapFieldNumber = 5;
  private static readonly global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineCap CapDefaultValue = global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineCap.Unspecified;

  /// <summary>Field number for the "join" field.</summary>
  public const int JoinFieldNumber = 6;
  private static readonly global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineJoin JoinDefaultValue = global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineJoin.Unspecified;

  /// <summary>Field number for the "head" field.</summary>
  public const int HeadFieldNumber = 7;

  /// <summary>Field number for the "tail" field.</summary>
  public const int TailFieldNumber = 8;

  private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineCap cap_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineCap Cap {
    // Returns Unspecified unless bit 1 is set, so a value left in cap_ after ClearCap is never
    // visible.
    get { if ((_hasBits0 & 1) != 0) { return cap_; } else { return CapDefaultValue; } }
    set {
      // Any assignment, even Unspecified, marks the field present, and the value is then written.
      _hasBits0 |= 1;
      cap_ = value;
    }
  }
  /// <summary>Gets whether the cap field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCap {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the cap field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCap() {
    // Drops only the presence bit. cap_ keeps its old value, but the getter hides it.
    _hasBits0 &= ~1;
  }

  private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineJoin join_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineJoin Join {
    get { if ((_hasBits0 & 2) != 0) { return join_; } else { return JoinDefaultValue; } }
    set {
      _hasBits0 |= 2;
      join_ = value;
    }
  }
  /// <summary>Gets whether the join field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasJoin {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the join field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearJoin() {
    // Same as ClearCap but for bit 2. join_ keeps its stale value, hidden by the getter.
    _hasBits0 &= ~2;
  }

  private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd head_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd Head {
    // Null means no head is configured. This getter does not create one, unlike MergeFrom and
    // parsing, which do.
    get { return head_; }
    set {
      // Null removes the head. A non-null instance is stored by reference, so later changes to it
      // show up here.
      head_ = value;
    }
  }

  private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd tail_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd Tail {
    get { return tail_; }
    set {
      tail_ = value;
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ConnectorLineStyle);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ConnectorLineStyle other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Cap != other.Cap) return false;
    if (Join != other.Join) return false;
    // object.Equals handles null on either side and otherwise compares the LineEnd contents.
    if (!object.Equals(Head, other.Head)) return false;
    if (!object.Equals(Tail, other.Tail)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (HasCap) hash ^= Cap.GetHashCode();
    if (HasJoin) hash ^= Join.GetHashCode();
    // Head and tail add to the hash only when present, matching how they are written.
    if (head_ != null) hash ^= Head.GetHashCode();
    if (tail_ != null) hash ^= Tail.GetHashCode();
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
    if (HasCap) {
      // Tag 40 is field 5 with the varint wire type (5 << 3), and join below uses 48 for field 6.
      // An explicitly set Unspecified is still written as 0.
      output.WriteRawTag(40);
      output.WriteEnum((int) Cap);
    }
    if (HasJoin) {
      output.WriteRawTag(48);
      output.WriteEnum((int) Join);
    }
    if (head_ != null) {
      // Tag 58 is field 7 with wire type 2, and WriteMessage puts the LineEnd's length before its
      // bytes. Tail uses 66 for field 8.
      output.WriteRawTag(58);
      output.WriteMessage(Head);
    }
    if (tail_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(Tail);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasCap) {
      // The tag costs one byte and the enum its varint size, so Round (2) gives 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Cap);
    }
    if (HasJoin) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Join);
    }
    if (head_ != null) {
      // ComputeMessageSize counts the nested size plus its length prefix. A head with only Type
      // Triangle is 2 bytes inside, so it adds 1 + 1 + 2 = 4.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Head);
    }
    if (tail_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tail);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ConnectorLineStyle other) {
    if (other == null) {
      return;
    }
    // Only fields set in other overwrite ours, and an unset cap or join in other leaves ours as
    // is.
    if (other.HasCap) {
      Cap = other.Cap;
    }
    if (other.HasJoin) {
      Join = other.Join;
    }
    // A present head is merged field by field into ours, creating an empty one first if needed,
    // rather than replacing it. Because LineEnd skips Unspecified, this merge cannot reset a head
    // value back to Unspecified.
    if (other.head_ != null) {
      if (head_ == null) {
        Head = new global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd();
      }
      Head.MergeFrom(other.Head);
    }
    // Tail follows the same create-then-merge rule as head.
    if (other.tail_ != null) {
      if (tail_ == null) {
        Tail = new global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd();
      }
      Tail.MergeFrom(other.Tail);
    }
    // Unknown fields from other are added to ours.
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
    // Each case matches the whole tag, field number and wire type together, so a known field
    // arriving with another wire type falls to default and is kept as unknown.
    switch (tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 40: {
          // The cast keeps the raw integer even when it names no LineCap member, and the setter
          // marks it present, so such values are written back unchanged.
          Cap = (global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineCap) input.ReadEnum();
          break;
        }
        case 48: {
          Join = (global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineJoin) input.ReadEnum();
          break;
        }
        case 58: {
          // A second head entry on the wire merges into the existing LineEnd instead of replacing
          // it, the same as MergeFrom.
          if (head_ == null) {
            Head = new global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd();
          }
          input.ReadMessage(Head);
          break;
        }
        case 66: {
          // Tail entries merge the same way as head entries.
          if (tail_ == null) {
            Tail = new global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEnd();
          }
          input.ReadMessage(Tail);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ConnectorLineStyle message type.</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    /// <summary>Line end-cap style.</summary>
    public enum LineCap {
      /// <summary>
      /// Unspecified (0) is what Cap returns when its presence bit is clear.
      /// </summary>
      [pbr::OriginalName("LINE_CAP_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("LINE_CAP_FLAT")] Flat = 1,
      [pbr::OriginalName("LINE_CAP_ROUND")] Round = 2,
      [pbr::OriginalName("LINE_CAP_SQUARE")] Square = 3,
    }

    /// <summary>Line join (the corner style).</summary>
    public enum LineJoin {
      /// <summary>
      /// Unspecified (0) is what Join returns when its presence bit is clear.
      /// </summary>
      [pbr::OriginalName("LINE_JOIN_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("LINE_JOIN_ROUND")] Round = 1,
      [pbr::OriginalName("LINE_JOIN_BEVEL")] Bevel = 2,
      [pbr::OriginalName("LINE_JOIN_MITER")] Miter = 3,
    }

    /// <summary>
    /// Line end (arrowhead) configuration. Width and length are independent
    /// axes.
    /// </summary>
    public sealed partial class LineEnd : pb::IMessage<LineEnd>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Shared parser whose factory gives each parse a fresh LineEnd with all three fields at
      /// Unspecified.
      /// </summary>
      private static readonly pb::MessageParser<LineEnd> _parser = new pb::MessageParser<LineEnd>(() => new LineEnd());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<LineEnd> Parser { get { return _parser; } }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Found as the first nested type of ConnectorLineStyle's descriptor, so this depends on
        // LineEnd being the first nested message there.
        get { return global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Descriptor.NestedTypes[0]; }
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public LineEnd() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public LineEnd(LineEnd other) : this() {
        // All three fields are enums, so copying the values is a full copy, and only the unknown
        // fields need cloning.
        type_ = other.type_;
        width_ = other.width_;
        length_ = other.length_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public LineEnd Clone() {
        return new LineEnd(this);
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 1;
      /// <summary>
      /// No presence tracking here: Unspecified (0) stands for absent, and every field starts
      /// there.
      /// </summary>
      private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType type_ = global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType.Unspecified;
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType Type {
        get { return type_; }
        set {
          type_ = value;
        }
      }

      /// <summary>Field number for the "width" field.</summary>
      public const int WidthFieldNumber = 2;
      private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth width_ = global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth.Unspecified;
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth Width {
        get { return width_; }
        set {
          width_ = value;
        }
      }

      /// <summary>Field number for the "length" field.</summary>
      public const int LengthFieldNumber = 3;
      private global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength length_ = global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength.Unspecified;
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength Length {
        get { return length_; }
        set {
          length_ = value;
        }
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as LineEnd);
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(LineEnd other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (Type != other.Type) return false;
        if (Width != other.Width) return false;
        if (Length != other.Length) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // Only non-default values go into the hash, the same rule that write, size and merge use.
        if (Type != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType.Unspecified) hash ^= Type.GetHashCode();
        if (Width != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth.Unspecified) hash ^= Width.GetHashCode();
        if (Length != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength.Unspecified) hash ^= Length.GetHashCode();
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
        if (Type != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType.Unspecified) {
          // Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type (n << 3). A LineEnd
          // with every field Unspecified and no unknown fields writes zero bytes.
          output.WriteRawTag(8);
          output.WriteEnum((int) Type);
        }
        if (Width != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth.Unspecified) {
          output.WriteRawTag(16);
          output.WriteEnum((int) Width);
        }
        if (Length != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength.Unspecified) {
          output.WriteRawTag(24);
          output.WriteEnum((int) Length);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (Type != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType.Unspecified) {
          // Example: Type Arrow (6), Width Large (3) and Length Unspecified give (1 + 1) + (1 + 1)
          // = 4 bytes.
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
        }
        if (Width != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth.Unspecified) {
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Width);
        }
        if (Length != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength.Unspecified) {
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Length);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(LineEnd other) {
        if (other == null) {
          return;
        }
        // Unspecified in other counts as not set, so it never overwrites a value chosen here.
        if (other.Type != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType.Unspecified) {
          Type = other.Type;
        }
        if (other.Width != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth.Unspecified) {
          Width = other.Width;
        }
        if (other.Length != global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength.Unspecified) {
          Length = other.Length;
        }
        // Unknown fields from other are added to ours.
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
            case 8: {
              // Parsing goes through the setter, so a later occurrence overwrites an earlier one,
              // even when the later value is 0.
              Type = (global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndType) input.ReadEnum();
              break;
            }
            case 16: {
              Width = (global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndWidth) input.ReadEnum();
              break;
            }
            case 24: {
              Length = (global::Bradavel.Coworker.Pptx.ConnectorLineStyle.Types.LineEndLength) input.ReadEnum();
              break;
            }
          }
        }
      }
    }

    /// <summary>Kind of arrowhead.</summary>
    public enum LineEndType {
      /// <summary>
      /// Unspecified (0) is the implicit absent value and is never written, while None (1) is a
      /// separate explicit choice that is written.
      /// </summary>
      [pbr::OriginalName("LINE_END_TYPE_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("LINE_END_TYPE_NONE")] None = 1,
      [pbr::OriginalName("LINE_END_TYPE_TRIANGLE")] Triangle = 2,
      [pbr::OriginalName("LINE_END_TYPE_STEALTH")] Stealth = 3,
      [pbr::OriginalName("LINE_END_TYPE_DIAMOND")] Diamond = 4,
      [pbr::OriginalName("LINE_END_TYPE_OVAL")] Oval = 5,
      [pbr::OriginalName("LINE_END_TYPE_ARROW")] Arrow = 6,
    }

    /// <summary>Width of the arrowhead (perpendicular to line direction).</summary>
    public enum LineEndWidth {
      /// <summary>
      /// 0 is the absent value that LineEnd skips when writing, merging and hashing.
      /// </summary>
      [pbr::OriginalName("LINE_END_WIDTH_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("LINE_END_WIDTH_SMALL")] Small = 1,
      [pbr::OriginalName("LINE_END_WIDTH_MEDIUM")] Medium = 2,
      [pbr::OriginalName("LINE_END_WIDTH_LARGE")] Large = 3,
    }

    /// <summary>Length of the arrowhead (along the line direction).</summary>
    public enum LineEndLength {
      /// <summary>
      /// As with width, 0 is treated as absent and is never written, merged or hashed.
      /// </summary>
      [pbr::OriginalName("LINE_END_LENGTH_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("LINE_END_LENGTH_SMALL")] Small = 1,
      [pbr::OriginalName("LINE_END_LENGTH_MEDIUM")] Medium = 2,
      [pbr::OriginalName("LINE_END_LENGTH_LARGE")] Large = 3,
    }

  }
  #endregion

}

#endregion

}

#endregion Designer generated code

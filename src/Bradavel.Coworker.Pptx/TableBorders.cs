/*
 * Defines three protobuf messages that carry table border settings: TableBorder holds one edge's
 * line, a "none" flag and a line reference, while TableBorders and TableCellBorders each hold six
 * optional TableBorder edges, the first for the whole table and the second for one cell, with two
 * diagonals in place of the inside edges. Each class writes itself through InternalWriteTo, sizes
 * itself through CalculateSize and reads itself through InternalMergeFrom, and the tag numbers in
 * those three methods must agree with the FieldNumber constants. A null sub-message means the edge
 * or value is absent and is skipped on the wire. Merging combines sub-messages field by field
 * instead of replacing them, and unrecognized input fields are kept in _unknownFields so they
 * survive a read-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// Table cell border formatting.
  /// Mirrors a.ln, a.lnL/R/T/B, a.lnTlToBr, a.lnBlToTr.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TableBorder : pb::IMessage<TableBorder>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser. Its factory supplies a fresh empty TableBorder for each parse, and
    /// InternalMergeFrom then fills that instance from the input.
    /// </summary>
    private static readonly pb::MessageParser<TableBorder> _parser = new pb::MessageParser<TableBorder>(() => new TableBorder());
    /// <summary>
    /// Holds input fields whose tags this class does not recognize. It stays null until one
    /// appears, and InternalWriteTo writes it back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for scalar fields. Only bit 0 is used: it marks None as explicitly set, so an
    /// explicit false can be told apart from an unset value.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pb::MessageParser<TableBorder> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pbr::MessageDescriptor Descriptor {
      // Index 46 is this message's position in the reflection descriptor's message list, so it
      // must follow the declaration order the descriptor was built from; TableBorders and
      // TableCellBorders take the next two positions.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[46]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder() {
      // Runs the partial OnConstruction hook so another part of this partial class can initialize
      // each new instance.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder(TableBorder other) : this() {
      // Copying the presence bits keeps HasNone the same in the copy, so an explicitly false None
      // is still written when the clone is serialized.
      _hasBits0 = other._hasBits0;
      // Sub-messages are cloned rather than shared, so editing the copy's Line leaves the source
      // untouched; a null stays null, keeping the field absent.
      line_ = other.line_ != null ? other.line_.Clone() : null;
      none_ = other.none_;
      lineReference_ = other.lineReference_ != null ? other.lineReference_.Clone() : null;
      // The preserved unknown fields are copied along with the known ones, so the clone serializes
      // to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      // The hook runs a second time here, after every field has been copied; the this() call
      // already ran it once on the still-empty instance.
      OnConstruction();
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Clone() {
      // Deep copy through the copy constructor above, including presence bits and unknown fields.
      return new TableBorder(this);
    }

    /// <summary>Field number for the "line" field.</summary>
    public const int LineFieldNumber = 1;
    /// <summary>
    /// Null means no line is set. The getter then returns null rather than an empty Line, and
    /// InternalWriteTo omits field 1.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Line line_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public Line Line {
      get { return line_; }
      set {
        // Assigning null clears the field. No presence bit is involved, because a message field is
        // present exactly when its reference is non-null.
        line_ = value;
      }
    }

    /// <summary>Field number for the "none" field.</summary>
    public const int NoneFieldNumber = 2;
    /// <summary>
    /// The value None reports while bit 0 of _hasBits0 is clear.
    /// </summary>
    private readonly static bool NoneDefaultValue = false;

    /// <summary>
    /// Backing value, meaningful only while bit 0 of _hasBits0 is set; ClearNone hides it without
    /// resetting it.
    /// </summary>
    private bool none_;
    /// <summary>
    /// a:noFill — suppress this border.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public bool None {
      // An unset flag reads as false, so callers who must know whether the flag was actually given
      // have to check HasNone instead.
      get { if ((_hasBits0 & 1) != 0) { return none_; } else { return NoneDefaultValue; } }
      set {
        // Any assignment, including false, marks the field present, so it is then written with tag
        // 16 and counted by CalculateSize.
        _hasBits0 |= 1;
        none_ = value;
      }
    }
    /// <summary>Gets whether the "none" field is set</summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public bool HasNone {
      // True from the first assignment to None until ClearNone, including after a parse that met
      // tag 16.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "none" field</summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void ClearNone() {
      // Only bit 0 is dropped. None then reads false and is neither written nor hashed, while
      // none_ keeps its old value until the next assignment.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "line_reference" field.</summary>
    public const int LineReferenceFieldNumber = 3;
    /// <summary>
    /// Null means absent, as with line_; field 3 is written only for a non-null reference.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.StyleReference lineReference_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public StyleReference LineReference {
      get { return lineReference_; }
      set {
        // Stores the reference as given, so the caller's StyleReference is shared and later
        // changes to it show through here; null clears the field.
        lineReference_ = value;
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast, and the typed overload
      // then returns false.
      return Equals(other as TableBorder);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public bool Equals(TableBorder other) {
      // A null argument is never equal, even to an instance with no fields set.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself without walking its sub-messages.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // None is compared through its getter, so an unset flag and an explicit false count as
      // equal. Sub-messages go through object.Equals, which treats two nulls as equal and
      // otherwise compares by value, and preserved unknown fields must match too.
      return Equals(Line, other.Line)
          && None == other.None
          && Equals(LineReference, other.LineReference)
          && Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so an instance with nothing set
      // hashes to 1.
      int hash = 1;
      if (line_ != null) hash ^= Line.GetHashCode();
      // Only a present None contributes. An explicit false adds bool's hash of 0, leaving the hash
      // the same as for an unset flag, which keeps it consistent with Equals treating the two as
      // equal.
      if (HasNone) hash ^= None.GetHashCode();
      if (lineReference_ != null) hash ^= LineReference.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override string ToString() {
      // Renders the message as diagnostic JSON text; the DebuggerDisplay attribute on the class
      // shows this string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and an absent field is skipped so it
      // costs no bytes.
      if (line_ != null) {
        // A tag is the field number shifted left three bits, joined with the wire type: (1 << 3) |
        // 2 = 10 marks field 1 as length-delimited. WriteMessage then adds the length prefix and
        // the Line bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Line);
      }
      if (HasNone) {
        // Tag 16 is (2 << 3) | 0, field 2 as a varint; the bool that follows takes one byte, 0 or
        // 1.
        output.WriteRawTag(16);
        output.WriteBool(None);
      }
      if (lineReference_ != null) {
        // Tag 26 is (3 << 3) | 2, field 3 as a length-delimited sub-message.
        output.WriteRawTag(26);
        output.WriteMessage(LineReference);
      }
      // Preserved unknown fields are written after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public int CalculateSize() {
      // Must equal the number of bytes InternalWriteTo emits, because enclosing messages use this
      // size as the length prefix for this one.
      int size = 0;
      if (line_ != null) {
        // One byte for tag 10 plus ComputeMessageSize, which covers both the length prefix and the
        // body. For example, a 5-byte Line gives 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Line);
      }
      if (HasNone) {
        // One tag byte plus one value byte, so a present None adds 2 whether it is true or false.
        size += 1 + 1;
      }
      if (lineReference_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LineReference);
      }
      if (_unknownFields != null) {
        // Unknown fields add their own encoded size, matching what InternalWriteTo copies out.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(TableBorder other) {
      // A null source merges nothing and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Line is merged into, not replaced. If both sides have one, other's Line is merged into the
      // existing one through Line.MergeFrom; if this side has none, a fresh Line is created first,
      // so other's instance is never stored here.
      if (other.line_ != null) {
        if (line_ == null) {
          Line = new global::Bradavel.Coworker.Pptx.Line();
        }
        Line.MergeFrom(other.Line);
      }
      // Only an explicitly set None is copied. A source with the flag unset keeps this instance's
      // value, while a source with None explicitly false does overwrite a true here.
      if (other.HasNone) {
        None = other.None;
      }
      // Same create-then-merge rule as Line, applied to LineReference.
      if (other.lineReference_ != null) {
        if (lineReference_ == null) {
          LineReference = new global::Bradavel.Coworker.Pptx.StyleReference();
        }
        LineReference.MergeFrom(other.LineReference);
      }
      // Unknown fields from both sides are combined into this instance's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom below. Fields already set here are merged with the
      // input, not cleared first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 when the input for this message is used up, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag hold the wire type, and 4 marks an end-group. On seeing it,
        // parsing of this message stops and control returns to the caller.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below is stored in _unknownFields rather than dropped. That
            // includes a known field number with an unexpected wire type: tag 8, which is field 1
            // as a varint, is not 10 and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Field 1. A repeated tag 10 is read into the existing Line, so several Line entries in
          // the input combine instead of the last one replacing the rest.
          case 10: {
            if (line_ == null) {
              Line = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Line);
            break;
          }
          case 16: {
            // Reading through the setter sets bit 0, so a parsed None is present even when its
            // value is false; a later tag 16 overwrites an earlier one.
            None = input.ReadBool();
            break;
          }
          // Field 3, handled like field 1: the LineReference is created the first time the tag
          // appears and merged into on each later occurrence.
          case 26: {
            if (lineReference_ == null) {
              LineReference = new global::Bradavel.Coworker.Pptx.StyleReference();
            }
            input.ReadMessage(LineReference);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Table-wide standard borders for OVERRIDE mode.
  /// All six edges default to absent; set only to override the theme.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TableBorders : pb::IMessage<TableBorders>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Parser for TableBorders. Each parse starts from a fresh empty instance.
    /// </summary>
    private static readonly pb::MessageParser<TableBorders> _parser = new pb::MessageParser<TableBorders>(() => new TableBorders());
    /// <summary>
    /// Unknown-field storage works as in TableBorder. This class has no scalar fields, so it needs
    /// no presence bits.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pb::MessageParser<TableBorders> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pbr::MessageDescriptor Descriptor {
      // Position 47 in the descriptor's message list, directly after TableBorder.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[47]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorders() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorders(TableBorders other) : this() {
      // Each of the six edges is deep-cloned on its own; an absent edge stays null in the copy.
      top_ = other.top_ != null ? other.top_.Clone() : null;
      right_ = other.right_ != null ? other.right_.Clone() : null;
      bottom_ = other.bottom_ != null ? other.bottom_.Clone() : null;
      left_ = other.left_ != null ? other.left_.Clone() : null;
      insideHorizontal_ = other.insideHorizontal_ != null ? other.insideHorizontal_.Clone() : null;
      insideVertical_ = other.insideVertical_ != null ? other.insideVertical_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      OnConstruction();
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorders Clone() {
      return new TableBorders(this);
    }

    /// <summary>Field number for the "top" field.</summary>
    public const int TopFieldNumber = 1;
    /// <summary>
    /// Null is the absent state and is not serialized. A present TableBorder, even one with only
    /// None set, is written as field 1.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableBorder top_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Top {
      get { return top_; }
      set {
        // Stores the caller's TableBorder by reference, so later changes to that instance show up
        // here. The same holds for every edge setter below.
        top_ = value;
      }
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.TableBorder right_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Right {
      get { return right_; }
      set {
        right_ = value;
      }
    }

    /// <summary>Field number for the "bottom" field.</summary>
    public const int BottomFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.TableBorder bottom_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Bottom {
      get { return bottom_; }
      set {
        bottom_ = value;
      }
    }

    /// <summary>Field number for the "left" field.</summary>
    public const int LeftFieldNumber = 4;
    private global::Bradavel.Coworker.Pptx.TableBorder left_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Left {
      get { return left_; }
      set {
        left_ = value;
      }
    }

    /// <summary>Field number for the "inside_horizontal" field.</summary>
    public const int InsideHorizontalFieldNumber = 5;
    /// <summary>
    /// Field 5 uses tag 42, the same tag TableCellBorders uses for DiagonalDown. Only numbers
    /// travel on the wire, so bytes of one class parsed as the other would put the inside edges
    /// into the diagonal properties.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableBorder insideHorizontal_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder InsideHorizontal {
      get { return insideHorizontal_; }
      set {
        insideHorizontal_ = value;
      }
    }

    /// <summary>Field number for the "inside_vertical" field.</summary>
    public const int InsideVerticalFieldNumber = 6;
    private global::Bradavel.Coworker.Pptx.TableBorder insideVertical_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder InsideVertical {
      get { return insideVertical_; }
      set {
        insideVertical_ = value;
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override bool Equals(object other) {
      // The as cast turns any non-TableBorders argument into null, which the typed overload
      // rejects.
      return Equals(other as TableBorders);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public bool Equals(TableBorders other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Edges are compared by value, and each TableBorder.Equals in turn compares Line, None and
      // LineReference, so two border sets built separately with identical content are equal.
      return Equals(Top, other.Top)
          && Equals(Right, other.Right)
          && Equals(Bottom, other.Bottom)
          && Equals(Left, other.Left)
          && Equals(InsideHorizontal, other.InsideHorizontal)
          && Equals(InsideVertical, other.InsideVertical)
          && Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present edge's hash, so the result does not depend on edge
      // order, and an instance with no edges hashes to 1.
      int hash = 1;
      if (top_ != null) hash ^= Top.GetHashCode();
      if (right_ != null) hash ^= Right.GetHashCode();
      if (bottom_ != null) hash ^= Bottom.GetHashCode();
      if (left_ != null) hash ^= Left.GetHashCode();
      if (insideHorizontal_ != null) hash ^= InsideHorizontal.GetHashCode();
      if (insideVertical_ != null) hash ^= InsideVertical.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override string ToString() {
      // Diagnostic JSON text, also used by the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void WriteTo(pb::CodedOutputStream output) {
      // Calls back into InternalWriteTo below through IBufferMessage.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Edges are written in field order 1 to 6 with tags 10, 18, 26, 34, 42 and 50, each (n << 3)
      // | 2 for a length-delimited sub-message.
      if (top_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Top);
      }
      if (right_ != null) {
        // Tag 18 = (2 << 3) | 2 for the right edge.
        output.WriteRawTag(18);
        output.WriteMessage(Right);
      }
      if (bottom_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Bottom);
      }
      if (left_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Left);
      }
      if (insideHorizontal_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(InsideHorizontal);
      }
      if (insideVertical_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(InsideVertical);
      }
      // Unknown fields follow the six edges.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public int CalculateSize() {
      // Each present edge costs one tag byte plus its length-prefixed body. Field numbers up to 15
      // encode as a single-byte tag, which is why the tag counts as 1 here.
      int size = 0;
      if (top_ != null) {
        // Worked size: a Top holding only None has a 2-byte body, plus 1 length byte and 1 tag
        // byte, for 4 bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Top);
      }
      if (right_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Right);
      }
      if (bottom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bottom);
      }
      if (left_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Left);
      }
      if (insideHorizontal_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InsideHorizontal);
      }
      if (insideVertical_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(InsideVertical);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(TableBorders other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Edges merge one level deeper through TableBorder.MergeFrom. For example, a Top here
      // holding a Line, merged with other's Top holding None = true, ends up as a Top holding
      // both.
      if (other.top_ != null) {
        if (top_ == null) {
          Top = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Top.MergeFrom(other.Top);
      }
      if (other.right_ != null) {
        if (right_ == null) {
          Right = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Right.MergeFrom(other.Right);
      }
      if (other.bottom_ != null) {
        if (bottom_ == null) {
          Bottom = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Bottom.MergeFrom(other.Bottom);
      }
      if (other.left_ != null) {
        if (left_ == null) {
          Left = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Left.MergeFrom(other.Left);
      }
      if (other.insideHorizontal_ != null) {
        if (insideHorizontal_ == null) {
          InsideHorizontal = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        InsideHorizontal.MergeFrom(other.InsideHorizontal);
      }
      if (other.insideVertical_ != null) {
        if (insideVertical_ == null) {
          InsideVertical = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        InsideVertical.MergeFrom(other.InsideVertical);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance through InternalMergeFrom without clearing it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Same loop as in TableBorder: it ends when ReadTag returns 0 or an end-group tag appears.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags, including known field numbers with the wrong wire type, are kept as
            // unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each edge tag creates its edge the first time it appears; later repeats of the same
          // tag are merged into that edge.
          case 10: {
            if (top_ == null) {
              Top = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Top);
            break;
          }
          case 18: {
            if (right_ == null) {
              Right = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Right);
            break;
          }
          case 26: {
            if (bottom_ == null) {
              Bottom = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Bottom);
            break;
          }
          case 34: {
            if (left_ == null) {
              Left = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Left);
            break;
          }
          case 42: {
            if (insideHorizontal_ == null) {
              InsideHorizontal = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(InsideHorizontal);
            break;
          }
          // Field 6, the last known tag; anything higher falls to the default branch.
          case 50: {
            if (insideVertical_ == null) {
              InsideVertical = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(InsideVertical);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Per-cell border overrides for OVERRIDE mode.
  /// Adds diagonal_down and diagonal_up to the six standard edges.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TableCellBorders : pb::IMessage<TableCellBorders>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Parser for TableCellBorders; each parse starts from an empty instance.
    /// </summary>
    private static readonly pb::MessageParser<TableCellBorders> _parser = new pb::MessageParser<TableCellBorders>(() => new TableCellBorders());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pb::MessageParser<TableCellBorders> Parser { get { return _parser; } }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public static pbr::MessageDescriptor Descriptor {
      // Position 48 in the descriptor's message list, after TableBorders.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[48]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableCellBorders() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableCellBorders(TableCellBorders other) : this() {
      // Deep-clones all six edges, diagonals included; absent edges stay null.
      top_ = other.top_ != null ? other.top_.Clone() : null;
      right_ = other.right_ != null ? other.right_.Clone() : null;
      bottom_ = other.bottom_ != null ? other.bottom_.Clone() : null;
      left_ = other.left_ != null ? other.left_.Clone() : null;
      diagonalDown_ = other.diagonalDown_ != null ? other.diagonalDown_.Clone() : null;
      diagonalUp_ = other.diagonalUp_ != null ? other.diagonalUp_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      OnConstruction();
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableCellBorders Clone() {
      return new TableCellBorders(this);
    }

    /// <summary>Field number for the "top" field.</summary>
    public const int TopFieldNumber = 1;
    /// <summary>
    /// Fields 1 to 4 use the same numbers and tags as in TableBorders, so those four edges encode
    /// identically in both classes.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableBorder top_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Top {
      get { return top_; }
      set {
        top_ = value;
      }
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.TableBorder right_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Right {
      get { return right_; }
      set {
        right_ = value;
      }
    }

    /// <summary>Field number for the "bottom" field.</summary>
    public const int BottomFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.TableBorder bottom_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Bottom {
      get { return bottom_; }
      set {
        bottom_ = value;
      }
    }

    /// <summary>Field number for the "left" field.</summary>
    public const int LeftFieldNumber = 4;
    private global::Bradavel.Coworker.Pptx.TableBorder left_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder Left {
      get { return left_; }
      set {
        left_ = value;
      }
    }

    /// <summary>Field number for the "diagonal_down" field.</summary>
    public const int DiagonalDownFieldNumber = 5;
    /// <summary>
    /// Field 5, written with tag 42; null leaves the diagonal absent.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableBorder diagonalDown_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder DiagonalDown {
      get { return diagonalDown_; }
      set {
        diagonalDown_ = value;
      }
    }

    /// <summary>Field number for the "diagonal_up" field.</summary>
    public const int DiagonalUpFieldNumber = 6;
    /// <summary>
    /// Field 6, written with tag 50; null leaves the diagonal absent.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableBorder diagonalUp_;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public TableBorder DiagonalUp {
      get { return diagonalUp_; }
      set {
        diagonalUp_ = value;
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override bool Equals(object other) {
      // Arguments of any other type become null and compare unequal.
      return Equals(other as TableCellBorders);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public bool Equals(TableCellBorders other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all six edges by value, plus the preserved unknown fields; an edge set on only
      // one side makes the instances unequal.
      return Equals(Top, other.Top)
          && Equals(Right, other.Right)
          && Equals(Bottom, other.Bottom)
          && Equals(Left, other.Left)
          && Equals(DiagonalDown, other.DiagonalDown)
          && Equals(DiagonalUp, other.DiagonalUp)
          && Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override int GetHashCode() {
      // Same XOR scheme as TableBorders: starts at 1, absent edges add nothing, and an empty
      // instance hashes to 1.
      int hash = 1;
      if (top_ != null) hash ^= Top.GetHashCode();
      if (right_ != null) hash ^= Right.GetHashCode();
      if (bottom_ != null) hash ^= Bottom.GetHashCode();
      if (left_ != null) hash ^= Left.GetHashCode();
      if (diagonalDown_ != null) hash ^= DiagonalDown.GetHashCode();
      if (diagonalUp_ != null) hash ^= DiagonalUp.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public override string ToString() {
      // Diagnostic JSON text for logging and the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void WriteTo(pb::CodedOutputStream output) {
      // Calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written in ascending field order, with each absent edge skipped.
      if (top_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Top);
      }
      if (right_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Right);
      }
      if (bottom_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Bottom);
      }
      if (left_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Left);
      }
      if (diagonalDown_ != null) {
        // Tag 42 = (5 << 3) | 2 for DiagonalDown.
        output.WriteRawTag(42);
        output.WriteMessage(DiagonalDown);
      }
      if (diagonalUp_ != null) {
        // Tag 50 = (6 << 3) | 2 for DiagonalUp.
        output.WriteRawTag(50);
        output.WriteMessage(DiagonalUp);
      }
      // Unknown fields are written last, as in the other two classes.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public int CalculateSize() {
      // Must match the bytes InternalWriteTo emits. Each present edge adds 1 tag byte plus its
      // length-prefixed size, so an empty instance with no unknown fields has size 0.
      int size = 0;
      if (top_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Top);
      }
      if (right_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Right);
      }
      if (bottom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bottom);
      }
      if (left_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Left);
      }
      if (diagonalDown_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DiagonalDown);
      }
      if (diagonalUp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DiagonalUp);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(TableCellBorders other) {
      // A null source merges nothing.
      if (other == null) {
        return;
      }
      if (other.top_ != null) {
        if (top_ == null) {
          Top = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Top.MergeFrom(other.Top);
      }
      if (other.right_ != null) {
        if (right_ == null) {
          Right = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Right.MergeFrom(other.Right);
      }
      if (other.bottom_ != null) {
        if (bottom_ == null) {
          Bottom = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Bottom.MergeFrom(other.Bottom);
      }
      if (other.left_ != null) {
        if (left_ == null) {
          Left = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        Left.MergeFrom(other.Left);
      }
      // A diagonal from other is merged into this side's diagonal, created empty first if missing,
      // so other's TableBorder instance is never shared.
      if (other.diagonalDown_ != null) {
        if (diagonalDown_ == null) {
          DiagonalDown = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        DiagonalDown.MergeFrom(other.DiagonalDown);
      }
      if (other.diagonalUp_ != null) {
        if (diagonalUp_ == null) {
          DiagonalUp = new global::Bradavel.Coworker.Pptx.TableBorder();
        }
        DiagonalUp.MergeFrom(other.DiagonalUp);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Fields already set are kept and merged with whatever the input carries.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc version")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Auto-generated code")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until the input ends, returning early on an end-group tag.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Tags outside the six below are preserved in _unknownFields and written back on
            // serialization.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (top_ == null) {
              Top = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Top);
            break;
          }
          case 18: {
            if (right_ == null) {
              Right = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Right);
            break;
          }
          case 26: {
            if (bottom_ == null) {
              Bottom = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Bottom);
            break;
          }
          case 34: {
            if (left_ == null) {
              Left = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(Left);
            break;
          }
          // Tag 42 fills DiagonalDown here, where the same bytes in TableBorders would fill
          // InsideHorizontal.
          case 42: {
            if (diagonalDown_ == null) {
              DiagonalDown = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(DiagonalDown);
            break;
          }
          // Tag 50 fills DiagonalUp, creating it the first time the tag appears and merging later
          // repeats into it.
          case 50: {
            if (diagonalUp_ == null) {
              DiagonalUp = new global::Bradavel.Coworker.Pptx.TableBorder();
            }
            input.ReadMessage(DiagonalUp);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

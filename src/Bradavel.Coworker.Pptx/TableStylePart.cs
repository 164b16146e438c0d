/*
 * Holds two protobuf messages for table styling: TableStylePart carries four optional nested style
 * messages plus two integer spacing values, and ConditionalTableStyle pairs a Condition enum with
 * one TableStylePart. Both messages work the same way. InternalWriteTo writes the set fields in
 * field-number order, CalculateSize predicts that byte count, and InternalMergeFrom reads wire
 * tags in a loop and routes each one through a switch. Tags it does not recognise go into
 * _unknownFields, so they are written back out. In TableStylePart, a nested message counts as
 * present when it is non-null, and each spacing value has a presence bit in _hasBits0. MergeFrom
 * merges nested messages recursively instead of replacing them.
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
  /// TableStylePart defines the style overrides for a table.
  /// </summary>
  public sealed partial class TableStylePart : pb::IMessage<TableStylePart>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory makes an empty instance, which the parse
    /// then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TableStylePart> _parser = new pb::MessageParser<TableStylePart>(() => new TableStylePart());
    /// <summary>
    /// Stays null until InternalMergeFrom meets a tag it does not handle. After that it is written
    /// after the known fields and counted in Equals, GetHashCode and CalculateSize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit value 1 marks SpaceBefore as set and bit value 2 marks SpaceAfter. Other bits of the
    /// word are not used by the code shown.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TableStylePart> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by a fixed position in PresentationReflection's MessageTypes list,
      // so it is correct only while that list holds this message at that position.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[53]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableStylePart() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableStylePart(TableStylePart other) : this() {
      // Copying the presence word keeps HasSpaceBefore and HasSpaceAfter equal to the source, even
      // when a set value is 0.
      _hasBits0 = other._hasBits0;
      // Nested messages are deep-copied with Clone, so edits to the copy's nested messages do not
      // reach the original. A null source field stays null.
      tableProperties_ = other.tableProperties_ != null ? other.tableProperties_.Clone() : null;
      cellStyle_ = other.cellStyle_ != null ? other.cellStyle_.Clone() : null;
      textStyle_ = other.textStyle_ != null ? other.textStyle_.Clone() : null;
      paragraphStyle_ = other.paragraphStyle_ != null ? other.paragraphStyle_.Clone() : null;
      spaceBefore_ = other.spaceBefore_;
      spaceAfter_ = other.spaceAfter_;
      // Unknown fields are cloned as well, so the copy writes them out just like the original
      // does.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TableStylePart Clone() {
      // Makes a deep copy through the copy constructor.
      return new TableStylePart(this);
    }

    /// <summary>Field number for the "table_properties" field.</summary>
    public const int TablePropertiesFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. The getter returns null rather than an empty instance, so
    /// callers must check for null before reading members.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableProperties tableProperties_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TableProperties TableProperties {
      get { return tableProperties_; }
      set {
        // Stores the given reference without copying it, so later changes to that object show
        // through here. Assigning null removes the field from output.
        tableProperties_ = value;
      }
    }

    /// <summary>Field number for the "cell_style" field.</summary>
    public const int CellStyleFieldNumber = 2;
    private global::Bradavel.Coworker.Pptx.TableCellStyle cellStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TableCellStyle CellStyle {
      get { return cellStyle_; }
      set {
        cellStyle_ = value;
      }
    }

    /// <summary>Field number for the "text_style" field.</summary>
    public const int TextStyleFieldNumber = 3;
    private global::Bradavel.Coworker.Pptx.TextStyle textStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextStyle TextStyle {
      get { return textStyle_; }
      set {
        textStyle_ = value;
      }
    }

    /// <summary>Field number for the "paragraph_style" field.</summary>
    public const int ParagraphStyleFieldNumber = 4;
    private global::Bradavel.Coworker.Pptx.ParagraphStyle paragraphStyle_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ParagraphStyle ParagraphStyle {
      get { return paragraphStyle_; }
      set {
        paragraphStyle_ = value;
      }
    }

    /// <summary>Field number for the "space_before" field.</summary>
    public const int SpaceBeforeFieldNumber = 5;
    /// <summary>
    /// Value the getter returns whenever presence bit 1 is clear.
    /// </summary>
    private static readonly int SpaceBeforeDefaultValue = 0;

    private int spaceBefore_;
    /// <summary>
    /// EMU
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SpaceBefore {
      // Returns 0 both when the field is unset and when it was set to 0; only HasSpaceBefore tells
      // these cases apart.
      get { if ((_hasBits0 & 1) != 0) { return spaceBefore_; } else { return SpaceBeforeDefaultValue; } }
      set {
        // Setting any value, even 0, marks the field as present. Setting 0 therefore still writes
        // the two bytes 40 and 0.
        _hasBits0 |= 1;
        spaceBefore_ = value;
      }
    }
    /// <summary>Gets whether the "space_before" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpaceBefore {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "space_before" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpaceBefore() {
      // Only the presence bit is cleared. spaceBefore_ keeps its old value, but the getter hides
      // it and the next set overwrites it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "space_after" field.</summary>
    public const int SpaceAfterFieldNumber = 6;
    private static readonly int SpaceAfterDefaultValue = 0;

    private int spaceAfter_;
    /// <summary>
    /// EMU
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SpaceAfter {
      // Works like SpaceBefore but uses presence bit value 2.
      get { if ((_hasBits0 & 2) != 0) { return spaceAfter_; } else { return SpaceAfterDefaultValue; } }
      set {
        _hasBits0 |= 2;
        spaceAfter_ = value;
      }
    }
    /// <summary>Gets whether the "space_after" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpaceAfter {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "space_after" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpaceAfter() {
      // Clears only bit value 2, which leaves SpaceBefore's presence untouched.
      _hasBits0 &= ~2;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast turns any other type into null, so the comparison returns false for
      // non-TableStylePart objects.
      return Equals(other as TableStylePart);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TableStylePart other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal; when neither side is null, it calls the nested
      // message's own Equals.
      if (!object.Equals(TableProperties, other.TableProperties)) return false;
      if (!object.Equals(CellStyle, other.CellStyle)) return false;
      if (!object.Equals(TextStyle, other.TextStyle)) return false;
      if (!object.Equals(ParagraphStyle, other.ParagraphStyle)) return false;
      // Compares through the getters, so an unset field and a field set to 0 compare equal.
      if (SpaceBefore != other.SpaceBefore) return false;
      if (SpaceAfter != other.SpaceAfter) return false;
      // This two-argument call resolves to the static object.Equals, so two null unknown-field
      // sets compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Combines members with XOR starting from 1, so the order of combination does not matter and
      // an empty message hashes to 1.
      int hash = 1;
      if (tableProperties_ != null) hash ^= TableProperties.GetHashCode();
      if (cellStyle_ != null) hash ^= CellStyle.GetHashCode();
      if (textStyle_ != null) hash ^= TextStyle.GetHashCode();
      if (paragraphStyle_ != null) hash ^= ParagraphStyle.GetHashCode();
      // int.GetHashCode returns the value itself, so SpaceBefore 5 XORs in 5. A set 0 XORs in 0
      // and leaves the hash unchanged, which matches Equals treating it like an unset field.
      if (HasSpaceBefore) hash ^= SpaceBefore.GetHashCode();
      if (HasSpaceAfter) hash ^= SpaceAfter.GetHashCode();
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
      // WriteRawMessage calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (tableProperties_ != null) {
        // Tag 10 is field 1 shifted left by three, OR wire type 2 (length-delimited). WriteMessage
        // then writes the length followed by the body.
        output.WriteRawTag(10);
        output.WriteMessage(TableProperties);
      }
      if (cellStyle_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CellStyle);
      }
      if (textStyle_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TextStyle);
      }
      if (paragraphStyle_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ParagraphStyle);
      }
      if (HasSpaceBefore) {
        // Tag 40 is field 5 with wire type 0 (varint). A negative value is written as a ten-byte
        // varint.
        output.WriteRawTag(40);
        output.WriteInt32(SpaceBefore);
      }
      if (HasSpaceAfter) {
        output.WriteRawTag(48);
        output.WriteInt32(SpaceAfter);
      }
      // Unknown fields go after all known fields, so on re-serialisation they can end up in a
      // different place than in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each "1 +" counts a one-byte tag, which holds because every field number here is below 16.
      // For example, SpaceBefore set to 300 costs 1 + 2 = 3 bytes, and -1 costs 1 + 10 = 11.
      int size = 0;
      if (tableProperties_ != null) {
        // ComputeMessageSize includes both the length prefix and the nested message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TableProperties);
      }
      if (cellStyle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CellStyle);
      }
      if (textStyle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TextStyle);
      }
      if (paragraphStyle_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ParagraphStyle);
      }
      if (HasSpaceBefore) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpaceBefore);
      }
      if (HasSpaceAfter) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpaceAfter);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TableStylePart other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.tableProperties_ != null) {
        // An empty target is created first so the nested merge combines field by field. An
        // existing nested object is changed in place, so any other holder of that reference sees
        // the change.
        if (tableProperties_ == null) {
          TableProperties = new global::Bradavel.Coworker.Pptx.TableProperties();
        }
        TableProperties.MergeFrom(other.TableProperties);
      }
      if (other.cellStyle_ != null) {
        if (cellStyle_ == null) {
          CellStyle = new global::Bradavel.Coworker.Pptx.TableCellStyle();
        }
        CellStyle.MergeFrom(other.CellStyle);
      }
      if (other.textStyle_ != null) {
        if (textStyle_ == null) {
          TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
        }
        TextStyle.MergeFrom(other.TextStyle);
      }
      if (other.paragraphStyle_ != null) {
        if (paragraphStyle_ == null) {
          ParagraphStyle = new global::Bradavel.Coworker.Pptx.ParagraphStyle();
        }
        ParagraphStyle.MergeFrom(other.ParagraphStyle);
      }
      // Only fields set on the other message are copied, so an unset SpaceBefore there leaves ours
      // as it is.
      if (other.HasSpaceBefore) {
        SpaceBefore = other.SpaceBefore;
      }
      if (other.HasSpaceAfter) {
        SpaceAfter = other.SpaceAfter;
      }
      // The other message's unknown fields are added to ours.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom. Parsing into an existing instance therefore
      // merges with the values it already holds.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits hold the wire type, and 4 means end-group. Returning hands control
        // back to the enclosing reader.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default: {
            // Any tag not matched below lands here. That includes a known field number sent with a
            // different wire type; for example, tag 8 is field 1 as a varint, and it is stored as
            // unknown.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 10: {
            // A nested field that appears twice merges into one instance instead of being replaced
            // by the later one.
            if (tableProperties_ == null) {
              TableProperties = new global::Bradavel.Coworker.Pptx.TableProperties();
            }
            input.ReadMessage(TableProperties);
            break;
          }
          case 18: {
            if (cellStyle_ == null) {
              CellStyle = new global::Bradavel.Coworker.Pptx.TableCellStyle();
            }
            input.ReadMessage(CellStyle);
            break;
          }
          case 26: {
            if (textStyle_ == null) {
              TextStyle = new global::Bradavel.Coworker.Pptx.TextStyle();
            }
            input.ReadMessage(TextStyle);
            break;
          }
          case 34: {
            if (paragraphStyle_ == null) {
              ParagraphStyle = new global::Bradavel.Coworker.Pptx.ParagraphStyle();
            }
            input.ReadMessage(ParagraphStyle);
            break;
          }
          case 40: {
            // A later occurrence of tag 40 overwrites the earlier value, and the setter marks the
            // field present.
            SpaceBefore = input.ReadInt32();
            break;
          }
          case 48: {
            SpaceAfter = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Conditional table style that applies based on position.
  /// </summary>
  public sealed partial class ConditionalTableStyle : pb::IMessage<ConditionalTableStyle>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty instance to parse into.
    /// </summary>
    private static readonly pb::MessageParser<ConditionalTableStyle> _parser = new pb::MessageParser<ConditionalTableStyle>(() => new ConditionalTableStyle());
    /// <summary>
    /// Same role as in TableStylePart: it keeps unrecognised tags so they are written back out.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ConditionalTableStyle> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor at position 54 of the same MessageTypes list, so it depends on
      // that ordering.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalTableStyle() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalTableStyle(ConditionalTableStyle other) : this() {
      // The enum is copied by value and the style is deep-cloned, so the two instances share no
      // nested objects.
      condition_ = other.condition_;
      style_ = other.style_ != null ? other.style_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ConditionalTableStyle Clone() {
      return new ConditionalTableStyle(this);
    }

    /// <summary>Field number for the "condition" field.</summary>
    public const int ConditionFieldNumber = 1;
    /// <summary>
    /// There is no presence bit: Unspecified (0) is the default and is treated as absent when
    /// writing, hashing and merging.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition condition_ = global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition Condition {
      get { return condition_; }
      set {
        condition_ = value;
      }
    }

    /// <summary>Field number for the "style" field.</summary>
    public const int StyleFieldNumber = 2;
    /// <summary>
    /// Null means no style is attached. The reference is stored as given, without a copy.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TableStylePart style_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TableStylePart Style {
      get { return style_; }
      set {
        style_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ConditionalTableStyle);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ConditionalTableStyle other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparing enum values directly means Unspecified matches only Unspecified.
      if (Condition != other.Condition) return false;
      if (!object.Equals(Style, other.Style)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping Unspecified keeps the hash of a default instance at 1, the same as an empty
      // message.
      if (Condition != global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified) hash ^= Condition.GetHashCode();
      if (style_ != null) hash ^= Style.GetHashCode();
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
      // Unspecified is never written. For FirstRow the output is tag 8 (field 1, varint) followed
      // by the value byte 2.
      if (Condition != global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Condition);
      }
      if (style_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Style);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Condition != global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified) {
        // For the named values 0 to 13, the enum fits in one varint byte, so the field costs 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Condition);
      }
      if (style_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Style);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ConditionalTableStyle other) {
      if (other == null) {
        return;
      }
      // An Unspecified condition in the other message cannot reset ours, so merging it keeps our
      // existing condition.
      if (other.Condition != global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified) {
        Condition = other.Condition;
      }
      if (other.style_ != null) {
        if (style_ == null) {
          Style = new global::Bradavel.Coworker.Pptx.TableStylePart();
        }
        // Merges into the existing style field by field rather than replacing it, following
        // TableStylePart.MergeFrom's rules.
        Style.MergeFrom(other.Style);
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
        // Same end-group check as in TableStylePart: it stops reading this message.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default: {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 8: {
            // The read number is cast without a range check. A value outside the named members is
            // kept as an int in the enum and written back, because it is not Unspecified.
            Condition = (global::Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition) input.ReadEnum();
            break;
          }
          case 18: {
            if (style_ == null) {
              // Creating the style only when it is missing lets a repeated tag 18 merge into one
              // instance.
              Style = new global::Bradavel.Coworker.Pptx.TableStylePart();
            }
            input.ReadMessage(Style);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ConditionalTableStyle message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// The numbers are the values written on the wire, and 0 is the field default that the code
      /// treats as absent.
      /// </summary>
      public enum Condition {
        [pbr::OriginalName("CONDITION_UNSPECIFIED")] Unspecified = 0,
        /// <summary>
        /// Whole table
        /// </summary>
        [pbr::OriginalName("CONDITION_WHOLE_TABLE")] WholeTable = 1,
        /// <summary>
        /// First row
        /// </summary>
        [pbr::OriginalName("CONDITION_FIRST_ROW")] FirstRow = 2,
        /// <summary>
        /// Last row
        /// </summary>
        [pbr::OriginalName("CONDITION_LAST_ROW")] LastRow = 3,
        /// <summary>
        /// First column
        /// </summary>
        [pbr::OriginalName("CONDITION_FIRST_COLUMN")] FirstColumn = 4,
        /// <summary>
        /// Last column
        /// </summary>
        [pbr::OriginalName("CONDITION_LAST_COLUMN")] LastColumn = 5,
        /// <summary>
        /// Band 1 horizontal (alternating rows)
        /// </summary>
        [pbr::OriginalName("CONDITION_BANDED_ROW_ODD")] BandedRowOdd = 6,
        /// <summary>
        /// Band 2 horizontal (alternating rows)
        /// </summary>
        [pbr::OriginalName("CONDITION_BANDED_ROW_EVEN")] BandedRowEven = 7,
        /// <summary>
        /// Band 1 vertical (alternating columns)
        /// </summary>
        [pbr::OriginalName("CONDITION_BANDED_COLUMN_ODD")] BandedColumnOdd = 8,
        /// <summary>
        /// Band 2 vertical (alternating columns)
        /// </summary>
        [pbr::OriginalName("CONDITION_BANDED_COLUMN_EVEN")] BandedColumnEven = 9,
        /// <summary>
        /// Top left cell
        /// </summary>
        [pbr::OriginalName("CONDITION_TOP_LEFT_CELL")] TopLeftCell = 10,
        /// <summary>
        /// Top right cell
        /// </summary>
        [pbr::OriginalName("CONDITION_TOP_RIGHT_CELL")] TopRightCell = 11,
        /// <summary>
        /// Bottom left cell
        /// </summary>
        [pbr::OriginalName("CONDITION_BOTTOM_LEFT_CELL")] BottomLeftCell = 12,
        /// <summary>
        /// Bottom right cell
        /// </summary>
        [pbr::OriginalName("CONDITION_BOTTOM_RIGHT_CELL")] BottomRightCell = 13,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code

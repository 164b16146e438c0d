/*
 * Two Protocol Buffers messages: a slide guide (id, name, orientation, position, user-drawn flag,
 * colour) and four header/footer visibility flags. Each message can be copied, compared, merged,
 * and converted to and from the binary wire format. Writing goes WriteTo → WriteRawMessage →
 * InternalWriteTo, and CalculateSize mirrors that path byte for byte. Parsing goes through Parser
 * or MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom, which merges into the
 * existing instance. Scalar presence is tracked by bits in _hasBits0, while the string and message
 * fields use null for absent. Unrecognised input is kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// PresentationGuide carries user-drawn slide guides corresponding to
  /// PowerPoint's p14:guideLst entries.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PresentationGuide : pb::IMessage<PresentationGuide>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser whose factory supplies a new, empty PresentationGuide, so each parse begins
    /// from a fresh instance before input is merged into it.
    /// </summary>
    private static readonly pb::MessageParser<PresentationGuide> _parser = new pb::MessageParser<PresentationGuide>(() => new PresentationGuide());
    /// <summary>
    /// Holds fields read from input whose tags the switch in InternalMergeFrom does not match. It
    /// stays null until one appears and is written after the known fields, so those fields survive
    /// a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the optional scalars: 1 for Id, 2 for Position, 4 for UserDrawn. Name and
    /// Color track presence through null instead, and Orientation has no presence at all.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PresentationGuide> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 picks this message out of the file-level descriptor's message list;
      // SlideFurnitureVisibility below uses 11, and both must match the order of messages there.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PresentationGuide() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PresentationGuide(PresentationGuide other) : this() {
      // Copying the bit mask together with the backing fields keeps presence identical. A field
      // explicitly set to its default in other therefore still reports HasX in the copy and is
      // still serialized.
      _hasBits0 = other._hasBits0;
      id_ = other.id_;
      name_ = other.name_;
      orientation_ = other.orientation_;
      position_ = other.position_;
      userDrawn_ = other.userDrawn_;
      // Color is the only reference-type message field, so it is cloned to keep edits to the
      // copy's colour away from the source; null stays null, meaning no colour.
      color_ = other.color_ != null ? other.color_.Clone() : null;
      // Unknown fields are cloned too, so both instances can be merged into independently
      // afterwards.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PresentationGuide Clone() {
      // Relies on the copy constructor, which shares the immutable Name string but deep-copies
      // Color and the unknown fields.
      return new PresentationGuide(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private readonly static uint IdDefaultValue = 0u;

    private uint id_;
    /// <summary>
    /// Optional stable id.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      // Reads through presence bit 1, so after ClearId this returns 0 even though id_ still holds
      // the earlier value.
      get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
      set {
        // Any assignment, including 0, marks the field present, so an explicit 0 is still written
        // to the wire while an unset Id is omitted.
        _hasBits0 |= 1;
        id_ = value;
      }
    }
    /// <summary>Gets whether the "id" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "id" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearId() {
      // Only the bit is cleared; id_ keeps its stale value, which both the getter and the writer
      // ignore from then on.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private readonly static string NameDefaultValue = "";

    private string name_;
    /// <summary>
    /// Name is an optional human-readable label that authors can
    /// attach to a guide.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      // Null in name_ means absent; the getter substitutes the default so callers never receive
      // null.
      get { return name_ ?? NameDefaultValue; }
      set {
        // Null is rejected with an ArgumentNullException rather than treated as a clear; ClearName
        // is the way to drop the field.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasName {
      // Presence for Name is the reference itself, so a name set to an empty string still counts
      // as present and is written.
      get { return name_ != null; }
    }
    /// <summary>Clears the value of the "name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearName() {
      name_ = null;
    }

    /// <summary>Field number for the "orientation" field.</summary>
    public const int OrientationFieldNumber = 3;
    /// <summary>
    /// No presence tracking here: Unspecified (0) doubles as absent, so it is never written, and an
    /// explicit Unspecified cannot be told apart from an unset one.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation orientation_ = global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation.Unspecified;
    /// <summary>
    /// Orientation indicates whether the guide is horizontal
    /// (constrains Y) or vertical (constrains X).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation Orientation {
      get { return orientation_; }
      set {
        // Any int cast to the enum is accepted, including numbers outside the declared members;
        // such values are kept and written back unchanged.
        orientation_ = value;
      }
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 4;
    private readonly static int PositionDefaultValue = 0;

    private int position_;
    /// <summary>
    /// Position is the along-axis coordinate of the guide.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Position {
      // Reads through presence bit 2; negative coordinates are valid values for this int32 field.
      get { if ((_hasBits0 & 2) != 0) { return position_; } else { return PositionDefaultValue; } }
      set {
        // Setting 0 still marks the field present, so a guide explicitly placed at 0 keeps its
        // position on the wire.
        _hasBits0 |= 2;
        position_ = value;
      }
    }
    /// <summary>Gets whether the "position" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasPosition {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "position" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearPosition() {
      // Clears only bit 2; position_ keeps its old value behind the default.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "user_drawn" field.</summary>
    public const int UserDrawnFieldNumber = 5;
    private readonly static bool UserDrawnDefaultValue = false;

    private bool userDrawn_;
    /// <summary>
    /// UserDrawn distinguishes user-drawn guides from implicit
    /// default guides.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UserDrawn {
      // Returns false both when unset and when explicitly false; HasUserDrawn is the only way to
      // tell these apart.
      get { if ((_hasBits0 & 4) != 0) { return userDrawn_; } else { return UserDrawnDefaultValue; } }
      set {
        _hasBits0 |= 4;
        userDrawn_ = value;
      }
    }
    /// <summary>Gets whether the "user_drawn" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasUserDrawn {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "user_drawn" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearUserDrawn() {
      // Clears only bit 4; userDrawn_ is left as it was and hidden behind the default.
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 6;
    /// <summary>
    /// Null means no colour override; unlike the scalars, presence is the reference itself rather
    /// than a bit.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Color color_;
    /// <summary>
    /// Color overrides the default guide color when rendering.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Color Color {
      get { return color_; }
      set {
        // Null is accepted here and simply makes the field absent, unlike the Name setter, which
        // throws.
        color_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, which the typed overload then reports as not
      // equal.
      return Equals(other as PresentationGuide);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PresentationGuide other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so an unset scalar and one explicitly set to its
      // default compare equal here even though their HasX values differ.
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Orientation != other.Orientation) return false;
      if (Position != other.Position) return false;
      if (UserDrawn != other.UserDrawn) return false;
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise defers to
      // Color's own Equals.
      if (!object.Equals(Color, other.Color)) return false;
      // Unknown fields take part in equality, so two guides that differ only in unrecognised input
      // are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that are present or non-default, so a message with
      // nothing set and no unknown fields hashes to 1.
      int hash = 1;
      if (HasId) hash ^= Id.GetHashCode();
      if (HasName) hash ^= Name.GetHashCode();
      if (Orientation != global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation.Unspecified) hash ^= Orientation.GetHashCode();
      if (HasPosition) hash ^= Position.GetHashCode();
      if (HasUserDrawn) hash ^= UserDrawn.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the class
      // shows this same string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls InternalWriteTo below. A parent writing this message as a nested
      // field takes the length prefix from CalculateSize, so the two methods must stay in
      // agreement.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each raw tag is (field number << 3) | wire type: 8 is field 1 as a varint, 18 is field 2
      // length-delimited, 24, 32 and 40 are fields 3 to 5 as varints, and 50 is field 6
      // length-delimited. Fields are written in ascending number order.
      if (HasId) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (HasName) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      // Orientation is skipped only when Unspecified; any other value, declared or not, is
      // written.
      if (Orientation != global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation.Unspecified) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Orientation);
      }
      if (HasPosition) {
        output.WriteRawTag(32);
        // A negative Position is sign-extended to a ten-byte varint, as int32 encoding requires.
        output.WriteInt32(Position);
      }
      if (HasUserDrawn) {
        output.WriteRawTag(40);
        output.WriteBool(UserDrawn);
      }
      if (color_ != null) {
        output.WriteRawTag(50);
        // WriteMessage writes the nested Color's length before its contents.
        output.WriteMessage(Color);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after every known field, in the order they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror InternalWriteTo exactly. Each tag costs one byte, since every field number
      // here is below 16, and each value adds its encoded size.
      int size = 0;
      if (HasId) {
        // Id 127 fits in one varint byte, giving 1 + 1 = 2; Id 128 needs two bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (HasName) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a four-letter ASCII
        // name costs 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Orientation != global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Orientation);
      }
      if (HasPosition) {
        // Position 300 costs 1 + 2 = 3 bytes, while -1 costs 1 + 10 = 11 because of sign
        // extension.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      }
      if (HasUserDrawn) {
        // One byte for the tag and one for the bool value, whatever the value is.
        size += 1 + 1;
      }
      if (color_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PresentationGuide other) {
      // A null source leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one; absent ones leave current values alone.
      // Assigning through the properties also sets the presence bits here.
      if (other.HasId) {
        Id = other.Id;
      }
      if (other.HasName) {
        Name = other.Name;
      }
      // Because Unspecified counts as absent, merging cannot reset a non-default Orientation back
      // to Unspecified.
      if (other.Orientation != global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation.Unspecified) {
        Orientation = other.Orientation;
      }
      if (other.HasPosition) {
        Position = other.Position;
      }
      if (other.HasUserDrawn) {
        UserDrawn = other.UserDrawn;
      }
      // Color is merged field by field rather than replaced, so fields set only in this instance's
      // colour survive. A new Color is created first when this one has none, so other's colour
      // object is not stored here.
      if (other.color_ != null) {
        if (color_ == null) {
          Color = new global::Bradavel.Coworker.Pptx.Color();
        }
        Color.MergeFrom(other.Color);
      }
      // Unknown fields from other are added to this instance's set, creating it if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, so reading into an instance that already holds
      // values merges rather than replaces.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unmatched tags are kept rather than dropped, including a known field number that
            // arrives with an unexpected wire type (for example tag 10, which is field 1
            // length-delimited).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a scalar field occurs more than once, each occurrence overwrites the previous
            // one, so the last value in the input wins.
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            // The raw number is cast without checking it against the enum's members, so an
            // undeclared value such as 7 is stored and later written back as is.
            Orientation = (global::Bradavel.Coworker.Pptx.PresentationGuide.Types.GuideOrientation) input.ReadEnum();
            break;
          }
          case 32: {
            Position = input.ReadInt32();
            break;
          }
          case 40: {
            UserDrawn = input.ReadBool();
            break;
          }
          case 50: {
            // Repeated occurrences of field 6 merge into the same Color instance, matching how
            // MergeFrom(PresentationGuide) combines colours.
            if (color_ == null) {
              Color = new global::Bradavel.Coworker.Pptx.Color();
            }
            input.ReadMessage(Color);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the PresentationGuide message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Zero is Unspecified, which the message treats as absent; Horizontal and Vertical decide
      /// which axis Position measures.
      /// </summary>
      public enum GuideOrientation {
        [pbr::OriginalName("GUIDE_ORIENTATION_UNSPECIFIED")] Unspecified = 0,
        /// <summary>Constrains Y; position is a Y coordinate.</summary>
        [pbr::OriginalName("GUIDE_ORIENTATION_HORIZONTAL")] Horizontal = 1,
        /// <summary>Constrains X; position is an X coordinate.</summary>
        [pbr::OriginalName("GUIDE_ORIENTATION_VERTICAL")] Vertical = 2,
      }

    }
    #endregion

  }

  /// <summary>
  /// SlideFurnitureVisibility carries the slide-furniture visibility
  /// flags of CT_HeaderFooter (slideNum, hdr, ftr, dt).
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class SlideFurnitureVisibility : pb::IMessage<SlideFurnitureVisibility>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser; its factory gives each parse a new, empty SlideFurnitureVisibility.
    /// </summary>
    private static readonly pb::MessageParser<SlideFurnitureVisibility> _parser = new pb::MessageParser<SlideFurnitureVisibility>(() => new SlideFurnitureVisibility());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 for SlideNumber, 2 for Header, 4 for Footer, 8 for DateTime. All four
    /// fields are bools, so this mask alone separates unset from explicitly false.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SlideFurnitureVisibility> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 picks this message from the same file-level descriptor list that
      // PresentationGuide indexes at 10.
      get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SlideFurnitureVisibility() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SlideFurnitureVisibility(SlideFurnitureVisibility other) : this() {
      // Copying the mask preserves which flags were explicitly set, including those set to false,
      // so the copy serializes the same bytes.
      _hasBits0 = other._hasBits0;
      slideNumber_ = other.slideNumber_;
      header_ = other.header_;
      footer_ = other.footer_;
      dateTime_ = other.dateTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SlideFurnitureVisibility Clone() {
      return new SlideFurnitureVisibility(this);
    }

    /// <summary>Field number for the "slide_number" field.</summary>
    public const int SlideNumberFieldNumber = 1;
    private readonly static bool SlideNumberDefaultValue = false;

    private bool slideNumber_;
    /// <summary>
    /// slide_number carries <c>p:hf/@sldNum</c> — the flag gating the
    /// slide-number placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SlideNumber {
      // Returns false both when unset and when explicitly false; only HasSlideNumber distinguishes
      // the two.
      get { if ((_hasBits0 & 1) != 0) { return slideNumber_; } else { return SlideNumberDefaultValue; } }
      set {
        _hasBits0 |= 1;
        slideNumber_ = value;
      }
    }
    /// <summary>Gets whether the "slide_number" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSlideNumber {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "slide_number" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSlideNumber() {
      // Clears only bit 1, leaving slideNumber_ stale but hidden behind the default.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 2;
    private readonly static bool HeaderDefaultValue = false;

    private bool header_;
    /// <summary>
    /// header carries <c>p:hf/@hdr</c> — the flag gating the header
    /// placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Header {
      // Reads through bit 2 and otherwise behaves like SlideNumber.
      get { if ((_hasBits0 & 2) != 0) { return header_; } else { return HeaderDefaultValue; } }
      set {
        _hasBits0 |= 2;
        header_ = value;
      }
    }
    /// <summary>Gets whether the "header" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasHeader {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "header" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearHeader() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "footer" field.</summary>
    public const int FooterFieldNumber = 3;
    private readonly static bool FooterDefaultValue = false;

    private bool footer_;
    /// <summary>
    /// footer carries <c>p:hf/@ftr</c> — the flag gating the footer
    /// placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Footer {
      // Reads through bit 4 and otherwise behaves like SlideNumber.
      get { if ((_hasBits0 & 4) != 0) { return footer_; } else { return FooterDefaultValue; } }
      set {
        _hasBits0 |= 4;
        footer_ = value;
      }
    }
    /// <summary>Gets whether the "footer" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFooter {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "footer" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFooter() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "date_time" field.</summary>
    public const int DateTimeFieldNumber = 4;
    private readonly static bool DateTimeDefaultValue = false;

    private bool dateTime_;
    /// <summary>
    /// date_time carries <c>p:hf/@dt</c> — the flag gating the date/time
    /// placeholder.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool DateTime {
      // Inside this class the name DateTime refers to this property, not System.DateTime; it reads
      // through bit 8.
      get { if ((_hasBits0 & 8) != 0) { return dateTime_; } else { return DateTimeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        dateTime_ = value;
      }
    }
    /// <summary>Gets whether the "date_time" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasDateTime {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "date_time" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDateTime() {
      _hasBits0 &= ~8;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SlideFurnitureVisibility);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SlideFurnitureVisibility other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparisons go through the getters, so unset and explicitly false flags compare equal
      // here.
      if (SlideNumber != other.SlideNumber) return false;
      if (Header != other.Header) return false;
      if (Footer != other.Footer) return false;
      if (DateTime != other.DateTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only present flags, so a message with no flags and no unknown
      // fields hashes to 1.
      int hash = 1;
      if (HasSlideNumber) hash ^= SlideNumber.GetHashCode();
      if (HasHeader) hash ^= Header.GetHashCode();
      if (HasFooter) hash ^= Footer.GetHashCode();
      if (HasDateTime) hash ^= DateTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. A flag set to false is still written,
      // while an unset flag is omitted.
      if (HasSlideNumber) {
        output.WriteRawTag(8);
        output.WriteBool(SlideNumber);
      }
      if (HasHeader) {
        output.WriteRawTag(16);
        output.WriteBool(Header);
      }
      if (HasFooter) {
        output.WriteRawTag(24);
        output.WriteBool(Footer);
      }
      if (HasDateTime) {
        output.WriteRawTag(32);
        output.WriteBool(DateTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present flag costs a tag byte plus a value byte, so all four set gives 8 bytes, plus
      // any unknown fields.
      int size = 0;
      if (HasSlideNumber) {
        size += 1 + 1;
      }
      if (HasHeader) {
        size += 1 + 1;
      }
      if (HasFooter) {
        size += 1 + 1;
      }
      if (HasDateTime) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SlideFurnitureVisibility other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Only flags present in other are copied, so a flag it never set cannot turn off one that is
      // set here.
      if (other.HasSlideNumber) {
        SlideNumber = other.SlideNumber;
      }
      if (other.HasHeader) {
        Header = other.Header;
      }
      if (other.HasFooter) {
        Footer = other.Footer;
      }
      if (other.HasDateTime) {
        DateTime = other.DateTime;
      }
      // Unknown fields from other are merged into this instance's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, merging input into whatever flags are already
      // set.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of the input or of the enclosing message's
      // limit.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags not listed below, including these field numbers with a non-varint wire type, go
            // to _unknownFields and are written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If a flag appears more than once, the last occurrence wins, and reading it marks the
            // flag present even when the value is false.
            SlideNumber = input.ReadBool();
            break;
          }
          case 16: {
            Header = input.ReadBool();
            break;
          }
          case 24: {
            Footer = input.ReadBool();
            break;
          }
          case 32: {
            DateTime = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

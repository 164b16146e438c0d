/*
 * Defines four Google.Protobuf message classes that nest into one tree. RichValueTypesInfo holds
 * optional global key flags and a list of RichValueType entries. Each RichValueType holds an
 * optional name and optional key flags. RichValueTypeKeyFlags holds a list of
 * RichValueTypeReservedKey entries, and each of those holds a name and a list of
 * RichValueTypeReservedKeyFlag. Every class keeps the same cycle: WriteTo goes through
 * InternalWriteTo, MergeFrom on a stream goes through InternalMergeFrom, and CalculateSize mirrors
 * exactly what InternalWriteTo emits. Fields the parser does not recognise are kept and written
 * back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// Root message: field 1 is the global key flags (tag 10) and field 2 is the repeated rich value
  /// types (tag 18); both are length-delimited submessages.
  /// </summary>
  public sealed class RichValueTypesInfo : pb::IMessage<RichValueTypesInfo>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared factory that parsing entry points use to create empty instances before merging bytes
    /// into them.
    /// </summary>
    private static readonly pb::MessageParser<RichValueTypesInfo> _parser = new pb::MessageParser<RichValueTypesInfo>(() => new RichValueTypesInfo());
    /// <summary>
    /// Holds fields that were read from the wire but match no known tag, so they survive a read and
    /// write round trip; it stays null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, that is (2 &lt;&lt; 3) | 2, so each list element is
    /// framed as a separate length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.RichValueType> _repeated_richValueTypes_codec
        = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Xlsx.RichValueType.Parser);
    /// <summary>
    /// Readonly, so callers can only change the list in place; the copy constructor is the one
    /// place that swaps in a cloned list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueType> richValueTypes_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueType>();
    /// <summary>
    /// Null means the field is absent; this is what InternalWriteTo and CalculateSize test to
    /// decide whether field 1 is emitted at all.
    /// </summary>
    private global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags globalKeyFlags_;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<RichValueTypesInfo> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up a fixed position in the spreadsheet schema's message list, so the position has to
      // match where this message sits in that schema.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypesInfo() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypesInfo(RichValueTypesInfo other) : this() {
      // Deep copy: the submessage and each list element are cloned, so changing the copy never
      // touches the source.
      globalKeyFlags_ = other.globalKeyFlags_ != null ? other.globalKeyFlags_.Clone() : null;
      richValueTypes_ = other.richValueTypes_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypesInfo Clone() {
      return new RichValueTypesInfo(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags GlobalKeyFlags {
      get { return globalKeyFlags_; }
      set {
        // Null is accepted here and simply makes the field absent again.
        globalKeyFlags_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueType> RichValueTypes {
      // Get-only; add or remove elements on the returned list instead of assigning a new one.
      get { return richValueTypes_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RichValueTypesInfo);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(RichValueTypesInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with either side being null, so an absent and a present flags message
      // compare unequal without throwing.
      if (!object.Equals(GlobalKeyFlags, other.GlobalKeyFlags)) return false;
      // List equality is element by element and in order, so the same types in another order make
      // the messages differ.
      if(!richValueTypes_.Equals(other.richValueTypes_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part's hash, skipping absent parts, so equal messages by
      // Equals land on the same value for these fields.
      int hash = 1;
      if (globalKeyFlags_ != null) hash ^= GlobalKeyFlags.GetHashCode();
      hash ^= richValueTypes_.GetHashCode();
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
      // Hands off to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (globalKeyFlags_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage then writes the length prefix and the
        // body.
        output.WriteRawTag(10);
        output.WriteMessage(GlobalKeyFlags);
      }
      // Writes nothing for an empty list; otherwise each element gets its own tag 18 and length
      // prefix.
      richValueTypes_.WriteTo(ref output, _repeated_richValueTypes_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (globalKeyFlags_ != null) {
        // The 1 is the tag byte, because tag 10 fits in one varint byte; ComputeMessageSize
        // already counts the length prefix plus the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GlobalKeyFlags);
      }
      // Must agree with what the list writes in InternalWriteTo, because outer messages use this
      // size as this message's length prefix.
      size += richValueTypes_.CalculateSize(_repeated_richValueTypes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(RichValueTypesInfo other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.globalKeyFlags_ != null) {
        // Creates the flags message only when needed, then merges into it field by field instead
        // of replacing it, so fields already set here survive unless the source overrides them.
        if (globalKeyFlags_ == null) {
          GlobalKeyFlags = new global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags();
        }
        GlobalKeyFlags.MergeFrom(other.GlobalKeyFlags);
      }
      // Appends the source's entries after the existing ones; merging the same source twice leaves
      // each entry in the list twice.
      richValueTypes_.Add(other.richValueTypes_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the buffer-based parser, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to whoever opened
      // that group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag that is not known, including a known field number with an unexpected wire
            // type, is stored as an unknown field rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of field 1 merges into the flags already read instead of
            // replacing them.
            if (globalKeyFlags_ == null) {
              GlobalKeyFlags = new global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags();
            }
            input.ReadMessage(GlobalKeyFlags);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 parses one more element and appends it.
            richValueTypes_.AddEntriesFrom(ref input, _repeated_richValueTypes_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Field 1 is an optional string name (tag 10) and field 2 is an optional key flags submessage
  /// (tag 18).
  /// </summary>
  public sealed class RichValueType : pb::IMessage<RichValueType>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<RichValueType> _parser = new pb::MessageParser<RichValueType>(() => new RichValueType());
    /// <summary>
    /// Returned by Name while the field is unset, so readers never see null.
    /// </summary>
    private static readonly string NameDefaultValue = "";
    private pb::UnknownFieldSet _unknownFields;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<RichValueType> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueType() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueType(RichValueType other) : this() {
      // The string reference is shared, which is harmless because strings are immutable; the flags
      // submessage is deep-cloned.
      name_ = other.name_;
      keyFlags_ = other.keyFlags_ != null ? other.keyFlags_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueType Clone() {
      return new RichValueType(this);
    }

    private string name_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Name {
      // Unset and set-to-empty both read back as the empty string; use HasName to tell them apart.
      get { return name_ ?? NameDefaultValue; }
      set {
        // Passing null throws ArgumentNullException; call ClearName to unset the field instead.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasName {
      // Presence is tracked by the backing field being non-null, not by its content, so an
      // explicitly set empty string still counts as set.
      get { return name_ != null; }
    }
    /// <summary>Clears the value of the "name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearName() {
      // Resets presence, so the name is no longer written and Name falls back to the default.
      name_ = null;
    }

    private global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags keyFlags_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags KeyFlags {
      get { return keyFlags_; }
      set {
        keyFlags_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RichValueType);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(RichValueType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getter, so an unset name and an explicitly empty one are treated as
      // equal here.
      if (Name != other.Name) return false;
      if (!object.Equals(KeyFlags, other.KeyFlags)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Hashes the name only when it is present.
      if (HasName) hash ^= Name.GetHashCode();
      if (keyFlags_ != null) hash ^= KeyFlags.GetHashCode();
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
      if (HasName) {
        // Written only when present; an explicitly set empty string is still written as tag 10
        // with length 0.
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (keyFlags_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(KeyFlags);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasName) {
        // For example, the name "abc" costs 1 tag byte plus 1 length byte plus 3 UTF-8 bytes,
        // which is 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (keyFlags_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeyFlags);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(RichValueType other) {
      if (other == null) {
        return;
      }
      if (other.HasName) {
        // Copies the name only when the source has one, so an unset source name leaves this one
        // unchanged.
        Name = other.Name;
      }
      if (other.keyFlags_ != null) {
        // As with the root message, the flags are created lazily and merged into, not replaced.
        if (keyFlags_ == null) {
          KeyFlags = new global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags();
        }
        KeyFlags.MergeFrom(other.KeyFlags);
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
            // If tag 10 appears more than once, the last value read wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            if (keyFlags_ == null) {
              // Repeated occurrences of field 2 merge into one flags message.
              KeyFlags = new global::Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags();
            }
            input.ReadMessage(KeyFlags);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds only a repeated list of reserved keys as field 1 (tag 10).
  /// </summary>
  public sealed class RichValueTypeKeyFlags : pb::IMessage<RichValueTypeKeyFlags>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<RichValueTypeKeyFlags> _parser = new pb::MessageParser<RichValueTypeKeyFlags>(() => new RichValueTypeKeyFlags());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Here tag 10 frames list elements, because the list is field 1 in this message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKey> _repeated_keys_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKey.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKey> keys_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKey>();

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<RichValueTypeKeyFlags> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeKeyFlags() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeKeyFlags(RichValueTypeKeyFlags other) : this() {
      // The list is cloned element by element, so the copy owns its own key messages.
      keys_ = other.keys_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeKeyFlags Clone() {
      return new RichValueTypeKeyFlags(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKey> Keys {
      get { return keys_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RichValueTypeKeyFlags);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(RichValueTypeKeyFlags other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only when both lists hold equal keys in the same order and the unknown fields match.
      if(!keys_.Equals(other.keys_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= keys_.GetHashCode();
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
      // An empty list contributes no bytes, so a message with no keys and no unknown fields
      // serializes to zero bytes.
      keys_.WriteTo(ref output, _repeated_keys_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += keys_.CalculateSize(_repeated_keys_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(RichValueTypeKeyFlags other) {
      if (other == null) {
        return;
      }
      // Appends the source keys; keys with the same name are not combined, so duplicates can
      // appear.
      keys_.Add(other.keys_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
            // Every occurrence of tag 10 appends one parsed key.
            keys_.AddEntriesFrom(ref input, _repeated_keys_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Field 1 is an optional string name (tag 10) and field 2 is a repeated list of flag messages
  /// (tag 18).
  /// </summary>
  public sealed class RichValueTypeReservedKey : pb::IMessage<RichValueTypeReservedKey>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<RichValueTypeReservedKey> _parser = new pb::MessageParser<RichValueTypeReservedKey>(() => new RichValueTypeReservedKey());
    private static readonly string NameDefaultValue = "";
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so each flag is a separate length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag> _repeated_flags_codec
        = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag> flags_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag>();

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<RichValueTypeReservedKey> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeReservedKey() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeReservedKey(RichValueTypeReservedKey other) : this() {
      name_ = other.name_;
      // The name is shared and the flag list is deep-cloned.
      flags_ = other.flags_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RichValueTypeReservedKey Clone() {
      return new RichValueTypeReservedKey(this);
    }

    private string name_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Name {
      get { return name_ ?? NameDefaultValue; }
      set {
        // Null is rejected with ArgumentNullException; ClearName is the way to unset the name.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasName {
      get { return name_ != null; }
    }
    /// <summary>Clears the value of the "name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearName() {
      name_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag> Flags {
      get { return flags_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RichValueTypeReservedKey);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(RichValueTypeReservedKey other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Uses the getter, so unset and empty names match, and then requires the flag lists to match
      // in order.
      if (Name != other.Name) return false;
      if(!flags_.Equals(other.flags_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasName) hash ^= Name.GetHashCode();
      hash ^= flags_.GetHashCode();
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
      if (HasName) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      // Flags follow the name, keeping fields in ascending field-number order.
      flags_.WriteTo(ref output, _repeated_flags_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      // Adds each flag's tag byte, length prefix and body; zero for an empty list.
      size += flags_.CalculateSize(_repeated_flags_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(RichValueTypeReservedKey other) {
      if (other == null) {
        return;
      }
      if (other.HasName) {
        // Overwrites the name only when the source sets one; the flags are then appended, not
        // replaced.
        Name = other.Name;
      }
      // Appending means repeated merges accumulate flags rather than deduplicating them.
      flags_.Add(other.flags_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
            // The last tag 10 read sets the name.
            Name = input.ReadString();
            break;
          }
          case 18: {
            // Every occurrence of tag 18 appends one parsed flag in wire order.
            flags_.AddEntriesFrom(ref input, _repeated_flags_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

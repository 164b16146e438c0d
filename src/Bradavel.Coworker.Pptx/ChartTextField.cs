/*
 * Holds one chart text element as a protobuf message with three optional string fields, Text, Type
 * and Id, each of which tracks whether it was set. A null backing field means unset: the getter
 * then returns a default, the Has property reports presence, and the Clear method resets it.
 * Serialization writes only set fields, so a field set to its default value still goes on the
 * wire. Parsing reads tags 10, 18 and 26 through the setters and keeps any other field as unknown
 * bytes. Cloning, merging, equality and hashing all cover the three strings plus those unknown
 * fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Pptx {

    /// <summary>
    /// Implementing IBufferMessage lets the runtime call the ref-context write and merge methods
    /// below directly.
    /// </summary>
    public sealed class ChartTextField : pb::IMessage<ChartTextField>, pb::IBufferMessage
    {
      /// <summary>
      /// Parser shared by all callers; its factory starts each parse from an empty message whose
      /// fields are all unset.
      /// </summary>
      private static readonly pb::MessageParser<ChartTextField> _parser = new pb::MessageParser<ChartTextField>(() => new ChartTextField());
      /// <summary>
      /// Null until parsing or merging meets a tag with no case below; the null checks and
      /// UnknownFieldSet helpers handle that state.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<ChartTextField> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 15 is this message's position in the message list of ChartReflection's file
        // descriptor, which reflection and JSON formatting use.
        get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[15]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartTextField() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartTextField(ChartTextField other) : this() {
        // Strings are immutable, so copying the references is enough. Null is copied as null, so
        // unset fields stay unset in the copy.
        text_ = other.text_;
        type_ = other.type_;
        id_ = other.id_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartTextField Clone() {
        return new ChartTextField(this);
      }

      /// <summary>Field number for the "text" field.</summary>
      public const int TextFieldNumber = 1;
      /// <summary>
      /// Returned by Text when text_ is null but never stored in text_, which is how HasText tells
      /// an unset field from one set to the same value.
      /// </summary>
      private static readonly string TextDefaultValue = "";

      /// <summary>
      /// Null means unset. The setter never stores null, so the field becomes null only at
      /// construction, by copying an unset field, or through ClearText.
      /// </summary>
      private string text_;
      /// <summary>
      /// The actual text content
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string Text {
        // Never returns null: an unset field reads as the default, so use HasText to tell the two
        // cases apart.
        get { return text_ ?? TextDefaultValue; }
        set {
          // CheckNotNull throws ArgumentNullException for null; call ClearText to unset the field
          // instead.
          text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "text" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasText {
        get { return text_ != null; }
      }
      /// <summary>Clears the value of the "text" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearText() {
        text_ = null;
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 2;
      private static readonly string TypeDefaultValue = "";

      /// <summary>
      /// Same presence rule as text_: null means unset, and the setter refuses null, so only
      /// ClearType or an unset copy makes it null.
      /// </summary>
      private string type_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string Type {
        get { return type_ ?? TypeDefaultValue; }
        set {
          type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "type" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasType {
        get { return type_ != null; }
      }
      /// <summary>Clears the value of the "type" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearType() {
        type_ = null;
      }

      /// <summary>Field number for the "id" field.</summary>
      public const int IdFieldNumber = 3;
      private static readonly string IdDefaultValue = "";

      /// <summary>
      /// Same presence rule as the other two strings: null means unset, and ClearId is the way to
      /// return to that state.
      /// </summary>
      private string id_;
      /// <summary>
      /// Unique identifier for this text element
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public string Id {
        get { return id_ ?? IdDefaultValue; }
        set {
          id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "id" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool HasId {
        get { return id_ != null; }
      }
      /// <summary>Clears the value of the "id" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearId() {
        id_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        // Returns false for null or a different type, because the as-cast then yields null.
        return Equals(other as ChartTextField);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(ChartTextField other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Strings compare by ordinal, case-sensitive equality through the getters, in the order
        // Text, Type, Id, stopping at the first mismatch; unknown fields are compared last.
        if (Text != other.Text) return false;
        if (Type != other.Type) return false;
        if (Id != other.Id) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // Only set fields contribute, each XORed into a seed of 1; unknown fields are included
        // because Equals compares them too.
        if (HasText) hash ^= Text.GetHashCode();
        if (HasType) hash ^= Type.GetHashCode();
        if (HasId) hash ^= Id.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // Passes this message to the stream, which calls InternalWriteTo through IBufferMessage.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2. Each set string is written as
        // its tag, its UTF-8 byte length and then the bytes, in field order.
        if (HasText) {
          output.WriteRawTag(10);
          output.WriteString(Text);
        }
        if (HasType) {
          output.WriteRawTag(18);
          output.WriteString(Type);
        }
        if (HasId) {
          output.WriteRawTag(26);
          output.WriteString(Id);
        }
        // Unknown fields go last, so bytes this type does not recognize survive a parse and
        // re-serialize.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        // Mirrors InternalWriteTo field for field. Each set string costs one tag byte plus its
        // length prefix and UTF-8 bytes, so Text set to "Sales" adds 1 + 1 + 5 = 7 bytes.
        int size = 0;
        if (HasText) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
        }
        if (HasType) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
        }
        if (HasId) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(ChartTextField other) {
        // A null source leaves this message unchanged.
        if (other == null) {
          return;
        }
        // Only fields the source has set overwrite this one, and unset source fields leave current
        // values alone, so a merge can never clear a field.
        if (other.HasText) {
          Text = other.Text;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasId) {
          Id = other.Id;
        }
        // Unknown fields from both messages are combined.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // Parses into this instance via InternalMergeFrom, so fields already set stay unless the
        // input carries a new value for them.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // Loops until ReadTag returns 0 at the end of the input.
        while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is an end-group tag; returning here ends this message when it is nested
        // inside a group.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Tags with no case, including these field numbers with another wire type, are
              // stored rather than rejected so they can be written back out.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // The setter stores a non-null string, so HasText becomes true even when the value
              // read equals the default. A repeated tag 10 replaces the earlier text.
              Text = input.ReadString();
              break;
            }
            case 18: {
              Type = input.ReadString();
              break;
            }
            case 26: {
              Id = input.ReadString();
              break;
            }
          }
        }
      }
    }
  }

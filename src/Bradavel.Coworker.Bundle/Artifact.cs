/*
 * Defines a protobuf message that holds an identifier, an optional title and at most one body,
 * which is a presentation, a workbook or a document. The body is kept in a single object field
 * alongside a case marker, so setting any body property replaces whichever body was there before.
 * Parsing goes through InternalMergeFrom, which reads tags one at a time and routes unrecognised
 * ones into an unknown-field set. Writing goes through InternalWriteTo, and CalculateSize must
 * agree with it on exactly which fields are emitted. Clone, MergeFrom, Equals and GetHashCode walk
 * the same fields, so copies, merges and comparisons follow the wire form.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Bundle {

  #region Messages
  public sealed partial class Artifact : pb::IMessage<Artifact>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh, empty Artifact to fill.
    /// </summary>
    private static readonly pb::MessageParser<Artifact> _parser = new pb::MessageParser<Artifact>(() => new Artifact());
    /// <summary>
    /// Keeps fields read from the wire that this message does not recognise, so they survive a
    /// parse-and-write round trip; it stays null until one is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Null means the title was never set, which is how HasTitle tells an absent title from an
    /// explicitly empty one.
    /// </summary>
    private string title_;
    /// <summary>
    /// Holds the current body object; its runtime type must match bodyCase_, because each body
    /// getter casts it only after checking that case.
    /// </summary>
    private object body_;
    /// <summary>Enum of possible cases for the "body" oneof.</summary>
    public enum BodyOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals the field number of its body field, so 10, 11 and 12 correspond to
      /// wire tags 82, 90 and 98 shifted right by three bits.
      /// </summary>
      Presentation = 10,
      Workbook = 11,
      Document = 12,
    }

    /// <summary>
    /// Defaults to None, so a new Artifact has no body and all three body getters return null.
    /// </summary>
    private BodyOneofCase bodyCase_;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Artifact> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the bundle's file-level message
      // list, so the index must track the declaration order there.
      get { return global::Bradavel.Coworker.Bundle.BundleReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Artifact() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Artifact(Artifact other) : this() {
      id_ = other.id_;
      title_ = other.title_;
      // Only the active case is cloned; with None nothing is assigned and the copy has no body.
      switch (other.BodyCase) {
        case BodyOneofCase.Presentation:
          Presentation = other.Presentation.Clone();
          break;
        case BodyOneofCase.Workbook:
          Workbook = other.Workbook.Clone();
          break;
        case BodyOneofCase.Document:
          Document = other.Document.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Artifact Clone() {
      return new Artifact(this);
    }

    /// <summary>
    /// Starts empty rather than null, and the setter rejects null, so Id is never null; an empty Id
    /// is treated as absent when writing and merging.
    /// </summary>
    private string id_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so a null can never reach the field.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private static readonly string TitleDefaultValue = "";

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Title {
      // An unset title reads as the empty string, so check HasTitle instead of comparing with
      // empty to learn whether a title was set.
      get { return title_ ?? TitleDefaultValue; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "title" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTitle {
      get { return title_ != null; }
    }
    /// <summary>Clears the value of the "title" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTitle() {
      title_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Presentation Presentation {
      // Returns null unless Presentation is the active case, whatever body_ holds.
      get { return bodyCase_ == BodyOneofCase.Presentation ? (global::Bradavel.Coworker.Pptx.Presentation) body_ : null; }
      set {
        body_ = value;
        // Assigning null clears the body entirely, even when another case was active, because
        // body_ is overwritten before the case is set.
        bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Presentation;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.Workbook Workbook {
      get { return bodyCase_ == BodyOneofCase.Workbook ? (global::Bradavel.Coworker.Xlsx.Workbook) body_ : null; }
      set {
        body_ = value;
        bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Workbook;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Docx.Document Document {
      get { return bodyCase_ == BodyOneofCase.Document ? (global::Bradavel.Coworker.Docx.Document) body_ : null; }
      set {
        body_ = value;
        bodyCase_ = value == null ? BodyOneofCase.None : BodyOneofCase.Document;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BodyOneofCase BodyCase {
      get { return bodyCase_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBody() {
      // Resets the case and drops the body object, so all three body getters return null
      // afterwards.
      bodyCase_ = BodyOneofCase.None;
      body_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Routes through the typed overload; a non-Artifact argument becomes null there and compares
      // unequal.
      return Equals(other as Artifact);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Artifact other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset title and an explicitly empty one count as equal
      // here even though HasTitle differs.
      if (Id != other.Id) return false;
      if (Title != other.Title) return false;
      // Each body getter is null outside its own case, so these three checks together with
      // BodyCase compare only the active body.
      if (!object.Equals(Presentation, other.Presentation)) return false;
      if (!object.Equals(Workbook, other.Workbook)) return false;
      if (!object.Equals(Document, other.Document)) return false;
      if (BodyCase != other.BodyCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs in each field that would be written, then the case number, starting from 1.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (HasTitle) hash ^= Title.GetHashCode();
      if (bodyCase_ == BodyOneofCase.Presentation) hash ^= Presentation.GetHashCode();
      if (bodyCase_ == BodyOneofCase.Workbook) hash ^= Workbook.GetHashCode();
      if (bodyCase_ == BodyOneofCase.Document) hash ^= Document.GetHashCode();
      hash ^= (int) bodyCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON, for logging and debugging only.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based InternalWriteTo below through WriteRawMessage.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | 2, the length-delimited wire type: 10 is field 1, 26 is
      // field 3, and 82, 90 and 98 are fields 10, 11 and 12.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      // The title is written whenever it is set, even if empty, while an empty Id is skipped.
      if (HasTitle) {
        output.WriteRawTag(26);
        output.WriteString(Title);
      }
      // Only one of the three body conditions can hold, so at most one body is written.
      if (bodyCase_ == BodyOneofCase.Presentation) {
        output.WriteRawTag(82);
        output.WriteMessage(Presentation);
      }
      if (bodyCase_ == BodyOneofCase.Workbook) {
        output.WriteRawTag(90);
        output.WriteMessage(Workbook);
      }
      if (bodyCase_ == BodyOneofCase.Document) {
        output.WriteRawTag(98);
        output.WriteMessage(Document);
      }
      // Unknown fields are appended after the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // A single byte covers the tag because every tag here is below 128; ComputeStringSize adds
        // the length prefix and the UTF-8 bytes, so an Id of "abc" costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (HasTitle) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (bodyCase_ == BodyOneofCase.Presentation) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Presentation);
      }
      if (bodyCase_ == BodyOneofCase.Workbook) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Workbook);
      }
      if (bodyCase_ == BodyOneofCase.Document) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Document);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Artifact other) {
      // Merging from null is a no-op.
      if (other == null) {
        return;
      }
      // An empty Id in other leaves this Id unchanged, while a set title overwrites this one even
      // when it is empty.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.HasTitle) {
        Title = other.Title;
      }
      // If this Artifact already holds the same body case, the nested messages merge field by
      // field; otherwise a new empty body of other's kind replaces whatever case was active.
      switch (other.BodyCase) {
        case BodyOneofCase.Presentation:
          if (Presentation == null) {
            Presentation = new global::Bradavel.Coworker.Pptx.Presentation();
          }
          Presentation.MergeFrom(other.Presentation);
          break;
        case BodyOneofCase.Workbook:
          if (Workbook == null) {
            Workbook = new global::Bradavel.Coworker.Xlsx.Workbook();
          }
          Workbook.MergeFrom(other.Workbook);
          break;
        case BodyOneofCase.Document:
          if (Document == null) {
            Document = new global::Bradavel.Coworker.Docx.Document();
          }
          Document.MergeFrom(other.Document);
          break;
      }
      // Combines both unknown-field sets, creating one if this side had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are its wire type.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch (tag) {
          default:
            // The switch keys on the full tag, so a known field number arriving with an unexpected
            // wire type also lands in the unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated Id or title tag overwrites the earlier value, so the last occurrence
            // wins.
            Id = input.ReadString();
            break;
          }
          case 26: {
            Title = input.ReadString();
            break;
          }
          case 82: {
            // If a presentation body is already active, it is copied into a fresh builder first,
            // so a repeated field merges rather than replaces; a different active case is dropped
            // when the new body is assigned.
            global::Bradavel.Coworker.Pptx.Presentation subBuilder = new global::Bradavel.Coworker.Pptx.Presentation();
            if (bodyCase_ == BodyOneofCase.Presentation) {
              subBuilder.MergeFrom(Presentation);
            }
            input.ReadMessage(subBuilder);
            Presentation = subBuilder;
            break;
          }
          case 90: {
            // Uses the same merge-then-replace pattern as the presentation case, keyed on the
            // workbook case.
            global::Bradavel.Coworker.Xlsx.Workbook subBuilder = new global::Bradavel.Coworker.Xlsx.Workbook();
            if (bodyCase_ == BodyOneofCase.Workbook) {
              subBuilder.MergeFrom(Workbook);
            }
            input.ReadMessage(subBuilder);
            Workbook = subBuilder;
            break;
          }
          case 98: {
            // Uses the same merge-then-replace pattern, keyed on the document case.
            global::Bradavel.Coworker.Docx.Document subBuilder = new global::Bradavel.Coworker.Docx.Document();
            if (bodyCase_ == BodyOneofCase.Document) {
              subBuilder.MergeFrom(Document);
            }
            input.ReadMessage(subBuilder);
            Document = subBuilder;
            break;
          }
        }
      }
    }
  }
  #endregion
}

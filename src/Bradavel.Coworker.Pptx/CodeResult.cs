/*
 * Holds the outcome of a code run as a protobuf message with optional json, stdout and error
 * strings and a repeated list of refs strings. Values come in through the setters,
 * MergeFrom(CodeResult) or the buffer parser InternalMergeFrom. They go out through
 * InternalWriteTo, and CalculateSize predicts the byte count that write produces. Each optional
 * string uses a null backing field to mean unset, so presence checks, clearing, hashing, sizing
 * and writing all depend on that null rather than on the string's content. Fields the parser does
 * not recognise are kept in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

#region Messages
public sealed partial class CodeResult : pb::IMessage<CodeResult>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh, empty CodeResult to fill through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<CodeResult> _parser = new pb::MessageParser<CodeResult>(() => new CodeResult());
  /// <summary>
  /// Stays null until an unknown field is read or merged in, and every use checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CodeResult> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by its position in PresentationReflection's message type list, so
    // this index has to match this message's place in that list.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[87]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CodeResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CodeResult(CodeResult other) : this() {
    json_ = other.json_;
    // Strings are immutable, so sharing the reference is enough here.
    stdout_ = other.stdout_;
    // Refs is cloned so the copy's list can be changed without touching the original's.
    refs_ = other.refs_.Clone();
    error_ = other.error_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CodeResult Clone() {
    return new CodeResult(this);
  }

  /// <summary>Field number for the "json" field.</summary>
  public const int JsonFieldNumber = 2;
  /// <summary>Field number for the "stdout" field.</summary>
  public const int StdoutFieldNumber = 3;
  /// <summary>Field number for the "refs" field.</summary>
  public const int RefsFieldNumber = 4;
  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 5;

  private string json_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Json {
    // An unset field reads as the empty string, so callers need HasJson to tell unset apart from
    // an explicit empty value.
    get { return json_ ?? JsonDefaultValue; }
    set {
      // Null is rejected. ClearJson is the only way back to the unset state.
      json_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the json field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasJson {
    get { return json_ != null; }
  }
  /// <summary>Clears the value of the json field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearJson() {
    json_ = null;
  }
  private static readonly string JsonDefaultValue = "";

  private string stdout_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Stdout {
    get { return stdout_ ?? StdoutDefaultValue; }
    set {
      stdout_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the stdout field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStdout {
    get { return stdout_ != null; }
  }
  /// <summary>Clears the value of the stdout field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStdout() {
    stdout_ = null;
  }
  private static readonly string StdoutDefaultValue = "";

  /// <summary>
  /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2), and each string is written as its own
  /// length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_refs_codec
      = pb::FieldCodec.ForString(34);
  /// <summary>
  /// Readonly and never replaced, only changed in place, so Refs always returns the same non-null
  /// list.
  /// </summary>
  private readonly pbc::RepeatedField<string> refs_ = new pbc::RepeatedField<string>();
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<string> Refs {
    get { return refs_; }
  }

  private string error_;
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Error {
    get { return error_ ?? ErrorDefaultValue; }
    set {
      error_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the error field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasError {
    get { return error_ != null; }
  }
  /// <summary>Clears the value of the error field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearError() {
    error_ = null;
  }
  private static readonly string ErrorDefaultValue = "";

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as CodeResult);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CodeResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Json != other.Json) return false;
    if (Stdout != other.Stdout) return false;
    // RepeatedField equality compares the elements one by one, in order.
    if(!refs_.Equals(other.refs_)) return false;
    if (Error != other.Error) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (HasJson) hash ^= Json.GetHashCode();
    if (HasStdout) hash ^= Stdout.GetHashCode();
    hash ^= refs_.GetHashCode();
    if (HasError) hash ^= Error.GetHashCode();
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
    if (HasJson) {
      // Tag 18 is field 2 with wire type 2. Because the write depends on presence, an explicitly
      // set empty string is emitted but an unset field is not.
      output.WriteRawTag(18);
      output.WriteString(Json);
    }
    if (HasStdout) {
      output.WriteRawTag(26);
      output.WriteString(Stdout);
    }
    // Writes nothing when refs is empty. Otherwise it writes one tag 34 plus string per entry, in
    // list order, between stdout and error.
    refs_.WriteTo(ref output, _repeated_refs_codec);
    if (HasError) {
      output.WriteRawTag(42);
      output.WriteString(Error);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasJson) {
      // The tag takes one byte because 18 fits in a single varint byte, and ComputeStringSize adds
      // the length prefix and the UTF-8 bytes, so "abc" costs 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Json);
    }
    if (HasStdout) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Stdout);
    }
    size += refs_.CalculateSize(_repeated_refs_codec);
    if (HasError) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CodeResult other) {
    // Merging from null is a no-op.
    if (other == null) {
      return;
    }
    // Set fields in other overwrite ours, and unset ones leave ours as they are.
    if (other.HasJson) {
      Json = other.Json;
    }
    if (other.HasStdout) {
      Stdout = other.Stdout;
    }
    // Refs are appended rather than replaced: merging ["a"] into ["b"] gives ["b", "a"].
    refs_.Add(other.refs_);
    if (other.HasError) {
      Error = other.Error;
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
    // Reads until ReadTag returns 0 at the end of this message's input.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch (tag) {
        default:
          // Unrecognised tags, including a known field number that arrives with a different wire
          // type, are stored so they survive a round trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 18: {
          // A repeated occurrence of the same field goes through the setter again, so the last
          // value read wins.
          Json = input.ReadString();
          break;
        }
        case 26: {
          Stdout = input.ReadString();
          break;
        }
        case 34: {
          // Appends each string entry read to the existing list.
          refs_.AddEntriesFrom(ref input, _repeated_refs_codec);
          break;
        }
        case 42: {
          Error = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code

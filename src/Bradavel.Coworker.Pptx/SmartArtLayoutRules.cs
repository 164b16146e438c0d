/*
 * Wraps an ordered list of SmartArtLayoutRule messages and converts it to and from the protobuf
 * wire format under field 1. Parsing through Parser or MergeFrom(CodedInputStream) runs
 * InternalMergeFrom, which appends one rule for each tag-10 record. WriteTo runs InternalWriteTo,
 * and CalculateSize must measure its output byte for byte. Fields the reader does not recognise
 * are carried in _unknownFields and written back after the rules. The Rules list is readonly, so
 * callers fill or edit it in place.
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
/// Explicit layout rules extracted from the layout diagram XML's
/// &lt;dgm:param&gt; elements.
/// </summary>
public sealed class SmartArtLayoutRules : pb::IMessage<SmartArtLayoutRules>
    , pb::IBufferMessage
{
  /// <summary>
  /// The parser's factory supplies a fresh empty message for each parse.
  /// </summary>
  private static readonly pb::MessageParser<SmartArtLayoutRules> _parser = new pb::MessageParser<SmartArtLayoutRules>(() => new SmartArtLayoutRules());
  /// <summary>
  /// Null until an unrecognised field is read or merged in, so every use of it checks for null
  /// first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SmartArtLayoutRules> Parser { get { return _parser; } }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up at position 36 in the shared descriptor's message list, which must
    // match the order of messages in the schema.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[36]; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRules() {
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRules(SmartArtLayoutRules other) : this() {
    // The copy gets its own list object, so later adds or removes on either message do not show up
    // in the other.
    rules_ = other.rules_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtLayoutRules Clone() {
    return new SmartArtLayoutRules(this);
  }

  /// <summary>
  /// Field 1, length-delimited: (1 &lt;&lt; 3) | 2 = 10. Each rule is framed by that tag and a
  /// length prefix, and is decoded with SmartArtLayoutRule.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.SmartArtLayoutRule> _repeated_rules_codec
      = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Pptx.SmartArtLayoutRule.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutRule> rules_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutRule>();
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtLayoutRule> Rules {
    get { return rules_; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtLayoutRules);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SmartArtLayoutRules other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The messages are equal only when both lists hold equal rules in the same order and their
    // unknown fields match.
    if(!rules_.Equals(other.rules_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in the list hash, then the unknown fields only when present.
    hash ^= rules_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes one tag-10 record per rule, in list order. An empty list writes nothing, so a message
    // with no rules and no unknown fields encodes to zero bytes.
    rules_.WriteTo(ref output, _repeated_rules_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // For example, one rule whose body is 5 bytes takes 1 tag byte + 1 length byte + 5 = 7 bytes.
    size += rules_.CalculateSize(_repeated_rules_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SmartArtLayoutRules other) {
    if (other == null) {
      return;
    }
    // Appends the other message's rules after the current ones instead of replacing them. A null
    // argument leaves this message unchanged.
    rules_.Add(other.rules_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A tag of 0 signals the end of the input and ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group owned by an enclosing message, so reading for this message stops
      // here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Every tag other than 10 is kept as an unknown field so that it survives being
            // written back out.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 record becomes one rule, appended in arrival order. Reading bytes into a
            // message that already has rules therefore adds to them rather than replacing them.
            rules_.AddEntriesFrom(ref input, _repeated_rules_codec);
            break;
          }
        }
    }
  }
}
#endregion

}

#endregion

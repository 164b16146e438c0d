/*
 * Holds the points and connections of a SmartArt data model as two ordered lists of SmartArtPoint
 * and SmartArtConnection messages, and converts them to and from the protobuf wire format. Parsing
 * goes through Parser or MergeFrom(CodedInputStream), and both end in InternalMergeFrom. Writing
 * goes through WriteTo, which ends in InternalWriteTo, and CalculateSize must count exactly the
 * bytes that InternalWriteTo emits. Fields the reader does not recognise are kept in
 * _unknownFields and written back out after the known ones. Both lists are readonly and reachable
 * only through their getters, so callers edit their contents in place rather than swapping in a
 * new list.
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
/// Flattened data-model extracted from ppt/diagrams/data1.xml.
/// </summary>
public sealed class SmartArtDataModel : pb::IMessage<SmartArtDataModel>
    , pb::IBufferMessage
{
  /// <summary>
  /// The shared parser's factory hands it an empty message to fill, and parsing then runs
  /// InternalMergeFrom on that message.
  /// </summary>
  private static readonly pb::MessageParser<SmartArtDataModel> _parser = new pb::MessageParser<SmartArtDataModel>(() => new SmartArtDataModel());
  /// <summary>
  /// Stays null until an unrecognised field is read or merged in, so every use of it checks for
  /// null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SmartArtDataModel> Parser { get { return _parser; } }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up by its position, 38, in the shared file descriptor's message list. That
    // position must agree with the order of messages in the schema the descriptor was built from.
    get { return global::Bradavel.Coworker.Pptx.PresentationReflection.Descriptor.MessageTypes[38]; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtDataModel() {
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtDataModel(SmartArtDataModel other) : this() {
    // Clone gives the copy its own list objects, so adding or removing entries on one message
    // leaves the other message's lists untouched.
    points_ = other.points_.Clone();
    connections_ = other.connections_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SmartArtDataModel Clone() {
    return new SmartArtDataModel(this);
  }

  /// <summary>
  /// Codec for field 1 with the length-delimited wire type, so its tag is (1 &lt;&lt; 3) | 2 = 10.
  /// Each point is framed by that tag and a length prefix, and is decoded through
  /// SmartArtPoint.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.SmartArtPoint> _repeated_points_codec
      = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Pptx.SmartArtPoint.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtPoint> points_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtPoint>();
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtPoint> Points {
    get { return points_; }
  }

  /// <summary>
  /// Field 2, also length-delimited: (2 &lt;&lt; 3) | 2 gives tag 18.
  /// </summary>
  private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.SmartArtConnection> _repeated_connections_codec
      = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Pptx.SmartArtConnection.Parser);
  private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtConnection> connections_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtConnection>();
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.SmartArtConnection> Connections {
    get { return connections_; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SmartArtDataModel);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SmartArtDataModel other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares element by element in order, so the same points in a
    // different order make the two messages unequal.
    if(!points_.Equals(other.points_)) return false;
    if(!connections_.Equals(other.connections_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each part. Unknown fields count only when present, which agrees with
    // Equals treating two null sets as equal.
    int hash = 1;
    hash ^= points_.GetHashCode();
    hash ^= connections_.GetHashCode();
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
    // Points are written before connections. A reader also accepts them interleaved, because
    // InternalMergeFrom dispatches on each tag as it arrives.
    points_.WriteTo(ref output, _repeated_points_codec);
    connections_.WriteTo(ref output, _repeated_connections_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // For each element, a list's size covers its tag byte, its length prefix and its encoded body.
    // An empty list adds 0.
    size += points_.CalculateSize(_repeated_points_codec);
    size += connections_.CalculateSize(_repeated_connections_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches proto wire format")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SmartArtDataModel other) {
    if (other == null) {
      return;
    }
    // Merging appends the other message's entries after the existing ones instead of replacing
    // them. A null argument leaves this message unchanged.
    points_.Add(other.points_);
    connections_.Add(other.connections_);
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
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type. Type 4 marks the end of a group that
      // belongs to an enclosing message, so reading for this message stops here.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Every tag other than 10 and 18 is kept as an unknown field rather than dropped. This
            // includes field 1 or 2 sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 record adds a point in arrival order, so parsing into a message that
            // already holds points appends to them.
            points_.AddEntriesFrom(ref input, _repeated_points_codec);
            break;
          }
          case 18: {
            // Connections accumulate the same way as points, independently of where they fall
            // among the point records.
            connections_.AddEntriesFrom(ref input, _repeated_connections_codec);
            break;
          }
        }
    }
  }
}
#endregion

}

#endregion

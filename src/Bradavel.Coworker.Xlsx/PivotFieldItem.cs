/*
 * Defines a protocol buffers message with eleven fields: two optional strings (Type, Name), three
 * optional integers, four optional booleans, a repeated integer list and a repeated list of
 * PivotMemberPropertyIndex messages. Strings count as set when their backing field is non-null,
 * and the seven scalars track presence through bits of _hasBits0. Setting, clearing, merging,
 * equality, hashing, sizing and wire reading and writing all read the same presence state.
 * CalculateSize and InternalWriteTo must agree field by field, since the library sizes a message
 * before it writes it. InternalMergeFrom is the reverse of InternalWriteTo and maps each wire tag
 * back to its property.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  public sealed class PivotFieldItem : pb::IMessage<PivotFieldItem>, pb::IMessage, global::System.IEquatable<PivotFieldItem>, pb::IDeepCloneable<PivotFieldItem>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser for the type; its factory builds a fresh empty instance that each parse
    /// fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PivotFieldItem> _parser = new pb::MessageParser<PivotFieldItem>(() => new PivotFieldItem());
    /// <summary>
    /// Holds any fields whose tags this type does not recognise, so they survive a read-then-write
    /// round trip; it stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the scalar fields: 1 Index, 2 Hidden, 4 Calculated, 8 Missing, 16
    /// RepeatedItemCount, 32 DataFieldIndex, 64 HideDetails.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PivotFieldItem> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by position in the shared reflection descriptor's
      // message list.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[85]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotFieldItem() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotFieldItem(PivotFieldItem other) : this() {
      // Copying the bit mask carries over which scalars are set, not just their stored values.
      _hasBits0 = other._hasBits0;
      type_ = other.type_;
      index_ = other.index_;
      hidden_ = other.hidden_;
      calculated_ = other.calculated_;
      missing_ = other.missing_;
      repeatedItemCount_ = other.repeatedItemCount_;
      dataFieldIndex_ = other.dataFieldIndex_;
      hideDetails_ = other.hideDetails_;
      // The repeated fields are cloned so the copy and the source never share a list; adding to
      // one leaves the other unchanged.
      memberPropertyIndexes_ = other.memberPropertyIndexes_.Clone();
      memberProperties_ = other.memberProperties_.Clone();
      name_ = other.name_;
      // Unknown fields are cloned too, so later merges into the copy do not change the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PivotFieldItem Clone() {
      return new PivotFieldItem(this);
    }

    private static readonly string TypeDefaultValue = "";

    /// <summary>
    /// Null means unset; the getter then returns an empty string, and HasType reports false.
    /// </summary>
    private string type_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Type {
      get { return type_ ?? TypeDefaultValue; }
      set {
        // Null is rejected with an exception rather than treated as unset; use ClearType to unset
        // the field.
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return type_ != null; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      type_ = null;
    }

    private static readonly int IndexDefaultValue = 0;

    private int index_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Index {
      // An unset Index reads as 0 even if index_ still holds an older value, because ClearIndex
      // only drops the bit.
      get { if ((_hasBits0 & 1) != 0) { return index_; } else { return IndexDefaultValue; } }
      set {
        _hasBits0 |= 1;
        index_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIndex {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIndex() {
      // Only the presence bit is cleared; index_ keeps its old value but is hidden by the getter
      // and skipped on write.
      _hasBits0 &= ~1;
    }

    private static readonly bool HiddenDefaultValue = false;

    private bool hidden_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Hidden {
      get { if ((_hasBits0 & 2) != 0) { return hidden_; } else { return HiddenDefaultValue; } }
      set {
        _hasBits0 |= 2;
        hidden_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHidden {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHidden() {
      _hasBits0 &= ~2;
    }

    private static readonly bool CalculatedDefaultValue = false;

    private bool calculated_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Calculated {
      get { if ((_hasBits0 & 4) != 0) { return calculated_; } else { return CalculatedDefaultValue; } }
      set {
        _hasBits0 |= 4;
        calculated_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCalculated {
      get { return (_hasBits0 & 4) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCalculated() {
      _hasBits0 &= ~4;
    }

    private static readonly bool MissingDefaultValue = false;

    private bool missing_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Missing {
      get { if ((_hasBits0 & 8) != 0) { return missing_; } else { return MissingDefaultValue; } }
      set {
        _hasBits0 |= 8;
        missing_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMissing {
      get { return (_hasBits0 & 8) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMissing() {
      _hasBits0 &= ~8;
    }

    private static readonly int RepeatedItemCountDefaultValue = 0;

    private int repeatedItemCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int RepeatedItemCount {
      get { if ((_hasBits0 & 16) != 0) { return repeatedItemCount_; } else { return RepeatedItemCountDefaultValue; } }
      set {
        _hasBits0 |= 16;
        repeatedItemCount_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRepeatedItemCount {
      get { return (_hasBits0 & 16) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRepeatedItemCount() {
      _hasBits0 &= ~16;
    }

    private static readonly int DataFieldIndexDefaultValue = 0;

    private int dataFieldIndex_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int DataFieldIndex {
      get { if ((_hasBits0 & 32) != 0) { return dataFieldIndex_; } else { return DataFieldIndexDefaultValue; } }
      set {
        _hasBits0 |= 32;
        dataFieldIndex_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDataFieldIndex {
      get { return (_hasBits0 & 32) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDataFieldIndex() {
      _hasBits0 &= ~32;
    }

    private static readonly bool HideDetailsDefaultValue = false;

    private bool hideDetails_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HideDetails {
      get { if ((_hasBits0 & 64) != 0) { return hideDetails_; } else { return HideDetailsDefaultValue; } }
      set {
        _hasBits0 |= 64;
        hideDetails_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHideDetails {
      get { return (_hasBits0 & 64) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHideDetails() {
      _hasBits0 &= ~64;
    }

    /// <summary>
    /// Tag 74 is field 9 with the length-delimited wire type, so the integers are written packed
    /// into one block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_memberPropertyIndexes_codec
        = pb::FieldCodec.ForInt32(74);
    private readonly pbc::RepeatedField<int> memberPropertyIndexes_ = new pbc::RepeatedField<int>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> MemberPropertyIndexes {
      get { return memberPropertyIndexes_; }
    }

    /// <summary>
    /// Tag 82 is field 10 with the length-delimited wire type; each element is written as its own
    /// nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex> _repeated_memberProperties_codec
        = pb::FieldCodec.ForMessage(82, global::Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex.Parser);
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex> memberProperties_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex> MemberProperties {
      get { return memberProperties_; }
    }

    private static readonly string NameDefaultValue = "";

    private string name_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_ ?? NameDefaultValue; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasName {
      get { return name_ != null; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearName() {
      name_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PivotFieldItem);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PivotFieldItem other) {
      // Null never equals an instance, and an instance always equals itself without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset field and one set to its default (for
      // example Index unset versus Index = 0) compare equal.
      if (Type != other.Type) return false;
      if (Index != other.Index) return false;
      if (Hidden != other.Hidden) return false;
      if (Calculated != other.Calculated) return false;
      if (Missing != other.Missing) return false;
      if (RepeatedItemCount != other.RepeatedItemCount) return false;
      if (DataFieldIndex != other.DataFieldIndex) return false;
      if (HideDetails != other.HideDetails) return false;
      // Repeated fields compare element by element in order, so the same values in a different
      // order are unequal.
      if (!memberPropertyIndexes_.Equals(other.memberPropertyIndexes_)) return false;
      if (!memberProperties_.Equals(other.memberProperties_)) return false;
      if (Name != other.Name) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only set fields feed the hash; the two repeated fields always contribute, even when empty.
      int hash = 1;
      if (HasType) hash ^= Type.GetHashCode();
      if (HasIndex) hash ^= Index.GetHashCode();
      if (HasHidden) hash ^= Hidden.GetHashCode();
      if (HasCalculated) hash ^= Calculated.GetHashCode();
      if (HasMissing) hash ^= Missing.GetHashCode();
      if (HasRepeatedItemCount) hash ^= RepeatedItemCount.GetHashCode();
      if (HasDataFieldIndex) hash ^= DataFieldIndex.GetHashCode();
      if (HasHideDetails) hash ^= HideDetails.GetHashCode();
      hash ^= memberPropertyIndexes_.GetHashCode();
      hash ^= memberProperties_.GetHashCode();
      if (HasName) hash ^= Name.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the message as JSON text, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the library, which calls InternalWriteTo below with a write context over the
      // stream.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field number, each as its tag byte followed by the value; unset
      // fields write nothing.
      if (HasType) {
        output.WriteRawTag(10);
        output.WriteString(Type);
      }
      if (HasIndex) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (HasHidden) {
        output.WriteRawTag(24);
        output.WriteBool(Hidden);
      }
      if (HasCalculated) {
        output.WriteRawTag(32);
        output.WriteBool(Calculated);
      }
      if (HasMissing) {
        output.WriteRawTag(40);
        output.WriteBool(Missing);
      }
      if (HasRepeatedItemCount) {
        output.WriteRawTag(48);
        output.WriteInt32(RepeatedItemCount);
      }
      if (HasDataFieldIndex) {
        output.WriteRawTag(56);
        output.WriteInt32(DataFieldIndex);
      }
      if (HasHideDetails) {
        output.WriteRawTag(64);
        output.WriteBool(HideDetails);
      }
      // An empty list writes nothing, so an empty repeated field takes no bytes on the wire.
      memberPropertyIndexes_.WriteTo(ref output, _repeated_memberPropertyIndexes_codec);
      memberProperties_.WriteTo(ref output, _repeated_memberProperties_codec);
      if (HasName) {
        output.WriteRawTag(90);
        output.WriteString(Name);
      }
      // Unrecognised fields read earlier are written after the known ones, keeping them in the
      // output.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each branch mirrors one branch of InternalWriteTo; all tags here are below 128, so each
      // tag takes one byte.
      int size = 0;
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (HasIndex) {
        // A varint of 300 needs two bytes, so Index = 300 adds 1 + 2 = 3; a negative value is
        // encoded as ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (HasHidden) {
        // A boolean is one tag byte plus one value byte, whatever its value.
        size += 1 + 1;
      }
      if (HasCalculated) {
        size += 1 + 1;
      }
      if (HasMissing) {
        size += 1 + 1;
      }
      if (HasRepeatedItemCount) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RepeatedItemCount);
      }
      if (HasDataFieldIndex) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataFieldIndex);
      }
      if (HasHideDetails) {
        size += 1 + 1;
      }
      size += memberPropertyIndexes_.CalculateSize(_repeated_memberPropertyIndexes_codec);
      size += memberProperties_.CalculateSize(_repeated_memberProperties_codec);
      if (HasName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PivotFieldItem other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Only fields set on the source overwrite this instance; unset ones leave the current values
      // alone.
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasIndex) {
        Index = other.Index;
      }
      if (other.HasHidden) {
        Hidden = other.Hidden;
      }
      if (other.HasCalculated) {
        Calculated = other.Calculated;
      }
      if (other.HasMissing) {
        Missing = other.Missing;
      }
      if (other.HasRepeatedItemCount) {
        RepeatedItemCount = other.RepeatedItemCount;
      }
      if (other.HasDataFieldIndex) {
        DataFieldIndex = other.DataFieldIndex;
      }
      if (other.HasHideDetails) {
        HideDetails = other.HideDetails;
      }
      // Repeated fields are appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2].
      memberPropertyIndexes_.Add(other.memberPropertyIndexes_);
      memberProperties_.Add(other.memberProperties_);
      if (other.HasName) {
        Name = other.Name;
      }
      // Unknown fields from both sides are combined, and this instance keeps its own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library drives the parse and calls InternalMergeFrom below; existing values are merged
      // into, not reset first.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, so reading stops and control returns to the
        // enclosing message.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // An unrecognised tag is stored as an unknown field instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a scalar field appears more than once, each read overwrites the last, so the last
            // occurrence wins.
            Type = input.ReadString();
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            break;
          }
          case 24: {
            Hidden = input.ReadBool();
            break;
          }
          case 32: {
            Calculated = input.ReadBool();
            break;
          }
          case 40: {
            Missing = input.ReadBool();
            break;
          }
          case 48: {
            RepeatedItemCount = input.ReadInt32();
            break;
          }
          case 56: {
            DataFieldIndex = input.ReadInt32();
            break;
          }
          case 64: {
            HideDetails = input.ReadBool();
            break;
          }
          // Field 9 is accepted both packed (tag 74) and as single varints (tag 72), so either
          // encoding parses.
          case 74:
          case 72: {
            memberPropertyIndexes_.AddEntriesFrom(ref input, _repeated_memberPropertyIndexes_codec);
            break;
          }
          case 82: {
            // Each occurrence of tag 82 parses one nested message and adds it to the list.
            memberProperties_.AddEntriesFrom(ref input, _repeated_memberProperties_codec);
            break;
          }
          case 90: {
            // As with Type, a repeated Name on the wire leaves the last value read.
            Name = input.ReadString();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code

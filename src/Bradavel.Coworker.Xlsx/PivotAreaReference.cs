/*
 * Holds one protobuf message with three optional scalar fields and a repeated list of nested value
 * messages, and turns it to and from the binary wire format. The bits in _hasBits0 track which
 * scalars are present. Setters turn a bit on, Clear methods turn it off, and getters return a
 * default while the bit is off. InternalMergeFrom fills the message through those same setters, so
 * a parsed field counts as present even when its value is zero. InternalWriteTo and CalculateSize
 * only include present scalars. They must stay in step, because the size is used for length
 * prefixes. Tags the parser does not recognise are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PivotAreaReference : pb::IMessage<PivotAreaReference>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty instance for each parse; the values codec below
    /// uses the nested type's Parser in the same way.
    /// </summary>
    private static readonly pb::MessageParser<PivotAreaReference> _parser = new pb::MessageParser<PivotAreaReference>(() => new PivotAreaReference());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; the null checks in hashing,
    /// sizing and writing rely on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 is Field, 2 is Count, 4 is Selected.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PivotAreaReference> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by its position in the file descriptor's message list rather than by
      // name.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[88]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotAreaReference() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotAreaReference(PivotAreaReference other) : this() {
      // The presence bits are copied along with the raw values, so the copy reports the same Has
      // results and writes the same fields.
      _hasBits0 = other._hasBits0;
      field_ = other.field_;
      count_ = other.count_;
      selected_ = other.selected_;
      // Clone copies the list and deep-clones its message elements, so changes to the copy's
      // values do not reach the original.
      values_ = other.values_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotAreaReference Clone() {
      return new PivotAreaReference(this);
    }

    /// <summary>
    /// Returned by the getter while bit 1 is clear.
    /// </summary>
    private static readonly uint FieldDefaultValue = 0;

    private uint field_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Field {
      // Because of the bit check, any value left in field_ after ClearField is never seen through
      // this getter.
      get { if ((_hasBits0 & 1) != 0) { return field_; } else { return FieldDefaultValue; } }
      set {
        // Setting any value, zero included, marks the field present, so it is written with tag 8
        // and counted in the hash.
        _hasBits0 |= 1;
        field_ = value;
      }
    }
    /// <summary>Gets whether the "field" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasField {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "field" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearField() {
      // Only the bit is cleared and field_ keeps its old value; the getter hides it by returning
      // the default.
      _hasBits0 &= ~1;
    }

    private static readonly uint CountDefaultValue = 0;

    private uint count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Count {
      // Same pattern as Field but with bit 2.
      get { if ((_hasBits0 & 2) != 0) { return count_; } else { return CountDefaultValue; } }
      set {
        _hasBits0 |= 2;
        count_ = value;
      }
    }
    /// <summary>Gets whether the "count" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasCount {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "count" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearCount() {
      // Clears only bit 2; count_ is left as it was.
      _hasBits0 &= ~2;
    }

    private static readonly bool SelectedDefaultValue = false;

    private bool selected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Selected {
      // Same pattern with bit 4; an unset value and one set to false both read as false.
      get { if ((_hasBits0 & 4) != 0) { return selected_; } else { return SelectedDefaultValue; } }
      set {
        _hasBits0 |= 4;
        selected_ = value;
      }
    }
    /// <summary>Gets whether the "selected" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasSelected {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "selected" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearSelected() {
      // Clears only bit 4, so the field stops being written and hashed.
      _hasBits0 &= ~4;
    }

    /// <summary>
    /// The tag 34 is (field number 4 &lt;&lt; 3) | wire type 2, where wire type 2 means a
    /// length-delimited nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.PivotAreaReferenceValue> _repeated_values_codec
        = pb::FieldCodec.ForMessage(34, global::Bradavel.Coworker.Xlsx.PivotAreaReferenceValue.Parser);
    /// <summary>
    /// Readonly and never null; callers change the list through Values instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotAreaReferenceValue> values_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotAreaReferenceValue>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.PivotAreaReferenceValue> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, and the typed Equals turns that into false.
      return Equals(other as PivotAreaReference);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PivotAreaReference other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The comparison goes through the getters, so an unset Field and a Field set to 0 are equal.
      // The hash stays consistent because 0u and false hash to 0, and XOR with 0 changes nothing.
      if (Field != other.Field) return false;
      if (Count != other.Count) return false;
      if (Selected != other.Selected) return false;
      if(!values_.Equals(other.values_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Only present scalars are mixed in; the list and the unknown fields always are.
      int hash = 1;
      if (HasField) hash ^= Field.GetHashCode();
      if (HasCount) hash ^= Count.GetHashCode();
      if (HasSelected) hash ^= Selected.GetHashCode();
      hash ^= values_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends the work to InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasField) {
        // The tag 8 is field 1 with wire type 0 (varint); 16 and 24 below are fields 2 and 3 with
        // the same wire type.
        output.WriteRawTag(8);
        output.WriteUInt32(Field);
      }
      if (HasCount) {
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (HasSelected) {
        output.WriteRawTag(24);
        output.WriteBool(Selected);
      }
      // Each element is written with tag 34 and its length prefix; an empty list writes nothing.
      values_.WriteTo(ref output, _repeated_values_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // This must add up exactly the bytes InternalWriteTo emits, because parent messages use it
      // for length prefixes.
      int size = 0;
      if (HasField) {
        // One tag byte plus the varint length; for example Field = 300 takes a 2-byte varint, so 3
        // bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Field);
      }
      if (HasCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (HasSelected) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      size += values_.CalculateSize(_repeated_values_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PivotAreaReference other) {
      // A null source is ignored and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only scalars present in other overwrite this one; an unset field in other keeps this
      // message's value.
      if (other.HasField) {
        Field = other.Field;
      }
      if (other.HasCount) {
        Count = other.Count;
      }
      if (other.HasSelected) {
        Selected = other.Selected;
      }
      // The list is appended, not replaced: merging other with [a] into this with [b] gives [b,
      // a].
      values_.Add(other.values_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage ends in InternalMergeFrom, which adds to the current state without clearing
      // it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so parsing stops there when this message is nested
      // in a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised fields are kept, so they survive a parse and write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Fields go through the setters, so each one read turns on its presence bit.
            Field = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
          case 24: {
            Selected = input.ReadBool();
            break;
          }
          case 34: {
            // Each tag 34 adds entries to the list, so repeated occurrences pile up in order
            // instead of replacing each other.
            values_.AddEntriesFrom(ref input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Groups a list of CustomFilter conditions with an optional And flag into one protocol buffers
 * message, and handles its copying, equality, sizing, writing, merging and parsing. The list is
 * field 1. It is held in a RepeatedField that is never null and is encoded through
 * _repeated_filters_codec. And is field 2, and its presence is marked by bit 1 of _hasBits0. Each
 * nested CustomFilter is written and read as an embedded length-delimited message, so parsing here
 * calls CustomFilter's parser once per element.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
namespace Bradavel.Coworker.Xlsx {

  public sealed class CustomFilters : pb::IMessage<CustomFilters>
      , pb::IBufferMessage {
    private static readonly pb::MessageParser<CustomFilters> _parser = new pb::MessageParser<CustomFilters>(() => new CustomFilters());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<CustomFilters> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[71]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilters() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilters(CustomFilters other) : this() {
      _hasBits0 = other._hasBits0;
      // Clone gives the copy its own list, so adding or removing filters on one message does not
      // change the other's list.
      filters_ = other.filters_.Clone();
      and_ = other.and_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilters Clone() {
      return new CustomFilters(this);
    }

    /// <summary>
    /// Codec for field 1: tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2), and
    /// elements are built with CustomFilter.Parser. Writing, sizing and reading all use this one
    /// codec, which keeps them in agreement.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.CustomFilter> _repeated_filters_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Xlsx.CustomFilter.Parser);
    /// <summary>
    /// Readonly and never null; an empty list means there are no filters, and it writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CustomFilter> filters_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CustomFilter>();
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.CustomFilter> Filters {
      // There is no setter, so callers change the filters by adding to or clearing the returned
      // list.
      get { return filters_; }
    }

    /// <summary>Field number for the "and" field.</summary>
    public const int AndFieldNumber = 2;
    private static readonly bool AndDefaultValue = false;

    private bool and_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool And {
      // An unset And returns false, the same as an explicit false, so use HasAnd to tell the two
      // apart.
      get { if ((_hasBits0 & 1) != 0) { return and_; } else { return AndDefaultValue; } }
      set {
        _hasBits0 |= 1;
        and_ = value;
      }
    }
    /// <summary>Gets whether the "and" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasAnd {
      get { return (_hasBits0 & 1) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearAnd() {
      _hasBits0 &= ~1;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CustomFilters);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(CustomFilters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are compared element by element in order, so the same filters in a different
      // order are not equal.
      if(!filters_.Equals(other.filters_)) return false;
      if (And != other.And) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list always contributes to the hash, even when it is empty, whereas And contributes
      // only when it is set.
      hash ^= filters_.GetHashCode();
      if (HasAnd) hash ^= And.GetHashCode();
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
      // Writes one tag-10 record per filter in list order, each prefixed with that filter's
      // encoded size.
      filters_.WriteTo(ref output, _repeated_filters_codec);
      if (HasAnd) {
        // Tag 16 is field 2 with varint wire type (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteBool(And);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += filters_.CalculateSize(_repeated_filters_codec);
      if (HasAnd) {
        // One byte for tag 16 and one byte for the bool, which encodes as a single varint byte of
        // 0 or 1.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(CustomFilters other) {
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging a message with 1 filter into one
      // holding 2 leaves 3, with other's filter after the existing ones.
      filters_.Add(other.filters_);
      if (other.HasAnd) {
        // And is overwritten only when other has it set.
        And = other.And;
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
            // Each tag-10 record adds one parsed CustomFilter to the end of the list. Records for
            // the list may be interleaved with other fields, and they are appended in wire order.
            filters_.AddEntriesFrom(ref input, _repeated_filters_codec);
            break;
          }
          case 16: {
            // A repeated And tag overwrites the earlier value, so the last one on the wire wins.
            And = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

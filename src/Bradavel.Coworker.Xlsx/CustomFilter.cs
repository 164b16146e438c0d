/*
 * Holds one spreadsheet custom-filter condition as a protocol buffers message with two optional
 * fields, an operator enum and a string value, and converts it to and from the wire format.
 * Presence is tracked in two ways. The operator is marked by bit 1 of _hasBits0, and the value is
 * marked by whether value_ is null. The writer, sizer, hasher and merger all check the Has
 * properties, so unset fields are skipped. Writing runs WriteTo → InternalWriteTo, and parsing
 * runs Parser or MergeFrom(CodedInputStream) → InternalMergeFrom. CalculateSize has to count
 * exactly the bytes InternalWriteTo emits.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
namespace Bradavel.Coworker.Xlsx {

  public sealed class CustomFilter : pb::IMessage<CustomFilter>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty CustomFilter for each parse; the fields are
    /// then filled in by InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<CustomFilter> _parser = new pb::MessageParser<CustomFilter>(() => new CustomFilter());
    /// <summary>
    /// Holds fields read with tags this class does not recognize, so that InternalWriteTo writes
    /// them back and CalculateSize counts them. It stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags; only bit 1 is used here, and it marks Operator as set even when the stored
    /// value equals the default.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<CustomFilter> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the schema descriptor's list of message types. It must match this message's
      // position in that list, or reflection will describe the wrong type.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilter() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilter(CustomFilter other) : this() {
      // Copying the bits along with operator_ gives the copy the same HasOperator answer as the
      // source. Strings are immutable, so value_ can be shared, and null still means unset in the
      // copy.
      _hasBits0 = other._hasBits0;
      operator_ = other.operator_;
      value_ = other.value_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CustomFilter Clone() {
      return new CustomFilter(this);
    }

    /// <summary>Field number for the "operator" field.</summary>
    public const int OperatorFieldNumber = 1;
    private static readonly global::Bradavel.Coworker.Xlsx.CustomFilterOperator OperatorDefaultValue = global::Bradavel.Coworker.Xlsx.CustomFilterOperator.Unspecified;

    private global::Bradavel.Coworker.Xlsx.CustomFilterOperator operator_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.CustomFilterOperator Operator {
      // Returns the stored operator only while bit 1 is set. After ClearOperator the old operator_
      // is ignored and the default comes back.
      get { if ((_hasBits0 & 1) != 0) { return operator_; } else { return OperatorDefaultValue; } }
      set {
        // Any assignment marks the field present, including an assignment of the default, so the
        // field will then be written out.
        _hasBits0 |= 1;
        operator_ = value;
      }
    }
    /// <summary>Gets whether the "operator" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasOperator {
      get { return (_hasBits0 & 1) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOperator() {
      // Only the flag is cleared; operator_ keeps its old value, but the getter hides it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 2;
    private static readonly string ValueDefaultValue = "";

    private string value_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Value {
      // A null value_ means unset, and the getter then returns the default instead of null.
      get { return value_ ?? ValueDefaultValue; }
      set {
        // Assigning null throws, so ClearValue is the only way to unset this field.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the value field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasValue {
      get { return value_ != null; }
    }
    /// <summary>Clears the value of the value field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearValue() {
      value_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CustomFilter);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(CustomFilter other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset field and one explicitly set to its default
      // compare equal; presence itself is not compared.
      if (Operator != other.Operator) return false;
      if (Value != other.Value) return false;
      // Unknown fields take part in equality, so two filters with the same known fields but
      // different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasOperator) hash ^= Operator.GetHashCode();
      if (HasValue) hash ^= Value.GetHashCode();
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
      if (HasOperator) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0); the enum is written as its int
        // value.
        output.WriteRawTag(8);
        output.WriteEnum((int) Operator);
      }
      if (HasValue) {
        // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2), followed by the UTF-8
        // byte length and then the bytes.
        output.WriteRawTag(18);
        output.WriteString(Value);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasOperator) {
        // Adds one byte for the tag plus the varint size of the enum number; for example, an enum
        // value of 3 adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operator);
      }
      if (HasValue) {
        // ComputeStringSize includes the length prefix, so a 5-byte UTF-8 string adds 1 + 1 + 5 =
        // 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(CustomFilter other) {
      if (other == null) {
        return;
      }
      // Only fields that are set on other overwrite this message; fields unset in other leave the
      // current values as they are.
      if (other.HasOperator) {
        Operator = other.Operator;
      }
      if (other.HasValue) {
        Value = other.Value;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are kept in _unknownFields. This includes a known field number
            // arriving with a different wire type, because its tag then matches no case.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The raw int is cast without a range check, so numbers the enum does not name are
            // kept unchanged.
            Operator = (global::Bradavel.Coworker.Xlsx.CustomFilterOperator) input.ReadEnum();
            break;
          }
          case 18: {
            // A later occurrence of the same tag overwrites the earlier one, so the last value on
            // the wire wins.
            Value = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

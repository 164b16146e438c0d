/*
 * Represents a protobuf message that describes a range: three strings (GroupBy, StartDate, EndDate
 * as fields 1–3) and three optional doubles (StartNum, EndNum, GroupInterval as fields 4–6). The
 * strings have no presence flag. An empty string counts as absent and is skipped when writing,
 * hashing and merging. The doubles use bits 1, 2 and 4 of _hasBits0 and are written whenever set,
 * even to 0. FieldGroup holds one as its field 3, and WriteTo and CalculateSize walk the fields in
 * the same order with the same conditions.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  ///* see: 组合设置
  /// </summary>
  public sealed class RangePr : pb::IMessage<RangePr>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<RangePr> _parser = new pb::MessageParser<RangePr>(() => new RangePr());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 1 marks StartNum, bit 2 EndNum and bit 4 GroupInterval as set; the strings need no bits
    /// because empty means absent.
    /// </summary>
    private int _hasBits0;
    private double startNum_;
    private double endNum_;
    private double groupInterval_;
    /// <summary>
    /// Strings start empty rather than null, and the setters keep them non-null, so the Length
    /// checks below never meet null.
    /// </summary>
    private string groupBy_ = "";
    private string startDate_ = "";
    private string endDate_ = "";

    private static readonly double StartNumDefaultValue = (double)0D;

    private static readonly double EndNumDefaultValue = (double)0D;

    private static readonly double GroupIntervalDefaultValue = (double)0D;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RangePr> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the descriptor as entry 110 of the shared file descriptor's message types.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[110]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RangePr() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RangePr(RangePr other) : this() {
      _hasBits0 = other._hasBits0;
      // Strings are immutable, so copying the references is enough; only the unknown field set
      // gets its own clone.
      groupBy_ = other.groupBy_;
      startDate_ = other.startDate_;
      endDate_ = other.endDate_;
      startNum_ = other.startNum_;
      endNum_ = other.endNum_;
      groupInterval_ = other.groupInterval_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RangePr Clone() {
      return new RangePr(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string GroupBy {
      get { return groupBy_; }
      set {
        // Assigning null throws instead of storing it; to clear the field, assign an empty string.
        groupBy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StartDate {
      get { return startDate_; }
      set {
        startDate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string EndDate {
      get { return endDate_; }
      set {
        endDate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// double
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double StartNum {
      // With bit 1 clear the getter returns 0 whatever startNum_ holds, so ClearStartNum resets
      // the field without touching startNum_.
      get { if ((_hasBits0 & 1) != 0) { return startNum_; } else { return StartNumDefaultValue; } }
      set {
        _hasBits0 |= 1;
        startNum_ = value;
      }
    }
    /// <summary>Gets whether the "StartNum" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStartNum {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "StartNum" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStartNum() {
      _hasBits0 &= ~1;
    }

    /// <summary>
    /// double
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double EndNum {
      get { if ((_hasBits0 & 2) != 0) { return endNum_; } else { return EndNumDefaultValue; } }
      set {
        _hasBits0 |= 2;
        endNum_ = value;
      }
    }
    /// <summary>Gets whether the "EndNum" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEndNum {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "EndNum" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEndNum() {
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// // 间隔
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double GroupInterval {
      get { if ((_hasBits0 & 4) != 0) { return groupInterval_; } else { return GroupIntervalDefaultValue; } }
      set {
        _hasBits0 |= 4;
        groupInterval_ = value;
      }
    }
    /// <summary>Gets whether the "GroupInterval" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasGroupInterval {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "GroupInterval" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearGroupInterval() {
      _hasBits0 &= ~4;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RangePr);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RangePr other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GroupBy != other.GroupBy) return false;
      if (StartDate != other.StartDate) return false;
      if (EndDate != other.EndDate) return false;
      // Doubles are compared by their bit patterns, so NaN equals NaN with identical bits and 0.0
      // differs from -0.0, matching the bitwise hashing in GetHashCode.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StartNum, other.StartNum)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(EndNum, other.EndNum)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(GroupInterval, other.GroupInterval)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped just as WriteTo skips them, and doubles count only when their
      // presence bit is set.
      if (GroupBy.Length != 0) hash ^= GroupBy.GetHashCode();
      if (StartDate.Length != 0) hash ^= StartDate.GetHashCode();
      if (EndDate.Length != 0) hash ^= EndDate.GetHashCode();
      if (HasStartNum) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StartNum);
      if (HasEndNum) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(EndNum);
      if (HasGroupInterval) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(GroupInterval);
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
      // Tags 10, 18 and 26 are fields 1 to 3 with the length-delimited wire type; a string is
      // written only when non-empty.
      if (GroupBy.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(GroupBy);
      }
      if (StartDate.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(StartDate);
      }
      if (EndDate.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(EndDate);
      }
      if (HasStartNum) {
        // Tags 33, 41 and 49 are fields 4 to 6 with the fixed 64-bit wire type, so a double
        // explicitly set to 0.0 is still written as eight bytes.
        output.WriteRawTag(33);
        output.WriteDouble(StartNum);
      }
      if (HasEndNum) {
        output.WriteRawTag(41);
        output.WriteDouble(EndNum);
      }
      if (HasGroupInterval) {
        output.WriteRawTag(49);
        output.WriteDouble(GroupInterval);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo (ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (GroupBy.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 bytes; for example GroupBy = "day"
        // costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupBy);
      }
      if (StartDate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StartDate);
      }
      if (EndDate.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndDate);
      }
      if (HasStartNum) {
        // One tag byte plus a fixed eight-byte double, so setting all three doubles adds 27 bytes.
        size += 1 + 8;
      }
      if (HasEndNum) {
        size += 1 + 8;
      }
      if (HasGroupInterval) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RangePr other) {
      if (other == null) {
        return;
      }
      // A non-empty string replaces the current one, but an empty one leaves it alone: merging
      // GroupBy "" into "week" keeps "week", so a merge cannot clear a string.
      if (other.GroupBy.Length != 0) {
        GroupBy = other.GroupBy;
      }
      if (other.StartDate.Length != 0) {
        StartDate = other.StartDate;
      }
      if (other.EndDate.Length != 0) {
        EndDate = other.EndDate;
      }
      // Doubles are copied only when set on the other side, so an explicit 0 overwrites the
      // current value while an unset one does not.
      if (other.HasStartNum) {
        StartNum = other.StartNum;
      }
      if (other.HasEndNum) {
        EndNum = other.EndNum;
      }
      if (other.HasGroupInterval) {
        GroupInterval = other.GroupInterval;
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
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is an end-group tag; returning stops this message and leaves the tag to the
        // enclosing parser.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Fields this type does not know are kept so that they are written again on output.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Values go through the setters, so a later occurrence of the same tag overwrites an
              // earlier one.
              GroupBy = input.ReadString();
              break;
            }
            case 18: {
              StartDate = input.ReadString();
              break;
            }
            case 26: {
              EndDate = input.ReadString();
              break;
            }
            case 33: {
              // Reading a double sets its presence bit even when the value is 0, so the field is
              // written again on output.
              StartNum = input.ReadDouble();
              break;
            }
            case 41: {
              EndNum = input.ReadDouble();
              break;
            }
            case 49: {
              GroupInterval = input.ReadDouble();
              break;
            }
          }
      }
    }
  }

}

#endregion Designer generated code

/*
 * Defines a protobuf message with one optional int32 field, hierarchy_usage, whose presence is
 * tracked by a bit in _hasBits0 rather than by comparing against zero. Data comes in through
 * MergeFrom, either by parsing a stream tag by tag or by copying the set fields of another
 * instance. It goes out through WriteTo and CalculateSize, which both emit the field only when its
 * presence bit is set. Fields the parser does not recognise are kept in _unknownFields and written
 * back out unchanged, and they also take part in cloning, equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  public sealed class PivotHierarchyUsage : pb::IMessage<PivotHierarchyUsage>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Only bit 0 is read or written here; it marks hierarchy_usage as present.
    /// </summary>
    private int _hasBits0;
    private static readonly pb::MessageParser<PivotHierarchyUsage> _parser = new pb::MessageParser<PivotHierarchyUsage>(() => new PivotHierarchyUsage());
    /// <summary>
    /// Value the getter returns while bit 0 is clear.
    /// </summary>
    private static readonly int HierarchyUsageDefaultValue = 0;
    private int hierarchyUsage_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PivotHierarchyUsage> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[98]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotHierarchyUsage() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotHierarchyUsage(PivotHierarchyUsage other) : this() {
      // Copying the bits carries presence over, so a copy of an unset message stays unset.
      _hasBits0 = other._hasBits0;
      hierarchyUsage_ = other.hierarchyUsage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PivotHierarchyUsage Clone() {
      return new PivotHierarchyUsage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int HierarchyUsage {
      // After ClearHierarchyUsage the old value still sits in hierarchyUsage_, but it is hidden
      // here and 0 is returned instead.
      get { return (_hasBits0 & 1) != 0 ? hierarchyUsage_ : HierarchyUsageDefaultValue; }
      set {
        // Any assignment, even of 0, marks the field present, so it will be serialized.
        _hasBits0 |= 1;
        hierarchyUsage_ = value;
      }
    }
    /// <summary>Gets whether the "hierarchy_usage" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasHierarchyUsage {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "hierarchy_usage" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearHierarchyUsage() {
      // Only the presence bit is cleared; the stored value is not reset.
      _hasBits0 &= ~1;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PivotHierarchyUsage);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PivotHierarchyUsage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // This compares getter values, so an unset field and one explicitly set to 0 are equal here.
      if (HierarchyUsage != other.HierarchyUsage) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An int's hash is the int itself, so a field set to 0 XORs in 0 and leaves the hash at 1,
      // matching the unset case.
      if (HasHierarchyUsage) hash ^= HierarchyUsage.GetHashCode();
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
      // WriteRawMessage routes back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasHierarchyUsage) {
        // Tag 8 is field number 1 with the varint wire type (1 << 3 | 0), the same tag
        // InternalMergeFrom matches on.
        output.WriteRawTag(8);
        output.WriteInt32(HierarchyUsage);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasHierarchyUsage) {
        // One byte for the tag plus the varint length, e.g. 5 gives 1 + 1 = 2 bytes, while a
        // negative value is sign-extended to 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HierarchyUsage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PivotHierarchyUsage other) {
      if (other == null) {
        return;
      }
      if (other.HasHierarchyUsage) {
        // Only a present source field overwrites, so an unset source leaves this value and its
        // presence untouched.
        HierarchyUsage = other.HierarchyUsage;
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
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Low three bits equal to 4 mean the end-group wire type, so control returns to whatever is
      // parsing the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised fields are kept so that InternalWriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Going through the setter sets the presence bit; if the tag repeats, the last value
            // read wins.
            HierarchyUsage = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

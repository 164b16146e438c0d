/*
 * Holds the text body settings of a chart style as a protocol buffer message: anchor, vertical,
 * wrap, rotation, paragraph spacing, four insets, anchor centering and an optional nested
 * TextAutoFit. Ten scalar fields record presence in the bits of _hasBits0, and AutoFit's presence
 * is whether the reference is null. Parsing runs through MergeFrom(CodedInputStream) into
 * InternalMergeFrom, which sets fields through their property setters. Writing runs through
 * WriteTo into InternalWriteTo, which emits only present fields and then any preserved unknown
 * fields. CalculateSize has to agree byte for byte with InternalWriteTo.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// A mutable message with no locking, so concurrent writers need outside synchronization; Clone
  /// gives an independent copy that shares no nested or unknown-field objects.
  /// </summary>
  public sealed class ChartStyleTextBodyProperties : pb::IMessage<ChartStyleTextBodyProperties>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty instance for each parse, so every parsed
    /// message starts with no presence bits set and a null AutoFit.
    /// </summary>
    private static readonly pb::MessageParser<ChartStyleTextBodyProperties> _parser = new pb::MessageParser<ChartStyleTextBodyProperties>(() => new ChartStyleTextBodyProperties());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the ten scalar fields, one bit each: Anchor 1, Vertical 2, Rotation 4,
    /// UseParagraphSpacing 8, LeftInset 16, TopInset 32, RightInset 64, BottomInset 128, Wrap 256,
    /// AnchorCenter 512; AutoFit has no bit here.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ChartStyleTextBodyProperties> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in ChartReflection's message list rather than by name.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleTextBodyProperties() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleTextBodyProperties(ChartStyleTextBodyProperties other) : this() {
      // Copying the raw mask and backing fields together carries over presence exactly, including
      // stale values behind cleared bits, which the getters keep hiding.
      _hasBits0 = other._hasBits0;
      anchor_ = other.anchor_;
      vertical_ = other.vertical_;
      rotation_ = other.rotation_;
      useParagraphSpacing_ = other.useParagraphSpacing_;
      leftInset_ = other.leftInset_;
      topInset_ = other.topInset_;
      rightInset_ = other.rightInset_;
      bottomInset_ = other.bottomInset_;
      wrap_ = other.wrap_;
      anchorCenter_ = other.anchorCenter_;
      // AutoFit is deep-cloned so that merging into the copy's nested message leaves the source
      // untouched.
      autoFit_ = other.autoFit_ != null ? other.autoFit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ChartStyleTextBodyProperties Clone() {
      return new ChartStyleTextBodyProperties(this);
    }

    private static readonly global::Bradavel.Coworker.Pptx.AnchorType AnchorDefaultValue = global::Bradavel.Coworker.Pptx.AnchorType.Unspecified;

    private global::Bradavel.Coworker.Pptx.AnchorType anchor_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.AnchorType Anchor {
      // When the bit is clear the getter returns the default and ignores anchor_, so a cleared
      // field reads as unset even though its old value is still stored.
      get { if ((_hasBits0 & 1) != 0) { return anchor_; } else { return AnchorDefaultValue; } }
      set {
        // Assigning any value, including the default, marks the field present, so it will be
        // serialized and counted in CalculateSize.
        _hasBits0 |= 1;
        anchor_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAnchor {
      get { return (_hasBits0 & 1) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAnchor() {
      // Only the bit is cleared; anchor_ keeps its old value, but Anchor, Equals and serialization
      // all go through the bit and no longer see it.
      _hasBits0 &= ~1;
    }

    private static readonly global::Bradavel.Coworker.Pptx.VerticalType VerticalDefaultValue = global::Bradavel.Coworker.Pptx.VerticalType.Unspecified;

    private global::Bradavel.Coworker.Pptx.VerticalType vertical_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.VerticalType Vertical {
      get { if ((_hasBits0 & 2) != 0) { return vertical_; } else { return VerticalDefaultValue; } }
      set {
        _hasBits0 |= 2;
        vertical_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVertical {
      get { return (_hasBits0 & 2) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVertical() {
      _hasBits0 &= ~2;
    }

    /// <summary>
    /// Used by the Rotation getter whenever bit 4 is clear, so an unset rotation reads as 0.
    /// </summary>
    private static readonly int RotationDefaultValue = 0;

    private int rotation_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Rotation {
      get { if ((_hasBits0 & 4) != 0) { return rotation_; } else { return RotationDefaultValue; } }
      set {
        _hasBits0 |= 4;
        rotation_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRotation {
      get { return (_hasBits0 & 4) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRotation() {
      _hasBits0 &= ~4;
    }

    private static readonly bool UseParagraphSpacingDefaultValue = false;

    private bool useParagraphSpacing_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool UseParagraphSpacing {
      get { if ((_hasBits0 & 8) != 0) { return useParagraphSpacing_; } else { return UseParagraphSpacingDefaultValue; } }
      set {
        _hasBits0 |= 8;
        useParagraphSpacing_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUseParagraphSpacing {
      get { return (_hasBits0 & 8) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUseParagraphSpacing() {
      _hasBits0 &= ~8;
    }

    private static readonly int LeftInsetDefaultValue = 0;

    private int leftInset_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int LeftInset {
      get { if ((_hasBits0 & 16) != 0) { return leftInset_; } else { return LeftInsetDefaultValue; } }
      set {
        _hasBits0 |= 16;
        leftInset_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLeftInset {
      get { return (_hasBits0 & 16) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLeftInset() {
      _hasBits0 &= ~16;
    }

    private static readonly int TopInsetDefaultValue = 0;

    private int topInset_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TopInset {
      get { if ((_hasBits0 & 32) != 0) { return topInset_; } else { return TopInsetDefaultValue; } }
      set {
        _hasBits0 |= 32;
        topInset_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTopInset {
      get { return (_hasBits0 & 32) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTopInset() {
      _hasBits0 &= ~32;
    }

    private static readonly int RightInsetDefaultValue = 0;

    private int rightInset_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int RightInset {
      get { if ((_hasBits0 & 64) != 0) { return rightInset_; } else { return RightInsetDefaultValue; } }
      set {
        _hasBits0 |= 64;
        rightInset_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRightInset {
      get { return (_hasBits0 & 64) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRightInset() {
      _hasBits0 &= ~64;
    }

    private static readonly int BottomInsetDefaultValue = 0;

    private int bottomInset_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int BottomInset {
      get { if ((_hasBits0 & 128) != 0) { return bottomInset_; } else { return BottomInsetDefaultValue; } }
      set {
        _hasBits0 |= 128;
        bottomInset_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBottomInset {
      get { return (_hasBits0 & 128) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBottomInset() {
      _hasBits0 &= ~128;
    }

    private static readonly global::Bradavel.Coworker.Pptx.TextWrappingType WrapDefaultValue = global::Bradavel.Coworker.Pptx.TextWrappingType.Unspecified;

    private global::Bradavel.Coworker.Pptx.TextWrappingType wrap_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextWrappingType Wrap {
      get { if ((_hasBits0 & 256) != 0) { return wrap_; } else { return WrapDefaultValue; } }
      set {
        _hasBits0 |= 256;
        wrap_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWrap {
      get { return (_hasBits0 & 256) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWrap() {
      _hasBits0 &= ~256;
    }

    private static readonly bool AnchorCenterDefaultValue = false;

    private bool anchorCenter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AnchorCenter {
      get { if ((_hasBits0 & 512) != 0) { return anchorCenter_; } else { return AnchorCenterDefaultValue; } }
      set {
        _hasBits0 |= 512;
        anchorCenter_ = value;
      }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAnchorCenter {
      get { return (_hasBits0 & 512) != 0; }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAnchorCenter() {
      _hasBits0 &= ~512;
    }

    /// <summary>
    /// Unlike the scalar fields, presence here is null versus non-null, so there is no HasAutoFit
    /// or ClearAutoFit; assigning null removes it.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.TextAutoFit autoFit_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.TextAutoFit AutoFit {
      get { return autoFit_; }
      // No null check: null is accepted and means absent, and the reference is stored as is, so
      // later changes to that object show through this message.
      set {
        autoFit_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A null or an object of another type fails the as-cast and reaches the typed overload as
      // null, which returns false.
      return Equals(other as ChartStyleTextBodyProperties);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ChartStyleTextBodyProperties other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset field and one explicitly set to its
      // default compare equal even though only the second would be serialized.
      if (Anchor != other.Anchor) return false;
      if (Vertical != other.Vertical) return false;
      if (Rotation != other.Rotation) return false;
      if (UseParagraphSpacing != other.UseParagraphSpacing) return false;
      if (LeftInset != other.LeftInset) return false;
      if (TopInset != other.TopInset) return false;
      if (RightInset != other.RightInset) return false;
      if (BottomInset != other.BottomInset) return false;
      if (Wrap != other.Wrap) return false;
      if (AnchorCenter != other.AnchorCenter) return false;
      // object.Equals treats two null AutoFit values as equal and otherwise defers to
      // TextAutoFit's own equality.
      if (!object.Equals(AutoFit, other.AutoFit)) return false;
      // Unknown fields kept from parsing take part in equality, so two messages with identical
      // known fields can still differ here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only present fields are mixed in, yet this stays consistent with Equals for the int and
      // bool fields: setting Rotation to 0 XORs in 0.GetHashCode(), which is 0, leaving the hash
      // as it would be unset.
      int hash = 1;
      if (HasAnchor) hash ^= Anchor.GetHashCode();
      if (HasVertical) hash ^= Vertical.GetHashCode();
      if (HasRotation) hash ^= Rotation.GetHashCode();
      if (HasUseParagraphSpacing) hash ^= UseParagraphSpacing.GetHashCode();
      if (HasLeftInset) hash ^= LeftInset.GetHashCode();
      if (HasTopInset) hash ^= TopInset.GetHashCode();
      if (HasRightInset) hash ^= RightInset.GetHashCode();
      if (HasBottomInset) hash ^= BottomInset.GetHashCode();
      if (HasWrap) hash ^= Wrap.GetHashCode();
      if (HasAnchorCenter) hash ^= AnchorCenter.GetHashCode();
      if (autoFit_ != null) hash ^= AutoFit.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON meant for diagnostics, not for parsing back or exchanging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands control to InternalWriteTo through IBufferMessage, so all field
      // encoding lives there.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 as a
      // varint, up to 80 for field 10, and 90 is field 11 as a length-delimited message.
      if (HasAnchor) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Anchor);
      }
      if (HasVertical) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Vertical);
      }
      if (HasRotation) {
        output.WriteRawTag(24);
        // Int32 values go out as varints, so a negative inset or rotation takes ten bytes, as
        // protobuf sign-extends it to 64 bits.
        output.WriteInt32(Rotation);
      }
      if (HasUseParagraphSpacing) {
        output.WriteRawTag(32);
        output.WriteBool(UseParagraphSpacing);
      }
      if (HasLeftInset) {
        output.WriteRawTag(40);
        output.WriteInt32(LeftInset);
      }
      if (HasTopInset) {
        output.WriteRawTag(48);
        output.WriteInt32(TopInset);
      }
      if (HasRightInset) {
        output.WriteRawTag(56);
        output.WriteInt32(RightInset);
      }
      if (HasBottomInset) {
        output.WriteRawTag(64);
        output.WriteInt32(BottomInset);
      }
      if (HasWrap) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Wrap);
      }
      if (HasAnchorCenter) {
        output.WriteRawTag(80);
        output.WriteBool(AnchorCenter);
      }
      if (autoFit_ != null) {
        // WriteMessage writes the nested message's length before its bytes, and that length comes
        // from AutoFit.CalculateSize.
        output.WriteRawTag(90);
        output.WriteMessage(AutoFit);
      }
      // Unknown fields kept from parsing are written back after the known ones, so data this type
      // does not model survives a read and write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Every tag here is below 128, so each costs one byte, which is the leading 1 in each line;
      // for example Rotation = 300 adds 1 + 2 = 3 and LeftInset = -1 adds 1 + 10 = 11.
      int size = 0;
      if (HasAnchor) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Anchor);
      }
      if (HasVertical) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Vertical);
      }
      if (HasRotation) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rotation);
      }
      if (HasUseParagraphSpacing) {
        // A bool is always one varint byte, so no compute call is needed.
        size += 1 + 1;
      }
      if (HasLeftInset) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftInset);
      }
      if (HasTopInset) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TopInset);
      }
      if (HasRightInset) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RightInset);
      }
      if (HasBottomInset) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BottomInset);
      }
      if (HasWrap) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Wrap);
      }
      if (HasAnchorCenter) {
        size += 1 + 1;
      }
      if (autoFit_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested body, matching what
        // WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AutoFit);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ChartStyleTextBodyProperties other) {
      // Merging a null message is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one, so an unset field in other never resets a
      // value already set here.
      if (other.HasAnchor) {
        Anchor = other.Anchor;
      }
      if (other.HasVertical) {
        Vertical = other.Vertical;
      }
      if (other.HasRotation) {
        Rotation = other.Rotation;
      }
      if (other.HasUseParagraphSpacing) {
        UseParagraphSpacing = other.UseParagraphSpacing;
      }
      if (other.HasLeftInset) {
        LeftInset = other.LeftInset;
      }
      if (other.HasTopInset) {
        TopInset = other.TopInset;
      }
      if (other.HasRightInset) {
        RightInset = other.RightInset;
      }
      if (other.HasBottomInset) {
        BottomInset = other.BottomInset;
      }
      if (other.HasWrap) {
        Wrap = other.Wrap;
      }
      if (other.HasAnchorCenter) {
        AnchorCenter = other.AnchorCenter;
      }
      // AutoFit is merged deeply instead of replaced: a missing local instance is created first,
      // then fields present in other's AutoFit are merged into it.
      if (other.autoFit_ != null) {
        if (autoFit_ == null) {
          AutoFit = new global::Bradavel.Coworker.Pptx.TextAutoFit();
        }
        AutoFit.MergeFrom(other.AutoFit);
      }
      // Unknown fields from other are appended to this message's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom, so reading into a message that already holds
      // values merges rather than resets.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means the input is exhausted, which ends the loop normally.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 is an end-group marker, so parsing stops and the enclosing reader takes over
        // when this message is embedded as a group.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number arriving with an
            // unexpected wire type, is kept as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast accepts any number read from the wire, so an enum value not declared in
            // AnchorType is kept as its raw number rather than rejected.
            Anchor = (global::Bradavel.Coworker.Pptx.AnchorType) input.ReadEnum();
            break;
          }
          case 16: {
            Vertical = (global::Bradavel.Coworker.Pptx.VerticalType) input.ReadEnum();
            break;
          }
          case 24: {
            // Setters mark presence, and a field repeated in the input simply overwrites, so the
            // last occurrence wins.
            Rotation = input.ReadInt32();
            break;
          }
          case 32: {
            UseParagraphSpacing = input.ReadBool();
            break;
          }
          case 40: {
            LeftInset = input.ReadInt32();
            break;
          }
          case 48: {
            TopInset = input.ReadInt32();
            break;
          }
          case 56: {
            RightInset = input.ReadInt32();
            break;
          }
          case 64: {
            BottomInset = input.ReadInt32();
            break;
          }
          case 72: {
            Wrap = (global::Bradavel.Coworker.Pptx.TextWrappingType) input.ReadEnum();
            break;
          }
          case 80: {
            AnchorCenter = input.ReadBool();
            break;
          }
          case 90: {
            // A repeated AutoFit entry merges into the existing nested message instead of
            // replacing it, the same as the object form of MergeFrom.
            if (autoFit_ == null) {
              AutoFit = new global::Bradavel.Coworker.Pptx.TextAutoFit();
            }
            input.ReadMessage(AutoFit);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code

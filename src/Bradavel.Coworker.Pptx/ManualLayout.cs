/*
 * Holds a chart element's manual position and size as four doubles, plus a layout target and four
 * per-axis layout modes, and reads and writes them in the protocol buffer binary format. Each of
 * the nine fields records whether it was set in one bit of _hasBits0. Getters return a fixed
 * default for unset fields, and writing, sizing, hashing and merging skip them. Reading goes
 * through the static Parser or MergeFrom(CodedInputStream), both of which end in
 * InternalMergeFrom. Writing goes through WriteTo into InternalWriteTo, and CalculateSize counts
 * bytes for the same fields. Fields with unrecognized tags are kept in _unknownFields and written
 * back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>ManualLayout is the layout of chart title or plot area.
  /// If x=0.5 and y=0.5 then the center of this chart element will be placed
  /// in the middle of the plot container or of the chart space (depending on
  /// target).</summary>
  public sealed class ManualLayout : pb::IMessage<ManualLayout>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Each parse starts from a fresh empty ManualLayout built by this lambda, which
    /// InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<ManualLayout> _parser = new pb::MessageParser<ManualLayout>(() => new ManualLayout());
    /// <summary>
    /// Keeps fields whose tags InternalMergeFrom did not recognize, so they survive a
    /// read-then-write round trip. It stays null until such a field is read or merged in, and every
    /// member that uses it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask: 1 is x, 2 is y, 4 is w, 8 is h, 16 is layout_target, 32 is x_mode, 64 is
    /// y_mode, 128 is w_mode and 256 is h_mode. Setting a property sets its bit. The Clear methods
    /// only drop the bit and leave the backing field holding its old value.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ManualLayout> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The message is looked up by its position in the ChartReflection descriptor's message list,
      // so this index has to stay in step with that list's order.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManualLayout() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManualLayout(ManualLayout other) : this() {
      // The mask is copied together with the backing values, so presence is identical in the copy.
      // A cleared field stays unset there even though its stale value is copied too.
      _hasBits0 = other._hasBits0;
      x_ = other.x_;
      y_ = other.y_;
      w_ = other.w_;
      h_ = other.h_;
      layoutTarget_ = other.layoutTarget_;
      xMode_ = other.xMode_;
      yMode_ = other.yMode_;
      wMode_ = other.wMode_;
      hMode_ = other.hMode_;
      // The copy gets its own clone of the unknown-field set, so a later merge into the copy does
      // not go through a shared set object.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManualLayout Clone() {
      // Clone goes through the copy constructor, and the other fields are doubles and enums copied
      // by value, so editing the clone's properties leaves this instance unchanged.
      return new ManualLayout(this);
    }

    /// <summary>Field number for the "x" field.</summary>
    public const int XFieldNumber = 1;
    private readonly static double XDefaultValue = 0D;

    private double x_;
    /// <summary>
    /// Percentage of chart width in the range 0-1
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double X {
      // When bit 1 is clear, the getter returns the default rather than x_. For example, after X =
      // 0.75 and then ClearX(), X reads 0 while x_ still holds 0.75.
      get { if ((_hasBits0 & 1) != 0) { return x_; } else { return XDefaultValue; } }
      set {
        // Any assignment marks the field present, including 0. An explicit 0 is therefore written
        // out, while a never-set x is not.
        _hasBits0 |= 1;
        x_ = value;
      }
    }
    /// <summary>Gets whether the "x" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasX {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "x" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearX() {
      // ~1 keeps every bit except bit 1, so only x loses its presence and the other eight fields
      // are untouched.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "y" field.</summary>
    public const int YFieldNumber = 2;
    private readonly static double YDefaultValue = 0D;

    private double y_;
    /// <summary>
    /// Percentage of chart height in the range 0-1
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Y {
      get { if ((_hasBits0 & 2) != 0) { return y_; } else { return YDefaultValue; } }
      set {
        _hasBits0 |= 2;
        y_ = value;
      }
    }
    /// <summary>Gets whether the "y" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasY {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "y" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearY() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "w" field.</summary>
    public const int WFieldNumber = 3;
    private readonly static double WDefaultValue = 0D;

    private double w_;
    /// <summary>
    /// Percentage of chart width in the range 0-1
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double W {
      get { if ((_hasBits0 & 4) != 0) { return w_; } else { return WDefaultValue; } }
      set {
        _hasBits0 |= 4;
        w_ = value;
      }
    }
    /// <summary>Gets whether the "w" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasW {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "w" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearW() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "h" field.</summary>
    public const int HFieldNumber = 4;
    private readonly static double HDefaultValue = 0D;

    private double h_;
    /// <summary>
    /// Percentage of chart height in the range 0-1
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double H {
      get { if ((_hasBits0 & 8) != 0) { return h_; } else { return HDefaultValue; } }
      set {
        _hasBits0 |= 8;
        h_ = value;
      }
    }
    /// <summary>Gets whether the "h" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasH {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "h" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearH() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "layout_target" field.</summary>
    public const int LayoutTargetFieldNumber = 5;
    private readonly static global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutTarget LayoutTargetDefaultValue = global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutTarget.Unspecified;

    private global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutTarget layoutTarget_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutTarget LayoutTarget {
      // An unset target reads as Unspecified, which is the zero value of the enum.
      get { if ((_hasBits0 & 16) != 0) { return layoutTarget_; } else { return LayoutTargetDefaultValue; } }
      set {
        _hasBits0 |= 16;
        layoutTarget_ = value;
      }
    }
    /// <summary>Gets whether the "layout_target" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLayoutTarget {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "layout_target" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLayoutTarget() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "x_mode" field.</summary>
    public const int XModeFieldNumber = 6;
    private readonly static global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode XModeDefaultValue = global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode.Unspecified;

    private global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode xMode_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode XMode {
      get { if ((_hasBits0 & 32) != 0) { return xMode_; } else { return XModeDefaultValue; } }
      set {
        _hasBits0 |= 32;
        xMode_ = value;
      }
    }
    /// <summary>Gets whether the "x_mode" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasXMode {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "x_mode" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearXMode() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "y_mode" field.</summary>
    public const int YModeFieldNumber = 7;
    private readonly static global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode YModeDefaultValue = global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode.Unspecified;

    private global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode yMode_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode YMode {
      get { if ((_hasBits0 & 64) != 0) { return yMode_; } else { return YModeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        yMode_ = value;
      }
    }
    /// <summary>Gets whether the "y_mode" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasYMode {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "y_mode" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearYMode() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "w_mode" field.</summary>
    public const int WModeFieldNumber = 8;
    private readonly static global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode WModeDefaultValue = global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode.Unspecified;

    private global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode wMode_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode WMode {
      get { if ((_hasBits0 & 128) != 0) { return wMode_; } else { return WModeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        wMode_ = value;
      }
    }
    /// <summary>Gets whether the "w_mode" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWMode {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "w_mode" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWMode() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "h_mode" field.</summary>
    public const int HModeFieldNumber = 9;
    private readonly static global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode HModeDefaultValue = global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode.Unspecified;

    private global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode hMode_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode HMode {
      get { if ((_hasBits0 & 256) != 0) { return hMode_; } else { return HModeDefaultValue; } }
      set {
        _hasBits0 |= 256;
        hMode_ = value;
      }
    }
    /// <summary>Gets whether the "h_mode" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHMode {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "h_mode" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHMode() {
      _hasBits0 &= ~256;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a ManualLayout, and the typed overload
      // then returns false.
      return Equals(other as ManualLayout);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ManualLayout other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared by bit pattern. A NaN equals a NaN with the same bits, while 0.0 and
      // -0.0 compare unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(X, other.X)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Y, other.Y)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(W, other.W)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(H, other.H)) return false;
      // All comparisons use the getters, not the presence bits. A field that is unset and one
      // explicitly set to its default value compare equal.
      if (LayoutTarget != other.LayoutTarget) return false;
      if (XMode != other.XMode) return false;
      if (YMode != other.YMode) return false;
      if (WMode != other.WMode) return false;
      if (HMode != other.HMode) return false;
      // The static object Equals treats two null unknown-field sets as equal, so messages that
      // never saw an unknown field match here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Only fields whose presence bit is set are folded into the hash, each by XOR. An empty
      // message hashes to 1 when it has no unknown fields.
      int hash = 1;
      if (HasX) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(X);
      if (HasY) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Y);
      if (HasW) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(W);
      if (HasH) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(H);
      if (HasLayoutTarget) hash ^= LayoutTarget.GetHashCode();
      if (HasXMode) hash ^= XMode.GetHashCode();
      if (HasYMode) hash ^= YMode.GetHashCode();
      if (HasWMode) hash ^= WMode.GetHashCode();
      if (HasHMode) hash ^= HMode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the current field values as JSON text through JsonFormatter's diagnostic form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage hands control to InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasX) {
        // A tag is the field number shifted left three bits, ORed with the wire type. x is field 1
        // with wire type 1 (fixed 64-bit), so (1<<3)|1 = 9. Likewise y, w and h give 17, 25 and
        // 33.
        output.WriteRawTag(9);
        output.WriteDouble(X);
      }
      if (HasY) {
        output.WriteRawTag(17);
        output.WriteDouble(Y);
      }
      if (HasW) {
        output.WriteRawTag(25);
        output.WriteDouble(W);
      }
      if (HasH) {
        output.WriteRawTag(33);
        output.WriteDouble(H);
      }
      if (HasLayoutTarget) {
        // Enums use wire type 0 (varint). Field 5 gives (5<<3)|0 = 40, and the mode fields 6 to 9
        // give 48, 56, 64 and 72.
        output.WriteRawTag(40);
        output.WriteEnum((int) LayoutTarget);
      }
      if (HasXMode) {
        output.WriteRawTag(48);
        output.WriteEnum((int) XMode);
      }
      if (HasYMode) {
        output.WriteRawTag(56);
        output.WriteEnum((int) YMode);
      }
      if (HasWMode) {
        output.WriteRawTag(64);
        output.WriteEnum((int) WMode);
      }
      if (HasHMode) {
        output.WriteRawTag(72);
        output.WriteEnum((int) HMode);
      }
      // Unknown fields are written after all known fields, so a round trip can change byte order
      // but keeps every field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasX) {
        // Each double costs one tag byte plus eight fixed bytes. Every tag in this message is
        // below 128, so each fits in a single varint byte.
        size += 1 + 8;
      }
      if (HasY) {
        size += 1 + 8;
      }
      if (HasW) {
        size += 1 + 8;
      }
      if (HasH) {
        size += 1 + 8;
      }
      if (HasLayoutTarget) {
        // The enum value is written as a varint, and values 0 to 2 take one byte. A set
        // LayoutTarget of Outer therefore adds 1 + 1 = 2. A negative value cast in from parsing
        // would take ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LayoutTarget);
      }
      if (HasXMode) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) XMode);
      }
      if (HasYMode) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) YMode);
      }
      if (HasWMode) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WMode);
      }
      if (HasHMode) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HMode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // Example: X and Y set plus XMode = Edge gives 9 + 9 + 2 = 20 bytes, and every other field
      // adds nothing.
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ManualLayout other) {
      // Merging from null is a no-op, and this message stays as it was.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite. A field set here but unset in other keeps its
      // value. A field that other explicitly set to its default still overwrites, because presence
      // is checked rather than value.
      if (other.HasX) {
        X = other.X;
      }
      if (other.HasY) {
        Y = other.Y;
      }
      if (other.HasW) {
        W = other.W;
      }
      if (other.HasH) {
        H = other.H;
      }
      if (other.HasLayoutTarget) {
        LayoutTarget = other.LayoutTarget;
      }
      if (other.HasXMode) {
        XMode = other.XMode;
      }
      if (other.HasYMode) {
        YMode = other.YMode;
      }
      if (other.HasWMode) {
        WMode = other.WMode;
      }
      if (other.HasHMode) {
        HMode = other.HMode;
      }
      // Combines both unknown-field sets, and the result stays null only if both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom. Parsed fields land on top of the current values
      // instead of starting from an empty message.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any other tag goes into _unknownFields instead of being dropped. That includes a
            // known field number arriving with an unexpected wire type, for example x sent as a
            // varint with tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 9: {
            // If a field appears more than once in the input, each read overwrites the last, so
            // the final occurrence wins. The setter also marks the field present.
            X = input.ReadDouble();
            break;
          }
          case 17: {
            Y = input.ReadDouble();
            break;
          }
          case 25: {
            W = input.ReadDouble();
            break;
          }
          case 33: {
            H = input.ReadDouble();
            break;
          }
          case 40: {
            // The raw integer is cast without a range check. A number outside the enum, say 7, is
            // kept as is and written back unchanged by InternalWriteTo.
            LayoutTarget = (global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutTarget) input.ReadEnum();
            break;
          }
          case 48: {
            XMode = (global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode) input.ReadEnum();
            break;
          }
          case 56: {
            YMode = (global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode) input.ReadEnum();
            break;
          }
          case 64: {
            WMode = (global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode) input.ReadEnum();
            break;
          }
          case 72: {
            HMode = (global::Bradavel.Coworker.Pptx.ManualLayout.Types.LayoutMode) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ManualLayout message type.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// LayoutTarget specifies whether the layout is considered for the inner or
      /// outer plot element.
      /// </summary>
      public enum LayoutTarget {
        /// <summary>
        /// Zero is both the enum's first member and what LayoutTarget returns when the field is
        /// unset.
        /// </summary>
        [pbr::OriginalName("LAYOUT_TARGET_UNSPECIFIED")] Unspecified = 0,
        /// <summary>
        /// The inner plot area layout is specified (text and marker not included)
        /// </summary>
        [pbr::OriginalName("LAYOUT_TARGET_INNER")] Inner = 1,
        /// <summary>
        /// The outer plot area layout is specified (text and marker included)
        /// </summary>
        [pbr::OriginalName("LAYOUT_TARGET_OUTER")] Outer = 2,
      }

      /// <summary>
      /// LayoutMode specifies how the x (or w), y (or h) value is interpreted.
      /// </summary>
      public enum LayoutMode {
        /// <summary>
        /// Zero is the value each of the four mode properties returns while its presence bit is
        /// clear.
        /// </summary>
        [pbr::OriginalName("LAYOUT_MODE_UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("LAYOUT_MODE_EDGE")] Edge = 1,
        [pbr::OriginalName("LAYOUT_MODE_FACTOR")] Factor = 2,
      }

    }
    #endregion

  }

}

#endregion Designer generated code

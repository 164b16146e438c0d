/*
 * Stores one paragraph's formatting settings (left and right margins, indent, line and paragraph
 * spacing, bullet, auto-numbering, outline level, tab stops, borders, fill) as a Google.Protobuf
 * message, and converts it to and from the protobuf binary format. Parsing goes through Parser or
 * MergeFrom(CodedInputStream), which send each tag to a property setter in InternalMergeFrom.
 * Writing goes through WriteTo into InternalWriteTo, which emits only the fields marked present.
 * Presence is tracked three ways: bits in _hasBits0 for the nine int and bool fields, null for the
 * strings and sub-messages, and a case enum for each of the five either-or groups.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  #region Messages
  public sealed class ParagraphStyle : pb::IMessage<ParagraphStyle>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser for all reads; its factory gives each parse a fresh, empty instance, which
    /// InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<ParagraphStyle> _parser = new pb::MessageParser<ParagraphStyle>(() => new ParagraphStyle());
    /// <summary>
    /// Holds tags that match no known field, so they are written back unchanged. Stays null until
    /// the first such tag arrives, and WriteTo, CalculateSize, Equals and GetHashCode each handle
    /// the null case.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the nine int and bool fields: 1 MarginLeft, 2 Indent, 4
    /// LineSpacingPercent, 8 LineSpacingPoints, 16 AutoNumberStartAt, 32 OutlineLevel, 64
    /// SnapToGrid, 128 MarginRight, 256 DefaultTabSize. While a bit is clear, the getter returns
    /// the default even if the backing field still holds an older value.
    /// </summary>
    private int _hasBits0;

    public static pb::MessageParser<ParagraphStyle> Parser {
      get { return _parser; }
    }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by its position in the message-type list of UtilsReflection, so
      // this index has to match the order of that list.
      get { return global::Bradavel.Coworker.Pptx.UtilsReflection.Descriptor.MessageTypes[23]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ParagraphStyle() {
    }

    /// <summary>
    /// Deep copy. Presence bits and scalars are copied directly, and strings are shared because C#
    /// strings are immutable. The tab stop list, Borders, Fill and an active BulletColor are
    /// cloned, so changing the copy does not reach the original.
    /// </summary>
    public ParagraphStyle(ParagraphStyle other) : this() {
      _hasBits0 = other._hasBits0;
      bulletCharacter_ = other.bulletCharacter_;
      marginLeft_ = other.marginLeft_;
      indent_ = other.indent_;
      lineSpacingPercent_ = other.lineSpacingPercent_;
      lineSpacingPoints_ = other.lineSpacingPoints_;
      autoNumberType_ = other.autoNumberType_;
      autoNumberStartAt_ = other.autoNumberStartAt_;
      outlineLevel_ = other.outlineLevel_;
      tabStops_ = other.tabStops_.Clone();
      borders_ = other.borders_ != null ? other.borders_.Clone() : null;
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      snapToGrid_ = other.snapToGrid_;
      marginRight_ = other.marginRight_;
      defaultTabSize_ = other.defaultTabSize_;
      // Each either-or group is copied through the public setter of its active member, which also
      // sets the case. A group whose case is None stays None, because the parameterless
      // constructor starts every group there.
      switch (other.BulletTypefaceChoiceCase) {
        case BulletTypefaceChoiceOneofCase.BulletTypeface:
          BulletTypeface = other.BulletTypeface;
          break;
        case BulletTypefaceChoiceOneofCase.BulletTypefaceFollowsText:
          BulletTypefaceFollowsText = other.BulletTypefaceFollowsText;
          break;
      }

      switch (other.BulletColorChoiceCase) {
        case BulletColorChoiceOneofCase.BulletColor:
          // Cloned rather than assigned, because Color is a mutable message that would otherwise
          // be shared by both objects.
          BulletColor = other.BulletColor.Clone();
          break;
        case BulletColorChoiceOneofCase.BulletColorFollowsText:
          BulletColorFollowsText = other.BulletColorFollowsText;
          break;
      }

      switch (other.BulletSizeChoiceCase) {
        case BulletSizeChoiceOneofCase.BulletSizePercent:
          BulletSizePercent = other.BulletSizePercent;
          break;
        case BulletSizeChoiceOneofCase.BulletSizePoints:
          BulletSizePoints = other.BulletSizePoints;
          break;
        case BulletSizeChoiceOneofCase.BulletSizeFollowsText:
          BulletSizeFollowsText = other.BulletSizeFollowsText;
          break;
      }

      switch (other.SpaceBeforeChoiceCase) {
        case SpaceBeforeChoiceOneofCase.SpaceBeforePercent:
          SpaceBeforePercent = other.SpaceBeforePercent;
          break;
        case SpaceBeforeChoiceOneofCase.SpaceBeforePoints:
          SpaceBeforePoints = other.SpaceBeforePoints;
          break;
      }

      switch (other.SpaceAfterChoiceCase) {
        case SpaceAfterChoiceOneofCase.SpaceAfterPercent:
          SpaceAfterPercent = other.SpaceAfterPercent;
          break;
        case SpaceAfterChoiceOneofCase.SpaceAfterPoints:
          SpaceAfterPoints = other.SpaceAfterPoints;
          break;
      }

      // Copies the unknown fields as well, so the clone writes them back just as the original
      // would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ParagraphStyle Clone() {
      return new ParagraphStyle(this);
    }

    private readonly static string BulletCharacterDefaultValue = "";

    /// <summary>
    /// Null means unset. The getter turns null into the empty default, so HasBulletCharacter is the
    /// only way to tell an unset field from an explicit empty string.
    /// </summary>
    private string bulletCharacter_;
    public string BulletCharacter {
      get { return bulletCharacter_ ?? BulletCharacterDefaultValue; }
      set {
        // A null value throws instead of unsetting the field; use ClearBulletCharacter to unset
        // it.
        bulletCharacter_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "bulletCharacter" field is set</summary>
    public bool HasBulletCharacter {
      get { return bulletCharacter_ != null; }
    }
    /// <summary>Clears the value of the "bulletCharacter" field</summary>
    public void ClearBulletCharacter() {
      bulletCharacter_ = null;
    }

    private readonly static int MarginLeftDefaultValue = 0;

    private int marginLeft_;
    public int MarginLeft {
      // Example: after ClearMarginLeft, bit 1 is off, so this returns 0 even if marginLeft_ still
      // holds, say, 720.
      get { if ((_hasBits0 & 1) != 0) { return marginLeft_; } else { return MarginLeftDefaultValue; } }
      set {
        // Setting any value, even 0, marks the field present, so InternalWriteTo will then write
        // it.
        _hasBits0 |= 1;
        marginLeft_ = value;
      }
    }
    /// <summary>Gets whether the "marginLeft" field is set</summary>
    public bool HasMarginLeft {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "marginLeft" field</summary>
    public void ClearMarginLeft() {
      // Only the bit is cleared and marginLeft_ keeps its old value. That value is never read
      // while the bit is off, because the getter checks the bit first.
      _hasBits0 &= ~1;
    }

    private readonly static int IndentDefaultValue = 0;

    private int indent_;
    public int Indent {
      get { if ((_hasBits0 & 2) != 0) { return indent_; } else { return IndentDefaultValue; } }
      set {
        _hasBits0 |= 2;
        indent_ = value;
      }
    }
    /// <summary>Gets whether the "indent" field is set</summary>
    public bool HasIndent {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "indent" field</summary>
    public void ClearIndent() {
      _hasBits0 &= ~2;
    }

    private readonly static int LineSpacingPercentDefaultValue = 0;

    private int lineSpacingPercent_;
    public int LineSpacingPercent {
      // LineSpacingPercent and LineSpacingPoints are separate fields with separate bits, not an
      // either-or group, so both can be present at the same time.
      get { if ((_hasBits0 & 4) != 0) { return lineSpacingPercent_; } else { return LineSpacingPercentDefaultValue; } }
      set {
        _hasBits0 |= 4;
        lineSpacingPercent_ = value;
      }
    }
    /// <summary>Gets whether the "lineSpacingPercent" field is set</summary>
    public bool HasLineSpacingPercent {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "lineSpacingPercent" field</summary>
    public void ClearLineSpacingPercent() {
      _hasBits0 &= ~4;
    }

    private readonly static int LineSpacingPointsDefaultValue = 0;

    private int lineSpacingPoints_;
    public int LineSpacingPoints {
      get { if ((_hasBits0 & 8) != 0) { return lineSpacingPoints_; } else { return LineSpacingPointsDefaultValue; } }
      set {
        _hasBits0 |= 8;
        lineSpacingPoints_ = value;
      }
    }
    /// <summary>Gets whether the "lineSpacingPoints" field is set</summary>
    public bool HasLineSpacingPoints {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "lineSpacingPoints" field</summary>
    public void ClearLineSpacingPoints() {
      _hasBits0 &= ~8;
    }

    private readonly static string AutoNumberTypeDefaultValue = "";

    /// <summary>
    /// Follows the same null-means-unset rule as bulletCharacter_. Setting null throws, and
    /// ClearAutoNumberType is the way to unset it.
    /// </summary>
    private string autoNumberType_;
    public string AutoNumberType {
      get { return autoNumberType_ ?? AutoNumberTypeDefaultValue; }
      set {
        autoNumberType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "autoNumberType" field is set</summary>
    public bool HasAutoNumberType {
      get { return autoNumberType_ != null; }
    }
    /// <summary>Clears the value of the "autoNumberType" field</summary>
    public void ClearAutoNumberType() {
      autoNumberType_ = null;
    }

    private readonly static int AutoNumberStartAtDefaultValue = 0;

    private int autoNumberStartAt_;
    public int AutoNumberStartAt {
      // Bit 16 in _hasBits0; a start value of 0 that was set explicitly is still written, unlike
      // an unset one.
      get { if ((_hasBits0 & 16) != 0) { return autoNumberStartAt_; } else { return AutoNumberStartAtDefaultValue; } }
      set {
        _hasBits0 |= 16;
        autoNumberStartAt_ = value;
      }
    }
    /// <summary>Gets whether the "autoNumberStartAt" field is set</summary>
    public bool HasAutoNumberStartAt {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "autoNumberStartAt" field</summary>
    public void ClearAutoNumberStartAt() {
      _hasBits0 &= ~16;
    }

    private readonly static int OutlineLevelDefaultValue = 0;

    private int outlineLevel_;
    public int OutlineLevel {
      get { if ((_hasBits0 & 32) != 0) { return outlineLevel_; } else { return OutlineLevelDefaultValue; } }
      set {
        _hasBits0 |= 32;
        outlineLevel_ = value;
      }
    }
    /// <summary>Gets whether the "outlineLevel" field is set</summary>
    public bool HasOutlineLevel {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "outlineLevel" field</summary>
    public void ClearOutlineLevel() {
      _hasBits0 &= ~32;
    }

    /// <summary>
    /// Field 9, length-delimited: tag 74 is (9 &lt;&lt; 3) | 2. Each tab stop is written as its own
    /// tagged entry using this codec.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.TabStop> _repeated_tabStops_codec
        = pb::FieldCodec.ForMessage(74, global::Bradavel.Coworker.Pptx.TabStop.Parser);
    /// <summary>
    /// Never null and cannot be replaced, only changed in place. An empty list means no tab stops,
    /// and then nothing is written for field 9.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.TabStop> tabStops_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.TabStop>();
    public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.TabStop> TabStops {
      get { return tabStops_; }
    }

    /// <summary>
    /// Null means absent. Unlike the string fields, this setter accepts null, which simply unsets
    /// the sub-message.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.ParagraphBorders borders_;
    public global::Bradavel.Coworker.Pptx.ParagraphBorders Borders {
      get { return borders_; }
      set {
        borders_ = value;
      }
    }

    private global::Bradavel.Coworker.Pptx.Fill fill_;
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    private readonly static bool SnapToGridDefaultValue = false;

    private bool snapToGrid_;
    public bool SnapToGrid {
      // Bit 64 in _hasBits0; a SnapToGrid explicitly set to false is still present and is written.
      get { if ((_hasBits0 & 64) != 0) { return snapToGrid_; } else { return SnapToGridDefaultValue; } }
      set {
        _hasBits0 |= 64;
        snapToGrid_ = value;
      }
    }
    /// <summary>Gets whether the "snapToGrid" field is set</summary>
    public bool HasSnapToGrid {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "snapToGrid" field</summary>
    public void ClearSnapToGrid() {
      _hasBits0 &= ~64;
    }

    private readonly static int MarginRightDefaultValue = 0;

    private int marginRight_;
    public int MarginRight {
      get { if ((_hasBits0 & 128) != 0) { return marginRight_; } else { return MarginRightDefaultValue; } }
      set {
        _hasBits0 |= 128;
        marginRight_ = value;
      }
    }
    /// <summary>Gets whether the "marginRight" field is set</summary>
    public bool HasMarginRight {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "marginRight" field</summary>
    public void ClearMarginRight() {
      _hasBits0 &= ~128;
    }

    /// <summary>
    /// Shares one object slot with BulletTypefaceFollowsText. The slot holds a string only while
    /// the case is BulletTypeface; otherwise this returns the empty string.
    /// </summary>
    public string BulletTypeface {
      get { return bulletTypefaceChoiceCase_ == BulletTypefaceChoiceOneofCase.BulletTypeface ? (string) bulletTypefaceChoice_ : ""; }
      set {
        // Setting this replaces any BulletTypefaceFollowsText value in the same group. Null throws
        // rather than clearing the group.
        bulletTypefaceChoice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        bulletTypefaceChoiceCase_ = BulletTypefaceChoiceOneofCase.BulletTypeface;
      }
    }
    /// <summary>Gets whether the bulletTypeface field is set</summary>
    public bool HasBulletTypeface {
      get { return bulletTypefaceChoiceCase_ == BulletTypefaceChoiceOneofCase.BulletTypeface; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletTypeface" </summary>
    public void ClearBulletTypeface() {
      // Clears the group only when this member is the active case, so calling it while
      // BulletTypefaceFollowsText is set leaves that value in place.
      if (HasBulletTypeface) {
        ClearBulletTypefaceChoice();
      }
    }

    public bool BulletTypefaceFollowsText {
      // The cast unboxes the bool held in the shared slot; checking the case first keeps it from
      // trying to unbox a string.
      get { return HasBulletTypefaceFollowsText ? (bool) bulletTypefaceChoice_ : false; }
      set {
        bulletTypefaceChoice_ = value;
        bulletTypefaceChoiceCase_ = BulletTypefaceChoiceOneofCase.BulletTypefaceFollowsText;
      }
    }
    /// <summary>Gets whether the bulletTypefaceFollowsText field is set</summary>
    public bool HasBulletTypefaceFollowsText {
      get { return bulletTypefaceChoiceCase_ == BulletTypefaceChoiceOneofCase.BulletTypefaceFollowsText; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletTypefaceFollowsText" </summary>
    public void ClearBulletTypefaceFollowsText() {
      if (HasBulletTypefaceFollowsText) {
        ClearBulletTypefaceChoice();
      }
    }

    public global::Bradavel.Coworker.Pptx.Color BulletColor {
      // Returns null unless the group holds a Color, for example while BulletColorFollowsText is
      // set.
      get { return bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColor ? (global::Bradavel.Coworker.Pptx.Color) bulletColorChoice_ : null; }
      set {
        bulletColorChoice_ = value;
        // Assigning null moves the group to None, so this setter also serves to clear the Color.
        // Assigning any value drops a BulletColorFollowsText value.
        bulletColorChoiceCase_ = value == null ? BulletColorChoiceOneofCase.None : BulletColorChoiceOneofCase.BulletColor;
      }
    }

    public bool BulletColorFollowsText {
      get { return HasBulletColorFollowsText ? (bool) bulletColorChoice_ : false; }
      set {
        bulletColorChoice_ = value;
        bulletColorChoiceCase_ = BulletColorChoiceOneofCase.BulletColorFollowsText;
      }
    }
    /// <summary>Gets whether the bulletColorFollowsText field is set</summary>
    public bool HasBulletColorFollowsText {
      get { return bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColorFollowsText; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletColorFollowsText" </summary>
    public void ClearBulletColorFollowsText() {
      if (HasBulletColorFollowsText) {
        ClearBulletColorChoice();
      }
    }

    public int BulletSizePercent {
      // Example: after BulletSizePoints = 12 this returns 0, because the group's case is
      // BulletSizePoints, not BulletSizePercent.
      get { return HasBulletSizePercent ? (int) bulletSizeChoice_ : 0; }
      set {
        // The int is boxed into the slot shared by all three bullet size members, so setting it
        // discards any points or follows-text value.
        bulletSizeChoice_ = value;
        bulletSizeChoiceCase_ = BulletSizeChoiceOneofCase.BulletSizePercent;
      }
    }
    /// <summary>Gets whether the bulletSizePercent field is set</summary>
    public bool HasBulletSizePercent {
      get { return bulletSizeChoiceCase_ == BulletSizeChoiceOneofCase.BulletSizePercent; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletSizePercent" </summary>
    public void ClearBulletSizePercent() {
      if (HasBulletSizePercent) {
        ClearBulletSizeChoice();
      }
    }

    public int BulletSizePoints {
      get { return HasBulletSizePoints ? (int) bulletSizeChoice_ : 0; }
      set {
        bulletSizeChoice_ = value;
        bulletSizeChoiceCase_ = BulletSizeChoiceOneofCase.BulletSizePoints;
      }
    }
    /// <summary>Gets whether the bulletSizePoints field is set</summary>
    public bool HasBulletSizePoints {
      get { return bulletSizeChoiceCase_ == BulletSizeChoiceOneofCase.BulletSizePoints; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletSizePoints" </summary>
    public void ClearBulletSizePoints() {
      if (HasBulletSizePoints) {
        ClearBulletSizeChoice();
      }
    }

    public bool BulletSizeFollowsText {
      get { return HasBulletSizeFollowsText ? (bool) bulletSizeChoice_ : false; }
      set {
        bulletSizeChoice_ = value;
        bulletSizeChoiceCase_ = BulletSizeChoiceOneofCase.BulletSizeFollowsText;
      }
    }
    /// <summary>Gets whether the bulletSizeFollowsText field is set</summary>
    public bool HasBulletSizeFollowsText {
      get { return bulletSizeChoiceCase_ == BulletSizeChoiceOneofCase.BulletSizeFollowsText; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "bulletSizeFollowsText" </summary>
    public void ClearBulletSizeFollowsText() {
      if (HasBulletSizeFollowsText) {
        ClearBulletSizeChoice();
      }
    }

    public int SpaceBeforePercent {
      // SpaceBeforePercent and SpaceBeforePoints are alternatives: at most one of them holds a
      // value at a time, and setting either replaces the other.
      get { return HasSpaceBeforePercent ? (int) spaceBeforeChoice_ : 0; }
      set {
        spaceBeforeChoice_ = value;
        spaceBeforeChoiceCase_ = SpaceBeforeChoiceOneofCase.SpaceBeforePercent;
      }
    }
    /// <summary>Gets whether the spaceBeforePercent field is set</summary>
    public bool HasSpaceBeforePercent {
      get { return spaceBeforeChoiceCase_ == SpaceBeforeChoiceOneofCase.SpaceBeforePercent; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "spaceBeforePercent" </summary>
    public void ClearSpaceBeforePercent() {
      if (HasSpaceBeforePercent) {
        ClearSpaceBeforeChoice();
      }
    }

    public int SpaceBeforePoints {
      get { return HasSpaceBeforePoints ? (int) spaceBeforeChoice_ : 0; }
      set {
        spaceBeforeChoice_ = value;
        spaceBeforeChoiceCase_ = SpaceBeforeChoiceOneofCase.SpaceBeforePoints;
      }
    }
    /// <summary>Gets whether the spaceBeforePoints field is set</summary>
    public bool HasSpaceBeforePoints {
      get { return spaceBeforeChoiceCase_ == SpaceBeforeChoiceOneofCase.SpaceBeforePoints; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "spaceBeforePoints" </summary>
    public void ClearSpaceBeforePoints() {
      if (HasSpaceBeforePoints) {
        ClearSpaceBeforeChoice();
      }
    }

    public int SpaceAfterPercent {
      // Same rule as the space-before pair: SpaceAfterPercent and SpaceAfterPoints share one slot
      // and one case field.
      get { return HasSpaceAfterPercent ? (int) spaceAfterChoice_ : 0; }
      set {
        spaceAfterChoice_ = value;
        spaceAfterChoiceCase_ = SpaceAfterChoiceOneofCase.SpaceAfterPercent;
      }
    }
    /// <summary>Gets whether the spaceAfterPercent field is set</summary>
    public bool HasSpaceAfterPercent {
      get { return spaceAfterChoiceCase_ == SpaceAfterChoiceOneofCase.SpaceAfterPercent; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "spaceAfterPercent" </summary>
    public void ClearSpaceAfterPercent() {
      if (HasSpaceAfterPercent) {
        ClearSpaceAfterChoice();
      }
    }

    public int SpaceAfterPoints {
      get { return HasSpaceAfterPoints ? (int) spaceAfterChoice_ : 0; }
      set {
        spaceAfterChoice_ = value;
        spaceAfterChoiceCase_ = SpaceAfterChoiceOneofCase.SpaceAfterPoints;
      }
    }
    /// <summary>Gets whether the spaceAfterPoints field is set</summary>
    public bool HasSpaceAfterPoints {
      get { return spaceAfterChoiceCase_ == SpaceAfterChoiceOneofCase.SpaceAfterPoints; }
    }
    /// <summary> Clears the value of the oneof if it's currently set to "spaceAfterPoints" </summary>
    public void ClearSpaceAfterPoints() {
      if (HasSpaceAfterPoints) {
        ClearSpaceAfterChoice();
      }
    }

    private readonly static int DefaultTabSizeDefaultValue = 0;

    private int defaultTabSize_;
    public int DefaultTabSize {
      // Bit 256 is the last of the nine presence bits in _hasBits0.
      get { if ((_hasBits0 & 256) != 0) { return defaultTabSize_; } else { return DefaultTabSizeDefaultValue; } }
      set {
        _hasBits0 |= 256;
        defaultTabSize_ = value;
      }
    }
    /// <summary>Gets whether the "defaultTabSize" field is set</summary>
    public bool HasDefaultTabSize {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "defaultTabSize" field</summary>
    public void ClearDefaultTabSize() {
      _hasBits0 &= ~256;
    }

    /// <summary>
    /// Boxed value of whichever bullet typeface member is active, either a string or a bool; null
    /// while the case is None.
    /// </summary>
    private object bulletTypefaceChoice_;
    /// <summary>Enum of possible cases for the "bulletTypefaceChoice" oneof.</summary>
    public enum BulletTypefaceChoiceOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals that member's field number. For example, 13 for BulletTypeface
      /// pairs with tag 106, which is (13 &lt;&lt; 3) | 2, in InternalWriteTo.
      /// </summary>
      BulletTypeface = 13,
      BulletTypefaceFollowsText = 31,
    }
    private BulletTypefaceChoiceOneofCase bulletTypefaceChoiceCase_ = BulletTypefaceChoiceOneofCase.None;
    public BulletTypefaceChoiceOneofCase BulletTypefaceChoiceCase {
      get { return bulletTypefaceChoiceCase_; }
    }

    /// <summary> Clears the value of the oneof if it's currently set to "bulletTypefaceChoice" </summary>
    public void ClearBulletTypefaceChoice() {
      // Resets the case and releases the stored value. The per-member Clear methods call this only
      // when their own member is active.
      bulletTypefaceChoiceCase_ = BulletTypefaceChoiceOneofCase.None;
      bulletTypefaceChoice_ = null;
    }

    /// <summary>
    /// Holds a Color message or a boxed bool, depending on bulletColorChoiceCase_.
    /// </summary>
    private object bulletColorChoice_;
    /// <summary>Enum of possible cases for the "bulletColorChoice" oneof.</summary>
    public enum BulletColorChoiceOneofCase {
      None = 0,
      /// <summary>
      /// Field 14 is length-delimited (tag 114) and field 32 is a varint (tag 256).
      /// </summary>
      BulletColor = 14,
      BulletColorFollowsText = 32,
    }
    private BulletColorChoiceOneofCase bulletColorChoiceCase_ = BulletColorChoiceOneofCase.None;
    public BulletColorChoiceOneofCase BulletColorChoiceCase {
      get { return bulletColorChoiceCase_; }
    }

    /// <summary> Clears the value of the oneof if it's currently set to "bulletColorChoice" </summary>
    public void ClearBulletColorChoice() {
      bulletColorChoiceCase_ = BulletColorChoiceOneofCase.None;
      bulletColorChoice_ = null;
    }private object bulletSizeChoice_;
    /// <summary>Enum of possible cases for the "bulletSizeChoice" oneof.</summary>
    public enum BulletSizeChoiceOneofCase {
      None = 0,
      /// <summary>
      /// Field numbers of the three alternatives. The value 33 for BulletSizeFollowsText needs a
      /// two-byte tag on the wire.
      /// </summary>
      BulletSizePercent = 15,
      BulletSizePoints = 16,
      BulletSizeFollowsText = 33,
    }
    private BulletSizeChoiceOneofCase bulletSizeChoiceCase_ = BulletSizeChoiceOneofCase.None;
    public BulletSizeChoiceOneofCase BulletSizeChoiceCase {
      get { return bulletSizeChoiceCase_; }
    }

    /// <summary> Clears the value of the oneof if it's currently set to "bulletSizeChoice" </summary>
    public void ClearBulletSizeChoice() {
      bulletSizeChoiceCase_ = BulletSizeChoiceOneofCase.None;
      bulletSizeChoice_ = null;
    }private object spaceBeforeChoice_;
    /// <summary>Enum of possible cases for the "spaceBeforeChoice" oneof.</summary>
    public enum SpaceBeforeChoiceOneofCase {
      None = 0,
      /// <summary>
      /// Fields 18 and 29; both are ints, so only the case tells which unit the stored number is
      /// in.
      /// </summary>
      SpaceBeforePercent = 18,
      SpaceBeforePoints = 29,
    }
    private SpaceBeforeChoiceOneofCase spaceBeforeChoiceCase_ = SpaceBeforeChoiceOneofCase.None;
    public SpaceBeforeChoiceOneofCase SpaceBeforeChoiceCase {
      get { return spaceBeforeChoiceCase_; }
    }

    /// <summary> Clears the value of the oneof if it's currently set to "spaceBeforeChoice" </summary>
    public void ClearSpaceBeforeChoice() {
      spaceBeforeChoiceCase_ = SpaceBeforeChoiceOneofCase.None;
      spaceBeforeChoice_ = null;
    }private object spaceAfterChoice_;
    /// <summary>Enum of possible cases for the "spaceAfterChoice" oneof.</summary>
    public enum SpaceAfterChoiceOneofCase {
      None = 0,
      SpaceAfterPercent = 19,
      SpaceAfterPoints = 30,
    }
    private SpaceAfterChoiceOneofCase spaceAfterChoiceCase_ = SpaceAfterChoiceOneofCase.None;
    public SpaceAfterChoiceOneofCase SpaceAfterChoiceCase {
      get { return spaceAfterChoiceCase_; }
    }

    /// <summary> Clears the value of the oneof if it's currently set to "spaceAfterChoice" </summary>
    public void ClearSpaceAfterChoice() {
      spaceAfterChoiceCase_ = SpaceAfterChoiceOneofCase.None;
      spaceAfterChoice_ = null;
    }

    public override bool Equals(object other) {
      return Equals(other as ParagraphStyle);
    }

    /// <summary>
    /// Compares through the getters, so an unset scalar equals one set explicitly to its default,
    /// for example MarginLeft unset versus MarginLeft = 0. The case comparisons that follow still
    /// tell apart which member of each either-or group is active.
    /// </summary>
    public bool Equals(ParagraphStyle other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BulletCharacter != other.BulletCharacter) return false;
      if (MarginLeft != other.MarginLeft) return false;
      if (Indent != other.Indent) return false;
      if (LineSpacingPercent != other.LineSpacingPercent) return false;
      if (LineSpacingPoints != other.LineSpacingPoints) return false;
      if (AutoNumberType != other.AutoNumberType) return false;
      if (AutoNumberStartAt != other.AutoNumberStartAt) return false;
      if (OutlineLevel != other.OutlineLevel) return false;
      // RepeatedField equality compares the tab stops element by element, in order.
      if(!tabStops_.Equals(other.tabStops_)) return false;
      if (!object.Equals(Borders, other.Borders)) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (SnapToGrid != other.SnapToGrid) return false;
      if (BulletTypeface != other.BulletTypeface) return false;
      if (BulletTypefaceFollowsText != other.BulletTypefaceFollowsText) return false;
      if (!object.Equals(BulletColor, other.BulletColor)) return false;
      if (BulletColorFollowsText != other.BulletColorFollowsText) return false;
      if (BulletSizePercent != other.BulletSizePercent) return false;
      if (BulletSizePoints != other.BulletSizePoints) return false;
      if (BulletSizeFollowsText != other.BulletSizeFollowsText) return false;
      if (MarginRight != other.MarginRight) return false;
      if (SpaceBeforePercent != other.SpaceBeforePercent) return false;
      if (SpaceBeforePoints != other.SpaceBeforePoints) return false;
      if (SpaceAfterPercent != other.SpaceAfterPercent) return false;
      if (SpaceAfterPoints != other.SpaceAfterPoints) return false;
      if (DefaultTabSize != other.DefaultTabSize) return false;
      // Needed because two different members can give identical getter values. For example,
      // BulletSizePercent = 0 and BulletSizeFollowsText = false both read as defaults in every
      // getter.
      if (BulletTypefaceChoiceCase != other.BulletTypefaceChoiceCase) return false;
      if (BulletColorChoiceCase != other.BulletColorChoiceCase) return false;
      if (BulletSizeChoiceCase != other.BulletSizeChoiceCase) return false;
      if (SpaceBeforeChoiceCase != other.SpaceBeforeChoiceCase) return false;
      if (SpaceAfterChoiceCase != other.SpaceAfterChoiceCase) return false;
      // The static object.Equals also covers the case where either or both unknown field sets are
      // null.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in only the present fields, so the order of the terms does not affect
      // the result.
      int hash = 1;
      if (HasBulletCharacter) hash ^= BulletCharacter.GetHashCode();
      if (HasMarginLeft) hash ^= MarginLeft.GetHashCode();
      if (HasIndent) hash ^= Indent.GetHashCode();
      if (HasLineSpacingPercent) hash ^= LineSpacingPercent.GetHashCode();
      if (HasLineSpacingPoints) hash ^= LineSpacingPoints.GetHashCode();
      if (HasAutoNumberType) hash ^= AutoNumberType.GetHashCode();
      if (HasAutoNumberStartAt) hash ^= AutoNumberStartAt.GetHashCode();
      if (HasOutlineLevel) hash ^= OutlineLevel.GetHashCode();
      hash ^= tabStops_.GetHashCode();
      if (borders_ != null) hash ^= Borders.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (HasSnapToGrid) hash ^= SnapToGrid.GetHashCode();
      if (HasBulletTypeface) hash ^= BulletTypeface.GetHashCode();
      if (HasBulletTypefaceFollowsText) hash ^= BulletTypefaceFollowsText.GetHashCode();
      if (bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColor) hash ^= BulletColor.GetHashCode();
      if (HasBulletColorFollowsText) hash ^= BulletColorFollowsText.GetHashCode();
      if (HasBulletSizePercent) hash ^= BulletSizePercent.GetHashCode();
      if (HasBulletSizePoints) hash ^= BulletSizePoints.GetHashCode();
      if (HasBulletSizeFollowsText) hash ^= BulletSizeFollowsText.GetHashCode();
      if (HasMarginRight) hash ^= MarginRight.GetHashCode();
      if (HasSpaceBeforePercent) hash ^= SpaceBeforePercent.GetHashCode();
      if (HasSpaceBeforePoints) hash ^= SpaceBeforePoints.GetHashCode();
      if (HasSpaceAfterPercent) hash ^= SpaceAfterPercent.GetHashCode();
      if (HasSpaceAfterPoints) hash ^= SpaceAfterPoints.GetHashCode();
      if (HasDefaultTabSize) hash ^= DefaultTabSize.GetHashCode();
      // The case values are XORed in so that which member of each group is active also changes the
      // hash.
      hash ^= (int) bulletTypefaceChoiceCase_;
      hash ^= (int) bulletColorChoiceCase_;
      hash ^= (int) bulletSizeChoiceCase_;
      hash ^= (int) spaceBeforeChoiceCase_;
      hash ^= (int) spaceAfterChoiceCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      // Produces a JSON rendering meant for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the stream, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field number. Each tag is (field number << 3) | wire type,
      // where the wire type is 0 for varints and 2 for length-delimited strings and messages.
      if (HasBulletCharacter) {
        output.WriteRawTag(10);
        output.WriteString(BulletCharacter);
      }
      if (HasMarginLeft) {
        output.WriteRawTag(16);
        output.WriteInt32(MarginLeft);
      }
      if (HasIndent) {
        output.WriteRawTag(24);
        output.WriteInt32(Indent);
      }
      if (HasLineSpacingPercent) {
        output.WriteRawTag(32);
        output.WriteInt32(LineSpacingPercent);
      }
      if (HasLineSpacingPoints) {
        output.WriteRawTag(40);
        output.WriteInt32(LineSpacingPoints);
      }
      if (HasAutoNumberType) {
        output.WriteRawTag(50);
        output.WriteString(AutoNumberType);
      }
      if (HasAutoNumberStartAt) {
        output.WriteRawTag(56);
        output.WriteInt32(AutoNumberStartAt);
      }
      if (HasOutlineLevel) {
        output.WriteRawTag(64);
        output.WriteInt32(OutlineLevel);
      }
      // Writes nothing when the list is empty; otherwise it writes one tag-74 entry per tab stop.
      tabStops_.WriteTo(ref output, _repeated_tabStops_codec);
      if (borders_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Borders);
      }
      if (fill_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(Fill);
      }
      if (HasSnapToGrid) {
        output.WriteRawTag(96);
        output.WriteBool(SnapToGrid);
      }
      if (HasBulletTypeface) {
        output.WriteRawTag(106);
        output.WriteString(BulletTypeface);
      }
      // Checked by case rather than by null, because the getter already returns null for the other
      // cases.
      if (bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColor) {
        output.WriteRawTag(114);
        output.WriteMessage(BulletColor);
      }
      if (HasBulletSizePercent) {
        output.WriteRawTag(120);
        output.WriteInt32(BulletSizePercent);
      }
      if (HasBulletSizePoints) {
        // Field 16 with wire type 0 gives tag 128, which takes two varint bytes: 128, then 1. All
        // fields numbered 16 and above get two-byte tags.
        output.WriteRawTag(128, 1);
        output.WriteInt32(BulletSizePoints);
      }
      if (HasMarginRight) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(MarginRight);
      }
      if (HasSpaceBeforePercent) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(SpaceBeforePercent);
      }
      if (HasSpaceAfterPercent) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(SpaceAfterPercent);
      }
      if (HasDefaultTabSize) {
        // Tag 216 is field 27, so DefaultTabSize is written after field 19 and before field 29.
        output.WriteRawTag(216, 1);
        output.WriteInt32(DefaultTabSize);
      }
      if (HasSpaceBeforePoints) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(SpaceBeforePoints);
      }
      if (HasSpaceAfterPoints) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(SpaceAfterPoints);
      }
      if (HasBulletTypefaceFollowsText) {
        output.WriteRawTag(248, 1);
        output.WriteBool(BulletTypefaceFollowsText);
      }
      if (HasBulletColorFollowsText) {
        // Tag 256 is (32 << 3) | 0, encoded as 128, 2. Field 33 below gives 264, encoded as 136,
        // 2.
        output.WriteRawTag(128, 2);
        output.WriteBool(BulletColorFollowsText);
      }
      if (HasBulletSizeFollowsText) {
        output.WriteRawTag(136, 2);
        output.WriteBool(BulletSizeFollowsText);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// The result must equal exactly the number of bytes InternalWriteTo emits, because the stream
    /// sizes nested messages from this count. The terms may appear in any order.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (HasBulletCharacter) {
        // One tag byte, plus the string's length prefix and its UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BulletCharacter);
      }
      if (HasMarginLeft) {
        // Example: MarginLeft = 300 costs 1 tag byte plus 2 varint bytes, 3 in all. A negative
        // int32 is sign-extended and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MarginLeft);
      }
      if (HasIndent) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Indent);
      }
      if (HasLineSpacingPercent) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LineSpacingPercent);
      }
      if (HasLineSpacingPoints) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LineSpacingPoints);
      }
      if (HasAutoNumberType) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AutoNumberType);
      }
      if (HasAutoNumberStartAt) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoNumberStartAt);
      }
      if (HasOutlineLevel) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OutlineLevel);
      }
      size += tabStops_.CalculateSize(_repeated_tabStops_codec);
      if (borders_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Borders);
      }
      if (fill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (HasSnapToGrid) {
        // A bool is one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (HasMarginRight) {
        // 2 because the tag for field 17 (136) needs two bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MarginRight);
      }
      if (HasBulletTypeface) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BulletTypeface);
      }
      if (HasBulletTypefaceFollowsText) {
        // The tag for field 31 (248) is above 127, so it takes two bytes, plus one byte for the
        // bool.
        size += 2 + 1;
      }
      if (bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColor) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BulletColor);
      }
      if (HasBulletColorFollowsText) {
        size += 2 + 1;
      }
      if (HasBulletSizePercent) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BulletSizePercent);
      }
      if (HasBulletSizePoints) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(BulletSizePoints);
      }
      if (HasBulletSizeFollowsText) {
        size += 2 + 1;
      }
      if (HasSpaceBeforePercent) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpaceBeforePercent);
      }
      if (HasSpaceBeforePoints) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpaceBeforePoints);
      }
      if (HasSpaceAfterPercent) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpaceAfterPercent);
      }
      if (HasSpaceAfterPoints) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpaceAfterPoints);
      }
      if (HasDefaultTabSize) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DefaultTabSize);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one. Present scalars and strings overwrite, tab stops are
    /// appended, Borders and Fill are merged field by field, and each either-or group takes the
    /// other message's active member. A null argument is ignored.
    /// </summary>
    public void MergeFrom(ParagraphStyle other) {
      if (other == null) {
        return;
      }
      if (other.HasBulletCharacter) {
        BulletCharacter = other.BulletCharacter;
      }
      if (other.HasMarginLeft) {
        MarginLeft = other.MarginLeft;
      }
      if (other.HasIndent) {
        Indent = other.Indent;
      }
      if (other.HasLineSpacingPercent) {
        LineSpacingPercent = other.LineSpacingPercent;
      }
      if (other.HasLineSpacingPoints) {
        LineSpacingPoints = other.LineSpacingPoints;
      }
      if (other.HasAutoNumberType) {
        AutoNumberType = other.AutoNumberType;
      }
      if (other.HasAutoNumberStartAt) {
        AutoNumberStartAt = other.AutoNumberStartAt;
      }
      if (other.HasOutlineLevel) {
        OutlineLevel = other.OutlineLevel;
      }
      // Appends rather than replaces, so merging the same source twice duplicates its tab stops.
      tabStops_.Add(other.tabStops_);
      if (other.borders_ != null) {
        // Creates an empty target first, so the merge copies into a new object instead of sharing
        // the other message's instance.
        if (borders_ == null) {
          Borders = new global::Bradavel.Coworker.Pptx.ParagraphBorders();
        }
        Borders.MergeFrom(other.Borders);
      }
      if (other.fill_ != null) {
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.HasSnapToGrid) {
        SnapToGrid = other.SnapToGrid;
      }
      if (other.HasMarginRight) {
        MarginRight = other.MarginRight;
      }
      if (other.HasDefaultTabSize) {
        DefaultTabSize = other.DefaultTabSize;
      }
      // If a group is inactive in the other message, this message's choice is left alone. If it is
      // active, it replaces whichever member is set here.
      switch (other.BulletTypefaceChoiceCase) {
        case BulletTypefaceChoiceOneofCase.BulletTypeface:
          BulletTypeface = other.BulletTypeface;
          break;
        case BulletTypefaceChoiceOneofCase.BulletTypefaceFollowsText:
          BulletTypefaceFollowsText = other.BulletTypefaceFollowsText;
          break;
      }

      switch (other.BulletColorChoiceCase) {
        case BulletColorChoiceOneofCase.BulletColor:
          // The getter returns null both when no Color is stored and when BulletColorFollowsText
          // is active. In either case a fresh Color is created and then filled.
          if (BulletColor == null) {
            BulletColor = new global::Bradavel.Coworker.Pptx.Color();
          }
          BulletColor.MergeFrom(other.BulletColor);
          break;
        case BulletColorChoiceOneofCase.BulletColorFollowsText:
          BulletColorFollowsText = other.BulletColorFollowsText;
          break;
      }

      switch (other.BulletSizeChoiceCase) {
        case BulletSizeChoiceOneofCase.BulletSizePercent:
          BulletSizePercent = other.BulletSizePercent;
          break;
        case BulletSizeChoiceOneofCase.BulletSizePoints:
          BulletSizePoints = other.BulletSizePoints;
          break;
        case BulletSizeChoiceOneofCase.BulletSizeFollowsText:
          BulletSizeFollowsText = other.BulletSizeFollowsText;
          break;
      }

      switch (other.SpaceBeforeChoiceCase) {
        case SpaceBeforeChoiceOneofCase.SpaceBeforePercent:
          SpaceBeforePercent = other.SpaceBeforePercent;
          break;
        case SpaceBeforeChoiceOneofCase.SpaceBeforePoints:
          SpaceBeforePoints = other.SpaceBeforePoints;
          break;
      }

      switch (other.SpaceAfterChoiceCase) {
        case SpaceAfterChoiceOneofCase.SpaceAfterPercent:
          SpaceAfterPercent = other.SpaceAfterPercent;
          break;
        case SpaceAfterChoiceOneofCase.SpaceAfterPoints:
          SpaceAfterPoints = other.SpaceAfterPoints;
          break;
      }

      // Unknown fields from the other message are added to this message's unknown set instead of
      // replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the current message, and sends each tag to
    /// its field's setter. A tag seen twice overwrites a scalar, merges into a sub-message, or
    /// appends to the tab stops.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here gives control back to the caller that
      // is reading the group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unknown tags are stored so they survive a later write. This includes a known field
            // number sent with another wire type, for example field 2 as length-delimited (tag
            // 18).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            BulletCharacter = input.ReadString();
            break;
          }
          case 16: {
            MarginLeft = input.ReadInt32();
            break;
          }
          case 24: {
            Indent = input.ReadInt32();
            break;
          }
          case 32: {
            LineSpacingPercent = input.ReadInt32();
            break;
          }
          case 40: {
            LineSpacingPoints = input.ReadInt32();
            break;
          }
          case 50: {
            AutoNumberType = input.ReadString();
            break;
          }
          case 56: {
            AutoNumberStartAt = input.ReadInt32();
            break;
          }
          case 64: {
            OutlineLevel = input.ReadInt32();
            break;
          }
          case 74: {
            // Adds the entries carried by this tag; further tag-74 entries keep appending.
            tabStops_.AddEntriesFrom(ref input, _repeated_tabStops_codec);
            break;
          }
          case 82: {
            // Reuses an existing Borders, so a second occurrence of field 10 merges into the
            // first.
            if (borders_ == null) {
              Borders = new global::Bradavel.Coworker.Pptx.ParagraphBorders();
            }
            input.ReadMessage(Borders);
            break;
          }
          case 90: {
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 96: {
            SnapToGrid = input.ReadBool();
            break;
          }
          case 106: {
            BulletTypeface = input.ReadString();
            break;
          }
          case 114: {
            // Reads into a new Color, seeded from the current one when it is active, and then
            // assigns it. This both merges repeated occurrences and switches the group to the
            // Color case.
            global::Bradavel.Coworker.Pptx.Color subBuilder = new global::Bradavel.Coworker.Pptx.Color();
            if (bulletColorChoiceCase_ == BulletColorChoiceOneofCase.BulletColor) {
              subBuilder.MergeFrom(BulletColor);
            }
            input.ReadMessage(subBuilder);
            BulletColor = subBuilder;
            break;
          }
          case 120: {
            BulletSizePercent = input.ReadInt32();
            break;
          }
          // 128 is the decoded tag for field 16. ReadTag reads the two bytes 128, 1 as this single
          // number.
          case 128: {
            BulletSizePoints = input.ReadInt32();
            break;
          }
          case 136: {
            MarginRight = input.ReadInt32();
            break;
          }
          case 144: {
            SpaceBeforePercent = input.ReadInt32();
            break;
          }
          case 152: {
            SpaceAfterPercent = input.ReadInt32();
            break;
          }
          case 216: {
            DefaultTabSize = input.ReadInt32();
            break;
          }
          case 232: {
            SpaceBeforePoints = input.ReadInt32();
            break;
          }
          case 240: {
            SpaceAfterPoints = input.ReadInt32();
            break;
          }
          case 248: {
            BulletTypefaceFollowsText = input.ReadBool();
            break;
          }
          // 256 is field 32, BulletColorFollowsText; setting it replaces any Color held in the
          // group.
          case 256: {
            BulletColorFollowsText = input.ReadBool();
            break;
          }
          case 264: {
            BulletSizeFollowsText = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code

/*
 * Defines two protocol buffer message types for spreadsheet defined names. DefineName holds one
 * name record: a name, its text, an optional sheet scope, and a set of optional string and flag
 * attributes. DefinedNames holds an ordered list of DefineName records. Each type reads from the
 * wire in InternalMergeFrom, writes in InternalWriteTo and measures its encoded length in
 * CalculateSize; WriteTo and MergeFrom(CodedInputStream) only hand the stream back to those
 * methods. DefinedNames reads and writes each list element through a field codec built on
 * DefineName's parser. Optional scalars record presence in a bit mask and optional strings record
 * it as null, and serialization, merging and hashing all follow that presence.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx
{

  /// <summary>
  /// One defined-name record. Name and Text have no presence, so an empty string means unset and is
  /// never written. Every other field tracks whether it was set, so an explicit default such as 0,
  /// false or "" is still written and survives a round trip.
  /// </summary>
  public sealed class DefineName : pb::IMessage<DefineName>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty DefineName, which the parse then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<DefineName> _parser = new pb::MessageParser<DefineName>(() => new DefineName());
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not recognize, so that writing the
    /// message out again keeps them. It stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the eight optional non-string fields: 1 LocalSheetId, 2 Hidden, 4
    /// Function, 8 VbProcedure, 16 FunctionGroupId, 32 PublishToServer, 64 WorkbookParameter, 128
    /// Xlm.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DefineName> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type's descriptor by its position in the schema's message list, so the index
      // must match the order of message declarations there.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefineName() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefineName(DefineName other) : this() {
      // Copying the mask carries over which scalars were set, so the copy serializes the same
      // fields. Strings are immutable, so sharing their references is harmless, and copying a null
      // string keeps that field absent in the copy.
      _hasBits0 = other._hasBits0;
      name_ = other.name_;
      text_ = other.text_;
      localSheetId_ = other.localSheetId_;
      hidden_ = other.hidden_;
      comment_ = other.comment_;
      description_ = other.description_;
      customMenu_ = other.customMenu_;
      help_ = other.help_;
      statusBar_ = other.statusBar_;
      shortcutKey_ = other.shortcutKey_;
      function_ = other.function_;
      vbProcedure_ = other.vbProcedure_;
      functionGroupId_ = other.functionGroupId_;
      publishToServer_ = other.publishToServer_;
      workbookParameter_ = other.workbookParameter_;
      xlm_ = other.xlm_;
      // Gives the copy its own unknown-field set, so merging into one instance does not add
      // entries to the other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefineName Clone() {
      // Returns an independent copy built by the copy constructor.
      return new DefineName(this);
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, because Name has no presence; an empty name is treated as
    /// unset.
    /// </summary>
    private string name_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // A null value throws ArgumentNullException, so the field is never null; assign "" to make
        // it unset.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Text" field.</summary>
    public const int TextFieldNumber = 2;
    private string text_ = "";
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "LocalSheetId" field.</summary>
    public const int LocalSheetIdFieldNumber = 3;
    /// <summary>
    /// Value the getter returns whenever bit 1 is clear.
    /// </summary>
    private static readonly int LocalSheetIdDefaultValue = 0;

    private int localSheetId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int LocalSheetId {
      // When bit 1 is clear the getter returns 0 even if localSheetId_ still holds an older value,
      // because clearing only drops the bit. Example: set 5, then ClearLocalSheetId, and the
      // getter gives 0 while HasLocalSheetId is false.
      get { if ((_hasBits0 & 1) != 0) { return localSheetId_; } else { return LocalSheetIdDefaultValue; } }
      set {
        // Any assignment marks the field present, including 0. An explicit 0 is therefore written
        // as two bytes: tag 24 and a zero varint.
        _hasBits0 |= 1;
        localSheetId_ = value;
      }
    }
    /// <summary>Gets whether the "LocalSheetId" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLocalSheetId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "LocalSheetId" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLocalSheetId() {
      // Drops only the presence bit and leaves the stored value, which the getter then hides.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "Hidden" field.</summary>
    public const int HiddenFieldNumber = 4;
    private static readonly bool HiddenDefaultValue = false;

    private bool hidden_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Hidden {
      // Returns false while bit 2 is clear. Assigning false still sets the bit, so Hidden=false is
      // written, while a cleared Hidden is not.
      get { if ((_hasBits0 & 2) != 0) { return hidden_; } else { return HiddenDefaultValue; } }
      set {
        _hasBits0 |= 2;
        hidden_ = value;
      }
    }
    /// <summary>Gets whether the "Hidden" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHidden {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "Hidden" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHidden() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "Comment" field.</summary>
    public const int CommentFieldNumber = 5;
    private static readonly string CommentDefaultValue = "";

    /// <summary>
    /// Null means absent, so this string does not use the bit mask.
    /// </summary>
    private string comment_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Comment {
      // An absent comment reads as "", so callers must use HasComment to tell unset from empty.
      get { return comment_ ?? CommentDefaultValue; }
      set {
        // Assigning "" sets presence, unlike Name: HasComment becomes true and the field is
        // written as tag 42 with a zero length.
        comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Comment" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasComment {
      // Presence is simply a non-null backing string.
      get { return comment_ != null; }
    }
    /// <summary>Clears the value of the "Comment" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearComment() {
      // Setting the backing string to null removes the field from output, from hashing and from
      // merges into other messages.
      comment_ = null;
    }

    /// <summary>Field number for the "Description" field.</summary>
    public const int DescriptionFieldNumber = 6;
    private static readonly string DescriptionDefaultValue = "";

    /// <summary>
    /// Same null-for-absent scheme as Comment, written under tag 50.
    /// </summary>
    private string description_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Description {
      get { return description_ ?? DescriptionDefaultValue; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Description" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDescription {
      get { return description_ != null; }
    }
    /// <summary>Clears the value of the "Description" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDescription() {
      description_ = null;
    }

    /// <summary>Field number for the "CustomMenu" field.</summary>
    public const int CustomMenuFieldNumber = 7;
    private static readonly string CustomMenuDefaultValue = "";

    /// <summary>
    /// Same null-for-absent scheme as Comment, written under tag 58.
    /// </summary>
    private string customMenu_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CustomMenu {
      get { return customMenu_ ?? CustomMenuDefaultValue; }
      set {
        customMenu_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "CustomMenu" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCustomMenu {
      get { return customMenu_ != null; }
    }
    /// <summary>Clears the value of the "CustomMenu" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCustomMenu() {
      customMenu_ = null;
    }

    /// <summary>Field number for the "Help" field.</summary>
    public const int HelpFieldNumber = 8;
    private static readonly string HelpDefaultValue = "";

    /// <summary>
    /// Same null-for-absent scheme as Comment, written under tag 66.
    /// </summary>
    private string help_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Help {
      get { return help_ ?? HelpDefaultValue; }
      set {
        help_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Help" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHelp {
      get { return help_ != null; }
    }
    /// <summary>Clears the value of the "Help" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHelp() {
      help_ = null;
    }

    /// <summary>Field number for the "StatusBar" field.</summary>
    public const int StatusBarFieldNumber = 9;
    private static readonly string StatusBarDefaultValue = "";

    /// <summary>
    /// Same null-for-absent scheme as Comment, written under tag 74.
    /// </summary>
    private string statusBar_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StatusBar {
      get { return statusBar_ ?? StatusBarDefaultValue; }
      set {
        statusBar_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "StatusBar" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStatusBar {
      get { return statusBar_ != null; }
    }
    /// <summary>Clears the value of the "StatusBar" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStatusBar() {
      statusBar_ = null;
    }

    /// <summary>Field number for the "ShortcutKey" field.</summary>
    public const int ShortcutKeyFieldNumber = 10;
    private static readonly string ShortcutKeyDefaultValue = "";

    /// <summary>
    /// Same null-for-absent scheme as Comment, written under tag 82.
    /// </summary>
    private string shortcutKey_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ShortcutKey {
      get { return shortcutKey_ ?? ShortcutKeyDefaultValue; }
      set {
        shortcutKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "ShortcutKey" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasShortcutKey {
      get { return shortcutKey_ != null; }
    }
    /// <summary>Clears the value of the "ShortcutKey" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearShortcutKey() {
      shortcutKey_ = null;
    }

    /// <summary>Field number for the "Function" field.</summary>
    public const int FunctionFieldNumber = 11;
    private static readonly bool FunctionDefaultValue = false;

    private bool function_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Function {
      // Presence uses bit 4. The getter returns false when the bit is clear, whatever function_
      // holds.
      get { if ((_hasBits0 & 4) != 0) { return function_; } else { return FunctionDefaultValue; } }
      set {
        _hasBits0 |= 4;
        function_ = value;
      }
    }
    /// <summary>Gets whether the "Function" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFunction {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "Function" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFunction() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "VbProcedure" field.</summary>
    public const int VbProcedureFieldNumber = 12;
    private static readonly bool VbProcedureDefaultValue = false;

    private bool vbProcedure_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool VbProcedure {
      // Presence uses bit 8, with the same set, has and clear behavior as Hidden.
      get { if ((_hasBits0 & 8) != 0) { return vbProcedure_; } else { return VbProcedureDefaultValue; } }
      set {
        _hasBits0 |= 8;
        vbProcedure_ = value;
      }
    }
    /// <summary>Gets whether the "VbProcedure" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVbProcedure {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "VbProcedure" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVbProcedure() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "FunctionGroupId" field.</summary>
    public const int FunctionGroupIdFieldNumber = 13;
    private static readonly int FunctionGroupIdDefaultValue = 0;

    private int functionGroupId_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int FunctionGroupId {
      // Presence uses bit 16, so an explicit 0 is written as tag 104 followed by a zero varint.
      get { if ((_hasBits0 & 16) != 0) { return functionGroupId_; } else { return FunctionGroupIdDefaultValue; } }
      set {
        _hasBits0 |= 16;
        functionGroupId_ = value;
      }
    }
    /// <summary>Gets whether the "FunctionGroupId" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFunctionGroupId {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "FunctionGroupId" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFunctionGroupId() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "PublishToServer" field.</summary>
    public const int PublishToServerFieldNumber = 14;
    private static readonly bool PublishToServerDefaultValue = false;

    private bool publishToServer_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool PublishToServer {
      // Presence uses bit 32.
      get { if ((_hasBits0 & 32) != 0) { return publishToServer_; } else { return PublishToServerDefaultValue; } }
      set {
        _hasBits0 |= 32;
        publishToServer_ = value;
      }
    }
    /// <summary>Gets whether the "PublishToServer" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPublishToServer {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "PublishToServer" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPublishToServer() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "WorkbookParameter" field.</summary>
    public const int WorkbookParameterFieldNumber = 15;
    private static readonly bool WorkbookParameterDefaultValue = false;

    private bool workbookParameter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool WorkbookParameter {
      // Presence uses bit 64.
      get { if ((_hasBits0 & 64) != 0) { return workbookParameter_; } else { return WorkbookParameterDefaultValue; } }
      set {
        _hasBits0 |= 64;
        workbookParameter_ = value;
      }
    }
    /// <summary>Gets whether the "WorkbookParameter" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWorkbookParameter {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "WorkbookParameter" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWorkbookParameter() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "Xlm" field.</summary>
    public const int XlmFieldNumber = 16;
    private static readonly bool XlmDefaultValue = false;

    private bool xlm_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Xlm {
      // Presence uses bit 128, the highest bit this type uses in the int mask.
      get { if ((_hasBits0 & 128) != 0) { return xlm_; } else { return XlmDefaultValue; } }
      set {
        _hasBits0 |= 128;
        xlm_ = value;
      }
    }
    /// <summary>Gets whether the "Xlm" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasXlm {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "Xlm" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearXlm() {
      _hasBits0 &= ~128;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast turns a non-DefineName argument into null, which the typed overload answers
      // with false.
      return Equals(other as DefineName);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DefineName other) {
      // A null argument is never equal to this instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself, which skips the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an absent field compares as its default.
      // Strings use value equality, not reference equality.
      if (Name != other.Name) return false;
      if (Text != other.Text) return false;
      if (LocalSheetId != other.LocalSheetId) return false;
      if (Hidden != other.Hidden) return false;
      if (Comment != other.Comment) return false;
      if (Description != other.Description) return false;
      if (CustomMenu != other.CustomMenu) return false;
      if (Help != other.Help) return false;
      if (StatusBar != other.StatusBar) return false;
      if (ShortcutKey != other.ShortcutKey) return false;
      if (Function != other.Function) return false;
      if (VbProcedure != other.VbProcedure) return false;
      if (FunctionGroupId != other.FunctionGroupId) return false;
      if (PublishToServer != other.PublishToServer) return false;
      if (WorkbookParameter != other.WorkbookParameter) return false;
      if (Xlm != other.Xlm) return false;
      // The static object.Equals accepts null on either side, so two messages with no unknown
      // fields compare equal here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; absent fields add nothing.
      int hash = 1;
      // Name and Text count only when non-empty, which matches the rule that empty means unset for
      // them.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (HasLocalSheetId) hash ^= LocalSheetId.GetHashCode();
      if (HasHidden) hash ^= Hidden.GetHashCode();
      if (HasComment) hash ^= Comment.GetHashCode();
      if (HasDescription) hash ^= Description.GetHashCode();
      if (HasCustomMenu) hash ^= CustomMenu.GetHashCode();
      if (HasHelp) hash ^= Help.GetHashCode();
      if (HasStatusBar) hash ^= StatusBar.GetHashCode();
      if (HasShortcutKey) hash ^= ShortcutKey.GetHashCode();
      if (HasFunction) hash ^= Function.GetHashCode();
      if (HasVbProcedure) hash ^= VbProcedure.GetHashCode();
      if (HasFunctionGroupId) hash ^= FunctionGroupId.GetHashCode();
      if (HasPublishToServer) hash ^= PublishToServer.GetHashCode();
      if (HasWorkbookParameter) hash ^= WorkbookParameter.GetHashCode();
      if (HasXlm) hash ^= Xlm.GetHashCode();
      // The unknown-field set is folded in only after at least one unknown field has been read or
      // merged.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the JSON diagnostic form of the message rather than its binary encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Each tag is the field number shifted left by 3
      // and ORed with the wire type, so tag 10 is field 1 with wire type 2, which is
      // length-delimited.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Text);
      }
      // Tag 24 is field 3 with wire type 0, a varint. The field is written only when its presence
      // bit is set.
      if (HasLocalSheetId) {
        output.WriteRawTag(24);
        output.WriteInt32(LocalSheetId);
      }
      if (HasHidden) {
        output.WriteRawTag(32);
        output.WriteBool(Hidden);
      }
      // Tag 42 is field 5, length-delimited. A present but empty comment still produces the tag
      // and a zero length.
      if (HasComment) {
        output.WriteRawTag(42);
        output.WriteString(Comment);
      }
      if (HasDescription) {
        output.WriteRawTag(50);
        output.WriteString(Description);
      }
      if (HasCustomMenu) {
        output.WriteRawTag(58);
        output.WriteString(CustomMenu);
      }
      if (HasHelp) {
        output.WriteRawTag(66);
        output.WriteString(Help);
      }
      if (HasStatusBar) {
        output.WriteRawTag(74);
        output.WriteString(StatusBar);
      }
      if (HasShortcutKey) {
        output.WriteRawTag(82);
        output.WriteString(ShortcutKey);
      }
      // Tag 88 is field 11 with varint wire type. A bool is encoded as a single varint byte.
      if (HasFunction) {
        output.WriteRawTag(88);
        output.WriteBool(Function);
      }
      if (HasVbProcedure) {
        output.WriteRawTag(96);
        output.WriteBool(VbProcedure);
      }
      if (HasFunctionGroupId) {
        output.WriteRawTag(104);
        output.WriteInt32(FunctionGroupId);
      }
      if (HasPublishToServer) {
        output.WriteRawTag(112);
        output.WriteBool(PublishToServer);
      }
      if (HasWorkbookParameter) {
        output.WriteRawTag(120);
        output.WriteBool(WorkbookParameter);
      }
      if (HasXlm) {
        // Field 16 with varint wire type gives tag 128, which needs two varint bytes, 0x80 then
        // 0x01; that is why two bytes are passed.
        output.WriteRawTag(128, 1);
        output.WriteBool(Xlm);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total must equal what InternalWriteTo emits, field for field, because the sum is used
      // to size buffers and length prefixes. Each entry is the tag bytes plus the payload.
      int size = 0;
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes. Example: Name "Sales"
        // costs 1 tag byte + 1 length byte + 5 bytes = 7.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (HasLocalSheetId) {
        // A varint of the value. A negative int32 is sign-extended, so it costs 10 bytes plus the
        // tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LocalSheetId);
      }
      if (HasHidden) {
        // One tag byte plus one byte for the bool varint.
        size += 1 + 1;
      }
      if (HasComment) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Comment);
      }
      if (HasDescription) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (HasCustomMenu) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomMenu);
      }
      if (HasHelp) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Help);
      }
      if (HasStatusBar) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusBar);
      }
      if (HasShortcutKey) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortcutKey);
      }
      if (HasFunction) {
        size += 1 + 1;
      }
      if (HasVbProcedure) {
        size += 1 + 1;
      }
      if (HasFunctionGroupId) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FunctionGroupId);
      }
      if (HasPublishToServer) {
        size += 1 + 1;
      }
      if (HasWorkbookParameter) {
        size += 1 + 1;
      }
      if (HasXlm) {
        // The tag for field 16 takes two bytes, as written in InternalWriteTo, plus one byte for
        // the bool.
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DefineName other) {
      // Merging a null message changes nothing.
      if (other == null) {
        return;
      }
      // Name and Text are copied only when non-empty, so merging a message with an empty Name
      // keeps this message's Name.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // A field set in other overwrites this one and becomes present here, even when its value is
      // the default.
      if (other.HasLocalSheetId) {
        LocalSheetId = other.LocalSheetId;
      }
      if (other.HasHidden) {
        Hidden = other.Hidden;
      }
      if (other.HasComment) {
        Comment = other.Comment;
      }
      if (other.HasDescription) {
        Description = other.Description;
      }
      if (other.HasCustomMenu) {
        CustomMenu = other.CustomMenu;
      }
      if (other.HasHelp) {
        Help = other.Help;
      }
      if (other.HasStatusBar) {
        StatusBar = other.StatusBar;
      }
      if (other.HasShortcutKey) {
        ShortcutKey = other.ShortcutKey;
      }
      if (other.HasFunction) {
        Function = other.Function;
      }
      if (other.HasVbProcedure) {
        VbProcedure = other.VbProcedure;
      }
      if (other.HasFunctionGroupId) {
        FunctionGroupId = other.FunctionGroupId;
      }
      if (other.HasPublishToServer) {
        PublishToServer = other.PublishToServer;
      }
      if (other.HasWorkbookParameter) {
        WorkbookParameter = other.WorkbookParameter;
      }
      if (other.HasXlm) {
        Xlm = other.Xlm;
      }
      // Combines both unknown-field sets, so fields this type does not recognize from either side
      // are kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives the loop in InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type, and 4 marks an end group, so reading stops
      // there instead of consuming the enclosing message's data.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          // Any tag not listed below is kept as an unknown field. This includes a known field
          // number sent with another wire type, for example tag 26, which is field 3
          // length-delimited.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a field appears more than once, each read assigns through the setter, so the last
            // occurrence wins.
            Name = input.ReadString();
            break;
          }
          case 18: {
            Text = input.ReadString();
            break;
          }
          case 24: {
            // Assigning through the property sets presence bit 1, so a 0 read from the wire still
            // counts as present.
            LocalSheetId = input.ReadInt32();
            break;
          }
          case 32: {
            Hidden = input.ReadBool();
            break;
          }
          case 42: {
            Comment = input.ReadString();
            break;
          }
          case 50: {
            Description = input.ReadString();
            break;
          }
          case 58: {
            CustomMenu = input.ReadString();
            break;
          }
          case 66: {
            Help = input.ReadString();
            break;
          }
          case 74: {
            StatusBar = input.ReadString();
            break;
          }
          case 82: {
            ShortcutKey = input.ReadString();
            break;
          }
          case 88: {
            Function = input.ReadBool();
            break;
          }
          case 96: {
            VbProcedure = input.ReadBool();
            break;
          }
          case 104: {
            FunctionGroupId = input.ReadInt32();
            break;
          }
          case 112: {
            PublishToServer = input.ReadBool();
            break;
          }
          case 120: {
            WorkbookParameter = input.ReadBool();
            break;
          }
          // ReadTag returns the decoded tag value, so the two-byte tag for field 16 arrives here
          // as 128.
          case 128: {
            Xlm = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A message holding an ordered list of DefineName records in field 1, plus any fields from the
  /// wire this type does not recognize.
  /// </summary>
  public sealed class DefinedNames : pb::IMessage<DefinedNames>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty list container.
    /// </summary>
    private static readonly pb::MessageParser<DefinedNames> _parser = new pb::MessageParser<DefinedNames>(() => new DefinedNames());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DefinedNames> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor found by position in the same schema message list, right after DefineName's
      // entry.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefinedNames() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefinedNames(DefinedNames other) : this() {
      // Gives the copy its own list object, so adding or removing entries in one instance does not
      // change the other's list.
      names_ = other.names_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DefinedNames Clone() {
      return new DefinedNames(this);
    }

    /// <summary>Field number for the "Names" field.</summary>
    public const int NamesFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with tag 10. Each element is written as a length-delimited DefineName and
    /// read back with DefineName.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Bradavel.Coworker.Xlsx.DefineName> _repeated_names_codec
        = pb::FieldCodec.ForMessage(10, global::Bradavel.Coworker.Xlsx.DefineName.Parser);
    /// <summary>
    /// Readonly and never null. Callers change the contents through Names rather than replacing the
    /// list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.DefineName> names_ = new pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.DefineName>();
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Bradavel.Coworker.Xlsx.DefineName> Names {
      get { return names_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DefinedNames);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DefinedNames other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are equal only when they have the same count and pairwise equal elements in the
      // same order.
      if(!names_.Equals(other.names_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always included, even when the list is empty.
      hash ^= names_.GetHashCode();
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
      // Each element is written as tag 10, a length and the element's bytes, in list order. An
      // empty list writes nothing.
      names_.WriteTo(ref output, _repeated_names_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // For each element the codec counts the tag, the length prefix and the element's
      // CalculateSize.
      size += names_.CalculateSize(_repeated_names_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DefinedNames other) {
      if (other == null) {
        return;
      }
      // Appends other's records after the existing ones without replacing or removing duplicates,
      // so merging twice doubles the entries.
      names_.Add(other.names_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 is an end group and stops the read, as in DefineName.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are kept so they are written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 is parsed as one DefineName and appended, so records keep
            // their wire order and add to any already in the list.
            names_.AddEntriesFrom(ref input, _repeated_names_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

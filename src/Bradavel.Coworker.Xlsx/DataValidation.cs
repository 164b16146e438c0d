/*
 * Holds one spreadsheet data-validation rule as a protocol buffer message and converts it to and
 * from the protobuf wire format. Of its sixteen fields, the range string uses implicit presence
 * (empty means absent). The four enum and four bool fields record presence in the _hasBits0 bit
 * mask. The other seven strings record presence by being non-null. Writing goes WriteTo, then
 * CodedOutputStream.WriteRawMessage, then InternalWriteTo; parsing goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom; CalculateSize has to count exactly the bytes
 * InternalWriteTo emits. Tags the message does not recognize are kept in _unknownFields so they
 * survive a parse followed by a write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
[global::System.Runtime.CompilerServices.CompilerGenerated]
public sealed partial class DataValidation : pb::IMessage<DataValidation>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers; each parse builds a fresh message through this
  /// factory lambda, which runs the public constructor and its OnConstruction hook.
  /// </summary>
  private static readonly pb::MessageParser<DataValidation> _parser = new pb::MessageParser<DataValidation>(() => new DataValidation());
  /// <summary>
  /// Stays null until a parse meets an unrecognized tag, or a merge or copy brings such fields in;
  /// every reader of it here checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the eight enum and bool fields: 1 Type, 2 ErrorStyle, 4 ImeMode, 8 Operator,
  /// 16 AllowBlank, 32 ShowDropDown, 64 ShowInputMessage, 128 ShowErrorMessage. A set bit means the
  /// field was assigned and will be serialized; a clear bit makes its getter return the default
  /// whatever the backing field holds.
  /// </summary>
  private int _hasBits0;

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<DataValidation> Parser { get { return _parser; } }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by a fixed position in SpreadsheetReflection's message list, so this
    // index and that list's order have to stay in step.
    get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[39]; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The explicit interface member forwards to the static property, so code holding an IMessage
    // and code naming the type get the same descriptor.
    get { return Descriptor; }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidation() {
    // If no other part of this partial class implements OnConstruction, the compiler drops the
    // call and it costs nothing.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidation(DataValidation other) : this() {
    // Copying the whole mask carries over presence for all eight enum and bool fields at once,
    // together with their backing values copied below.
    _hasBits0 = other._hasBits0;
    // Strings are immutable, so sharing the references is enough; a null string in other stays
    // null here and keeps that field "not set".
    sqref_ = other.sqref_;
    type_ = other.type_;
    errorStyle_ = other.errorStyle_;
    imeMode_ = other.imeMode_;
    operator_ = other.operator_;
    allowBlank_ = other.allowBlank_;
    showDropDown_ = other.showDropDown_;
    showInputMessage_ = other.showInputMessage_;
    showErrorMessage_ = other.showErrorMessage_;
    errorTitle_ = other.errorTitle_;
    errorMessage_ = other.errorMessage_;
    promptTitle_ = other.promptTitle_;
    promptMessage_ = other.promptMessage_;
    formula1_ = other.formula1_;
    formula2_ = other.formula2_;
    uid_ = other.uid_;
    // The unknown-field set is cloned rather than assigned, so the copy does not share that
    // collection with other.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    // OnConstruction runs a second time here, now after every field has been copied; the first run
    // came through this().
    OnConstruction();
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidation Clone() {
    // A field-by-field copy through the copy constructor; the message has no nested message
    // fields, so nothing deeper needs copying.
    return new DataValidation(this);
  }

  /// <summary>Field number for the "sqref" field.</summary>
  public const int SqrefFieldNumber = 1;
  /// <summary>
  /// Starts as "" instead of null and has no Has or Clear members: the empty string is its absent
  /// state, which is why writing, hashing and merging all test Sqref.Length != 0.
  /// </summary>
  private string sqref_ = "";
  /// <summary>
  /// Range(s) this data validation applies to, e.g. "B2:B100"
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Sqref {
    get { return sqref_; }
    set {
      // Null is rejected with an ArgumentNullException from CheckNotNull; assign "" to make the
      // range absent.
      sqref_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 2;
  /// <summary>
  /// Returned by Type whenever bit 1 of _hasBits0 is clear.
  /// </summary>
  private static readonly DataValidationType TypeDefaultValue = DataValidationType.Unspecified;

  private DataValidationType type_;
  /// <summary>
  /// Validation type (list, whole, decimal, date, time, etc.)
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidationType Type {
    // After ClearType the getter returns TypeDefaultValue even though type_ still holds the
    // earlier value, because only the bit is consulted.
    get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
    set {
      // Assigning any value, the default included, marks the field present, so it will then be
      // serialized and counted in the hash.
      _hasBits0 |= 1;
      type_ = value;
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearType() {
    // Only the presence bit is dropped; the stale type_ is never seen, since it is overwritten
    // whenever the bit is set again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "error_style" field.</summary>
  public const int ErrorStyleFieldNumber = 3;
  private static readonly DataValidationErrorStyle ErrorStyleDefaultValue = DataValidationErrorStyle.Unspecified;

  private DataValidationErrorStyle errorStyle_;
  /// <summary>
  /// Error alert style (stop, warning, information)
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidationErrorStyle ErrorStyle {
    // Same pattern as Type, using bit 2 of _hasBits0.
    get { if ((_hasBits0 & 2) != 0) { return errorStyle_; } else { return ErrorStyleDefaultValue; } }
    set {
      _hasBits0 |= 2;
      errorStyle_ = value;
    }
  }
  /// <summary>Gets whether the "error_style" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasErrorStyle {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "error_style" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearErrorStyle() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "ime_mode" field.</summary>
  public const int ImeModeFieldNumber = 4;
  private static readonly DataValidationImeMode ImeModeDefaultValue = DataValidationImeMode.Unspecified;

  private DataValidationImeMode imeMode_;
  /// <summary>
  /// Input method editor mode
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidationImeMode ImeMode {
    // Same pattern, using bit 4.
    get { if ((_hasBits0 & 4) != 0) { return imeMode_; } else { return ImeModeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      imeMode_ = value;
    }
  }
  /// <summary>Gets whether the "ime_mode" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasImeMode {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "ime_mode" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearImeMode() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "operator" field.</summary>
  public const int OperatorFieldNumber = 5;
  private static readonly DataValidationOperator OperatorDefaultValue = DataValidationOperator.Unspecified;

  private DataValidationOperator operator_;
  /// <summary>
  /// Comparison operator for numeric validations
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public DataValidationOperator Operator {
    // Same pattern, using bit 8.
    get { if ((_hasBits0 & 8) != 0) { return operator_; } else { return OperatorDefaultValue; } }
    set {
      _hasBits0 |= 8;
      operator_ = value;
    }
  }
  /// <summary>Gets whether the "operator" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasOperator {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "operator" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearOperator() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "allow_blank" field.</summary>
  public const int AllowBlankFieldNumber = 6;
  private static readonly bool AllowBlankDefaultValue = false;

  /// <summary>
  /// Unset and explicitly false both read back as false; only HasAllowBlank tells them apart, and
  /// only the explicit false is written to the wire.
  /// </summary>
  private bool allowBlank_;
  /// <summary>
  /// Allow empty cells
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool AllowBlank {
    get { if ((_hasBits0 & 16) != 0) { return allowBlank_; } else { return AllowBlankDefaultValue; } }
    set {
      _hasBits0 |= 16;
      allowBlank_ = value;
    }
  }
  /// <summary>Gets whether the "allow_blank" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAllowBlank {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "allow_blank" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAllowBlank() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "show_drop_down" field.</summary>
  public const int ShowDropDownFieldNumber = 7;
  private static readonly bool ShowDropDownDefaultValue = false;

  private bool showDropDown_;
  /// <summary>
  /// Show dropdown arrow for list validations
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowDropDown {
    // Bit 32 of _hasBits0 governs this bool.
    get { if ((_hasBits0 & 32) != 0) { return showDropDown_; } else { return ShowDropDownDefaultValue; } }
    set {
      _hasBits0 |= 32;
      showDropDown_ = value;
    }
  }
  /// <summary>Gets whether the "show_drop_down" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowDropDown {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "show_drop_down" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowDropDown() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "show_input_message" field.</summary>
  public const int ShowInputMessageFieldNumber = 8;
  private static readonly bool ShowInputMessageDefaultValue = false;

  private bool showInputMessage_;
  /// <summary>
  /// Show input prompt when cell is selected
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowInputMessage {
    // Bit 64 of _hasBits0 governs this bool.
    get { if ((_hasBits0 & 64) != 0) { return showInputMessage_; } else { return ShowInputMessageDefaultValue; } }
    set {
      _hasBits0 |= 64;
      showInputMessage_ = value;
    }
  }
  /// <summary>Gets whether the "show_input_message" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowInputMessage {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "show_input_message" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowInputMessage() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "show_error_message" field.</summary>
  public const int ShowErrorMessageFieldNumber = 9;
  private static readonly bool ShowErrorMessageDefaultValue = false;

  private bool showErrorMessage_;
  /// <summary>
  /// Show error message on invalid input
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowErrorMessage {
    // Bit 128, the highest bit in use, governs this bool.
    get { if ((_hasBits0 & 128) != 0) { return showErrorMessage_; } else { return ShowErrorMessageDefaultValue; } }
    set {
      _hasBits0 |= 128;
      showErrorMessage_ = value;
    }
  }
  /// <summary>Gets whether the "show_error_message" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowErrorMessage {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "show_error_message" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowErrorMessage() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "error_title" field.</summary>
  public const int ErrorTitleFieldNumber = 10;
  private static readonly string ErrorTitleDefaultValue = "";

  /// <summary>
  /// Null means not set; unlike sqref_, this string has explicit presence, so an assigned "" still
  /// counts as present and is serialized as an empty string.
  /// </summary>
  private string errorTitle_;
  /// <summary>
  /// Error dialog title
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ErrorTitle {
    // Reads as "" while unset, so callers never see null from the getter.
    get { return errorTitle_ ?? ErrorTitleDefaultValue; }
    set {
      errorTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "error_title" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasErrorTitle {
    // Presence for the seven optional strings is a null check, not a bit in _hasBits0.
    get { return errorTitle_ != null; }
  }
  /// <summary>Clears the value of the "error_title" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearErrorTitle() {
    // Setting null is the only way back to the unset state, since the setter rejects null.
    errorTitle_ = null;
  }

  /// <summary>Field number for the "error_message" field.</summary>
  public const int ErrorMessageFieldNumber = 11;
  private static readonly string ErrorMessageDefaultValue = "";

  private string errorMessage_;
  /// <summary>
  /// Error message text
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ErrorMessage {
    get { return errorMessage_ ?? ErrorMessageDefaultValue; }
    set {
      errorMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "error_message" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasErrorMessage {
    get { return errorMessage_ != null; }
  }
  /// <summary>Clears the value of the "error_message" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearErrorMessage() {
    errorMessage_ = null;
  }

  /// <summary>Field number for the "prompt_title" field.</summary>
  public const int PromptTitleFieldNumber = 12;
  private static readonly string PromptTitleDefaultValue = "";

  private string promptTitle_;
  /// <summary>
  /// Input prompt title
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string PromptTitle {
    get { return promptTitle_ ?? PromptTitleDefaultValue; }
    set {
      promptTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "prompt_title" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPromptTitle {
    get { return promptTitle_ != null; }
  }
  /// <summary>Clears the value of the "prompt_title" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPromptTitle() {
    promptTitle_ = null;
  }

  /// <summary>Field number for the "prompt_message" field.</summary>
  public const int PromptMessageFieldNumber = 13;
  private static readonly string PromptMessageDefaultValue = "";

  private string promptMessage_;
  /// <summary>
  /// Input prompt message
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string PromptMessage {
    get { return promptMessage_ ?? PromptMessageDefaultValue; }
    set {
      promptMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "prompt_message" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPromptMessage {
    get { return promptMessage_ != null; }
  }
  /// <summary>Clears the value of the "prompt_message" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPromptMessage() {
    promptMessage_ = null;
  }

  /// <summary>Field number for the "formula_1" field.</summary>
  public const int Formula1FieldNumber = 14;
  private static readonly string Formula1DefaultValue = "";

  private string formula1_;
  /// <summary>
  /// First formula/value (single value or list source)
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Formula1 {
    get { return formula1_ ?? Formula1DefaultValue; }
    set {
      formula1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "formula_1" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFormula1 {
    get { return formula1_ != null; }
  }
  /// <summary>Clears the value of the "formula_1" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFormula1() {
    formula1_ = null;
  }

  /// <summary>Field number for the "formula_2" field.</summary>
  public const int Formula2FieldNumber = 15;
  private static readonly string Formula2DefaultValue = "";

  private string formula2_;
  /// <summary>
  /// Second formula/value (for between/notBetween operators)
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Formula2 {
    get { return formula2_ ?? Formula2DefaultValue; }
    set {
      formula2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "formula_2" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFormula2 {
    get { return formula2_ != null; }
  }
  /// <summary>Clears the value of the "formula_2" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFormula2() {
    formula2_ = null;
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 16;
  private static readonly string UidDefaultValue = "";

  /// <summary>
  /// Field number 16 is the only one whose tag needs two bytes on the wire; see the writer and
  /// CalculateSize.
  /// </summary>
  private string uid_;
  /// <summary>
  /// Unique ID for the data validation
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Uid {
    get { return uid_ ?? UidDefaultValue; }
    set {
      uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "uid" field is set</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasUid {
    get { return uid_ != null; }
  }
  /// <summary>Clears the value of the "uid" field</summary>
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearUid() {
    uid_ = null;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The as cast gives null for a null argument or another type, and the typed Equals returns
    // false for null.
    return Equals(other as DataValidation);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(DataValidation other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their getters, so an unset field equals one explicitly set to
    // its default value; the Has flags themselves are not compared.
    if (Sqref != other.Sqref) return false;
    if (Type != other.Type) return false;
    if (ErrorStyle != other.ErrorStyle) return false;
    if (ImeMode != other.ImeMode) return false;
    if (Operator != other.Operator) return false;
    if (AllowBlank != other.AllowBlank) return false;
    if (ShowDropDown != other.ShowDropDown) return false;
    if (ShowInputMessage != other.ShowInputMessage) return false;
    if (ShowErrorMessage != other.ShowErrorMessage) return false;
    if (ErrorTitle != other.ErrorTitle) return false;
    if (ErrorMessage != other.ErrorMessage) return false;
    if (PromptTitle != other.PromptTitle) return false;
    if (PromptMessage != other.PromptMessage) return false;
    if (Formula1 != other.Formula1) return false;
    if (Formula2 != other.Formula2) return false;
    if (Uid != other.Uid) return false;
    // The static object.Equals handles null on either side, so two messages that have no unknown
    // fields pass this check.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so the order of the terms does not
    // change the result.
    int hash = 1;
    // Sqref contributes only when non-empty, matching its implicit presence; the other fields
    // contribute only when their Has flag is set.
    if (Sqref.Length != 0) hash ^= Sqref.GetHashCode();
    if (HasType) hash ^= Type.GetHashCode();
    if (HasErrorStyle) hash ^= ErrorStyle.GetHashCode();
    if (HasImeMode) hash ^= ImeMode.GetHashCode();
    if (HasOperator) hash ^= Operator.GetHashCode();
    if (HasAllowBlank) hash ^= AllowBlank.GetHashCode();
    if (HasShowDropDown) hash ^= ShowDropDown.GetHashCode();
    if (HasShowInputMessage) hash ^= ShowInputMessage.GetHashCode();
    if (HasShowErrorMessage) hash ^= ShowErrorMessage.GetHashCode();
    if (HasErrorTitle) hash ^= ErrorTitle.GetHashCode();
    if (HasErrorMessage) hash ^= ErrorMessage.GetHashCode();
    if (HasPromptTitle) hash ^= PromptTitle.GetHashCode();
    if (HasPromptMessage) hash ^= PromptMessage.GetHashCode();
    if (HasFormula1) hash ^= Formula1.GetHashCode();
    if (HasFormula2) hash ^= Formula2.GetHashCode();
    if (HasUid) hash ^= Uid.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as diagnostic JSON; the DebuggerDisplay attribute on the class shows
    // this text in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage routes through the IBufferMessage interface to InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left 3 bits OR the wire type: 10 = 1<<3 | 2, where 2
    // marks a length-delimited string. Fields go out in field-number order.
    if (Sqref.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Sqref);
    }
    if (HasType) {
      // 16 = 2<<3 | 0; wire type 0 is a varint, used for the enums here (24, 32 and 40 are fields
      // 3, 4 and 5).
      output.WriteRawTag(16);
      output.WriteEnum((int) Type);
    }
    if (HasErrorStyle) {
      output.WriteRawTag(24);
      output.WriteEnum((int) ErrorStyle);
    }
    if (HasImeMode) {
      output.WriteRawTag(32);
      output.WriteEnum((int) ImeMode);
    }
    if (HasOperator) {
      output.WriteRawTag(40);
      output.WriteEnum((int) Operator);
    }
    if (HasAllowBlank) {
      // 48 = 6<<3 | 0; a bool is written as the varint 0 or 1.
      output.WriteRawTag(48);
      output.WriteBool(AllowBlank);
    }
    if (HasShowDropDown) {
      output.WriteRawTag(56);
      output.WriteBool(ShowDropDown);
    }
    if (HasShowInputMessage) {
      output.WriteRawTag(64);
      output.WriteBool(ShowInputMessage);
    }
    if (HasShowErrorMessage) {
      output.WriteRawTag(72);
      output.WriteBool(ShowErrorMessage);
    }
    if (HasErrorTitle) {
      // 82 = 10<<3 | 2, a length-delimited string; the following string tags step by 8 up to 122
      // for field 15.
      output.WriteRawTag(82);
      output.WriteString(ErrorTitle);
    }
    if (HasErrorMessage) {
      output.WriteRawTag(90);
      output.WriteString(ErrorMessage);
    }
    if (HasPromptTitle) {
      output.WriteRawTag(98);
      output.WriteString(PromptTitle);
    }
    if (HasPromptMessage) {
      output.WriteRawTag(106);
      output.WriteString(PromptMessage);
    }
    if (HasFormula1) {
      output.WriteRawTag(114);
      output.WriteString(Formula1);
    }
    if (HasFormula2) {
      output.WriteRawTag(122);
      output.WriteString(Formula2);
    }
    if (HasUid) {
      // 16<<3 | 2 = 130 is too large for one varint byte (max 127), so it is emitted as 130 then
      // 1: the low seven bits (2) with the continuation bit set give 130, and 130 >> 7 gives 1.
      output.WriteRawTag(130, 1);
      output.WriteString(Uid);
    }
    if (_unknownFields != null) {
      // Unrecognized fields are appended after all known fields, so a parsed message keeps them on
      // re-serialization.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Adds up the same fields under the same conditions as InternalWriteTo; if the two disagree,
    // the size callers reserve will not match the bytes written.
    int size = 0;
    if (Sqref.Length != 0) {
      // One byte for tag 10 plus ComputeStringSize, which counts the length varint and the UTF-8
      // bytes; "B2:B100" is 7 bytes, so 1 + 1 + 7 = 9.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Sqref);
    }
    if (HasType) {
      // One tag byte plus the varint length of the enum's numeric value.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (HasErrorStyle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorStyle);
    }
    if (HasImeMode) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ImeMode);
    }
    if (HasOperator) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operator);
    }
    if (HasAllowBlank) {
      // One tag byte plus one byte for the varint 0 or 1.
      size += 1 + 1;
    }
    if (HasShowDropDown) {
      size += 1 + 1;
    }
    if (HasShowInputMessage) {
      size += 1 + 1;
    }
    if (HasShowErrorMessage) {
      size += 1 + 1;
    }
    if (HasErrorTitle) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorTitle);
    }
    if (HasErrorMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMessage);
    }
    if (HasPromptTitle) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PromptTitle);
    }
    if (HasPromptMessage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PromptMessage);
    }
    if (HasFormula1) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Formula1);
    }
    if (HasFormula2) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Formula2);
    }
    if (HasUid) {
      // 2 because the Uid tag is the two bytes 130, 1.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(DataValidation other) {
    // Merging null is a no-op, not an error.
    if (other == null) {
      return;
    }
    // An empty Sqref in other never overwrites a non-empty one here, since emptiness means absent.
    if (other.Sqref.Length != 0) {
      Sqref = other.Sqref;
    }
    // Only fields present in other are copied. If this has AllowBlank true and other leaves it
    // unset, it stays true; if other sets it to false, it becomes false.
    if (other.HasType) {
      Type = other.Type;
    }
    if (other.HasErrorStyle) {
      ErrorStyle = other.ErrorStyle;
    }
    if (other.HasImeMode) {
      ImeMode = other.ImeMode;
    }
    if (other.HasOperator) {
      Operator = other.Operator;
    }
    if (other.HasAllowBlank) {
      AllowBlank = other.AllowBlank;
    }
    if (other.HasShowDropDown) {
      ShowDropDown = other.ShowDropDown;
    }
    if (other.HasShowInputMessage) {
      ShowInputMessage = other.ShowInputMessage;
    }
    if (other.HasShowErrorMessage) {
      ShowErrorMessage = other.ShowErrorMessage;
    }
    if (other.HasErrorTitle) {
      ErrorTitle = other.ErrorTitle;
    }
    if (other.HasErrorMessage) {
      ErrorMessage = other.ErrorMessage;
    }
    if (other.HasPromptTitle) {
      PromptTitle = other.PromptTitle;
    }
    if (other.HasPromptMessage) {
      PromptMessage = other.PromptMessage;
    }
    if (other.HasFormula1) {
      Formula1 = other.Formula1;
    }
    if (other.HasFormula2) {
      Formula2 = other.Formula2;
    }
    if (other.HasUid) {
      Uid = other.Uid;
    }
    // Unknown fields from other are added to ours rather than replacing them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom below; parsing into an existing instance merges, so
    // values already set stay unless the input carries that field.
    input.ReadRawMessage(this);
  }
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning here hands control back to whatever read the group's
    // start.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch (tag) {
        default:
          // Any tag not matched below, including a known field number arriving with an unexpected
          // wire type (tag 8 for field 1, say), is stored whole in _unknownFields and written back
          // out later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Assigning through the setter means a field repeated in the stream simply replaces the
          // earlier value, so the last occurrence wins.
          Sqref = input.ReadString();
          break;
        }
        case 16: {
          // The int from ReadEnum is cast with no range check, so numbers the enum does not name
          // are kept as-is and written back unchanged.
          Type = (global::Bradavel.Coworker.Xlsx.DataValidationType) input.ReadEnum();
          break;
        }
        case 24: {
          ErrorStyle = (global::Bradavel.Coworker.Xlsx.DataValidationErrorStyle) input.ReadEnum();
          break;
        }
        case 32: {
          ImeMode = (global::Bradavel.Coworker.Xlsx.DataValidationImeMode) input.ReadEnum();
          break;
        }
        case 40: {
          Operator = (global::Bradavel.Coworker.Xlsx.DataValidationOperator) input.ReadEnum();
          break;
        }
        case 48: {
          // Going through the setter sets the presence bit even when false is read, so an explicit
          // false from the wire is written out again.
          AllowBlank = input.ReadBool();
          break;
        }
        case 56: {
          ShowDropDown = input.ReadBool();
          break;
        }
        case 64: {
          ShowInputMessage = input.ReadBool();
          break;
        }
        case 72: {
          ShowErrorMessage = input.ReadBool();
          break;
        }
        case 82: {
          // A string read this way is present even if empty, so an empty title on the wire
          // survives a round trip.
          ErrorTitle = input.ReadString();
          break;
        }
        case 90: {
          ErrorMessage = input.ReadString();
          break;
        }
        case 98: {
          PromptTitle = input.ReadString();
          break;
        }
        case 106: {
          PromptMessage = input.ReadString();
          break;
        }
        case 114: {
          Formula1 = input.ReadString();
          break;
        }
        case 122: {
          Formula2 = input.ReadString();
          break;
        }
        // ReadTag returns the decoded tag value, so the two bytes 130, 1 arrive here as 130 (field
        // 16, wire type 2).
        case 130: {
          Uid = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

/*
 * Holds one sheet's protection settings as a protobuf message: an optional password as raw bytes,
 * an algorithm name, hash and salt strings, a spin count, and sixteen boolean flags, each with
 * get, Has and Clear members. Presence is tracked in two ways. The bytes and string fields count
 * as set when their backing field is non-null, while the spin count and each flag own one bit of
 * _hasBits0, so an absent field reads back as its default. Parsing enters through Parser or
 * MergeFrom(CodedInputStream) and reaches InternalMergeFrom; writing enters through WriteTo and
 * reaches InternalWriteTo, and CalculateSize predicts the same byte count. Clone, Equals,
 * GetHashCode and MergeFrom(SheetProtection) all read this same presence state, so a new field
 * needs matching code in each of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// Implementing IBufferMessage lets the library's context-based reader and writer call
  /// InternalMergeFrom and InternalWriteTo directly instead of going through a stream.
  /// </summary>
  public sealed class SheetProtection : pb::IMessage<SheetProtection>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for every parse, so parsed
    /// messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<SheetProtection> _parser = new pb::MessageParser<SheetProtection>(() => new SheetProtection());
    /// <summary>
    /// Collects fields whose tags InternalMergeFrom does not handle; stays null until one arrives,
    /// and is written back after the known fields so such data survives a read-then-write round
    /// trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// One presence bit per scalar field: 1 for SpinCount, then 2, 4 and so on up to 65536 for
    /// SelectUnlockedCells, so 17 of the 32 bits are used; the bytes and string fields do not use
    /// it.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SheetProtection> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the descriptor by position 32 in the reflection class's message list, so that index
      // has to match where this message sits in that list.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface member returns the same static descriptor, so reflection works the same
      // through either path.
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SheetProtection() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SheetProtection(SheetProtection other) : this() {
      // Presence bits are copied along with the values, so a field cleared in other stays cleared
      // in the copy even though its stale backing value is copied too.
      _hasBits0 = other._hasBits0;
      // ByteString and string are immutable, so sharing the references already gives an
      // independent copy; only the unknown-field set needs a real clone.
      password_ = other.password_;
      algorithmName_ = other.algorithmName_;
      hashValue_ = other.hashValue_;
      saltValue_ = other.saltValue_;
      spinCount_ = other.spinCount_;
      sheet_ = other.sheet_;
      objects_ = other.objects_;
      scenarios_ = other.scenarios_;
      formatCells_ = other.formatCells_;
      formatColumns_ = other.formatColumns_;
      formatRows_ = other.formatRows_;
      insertColumns_ = other.insertColumns_;
      insertRows_ = other.insertRows_;
      insertHyperlinks_ = other.insertHyperlinks_;
      deleteColumns_ = other.deleteColumns_;
      deleteRows_ = other.deleteRows_;
      selectLockedCells_ = other.selectLockedCells_;
      sort_ = other.sort_;
      autoFilter_ = other.autoFilter_;
      pivotTables_ = other.pivotTables_;
      selectUnlockedCells_ = other.selectUnlockedCells_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SheetProtection Clone() {
      // Clone is just the copy constructor, so the two must stay in step when fields change.
      return new SheetProtection(this);
    }

    /// <summary>Field number for the "password" field.</summary>
    public const int PasswordFieldNumber = 1;
    /// <summary>
    /// Shared empty instance returned by Password while the field is absent.
    /// </summary>
    private readonly static pb::ByteString PasswordDefaultValue = pb::ByteString.Empty;

    private pb::ByteString password_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Password {
      // A null backing field means absent; the getter hides that by returning the empty default,
      // so only HasPassword tells unset apart from set-to-empty.
      get { return password_ ?? PasswordDefaultValue; }
      set {
        // Null is rejected here by the library's precondition check, so unsetting the field has to
        // go through ClearPassword.
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "password" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPassword {
      get { return password_ != null; }
    }
    /// <summary>Clears the value of the "password" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPassword() {
      // Setting null is what makes HasPassword false and makes WriteTo, CalculateSize, GetHashCode
      // and MergeFrom skip the field.
      password_ = null;
    }

    /// <summary>Field number for the "algorithm_name" field.</summary>
    public const int AlgorithmNameFieldNumber = 2;
    private readonly static string AlgorithmNameDefaultValue = "";

    private string algorithmName_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AlgorithmName {
      get { return algorithmName_ ?? AlgorithmNameDefaultValue; }
      set {
        algorithmName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "algorithm_name" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAlgorithmName {
      // Same null-means-absent scheme as Password: an explicitly set empty string reports true
      // here yet reads the same as an unset one.
      get { return algorithmName_ != null; }
    }
    /// <summary>Clears the value of the "algorithm_name" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAlgorithmName() {
      algorithmName_ = null;
    }

    /// <summary>Field number for the "hash_value" field.</summary>
    public const int HashValueFieldNumber = 3;
    private readonly static string HashValueDefaultValue = "";

    /// <summary>
    /// HashValue and SaltValue are plain strings; apart from the null check in their setters the
    /// message stores them exactly as given, with no encoding or format checks.
    /// </summary>
    private string hashValue_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string HashValue {
      get { return hashValue_ ?? HashValueDefaultValue; }
      set {
        hashValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "hash_value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHashValue {
      get { return hashValue_ != null; }
    }
    /// <summary>Clears the value of the "hash_value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHashValue() {
      hashValue_ = null;
    }

    /// <summary>Field number for the "salt_value" field.</summary>
    public const int SaltValueFieldNumber = 4;
    private readonly static string SaltValueDefaultValue = "";

    private string saltValue_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SaltValue {
      get { return saltValue_ ?? SaltValueDefaultValue; }
      set {
        saltValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "salt_value" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSaltValue {
      // Presence follows the backing field alone, so assigning SaltValue = "" still counts as set
      // and is written with a zero length.
      get { return saltValue_ != null; }
    }
    /// <summary>Clears the value of the "salt_value" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSaltValue() {
      saltValue_ = null;
    }

    /// <summary>Field number for the "spin_count" field.</summary>
    public const int SpinCountFieldNumber = 5;
    /// <summary>
    /// Default returned whenever bit 1 of _hasBits0 is clear.
    /// </summary>
    private readonly static uint SpinCountDefaultValue = 0;

    private uint spinCount_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint SpinCount {
      // The stored value is read only while bit 1 is set; after ClearSpinCount the old number is
      // still in spinCount_ but hidden behind 0.
      get { if ((_hasBits0 & 1) != 0) { return spinCount_; } else { return SpinCountDefaultValue; } }
      set {
        // Setting the bit is what makes even an explicit 0 count as present, so that 0 is then
        // written, sized and hashed.
        _hasBits0 |= 1;
        spinCount_ = value;
      }
    }
    /// <summary>Gets whether the "spin_count" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpinCount {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "spin_count" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpinCount() {
      // Only the bit is dropped; spinCount_ keeps its old value, which every reader ignores while
      // the bit is clear.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "sheet" field.</summary>
    public const int SheetFieldNumber = 6;
    private readonly static bool SheetDefaultValue = false;

    private bool sheet_;
    /// <summary>
    /// Default false
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Sheet {
      // Each flag's mask is 1 shifted left by its field number minus 5; Sheet is field 6, so 1 <<
      // 1 = 2.
      get { if ((_hasBits0 & 2) != 0) { return sheet_; } else { return SheetDefaultValue; } }
      set {
        _hasBits0 |= 2;
        sheet_ = value;
      }
    }
    /// <summary>Gets whether the "sheet" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSheet {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "sheet" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSheet() {
      // Sheet reads false again, the same as an explicit false, but HasSheet now tells them apart
      // and WriteTo omits the field.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "objects" field.</summary>
    public const int ObjectsFieldNumber = 7;
    private readonly static bool ObjectsDefaultValue = false;

    private bool objects_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Objects {
      // Field 7, so mask 1 << 2 = 4.
      get { if ((_hasBits0 & 4) != 0) { return objects_; } else { return ObjectsDefaultValue; } }
      set {
        _hasBits0 |= 4;
        objects_ = value;
      }
    }
    /// <summary>Gets whether the "objects" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasObjects {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "objects" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearObjects() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "scenarios" field.</summary>
    public const int ScenariosFieldNumber = 8;
    private readonly static bool ScenariosDefaultValue = false;

    private bool scenarios_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Scenarios {
      // Field 8, so mask 1 << 3 = 8.
      get { if ((_hasBits0 & 8) != 0) { return scenarios_; } else { return ScenariosDefaultValue; } }
      set {
        _hasBits0 |= 8;
        scenarios_ = value;
      }
    }
    /// <summary>Gets whether the "scenarios" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScenarios {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "scenarios" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScenarios() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "format_cells" field.</summary>
    public const int FormatCellsFieldNumber = 9;
    private readonly static bool FormatCellsDefaultValue = false;

    private bool formatCells_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FormatCells {
      // Field 9, so mask 1 << 4 = 16.
      get { if ((_hasBits0 & 16) != 0) { return formatCells_; } else { return FormatCellsDefaultValue; } }
      set {
        _hasBits0 |= 16;
        formatCells_ = value;
      }
    }
    /// <summary>Gets whether the "format_cells" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormatCells {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "format_cells" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormatCells() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "format_columns" field.</summary>
    public const int FormatColumnsFieldNumber = 10;
    private readonly static bool FormatColumnsDefaultValue = false;

    private bool formatColumns_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FormatColumns {
      // Field 10, mask 32.
      get { if ((_hasBits0 & 32) != 0) { return formatColumns_; } else { return FormatColumnsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        formatColumns_ = value;
      }
    }
    /// <summary>Gets whether the "format_columns" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormatColumns {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "format_columns" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormatColumns() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "format_rows" field.</summary>
    public const int FormatRowsFieldNumber = 11;
    private readonly static bool FormatRowsDefaultValue = false;

    private bool formatRows_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FormatRows {
      // Field 11, mask 64.
      get { if ((_hasBits0 & 64) != 0) { return formatRows_; } else { return FormatRowsDefaultValue; } }
      set {
        _hasBits0 |= 64;
        formatRows_ = value;
      }
    }
    /// <summary>Gets whether the "format_rows" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFormatRows {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "format_rows" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFormatRows() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "insert_columns" field.</summary>
    public const int InsertColumnsFieldNumber = 12;
    private readonly static bool InsertColumnsDefaultValue = false;

    private bool insertColumns_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool InsertColumns {
      // Field 12, mask 128.
      get { if ((_hasBits0 & 128) != 0) { return insertColumns_; } else { return InsertColumnsDefaultValue; } }
      set {
        _hasBits0 |= 128;
        insertColumns_ = value;
      }
    }
    /// <summary>Gets whether the "insert_columns" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInsertColumns {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "insert_columns" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInsertColumns() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "insert_rows" field.</summary>
    public const int InsertRowsFieldNumber = 13;
    private readonly static bool InsertRowsDefaultValue = false;

    private bool insertRows_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool InsertRows {
      // Field 13, mask 256.
      get { if ((_hasBits0 & 256) != 0) { return insertRows_; } else { return InsertRowsDefaultValue; } }
      set {
        _hasBits0 |= 256;
        insertRows_ = value;
      }
    }
    /// <summary>Gets whether the "insert_rows" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInsertRows {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "insert_rows" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInsertRows() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "insert_hyperlinks" field.</summary>
    public const int InsertHyperlinksFieldNumber = 14;
    private readonly static bool InsertHyperlinksDefaultValue = false;

    private bool insertHyperlinks_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool InsertHyperlinks {
      // Field 14, mask 512.
      get { if ((_hasBits0 & 512) != 0) { return insertHyperlinks_; } else { return InsertHyperlinksDefaultValue; } }
      set {
        _hasBits0 |= 512;
        insertHyperlinks_ = value;
      }
    }
    /// <summary>Gets whether the "insert_hyperlinks" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInsertHyperlinks {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "insert_hyperlinks" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInsertHyperlinks() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "delete_columns" field.</summary>
    public const int DeleteColumnsFieldNumber = 15;
    private readonly static bool DeleteColumnsDefaultValue = false;

    private bool deleteColumns_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DeleteColumns {
      // Field 15, mask 1024; this is the last flag whose tag fits in one byte.
      get { if ((_hasBits0 & 1024) != 0) { return deleteColumns_; } else { return DeleteColumnsDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        deleteColumns_ = value;
      }
    }
    /// <summary>Gets whether the "delete_columns" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleteColumns {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "delete_columns" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleteColumns() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "delete_rows" field.</summary>
    public const int DeleteRowsFieldNumber = 16;
    private readonly static bool DeleteRowsDefaultValue = false;

    private bool deleteRows_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DeleteRows {
      // Field 16, mask 2048; from here on the wire tags take two bytes.
      get { if ((_hasBits0 & 2048) != 0) { return deleteRows_; } else { return DeleteRowsDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        deleteRows_ = value;
      }
    }
    /// <summary>Gets whether the "delete_rows" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDeleteRows {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "delete_rows" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDeleteRows() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "select_locked_cells" field.</summary>
    public const int SelectLockedCellsFieldNumber = 17;
    private readonly static bool SelectLockedCellsDefaultValue = false;

    private bool selectLockedCells_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SelectLockedCells {
      // Field 17, mask 4096.
      get { if ((_hasBits0 & 4096) != 0) { return selectLockedCells_; } else { return SelectLockedCellsDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        selectLockedCells_ = value;
      }
    }
    /// <summary>Gets whether the "select_locked_cells" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSelectLockedCells {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "select_locked_cells" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSelectLockedCells() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "sort" field.</summary>
    public const int SortFieldNumber = 18;
    private readonly static bool SortDefaultValue = false;

    private bool sort_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Sort {
      // Field 18, mask 8192.
      get { if ((_hasBits0 & 8192) != 0) { return sort_; } else { return SortDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        sort_ = value;
      }
    }
    /// <summary>Gets whether the "sort" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSort {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "sort" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSort() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "auto_filter" field.</summary>
    public const int AutoFilterFieldNumber = 19;
    private readonly static bool AutoFilterDefaultValue = false;

    private bool autoFilter_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AutoFilter {
      // Field 19, mask 16384.
      get { if ((_hasBits0 & 16384) != 0) { return autoFilter_; } else { return AutoFilterDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        autoFilter_ = value;
      }
    }
    /// <summary>Gets whether the "auto_filter" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAutoFilter {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "auto_filter" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAutoFilter() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "pivot_tables" field.</summary>
    public const int PivotTablesFieldNumber = 20;
    private readonly static bool PivotTablesDefaultValue = false;

    private bool pivotTables_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool PivotTables {
      // Field 20, mask 32768.
      get { if ((_hasBits0 & 32768) != 0) { return pivotTables_; } else { return PivotTablesDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        pivotTables_ = value;
      }
    }
    /// <summary>Gets whether the "pivot_tables" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPivotTables {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "pivot_tables" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPivotTables() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "select_unlocked_cells" field.</summary>
    public const int SelectUnlockedCellsFieldNumber = 21;
    private readonly static bool SelectUnlockedCellsDefaultValue = false;

    private bool selectUnlockedCells_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SelectUnlockedCells {
      // Field 21, mask 1 << 16 = 65536, the highest bit this message uses.
      get { if ((_hasBits0 & 65536) != 0) { return selectUnlockedCells_; } else { return SelectUnlockedCellsDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        selectUnlockedCells_ = value;
      }
    }
    /// <summary>Gets whether the "select_unlocked_cells" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSelectUnlockedCells {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "select_unlocked_cells" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSelectUnlockedCells() {
      _hasBits0 &= ~65536;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a SheetProtection becomes null through the as cast and so compares
      // unequal.
      return Equals(other as SheetProtection);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SheetProtection other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits before any field is compared.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString's == compares contents, not references.
      if (Password != other.Password) return false;
      if (AlgorithmName != other.AlgorithmName) return false;
      if (HashValue != other.HashValue) return false;
      if (SaltValue != other.SaltValue) return false;
      // Every comparison goes through the getters, so it compares effective values: an absent
      // field and one explicitly set to its default compare equal here, and the HasX flags are
      // never compared.
      if (SpinCount != other.SpinCount) return false;
      if (Sheet != other.Sheet) return false;
      if (Objects != other.Objects) return false;
      if (Scenarios != other.Scenarios) return false;
      if (FormatCells != other.FormatCells) return false;
      if (FormatColumns != other.FormatColumns) return false;
      if (FormatRows != other.FormatRows) return false;
      if (InsertColumns != other.InsertColumns) return false;
      if (InsertRows != other.InsertRows) return false;
      if (InsertHyperlinks != other.InsertHyperlinks) return false;
      if (DeleteColumns != other.DeleteColumns) return false;
      if (DeleteRows != other.DeleteRows) return false;
      if (SelectLockedCells != other.SelectLockedCells) return false;
      if (Sort != other.Sort) return false;
      if (AutoFilter != other.AutoFilter) return false;
      if (PivotTables != other.PivotTables) return false;
      if (SelectUnlockedCells != other.SelectUnlockedCells) return false;
      // Unknown fields take part too, so two messages that differ only in unrecognised data are
      // unequal; the static Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; a message with only SpinCount = 5
      // gives 1 ^ 5 = 4, since a uint hashes to its own value.
      int hash = 1;
      if (HasPassword) hash ^= Password.GetHashCode();
      if (HasAlgorithmName) hash ^= AlgorithmName.GetHashCode();
      if (HasHashValue) hash ^= HashValue.GetHashCode();
      if (HasSaltValue) hash ^= SaltValue.GetHashCode();
      if (HasSpinCount) hash ^= SpinCount.GetHashCode();
      if (HasSheet) hash ^= Sheet.GetHashCode();
      if (HasObjects) hash ^= Objects.GetHashCode();
      if (HasScenarios) hash ^= Scenarios.GetHashCode();
      if (HasFormatCells) hash ^= FormatCells.GetHashCode();
      if (HasFormatColumns) hash ^= FormatColumns.GetHashCode();
      if (HasFormatRows) hash ^= FormatRows.GetHashCode();
      if (HasInsertColumns) hash ^= InsertColumns.GetHashCode();
      if (HasInsertRows) hash ^= InsertRows.GetHashCode();
      if (HasInsertHyperlinks) hash ^= InsertHyperlinks.GetHashCode();
      if (HasDeleteColumns) hash ^= DeleteColumns.GetHashCode();
      if (HasDeleteRows) hash ^= DeleteRows.GetHashCode();
      if (HasSelectLockedCells) hash ^= SelectLockedCells.GetHashCode();
      if (HasSort) hash ^= Sort.GetHashCode();
      if (HasAutoFilter) hash ^= AutoFilter.GetHashCode();
      if (HasPivotTables) hash ^= PivotTables.GetHashCode();
      if (HasSelectUnlockedCells) hash ^= SelectUnlockedCells.GetHashCode();
      if (_unknownFields != null) {
        // Unknown fields are mixed in only when some were collected.
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, which is meant for
      // logs and debugging rather than for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which then calls InternalWriteTo with a write context.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order and only when present; each tag is the field number
      // shifted left 3 with the wire type in the low bits, so Password, field 1 with
      // length-delimited type 2, gives 1 << 3 | 2 = 10.
      if (HasPassword) {
        output.WriteRawTag(10);
        output.WriteBytes(Password);
      }
      if (HasAlgorithmName) {
        output.WriteRawTag(18);
        // Strings 2 to 4 use the same length-delimited type, giving tags 18, 26 and 34.
        output.WriteString(AlgorithmName);
      }
      if (HasHashValue) {
        output.WriteRawTag(26);
        output.WriteString(HashValue);
      }
      if (HasSaltValue) {
        output.WriteRawTag(34);
        output.WriteString(SaltValue);
      }
      if (HasSpinCount) {
        // Field 5 with varint type 0 gives 5 << 3 = 40; the count itself goes out as a varint of 1
        // to 5 bytes.
        output.WriteRawTag(40);
        output.WriteUInt32(SpinCount);
      }
      if (HasSheet) {
        // Flags are varints too, so their tags are just the field number times 8: 48 for field 6
        // up to 120 for field 15.
        output.WriteRawTag(48);
        output.WriteBool(Sheet);
      }
      if (HasObjects) {
        output.WriteRawTag(56);
        output.WriteBool(Objects);
      }
      if (HasScenarios) {
        output.WriteRawTag(64);
        output.WriteBool(Scenarios);
      }
      if (HasFormatCells) {
        output.WriteRawTag(72);
        output.WriteBool(FormatCells);
      }
      if (HasFormatColumns) {
        output.WriteRawTag(80);
        output.WriteBool(FormatColumns);
      }
      if (HasFormatRows) {
        output.WriteRawTag(88);
        output.WriteBool(FormatRows);
      }
      if (HasInsertColumns) {
        output.WriteRawTag(96);
        output.WriteBool(InsertColumns);
      }
      if (HasInsertRows) {
        output.WriteRawTag(104);
        output.WriteBool(InsertRows);
      }
      if (HasInsertHyperlinks) {
        output.WriteRawTag(112);
        output.WriteBool(InsertHyperlinks);
      }
      if (HasDeleteColumns) {
        output.WriteRawTag(120);
        output.WriteBool(DeleteColumns);
      }
      if (HasDeleteRows) {
        // Field 16 gives tag 128, which no longer fits in seven bits, so its varint takes two
        // bytes: 0x80 with the continuation bit, then 0x01.
        output.WriteRawTag(128, 1);
        output.WriteBool(DeleteRows);
      }
      if (HasSelectLockedCells) {
        output.WriteRawTag(136, 1);
        output.WriteBool(SelectLockedCells);
      }
      if (HasSort) {
        output.WriteRawTag(144, 1);
        output.WriteBool(Sort);
      }
      if (HasAutoFilter) {
        output.WriteRawTag(152, 1);
        output.WriteBool(AutoFilter);
      }
      if (HasPivotTables) {
        output.WriteRawTag(160, 1);
        output.WriteBool(PivotTables);
      }
      if (HasSelectUnlockedCells) {
        // 21 << 3 = 168 splits into low bits 0x28 plus the continuation bit, giving 0xA8 = 168,
        // followed by 1 for the high part.
        output.WriteRawTag(168, 1);
        output.WriteBool(SelectUnlockedCells);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, because the library sizes output buffers
      // and length prefixes from this number.
      int size = 0;
      if (HasPassword) {
        // One byte for tag 10 plus the length prefix and payload; a 16-byte password costs 1 + 1 +
        // 16 = 18.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Password);
      }
      if (HasAlgorithmName) {
        // Strings are measured in UTF-8 bytes, not characters; AlgorithmName "abc" costs 1 + (1 +
        // 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AlgorithmName);
      }
      if (HasHashValue) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HashValue);
      }
      if (HasSaltValue) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SaltValue);
      }
      if (HasSpinCount) {
        // A spin count of 100000 needs a 3-byte varint, so 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpinCount);
      }
      if (HasSheet) {
        // Each flag costs one tag byte plus one value byte, whether it is true or false.
        size += 1 + 1;
      }
      if (HasObjects) {
        size += 1 + 1;
      }
      if (HasScenarios) {
        size += 1 + 1;
      }
      if (HasFormatCells) {
        size += 1 + 1;
      }
      if (HasFormatColumns) {
        size += 1 + 1;
      }
      if (HasFormatRows) {
        size += 1 + 1;
      }
      if (HasInsertColumns) {
        size += 1 + 1;
      }
      if (HasInsertRows) {
        size += 1 + 1;
      }
      if (HasInsertHyperlinks) {
        size += 1 + 1;
      }
      if (HasDeleteColumns) {
        size += 1 + 1;
      }
      if (HasDeleteRows) {
        // Fields 16 to 21 need the two-byte tags seen in InternalWriteTo, so 2 + 1; with only
        // Sheet and DeleteRows set the total is 2 + 3 = 5.
        size += 2 + 1;
      }
      if (HasSelectLockedCells) {
        size += 2 + 1;
      }
      if (HasSort) {
        size += 2 + 1;
      }
      if (HasAutoFilter) {
        size += 2 + 1;
      }
      if (HasPivotTables) {
        size += 2 + 1;
      }
      if (HasSelectUnlockedCells) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        // Unknown fields add their own encoded size, tags included.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SheetProtection other) {
      // A null source is a no-op, not an error.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this message; absent ones leave current values in
      // place, so merging an empty message changes nothing.
      if (other.HasPassword) {
        Password = other.Password;
      }
      if (other.HasAlgorithmName) {
        AlgorithmName = other.AlgorithmName;
      }
      if (other.HasHashValue) {
        HashValue = other.HashValue;
      }
      if (other.HasSaltValue) {
        SaltValue = other.SaltValue;
      }
      if (other.HasSpinCount) {
        // Going through the setter also sets the presence bit, so an explicit 0 in other marks
        // SpinCount present here.
        SpinCount = other.SpinCount;
      }
      if (other.HasSheet) {
        Sheet = other.Sheet;
      }
      if (other.HasObjects) {
        Objects = other.Objects;
      }
      if (other.HasScenarios) {
        Scenarios = other.Scenarios;
      }
      if (other.HasFormatCells) {
        FormatCells = other.FormatCells;
      }
      if (other.HasFormatColumns) {
        FormatColumns = other.FormatColumns;
      }
      if (other.HasFormatRows) {
        FormatRows = other.FormatRows;
      }
      if (other.HasInsertColumns) {
        InsertColumns = other.InsertColumns;
      }
      if (other.HasInsertRows) {
        InsertRows = other.InsertRows;
      }
      if (other.HasInsertHyperlinks) {
        InsertHyperlinks = other.InsertHyperlinks;
      }
      if (other.HasDeleteColumns) {
        DeleteColumns = other.DeleteColumns;
      }
      if (other.HasDeleteRows) {
        DeleteRows = other.DeleteRows;
      }
      if (other.HasSelectLockedCells) {
        SelectLockedCells = other.SelectLockedCells;
      }
      if (other.HasSort) {
        Sort = other.Sort;
      }
      if (other.HasAutoFilter) {
        AutoFilter = other.AutoFilter;
      }
      if (other.HasPivotTables) {
        PivotTables = other.PivotTables;
      }
      if (other.HasSelectUnlockedCells) {
        SelectUnlockedCells = other.SelectUnlockedCells;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library drives the parse and calls InternalMergeFrom; values merge into existing state
      // rather than resetting it first.
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        // tag & 7 pulls out the wire type, and 4 marks a group end; tag 12, for instance, is field
        // 1 with wire type 4.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // The switch matches the whole tag, field number and wire type together, so a known field
        // arriving with another wire type, such as tag 42 for field 5 as length-delimited, falls
        // to default and is kept as unknown instead of being read.
        switch(tag) {
          default: {
            // MergeFieldFrom consumes that field's bytes and stores them, creating the set on
            // first use.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 10: {
            // Assigning through the property sets presence; if a field appears more than once in
            // the input, the last occurrence wins.
            Password = input.ReadBytes();
            break;
          }
          case 18: {
            AlgorithmName = input.ReadString();
            break;
          }
          case 26: {
            HashValue = input.ReadString();
            break;
          }
          case 34: {
            SaltValue = input.ReadString();
            break;
          }
          case 40: {
            // Read as a varint, matching the wire type in tag 40.
            SpinCount = input.ReadUInt32();
            break;
          }
          case 48: {
            // ReadBool treats any nonzero varint as true.
            Sheet = input.ReadBool();
            break;
          }
          case 56: {
            Objects = input.ReadBool();
            break;
          }
          case 64: {
            Scenarios = input.ReadBool();
            break;
          }
          case 72: {
            FormatCells = input.ReadBool();
            break;
          }
          case 80: {
            FormatColumns = input.ReadBool();
            break;
          }
          case 88: {
            FormatRows = input.ReadBool();
            break;
          }
          case 96: {
            InsertColumns = input.ReadBool();
            break;
          }
          case 104: {
            InsertRows = input.ReadBool();
            break;
          }
          case 112: {
            InsertHyperlinks = input.ReadBool();
            break;
          }
          case 120: {
            DeleteColumns = input.ReadBool();
            break;
          }
          case 128: {
            // ReadTag has already decoded the two-byte varint, so the case label is the plain
            // value 128, not the raw bytes 128 and 1.
            DeleteRows = input.ReadBool();
            break;
          }
          case 136: {
            SelectLockedCells = input.ReadBool();
            break;
          }
          case 144: {
            Sort = input.ReadBool();
            break;
          }
          case 152: {
            AutoFilter = input.ReadBool();
            break;
          }
          case 160: {
            PivotTables = input.ReadBool();
            break;
          }
          case 168: {
            // Tag 168 is field 21; the raw bytes 168 and 1 have already been decoded into this
            // single value.
            SelectUnlockedCells = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;
using gcsio = global::System.IO;
namespace Bradavel.Coworker.Xlsx {

  /// <summary>
  /// A collection of information about a specific Cache Hierarchy and all the Levels within.
  /// Specifically, this collection of information will contain names and all other static
  /// file data.  Since this type will be referenced by numerous records, a great deal of
  /// space savings is possible since none of that information is necessary within a record
  /// and will instead refer to information within these entities instead of at the record
  /// level.  Note: Not all records will contain CacheHierarchy information designation.  Specifically
  /// Shared Items and Formulas will reference a field.  This field will refer back to this
  /// Cache structure.
  /// </summary>
  public sealed class CacheHierarchy : pb::IMessage<CacheHierarchy>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser creates a new, empty message for each parse, so parsed messages never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<CacheHierarchy> _parser = new pb::MessageParser<CacheHierarchy>(() => new CacheHierarchy());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the non-string scalars: 1 Measure, 2 Attribute, 4 Count, 8 OneField, 16
    /// MemberValueDatatype, 32 Unbalanced, 64 Hidden, 128 Time. The string fields track presence by
    /// being null, and UniqueName does not track presence at all.
    /// </summary>
    private int _hasBits0;

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CacheHierarchy> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // This is the position of this type in the file's message list. It must agree with the order
      // of messages in the descriptor.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[113]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CacheHierarchy() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CacheHierarchy(CacheHierarchy other) : this() {
      // Copying the bit mask carries over which scalars are set, not only their values. Without
      // it, a copy would report every scalar as unset and would skip them when written.
      _hasBits0 = other._hasBits0;
      uniqueName_ = other.uniqueName_;
      caption_ = other.caption_;
      measure_ = other.measure_;
      attribute_ = other.attribute_;
      defaultMemberUniqueName_ = other.defaultMemberUniqueName_;
      allUniqueName_ = other.allUniqueName_;
      dimensionUniqueName_ = other.dimensionUniqueName_;
      measureGroup_ = other.measureGroup_;
      count_ = other.count_;
      oneField_ = other.oneField_;
      memberValueDatatype_ = other.memberValueDatatype_;
      unbalanced_ = other.unbalanced_;
      hidden_ = other.hidden_;
      // The list is cloned so that the copy and the source can be changed independently. The
      // string fields can be shared because strings are immutable.
      fieldUsageIndexes_ = other.fieldUsageIndexes_.Clone();
      time_ = other.time_;
      // Unknown fields are cloned along with everything else, so a copy writes them back out just
      // as the source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CacheHierarchy Clone() {
      return new CacheHierarchy(this);
    }

    /// <summary>Field number for the "UniqueName" field.</summary>
    public const int UniqueNameFieldNumber = 1;
    /// <summary>
    /// UniqueName has no Has or Clear member. An empty string stands for "not set", so an empty
    /// value is never written, never hashed and never copied by MergeFrom.
    /// </summary>
    private string uniqueName_ = "";
    /// <summary>
    /// The formal name to be used for this Hierarchy.  Essentially, a string that lists the
    /// Hierarchy, its namespace, and category.  For example, this may look like:
    /// [@Total] where "Total" is a levels unique name.  For fields, a specific unique name
    /// is more important than its individual element.  For example, a Column Total may look like:
    /// [wind_loads].[Bldg Sec ID].[Total]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string UniqueName {
      get { return uniqueName_; }
      set {
        // A null value throws ArgumentNullException instead of clearing the field. Assign "" to
        // leave it unset.
        uniqueName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Caption" field.</summary>
    public const int CaptionFieldNumber = 2;
    private static readonly string CaptionDefaultValue = "";

    private string caption_;
    /// <summary>
    /// This is the name that will appear on Microsoft Excel in a GUI when the cell cursor
    /// is over a field in its hierarchy.  Typically, this value is equal to uname
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Caption {
      // An unset Caption reads as "", the same as an explicitly empty one. Use HasCaption to tell
      // the two apart.
      get { return caption_ ?? CaptionDefaultValue; }
      set {
        // Null is rejected here. ClearCaption is the only way to return the field to the unset
        // state.
        caption_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "Caption" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCaption {
      get { return caption_ != null; }
    }
    /// <summary>Clears the value of the "Caption" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCaption() {
      caption_ = null;
    }

    /// <summary>Field number for the "Measure" field.</summary>
    public const int MeasureFieldNumber = 3;
    private static readonly bool MeasureDefaultValue = false;

    private bool measure_;
    /// <summary>
    /// Boolean as to whether the hierarchy is a measure.  Note: Measures are a single level
    /// and typically do not contain named levels, only a single "Members" level with no
    /// visible field names or formal unique names.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Measure {
      get { if ((_hasBits0 & 1) != 0) { return measure_; } else { return MeasureDefaultValue; } }
      set {
        _hasBits0 |= 1;
        measure_ = value;
      }
    }
    /// <summary>Gets whether the "Measure" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMeasure {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "Measure" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMeasure() {
      // Only the presence bit is dropped, so measure_ keeps its old value. The getter hides that
      // value and returns the default until the setter is called again. The other Clear methods
      // for scalars work the same way.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "Attribute" field.</summary>
    public const int AttributeFieldNumber = 4;
    private static readonly bool AttributeDefaultValue = false;

    private bool attribute_;
    /// <summary>
    /// Boolean to note if a hierarchy is an attribute.  Note: Measures with a specific namespace
    /// are often placed as a hierarchy called Attributes with additional level groupings
    /// beneath the Attributes node.  Those levels then contain an attribute equal to
    /// True.  Additionally, levels contained within a dimension are treated as attributes to
    /// the parent dimension.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Attribute {
      get { if ((_hasBits0 & 2) != 0) { return attribute_; } else { return AttributeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        attribute_ = value;
      }
    }
    /// <summary>Gets whether the "Attribute" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAttribute {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "Attribute" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAttribute() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "DefaultMemberUniqueName" field.</summary>
    public const int DefaultMemberUniqueNameFieldNumber = 5;
    private static readonly string DefaultMemberUniqueNameDefaultValue = "";

    private string defaultMemberUniqueName_;
    /// <summary>
    /// A formal unique name that should be referred to as the default value of a Level.  However,
    /// it should be noted that Calculated Members may also be denoted as such.   In essence,
    /// a unique name that is within the hierarchy that is defaulted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DefaultMemberUniqueName {
      get { return defaultMemberUniqueName_ ?? DefaultMemberUniqueNameDefaultValue; }
      set {
        defaultMemberUniqueName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "DefaultMemberUniqueName" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDefaultMemberUniqueName {
      get { return defaultMemberUniqueName_ != null; }
    }
    /// <summary>Clears the value of the "DefaultMemberUniqueName" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDefaultMemberUniqueName() {
      defaultMemberUniqueName_ = null;
    }

    /// <summary>Field number for the "AllUniqueName" field.</summary>
    public const int AllUniqueNameFieldNumber = 6;
    private static readonly string AllUniqueNameDefaultValue = "";

    private string allUniqueName_;
    /// <summary>
    /// A formal unique name that should be used to refer to the Hierarchy as a whole as opposed
    /// to any one specific level.  Typically this value is simply [Hierarchy Unique Name].[Levels],
    /// but the [Levels] has been left off for best applicability.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AllUniqueName {
      get { return allUniqueName_ ?? AllUniqueNameDefaultValue; }
      set {
        allUniqueName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "AllUniqueName" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAllUniqueName {
      get { return allUniqueName_ != null; }
    }
    /// <summary>Clears the value of the "AllUniqueName" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAllUniqueName() {
      allUniqueName_ = null;
    }

    /// <summary>Field number for the "DimensionUniqueName" field.</summary>
    public const int DimensionUniqueNameFieldNumber = 7;
    private static readonly string DimensionUniqueNameDefaultValue = "";

    private string dimensionUniqueName_;
    /// <summary>
    /// A formal unique name that should be used to refer to the Dimension that is attached
    /// to this hierarchy.  Typically, this value is [Workbook Connection].[Dimension]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DimensionUniqueName {
      get { return dimensionUniqueName_ ?? DimensionUniqueNameDefaultValue; }
      set {
        dimensionUniqueName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "DimensionUniqueName" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDimensionUniqueName {
      get { return dimensionUniqueName_ != null; }
    }
    /// <summary>Clears the value of the "DimensionUniqueName" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDimensionUniqueName() {
      dimensionUniqueName_ = null;
    }

    /// <summary>Field number for the "MeasureGroup" field.</summary>
    public const int MeasureGroupFieldNumber = 9;
    private static readonly string MeasureGroupDefaultValue = "";

    private string measureGroup_;
    /// <summary>
    /// A name, and corresponding key, that should be used to assign a hierarchy to a specific
    /// measure group.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MeasureGroup {
      get { return measureGroup_ ?? MeasureGroupDefaultValue; }
      set {
        measureGroup_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "MeasureGroup" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMeasureGroup {
      get { return measureGroup_ != null; }
    }
    /// <summary>Clears the value of the "MeasureGroup" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMeasureGroup() {
      measureGroup_ = null;
    }

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 10;
    private static readonly uint CountDefaultValue = 0;

    private uint count_;
    /// <summary>
    /// This property contains the count of items associated within the hierarchy.  This is
    /// not at all the field count or the records used.  Rather this value is the sum of
    /// all the values that are applied to the levels contained within the hierarchy.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Count {
      // Count is unsigned, so its range is 0 to uint.MaxValue, written as a 1 to 5 byte varint.
      // For example, 300 takes 2 bytes, so the field costs 3 bytes with its tag.
      get { if ((_hasBits0 & 4) != 0) { return count_; } else { return CountDefaultValue; } }
      set {
        _hasBits0 |= 4;
        count_ = value;
      }
    }
    /// <summary>Gets whether the "Count" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCount {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "Count" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCount() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "OneField" field.</summary>
    public const int OneFieldFieldNumber = 11;
    private static readonly bool OneFieldDefaultValue = false;

    private bool oneField_;
    /// <summary>
    /// Flag to note if all the elements in the cache levels are all contained within a single
    /// field as opposed to having a unique Cache field per level.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool OneField {
      get { if ((_hasBits0 & 8) != 0) { return oneField_; } else { return OneFieldDefaultValue; } }
      set {
        _hasBits0 |= 8;
        oneField_ = value;
      }
    }
    /// <summary>Gets whether the "OneField" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasOneField {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "OneField" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearOneField() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "MemberValueDatatype" field.</summary>
    public const int MemberValueDatatypeFieldNumber = 12;
    private static readonly uint MemberValueDatatypeDefaultValue = 0;

    private uint memberValueDatatype_;
    /// <summary>
    /// Value to denote the data type of the values of the level.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint MemberValueDatatype {
      get { if ((_hasBits0 & 16) != 0) { return memberValueDatatype_; } else { return MemberValueDatatypeDefaultValue; } }
      set {
        _hasBits0 |= 16;
        memberValueDatatype_ = value;
      }
    }
    /// <summary>Gets whether the "MemberValueDatatype" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMemberValueDatatype {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "MemberValueDatatype" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMemberValueDatatype() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "Unbalanced" field.</summary>
    public const int UnbalancedFieldNumber = 13;
    private static readonly bool UnbalancedDefaultValue = false;

    private bool unbalanced_;
    /// <summary>
    /// Flag to note that a cache contains hierarchical data that is not balanced.  Essentially,
    /// this flag indicates data will need to be iterated with a recursive function call as
    /// opposed to iterative loops.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Unbalanced {
      get { if ((_hasBits0 & 32) != 0) { return unbalanced_; } else { return UnbalancedDefaultValue; } }
      set {
        _hasBits0 |= 32;
        unbalanced_ = value;
      }
    }
    /// <summary>Gets whether the "Unbalanced" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUnbalanced {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "Unbalanced" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUnbalanced() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "Hidden" field.</summary>
    public const int HiddenFieldNumber = 14;
    private static readonly bool HiddenDefaultValue = false;

    private bool hidden_;
    /// <summary>
    /// If set to true, the hierarchy is set to hidden.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Hidden {
      get { if ((_hasBits0 & 64) != 0) { return hidden_; } else { return HiddenDefaultValue; } }
      set {
        _hasBits0 |= 64;
        hidden_ = value;
      }
    }
    /// <summary>Gets whether the "Hidden" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasHidden {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "Hidden" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearHidden() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "FieldUsageIndexes" field.</summary>
    public const int FieldUsageIndexesFieldNumber = 15;
    /// <summary>
    /// The codec tag 122 is (15 &lt;&lt; 3) | 2, the length-delimited form. Field 15 is therefore
    /// written packed, as one block holding all the indexes instead of one tag per value.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_fieldUsageIndexes_codec
        = pb::FieldCodec.ForInt32(122);
    /// <summary>
    /// The list is readonly and never null. Callers change it in place through FieldUsageIndexes,
    /// because no setter exists to replace it.
    /// </summary>
    private readonly pbc::RepeatedField<int> fieldUsageIndexes_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Index values for all the fields that use this Cache Hierarchy.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<int> FieldUsageIndexes {
      get { return fieldUsageIndexes_; }
    }

    /// <summary>Field number for the "Time" field.</summary>
    public const int TimeFieldNumber = 16;
    private static readonly bool TimeDefaultValue = false;

    private bool time_;
    /// <summary>
    /// Flag to note that this hierarchy has time designations embedded within the hierarchy
    /// and should be treated as such.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Time {
      get { if ((_hasBits0 & 128) != 0) { return time_; } else { return TimeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        time_ = value;
      }
    }
    /// <summary>Gets whether the "Time" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTime {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "Time" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTime() {
      _hasBits0 &= ~128;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, which the typed overload treats as unequal.
      return Equals(other as CacheHierarchy);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CacheHierarchy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Values are compared through the getters, so an unset field compares as its default value.
      if (UniqueName != other.UniqueName) return false;
      if (Caption != other.Caption) return false;
      if (Measure != other.Measure) return false;
      if (Attribute != other.Attribute) return false;
      if (DefaultMemberUniqueName != other.DefaultMemberUniqueName) return false;
      if (AllUniqueName != other.AllUniqueName) return false;
      if (DimensionUniqueName != other.DimensionUniqueName) return false;
      if (MeasureGroup != other.MeasureGroup) return false;
      if (Count != other.Count) return false;
      if (OneField != other.OneField) return false;
      if (MemberValueDatatype != other.MemberValueDatatype) return false;
      if (Unbalanced != other.Unbalanced) return false;
      if (Hidden != other.Hidden) return false;
      // The lists must hold the same values in the same order to be equal.
      if(!fieldUsageIndexes_.Equals(other.fieldUsageIndexes_)) return false;
      if (Time != other.Time) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Unset fields add nothing to the hash, so two messages with the same set fields hash the
      // same whatever their defaults.
      if (UniqueName.Length != 0) hash ^= UniqueName.GetHashCode();
      if (HasCaption) hash ^= Caption.GetHashCode();
      if (HasMeasure) hash ^= Measure.GetHashCode();
      if (HasAttribute) hash ^= Attribute.GetHashCode();
      if (HasDefaultMemberUniqueName) hash ^= DefaultMemberUniqueName.GetHashCode();
      if (HasAllUniqueName) hash ^= AllUniqueName.GetHashCode();
      if (HasDimensionUniqueName) hash ^= DimensionUniqueName.GetHashCode();
      if (HasMeasureGroup) hash ^= MeasureGroup.GetHashCode();
      if (HasCount) hash ^= Count.GetHashCode();
      if (HasOneField) hash ^= OneField.GetHashCode();
      if (HasMemberValueDatatype) hash ^= MemberValueDatatype.GetHashCode();
      if (HasUnbalanced) hash ^= Unbalanced.GetHashCode();
      if (HasHidden) hash ^= Hidden.GetHashCode();
      // The list always contributes, even when empty.
      hash ^= fieldUsageIndexes_.GetHashCode();
      if (HasTime) hash ^= Time.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // The text is JSON meant for diagnostics, not a format for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage ends up calling InternalWriteTo below, so all encoding logic lives there.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field number, with the packed list placed between Hidden
      // (14) and Time (16). A scalar is written only when its presence bit is set or its string is
      // non-null.
      if (UniqueName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UniqueName);
      }
      if (HasCaption) {
        output.WriteRawTag(18);
        output.WriteString(Caption);
      }
      if (HasMeasure) {
        output.WriteRawTag(24);
        output.WriteBool(Measure);
      }
      if (HasAttribute) {
        output.WriteRawTag(32);
        output.WriteBool(Attribute);
      }
      if (HasDefaultMemberUniqueName) {
        output.WriteRawTag(42);
        output.WriteString(DefaultMemberUniqueName);
      }
      if (HasAllUniqueName) {
        output.WriteRawTag(50);
        output.WriteString(AllUniqueName);
      }
      if (HasDimensionUniqueName) {
        output.WriteRawTag(58);
        output.WriteString(DimensionUniqueName);
      }
      if (HasMeasureGroup) {
        // Tag 74 is (9 << 3) | 2. No field 8 is declared here, so a field 8 found in input goes to
        // the unknown fields.
        output.WriteRawTag(74);
        output.WriteString(MeasureGroup);
      }
      if (HasCount) {
        output.WriteRawTag(80);
        output.WriteUInt32(Count);
      }
      if (HasOneField) {
        output.WriteRawTag(88);
        output.WriteBool(OneField);
      }
      if (HasMemberValueDatatype) {
        output.WriteRawTag(96);
        output.WriteUInt32(MemberValueDatatype);
      }
      if (HasUnbalanced) {
        output.WriteRawTag(104);
        output.WriteBool(Unbalanced);
      }
      if (HasHidden) {
        output.WriteRawTag(112);
        output.WriteBool(Hidden);
      }
      // An empty list writes nothing, not even a tag.
      fieldUsageIndexes_.WriteTo(ref output, _repeated_fieldUsageIndexes_codec);
      if (HasTime) {
        // Field 16 is the first field number whose tag does not fit in one byte: (16 << 3) | 0 =
        // 128, which as a varint is the two bytes 128, 1. CalculateSize counts this as 2 + 1 for
        // the same reason.
        output.WriteRawTag(128, 1);
        output.WriteBool(Time);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each branch must match its counterpart in InternalWriteTo byte for byte, or a length
      // prefix computed from this size will not match the bytes written. Fields 1 to 15 take a
      // one-byte tag, hence the leading 1.
      int size = 0;
      if (UniqueName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UniqueName);
      }
      if (HasCaption) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Caption);
      }
      if (HasMeasure) {
        // One tag byte plus one byte for a bool varint, which is 0 or 1.
        size += 1 + 1;
      }
      if (HasAttribute) {
        size += 1 + 1;
      }
      if (HasDefaultMemberUniqueName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DefaultMemberUniqueName);
      }
      if (HasAllUniqueName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllUniqueName);
      }
      if (HasDimensionUniqueName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DimensionUniqueName);
      }
      if (HasMeasureGroup) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MeasureGroup);
      }
      if (HasCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (HasOneField) {
        size += 1 + 1;
      }
      if (HasMemberValueDatatype) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MemberValueDatatype);
      }
      if (HasUnbalanced) {
        size += 1 + 1;
      }
      if (HasHidden) {
        size += 1 + 1;
      }
      size += fieldUsageIndexes_.CalculateSize(_repeated_fieldUsageIndexes_codec);
      if (HasTime) {
        // Two tag bytes for field 16 plus one byte for the bool. This must stay in step with the
        // two-byte tag written in InternalWriteTo.
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CacheHierarchy other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // An empty UniqueName in the source never overwrites a non-empty one here.
      if (other.UniqueName.Length != 0) {
        UniqueName = other.UniqueName;
      }
      if (other.HasCaption) {
        Caption = other.Caption;
      }
      if (other.HasMeasure) {
        Measure = other.Measure;
      }
      if (other.HasAttribute) {
        Attribute = other.Attribute;
      }
      if (other.HasDefaultMemberUniqueName) {
        DefaultMemberUniqueName = other.DefaultMemberUniqueName;
      }
      if (other.HasAllUniqueName) {
        AllUniqueName = other.AllUniqueName;
      }
      if (other.HasDimensionUniqueName) {
        DimensionUniqueName = other.DimensionUniqueName;
      }
      if (other.HasMeasureGroup) {
        MeasureGroup = other.MeasureGroup;
      }
      if (other.HasCount) {
        Count = other.Count;
      }
      if (other.HasOneField) {
        OneField = other.OneField;
      }
      if (other.HasMemberValueDatatype) {
        MemberValueDatatype = other.MemberValueDatatype;
      }
      if (other.HasUnbalanced) {
        Unbalanced = other.Unbalanced;
      }
      if (other.HasHidden) {
        Hidden = other.Hidden;
      }
      // Entries are appended, not replaced. Merging the same source twice therefore leaves each
      // index in the list twice.
      fieldUsageIndexes_.Add(other.fieldUsageIndexes_);
      if (other.HasTime) {
        Time = other.Time;
      }
      // The source's unknown fields are added to this message's set, which is created only when
      // needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage ends up calling InternalMergeFrom below, so fields read from input are
      // merged into the current values, not reset first.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group. Stopping here lets a caller parsing this message as a group take
      // back control at the right point.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are kept, not dropped. This includes a known field number arriving
            // with an unexpected wire type, so the data survives when the message is written out
            // again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When a field appears more than once in the input, the last value read wins. The
            // packed list is the exception: its entries are appended.
            UniqueName = input.ReadString();
            break;
          }
          case 18: {
            Caption = input.ReadString();
            break;
          }
          case 24: {
            Measure = input.ReadBool();
            break;
          }
          case 32: {
            Attribute = input.ReadBool();
            break;
          }
          case 42: {
            DefaultMemberUniqueName = input.ReadString();
            break;
          }
          case 50: {
            AllUniqueName = input.ReadString();
            break;
          }
          case 58: {
            DimensionUniqueName = input.ReadString();
            break;
          }
          case 74: {
            MeasureGroup = input.ReadString();
            break;
          }
          case 80: {
            Count = input.ReadUInt32();
            break;
          }
          case 88: {
            OneField = input.ReadBool();
            break;
          }
          case 96: {
            MemberValueDatatype = input.ReadUInt32();
            break;
          }
          case 104: {
            Unbalanced = input.ReadBool();
            break;
          }
          case 112: {
            Hidden = input.ReadBool();
            break;
          }
          // Tag 120 is (15 << 3) | 0, a single unpacked varint, and 122 is the packed block. Both
          // are accepted so that data written either way reads into the same list.
          case 120:
          case 122: {
            fieldUsageIndexes_.AddEntriesFrom(ref input, _repeated_fieldUsageIndexes_codec);
            break;
          }
          // Tag 128 is (16 << 3) | 0. ReadTag has already decoded the two-byte varint, so a single
          // case is enough here.
          case 128: {
            Time = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

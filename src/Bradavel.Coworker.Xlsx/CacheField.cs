using Bradavel.Coworker.Xlsx;

namespace Bradavel.Coworker.Xlsx;

public sealed class CacheField : Google.Protobuf.IMessage<CacheField>, Google.Protobuf.IMessage, System.IEquatable<CacheField>, Google.Protobuf.IDeepCloneable<CacheField>, Google.Protobuf.IBufferMessage
{
  private static readonly Google.Protobuf.MessageParser<CacheField> _parser = new Google.Protobuf.MessageParser<CacheField>(() => new CacheField());
  private static readonly uint NumFmtIdDefaultValue = 0u;
  private static readonly string CaptionDefaultValue = "";
  private static readonly int HierarchyDefaultValue = 0;
  private static readonly uint LevelDefaultValue = 0u;
  private static readonly Google.Protobuf.FieldCodec<PivotCacheCachedUniqueName> _repeated_cachedUniqueNames_codec = Google.Protobuf.FieldCodec.ForMessage<PivotCacheCachedUniqueName>(66u, PivotCacheCachedUniqueName.Parser);
  private static readonly string FormulaDefaultValue = "";
  private static readonly bool DatabaseFieldDefaultValue = false;

  private Google.Protobuf.UnknownFieldSet _unknownFields;
  private int _hasBits0;
  private string name_ = "";
  private uint numFmtId_;
  private SharedItems sharedItems_;
  private FieldGroup fieldGroup_;
  private string caption_;
  private int hierarchy_;
  private uint level_;
  private readonly Google.Protobuf.Collections.RepeatedField<PivotCacheCachedUniqueName> cachedUniqueNames_ = new Google.Protobuf.Collections.RepeatedField<PivotCacheCachedUniqueName>();
  private string formula_;
  private bool databaseField_;

  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static Google.Protobuf.MessageParser<CacheField> Parser { get { return _parser; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor { get { return SpreadsheetReflection.Descriptor.MessageTypes[111]; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return Descriptor; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CacheField() { }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CacheField(CacheField other) : this()
  {
    _hasBits0 = other._hasBits0;
    name_ = other.name_;
    numFmtId_ = other.numFmtId_;
    sharedItems_ = other.sharedItems_ != null ? other.sharedItems_.Clone() : null;
    fieldGroup_ = other.fieldGroup_ != null ? other.fieldGroup_.Clone() : null;
    caption_ = other.caption_;
    hierarchy_ = other.hierarchy_;
    level_ = other.level_;
    cachedUniqueNames_ = other.cachedUniqueNames_.Clone();
    formula_ = other.formula_;
    databaseField_ = other.databaseField_;
    _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CacheField Clone() { return new CacheField(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name
  {
    get { return name_; }
    set { name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint NumFmtId
  {
    get { return (_hasBits0 & 1) != 0 ? numFmtId_ : NumFmtIdDefaultValue; }
    set
    {
      _hasBits0 |= 1;
      numFmtId_ = value;
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasNumFmtId { get { return (_hasBits0 & 1) != 0; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearNumFmtId() { _hasBits0 &= ~1; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SharedItems SharedItems
  {
    get { return sharedItems_; }
    set { sharedItems_ = value; }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FieldGroup FieldGroup
  {
    get { return fieldGroup_; }
    set { fieldGroup_ = value; }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Caption
  {
    get { return caption_ ?? CaptionDefaultValue; }
    set { caption_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasCaption { get { return caption_ != null; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearCaption() { caption_ = null; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Hierarchy
  {
    get { return (_hasBits0 & 2) != 0 ? hierarchy_ : HierarchyDefaultValue; }
    set
    {
      _hasBits0 |= 2;
      hierarchy_ = value;
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasHierarchy { get { return (_hasBits0 & 2) != 0; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearHierarchy() { _hasBits0 &= ~2; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint Level
  {
    get { return (_hasBits0 & 4) != 0 ? level_ : LevelDefaultValue; }
    set
    {
      _hasBits0 |= 4;
      level_ = value;
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLevel { get { return (_hasBits0 & 4) != 0; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLevel() { _hasBits0 &= ~4; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Google.Protobuf.Collections.RepeatedField<PivotCacheCachedUniqueName> CachedUniqueNames { get { return cachedUniqueNames_; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Formula
  {
    get { return formula_ ?? FormulaDefaultValue; }
    set { formula_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasFormula { get { return formula_ != null; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearFormula() { formula_ = null; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool DatabaseField
  {
    get { return (_hasBits0 & 8) != 0 ? databaseField_ : DatabaseFieldDefaultValue; }
    set
    {
      _hasBits0 |= 8;
      databaseField_ = value;
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasDatabaseField { get { return (_hasBits0 & 8) != 0; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearDatabaseField() { _hasBits0 &= ~8; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) { return Equals(other as CacheField); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CacheField? other)
  {
    if (ReferenceEquals(other, null))
    {
      return false;
    }
    if (ReferenceEquals(other, this))
    {
      return true;
    }
    if (Name != other.Name) return false;
    if (NumFmtId != other.NumFmtId) return false;
    if (!object.Equals(SharedItems, other.SharedItems)) return false;
    if (!object.Equals(FieldGroup, other.FieldGroup)) return false;
    if (Caption != other.Caption) return false;
    if (Hierarchy != other.Hierarchy) return false;
    if (Level != other.Level) return false;
    if (!cachedUniqueNames_.Equals(other.cachedUniqueNames_)) return false;
    if (Formula != other.Formula) return false;
    if (DatabaseField != other.DatabaseField) return false;
    return object.Equals(_unknownFields, other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode()
  {
    int hash = 1;
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (HasNumFmtId) hash ^= NumFmtId.GetHashCode();
    if (sharedItems_ != null) hash ^= SharedItems.GetHashCode();
    if (fieldGroup_ != null) hash ^= FieldGroup.GetHashCode();
    if (HasCaption) hash ^= Caption.GetHashCode();
    if (HasHierarchy) hash ^= Hierarchy.GetHashCode();
    if (HasLevel) hash ^= Level.GetHashCode();
    hash ^= cachedUniqueNames_.GetHashCode();
    if (HasFormula) hash ^= Formula.GetHashCode();
    if (HasDatabaseField) hash ^= DatabaseField.GetHashCode();
    if (_unknownFields != null)
    {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() { return Google.Protobuf.JsonFormatter.ToDiagnosticString(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(Google.Protobuf.CodedOutputStream output) { output.WriteRawMessage(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
  {
    if (Name.Length != 0)
    {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (HasNumFmtId)
    {
      output.WriteRawTag(16);
      output.WriteUInt32(NumFmtId);
    }
    if (sharedItems_ != null)
    {
      output.WriteRawTag(26);
      output.WriteMessage(SharedItems);
    }
    if (fieldGroup_ != null)
    {
      output.WriteRawTag(34);
      output.WriteMessage(FieldGroup);
    }
    if (HasCaption)
    {
      output.WriteRawTag(42);
      output.WriteString(Caption);
    }
    if (HasHierarchy)
    {
      output.WriteRawTag(48);
      output.WriteInt32(Hierarchy);
    }
    if (HasLevel)
    {
      output.WriteRawTag(56);
      output.WriteUInt32(Level);
    }
    cachedUniqueNames_.WriteTo(ref output, _repeated_cachedUniqueNames_codec);
    if (HasFormula)
    {
      output.WriteRawTag(74);
      output.WriteString(Formula);
    }
    if (HasDatabaseField)
    {
      output.WriteRawTag(80);
      output.WriteBool(DatabaseField);
    }
    if (_unknownFields != null)
    {
      _unknownFields.WriteTo(ref output);
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize()
  {
    int size = 0;
    if (Name.Length != 0)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasNumFmtId)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(NumFmtId);
    }
    if (sharedItems_ != null)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SharedItems);
    }
    if (fieldGroup_ != null)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FieldGroup);
    }
    if (HasCaption)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Caption);
    }
    if (HasHierarchy)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Hierarchy);
    }
    if (HasLevel)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Level);
    }
    size += cachedUniqueNames_.CalculateSize(_repeated_cachedUniqueNames_codec);
    if (HasFormula)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Formula);
    }
    if (HasDatabaseField)
    {
      size += 1 + 1;
    }
    if (_unknownFields != null)
    {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CacheField? other)
  {
    if (other == null)
    {
      return;
    }
    if (other.Name.Length != 0)
    {
      Name = other.Name;
    }
    if (other.HasNumFmtId)
    {
      NumFmtId = other.NumFmtId;
    }
    if (other.sharedItems_ != null)
    {
      if (sharedItems_ == null)
      {
        SharedItems = new SharedItems();
      }
      SharedItems.MergeFrom(other.SharedItems);
    }
    if (other.fieldGroup_ != null)
    {
      if (fieldGroup_ == null)
      {
        FieldGroup = new FieldGroup();
      }
      FieldGroup.MergeFrom(other.FieldGroup);
    }
    if (other.HasCaption)
    {
      Caption = other.Caption;
    }
    if (other.HasHierarchy)
    {
      Hierarchy = other.Hierarchy;
    }
    if (other.HasLevel)
    {
      Level = other.Level;
    }
    cachedUniqueNames_.Add(other.cachedUniqueNames_);
    if (other.HasFormula)
    {
      Formula = other.Formula;
    }
    if (other.HasDatabaseField)
    {
      DatabaseField = other.DatabaseField;
    }
    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(Google.Protobuf.CodedInputStream input) { input.ReadRawMessage(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
  {
    uint tag;
    while ((tag = input.ReadTag()) != 0)
    {
      if ((tag & 7) == 4)
      {
        return;
      }
      switch (tag)
      {
        default:
          _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10:
          Name = input.ReadString();
          break;
        case 16:
          NumFmtId = input.ReadUInt32();
          break;
        case 26:
          if (sharedItems_ == null)
          {
            SharedItems = new SharedItems();
          }
          input.ReadMessage(SharedItems);
          break;
        case 34:
          if (fieldGroup_ == null)
          {
            FieldGroup = new FieldGroup();
          }
          input.ReadMessage(FieldGroup);
          break;
        case 42:
          Caption = input.ReadString();
          break;
        case 48:
          Hierarchy = input.ReadInt32();
          break;
        case 56:
          Level = input.ReadUInt32();
          break;
        case 66:
          cachedUniqueNames_.AddEntriesFrom(ref input, _repeated_cachedUniqueNames_codec);
          break;
        case 74:
          Formula = input.ReadString();
          break;
        case 80:
          DatabaseField = input.ReadBool();
          break;
      }
    }
  }
}

public sealed class PivotCacheCachedUniqueName : Google.Protobuf.IMessage<PivotCacheCachedUniqueName>, Google.Protobuf.IMessage, System.IEquatable<PivotCacheCachedUniqueName>, Google.Protobuf.IDeepCloneable<PivotCacheCachedUniqueName>, Google.Protobuf.IBufferMessage
{
  private static readonly Google.Protobuf.MessageParser<PivotCacheCachedUniqueName> _parser = new Google.Protobuf.MessageParser<PivotCacheCachedUniqueName>(() => new PivotCacheCachedUniqueName());
  private static readonly uint IndexDefaultValue = 0u;

  private Google.Protobuf.UnknownFieldSet _unknownFields;
  private int _hasBits0;
  private uint index_;
  private string name_ = "";

  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static Google.Protobuf.MessageParser<PivotCacheCachedUniqueName> Parser { get { return _parser; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor { get { return SpreadsheetReflection.Descriptor.MessageTypes[112]; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor { get { return Descriptor; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotCacheCachedUniqueName() { }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotCacheCachedUniqueName(PivotCacheCachedUniqueName other) : this()
  {
    _hasBits0 = other._hasBits0;
    index_ = other.index_;
    name_ = other.name_;
    _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PivotCacheCachedUniqueName Clone() { return new PivotCacheCachedUniqueName(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint Index
  {
    get { return (_hasBits0 & 1) != 0 ? index_ : IndexDefaultValue; }
    set
    {
      _hasBits0 |= 1;
      index_ = value;
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIndex { get { return (_hasBits0 & 1) != 0; } }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIndex() { _hasBits0 &= ~1; }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name
  {
    get { return name_; }
    set { name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) { return Equals(other as PivotCacheCachedUniqueName); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PivotCacheCachedUniqueName? other)
  {
    if (ReferenceEquals(other, null))
    {
      return false;
    }
    if (ReferenceEquals(other, this))
    {
      return true;
    }
    if (Index != other.Index) return false;
    if (Name != other.Name) return false;
    return object.Equals(_unknownFields, other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode()
  {
    int hash = 1;
    if (HasIndex) hash ^= Index.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (_unknownFields != null)
    {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() { return Google.Protobuf.JsonFormatter.ToDiagnosticString(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(Google.Protobuf.CodedOutputStream output) { output.WriteRawMessage(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
  {
    if (HasIndex)
    {
      output.WriteRawTag(8);
      output.WriteUInt32(Index);
    }
    if (Name.Length != 0)
    {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (_unknownFields != null)
    {
      _unknownFields.WriteTo(ref output);
    }
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize()
  {
    int size = 0;
    if (HasIndex)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(Index);
    }
    if (Name.Length != 0)
    {
      size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
    }
    if (_unknownFields != null)
    {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PivotCacheCachedUniqueName? other)
  {
    if (other == null)
    {
      return;
    }
    if (other.HasIndex)
    {
      Index = other.Index;
    }
    if (other.Name.Length != 0)
    {
      Name = other.Name;
    }
    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(Google.Protobuf.CodedInputStream input) { input.ReadRawMessage(this); }
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
  {
    uint tag;
    while ((tag = input.ReadTag()) != 0)
    {
      if ((tag & 7) == 4)
      {
        return;
      }
      switch (tag)
      {
        default:
          _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8:
          Index = input.ReadUInt32();
          break;
        case 18:
          Name = input.ReadString();
          break;
      }
    }
  }
}

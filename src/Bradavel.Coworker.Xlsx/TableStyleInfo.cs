using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Xlsx;

public sealed class TableStyleInfo : IMessage<TableStyleInfo>, IEquatable<TableStyleInfo>, IDeepCloneable<TableStyleInfo>, IBufferMessage
{
    private static readonly MessageParser<TableStyleInfo> _parser = new MessageParser<TableStyleInfo>(() => new TableStyleInfo());
    private static readonly bool ShowFirstColumnDefaultValue = false;
    private static readonly bool ShowLastColumnDefaultValue = false;
    private static readonly bool ShowRowStripesDefaultValue = false;
    private static readonly bool ShowColumnStripesDefaultValue = false;

    private UnknownFieldSet _unknownFields;
    private int _hasBits0;
    private string name_ = "";
    private bool showFirstColumn_;
    private bool showLastColumn_;
    private bool showRowStripes_;
    private bool showColumnStripes_;

    [GeneratedCode("protoc", null)]
    public static MessageParser<TableStyleInfo> Parser => _parser;

    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => SpreadsheetReflection.Descriptor.MessageTypes[67];

    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [GeneratedCode("protoc", null)]
    public TableStyleInfo()
    {
    }

    [GeneratedCode("protoc", null)]
    public TableStyleInfo(TableStyleInfo other) : this()
    {
        _hasBits0 = other._hasBits0;
        name_ = other.name_;
        showFirstColumn_ = other.showFirstColumn_;
        showLastColumn_ = other.showLastColumn_;
        showRowStripes_ = other.showRowStripes_;
        showColumnStripes_ = other.showColumnStripes_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public TableStyleInfo Clone() => new TableStyleInfo(this);

    [GeneratedCode("protoc", null)]
    public string Name
    {
        get => name_;
        set => name_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [GeneratedCode("protoc", null)]
    public bool ShowFirstColumn
    {
        get => HasShowFirstColumn ? showFirstColumn_ : ShowFirstColumnDefaultValue;
        set
        {
            _hasBits0 |= 1;
            showFirstColumn_ = value;
        }
    }

    [GeneratedCode("protoc", null)]
    public bool HasShowFirstColumn => (_hasBits0 & 1) != 0;

    [GeneratedCode("protoc", null)]
    public void ClearShowFirstColumn() => _hasBits0 &= ~1;

    [GeneratedCode("protoc", null)]
    public bool ShowLastColumn
    {
        get => HasShowLastColumn ? showLastColumn_ : ShowLastColumnDefaultValue;
        set
        {
            _hasBits0 |= 2;
            showLastColumn_ = value;
        }
    }

    [GeneratedCode("protoc", null)]
    public bool HasShowLastColumn => (_hasBits0 & 2) != 0;

    [GeneratedCode("protoc", null)]
    public void ClearShowLastColumn() => _hasBits0 &= ~2;

    [GeneratedCode("protoc", null)]
    public bool ShowRowStripes
    {
        get => HasShowRowStripes ? showRowStripes_ : ShowRowStripesDefaultValue;
        set
        {
            _hasBits0 |= 4;
            showRowStripes_ = value;
        }
    }

    [GeneratedCode("protoc", null)]
    public bool HasShowRowStripes => (_hasBits0 & 4) != 0;

    [GeneratedCode("protoc", null)]
    public void ClearShowRowStripes() => _hasBits0 &= ~4;

    [GeneratedCode("protoc", null)]
    public bool ShowColumnStripes
    {
        get => HasShowColumnStripes ? showColumnStripes_ : ShowColumnStripesDefaultValue;
        set
        {
            _hasBits0 |= 8;
            showColumnStripes_ = value;
        }
    }

    [GeneratedCode("protoc", null)]
    public bool HasShowColumnStripes => (_hasBits0 & 8) != 0;

    [GeneratedCode("protoc", null)]
    public void ClearShowColumnStripes() => _hasBits0 &= ~8;

    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as TableStyleInfo);

    [GeneratedCode("protoc", null)]
    public bool Equals(TableStyleInfo other)
    {
        if (other is null)
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        return Name == other.Name
            && ShowFirstColumn == other.ShowFirstColumn
            && ShowLastColumn == other.ShowLastColumn
            && ShowRowStripes == other.ShowRowStripes
            && ShowColumnStripes == other.ShowColumnStripes
            && Equals(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Name.Length != 0) hash ^= Name.GetHashCode();
        if (HasShowFirstColumn) hash ^= ShowFirstColumn.GetHashCode();
        if (HasShowLastColumn) hash ^= ShowLastColumn.GetHashCode();
        if (HasShowRowStripes) hash ^= ShowRowStripes.GetHashCode();
        if (HasShowColumnStripes) hash ^= ShowColumnStripes.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Name.Length != 0)
        {
            output.WriteRawTag(10);
            output.WriteString(Name);
        }
        if (HasShowFirstColumn)
        {
            output.WriteRawTag(16);
            output.WriteBool(ShowFirstColumn);
        }
        if (HasShowLastColumn)
        {
            output.WriteRawTag(24);
            output.WriteBool(ShowLastColumn);
        }
        if (HasShowRowStripes)
        {
            output.WriteRawTag(32);
            output.WriteBool(ShowRowStripes);
        }
        if (HasShowColumnStripes)
        {
            output.WriteRawTag(40);
            output.WriteBool(ShowColumnStripes);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Name.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Name);
        if (HasShowFirstColumn) size += 2;
        if (HasShowLastColumn) size += 2;
        if (HasShowRowStripes) size += 2;
        if (HasShowColumnStripes) size += 2;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(TableStyleInfo other)
    {
        if (other == null)
        {
            return;
        }
        if (other.Name.Length != 0) Name = other.Name;
        if (other.HasShowFirstColumn) ShowFirstColumn = other.ShowFirstColumn;
        if (other.HasShowLastColumn) ShowLastColumn = other.ShowLastColumn;
        if (other.HasShowRowStripes) ShowRowStripes = other.ShowRowStripes;
        if (other.HasShowColumnStripes) ShowColumnStripes = other.ShowColumnStripes;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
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
                case 10:
                    Name = input.ReadString();
                    break;
                case 16:
                    ShowFirstColumn = input.ReadBool();
                    break;
                case 24:
                    ShowLastColumn = input.ReadBool();
                    break;
                case 32:
                    ShowRowStripes = input.ReadBool();
                    break;
                case 40:
                    ShowColumnStripes = input.ReadBool();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

public sealed class FilterValues : IMessage<FilterValues>, IEquatable<FilterValues>, IDeepCloneable<FilterValues>, IBufferMessage
{
    private static readonly MessageParser<FilterValues> _parser = new MessageParser<FilterValues>(() => new FilterValues());
    private static readonly FieldCodec<string> _repeated_values_codec = FieldCodec.ForString(10);
    private static readonly bool BlankDefaultValue = false;
    private static readonly FieldCodec<DateGroupItem> _repeated_dateGroupItems_codec = FieldCodec.ForMessage(26, DateGroupItem.Parser);

    private UnknownFieldSet _unknownFields;
    private int _hasBits0;
    private bool blank_;
    private readonly RepeatedField<string> values_ = new RepeatedField<string>();
    private readonly RepeatedField<DateGroupItem> dateGroupItems_ = new RepeatedField<DateGroupItem>();

    [GeneratedCode("protoc", null)]
    public static MessageParser<FilterValues> Parser => _parser;

    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => SpreadsheetReflection.Descriptor.MessageTypes[68];

    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [GeneratedCode("protoc", null)]
    public FilterValues()
    {
    }

    [GeneratedCode("protoc", null)]
    public FilterValues(FilterValues other) : this()
    {
        _hasBits0 = other._hasBits0;
        values_ = other.values_.Clone();
        blank_ = other.blank_;
        dateGroupItems_ = other.dateGroupItems_.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public FilterValues Clone() => new FilterValues(this);

    [GeneratedCode("protoc", null)]
    public RepeatedField<string> Values => values_;

    [GeneratedCode("protoc", null)]
    public bool Blank
    {
        get => HasBlank ? blank_ : BlankDefaultValue;
        set
        {
            _hasBits0 |= 1;
            blank_ = value;
        }
    }

    [GeneratedCode("protoc", null)]
    public bool HasBlank => (_hasBits0 & 1) != 0;

    [GeneratedCode("protoc", null)]
    public void ClearBlank() => _hasBits0 &= ~1;

    [GeneratedCode("protoc", null)]
    public RepeatedField<DateGroupItem> DateGroupItems => dateGroupItems_;

    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as FilterValues);

    [GeneratedCode("protoc", null)]
    public bool Equals(FilterValues other)
    {
        if (other is null)
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        return values_.Equals(other.values_)
            && Blank == other.Blank
            && dateGroupItems_.Equals(other.dateGroupItems_)
            && Equals(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        hash ^= values_.GetHashCode();
        if (HasBlank) hash ^= Blank.GetHashCode();
        hash ^= dateGroupItems_.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        values_.WriteTo(ref output, _repeated_values_codec);
        if (HasBlank)
        {
            output.WriteRawTag(16);
            output.WriteBool(Blank);
        }
        dateGroupItems_.WriteTo(ref output, _repeated_dateGroupItems_codec);
        _unknownFields?.WriteTo(ref output);
    }

    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        size += values_.CalculateSize(_repeated_values_codec);
        if (HasBlank) size += 2;
        size += dateGroupItems_.CalculateSize(_repeated_dateGroupItems_codec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(FilterValues other)
    {
        if (other == null)
        {
            return;
        }
        values_.Add((IEnumerable<string>)other.values_);
        if (other.HasBlank) Blank = other.Blank;
        dateGroupItems_.Add((IEnumerable<DateGroupItem>)other.dateGroupItems_);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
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
                case 10:
                    values_.AddEntriesFrom(ref input, _repeated_values_codec);
                    break;
                case 16:
                    Blank = input.ReadBool();
                    break;
                case 26:
                    dateGroupItems_.AddEntriesFrom(ref input, _repeated_dateGroupItems_codec);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/*
 * Holds one pivot conditional-format record as a protobuf message: a text scope, a numeric
 * priority, a list of PivotArea entries and an enum scope. Data comes in through Parser or
 * MergeFrom(CodedInputStream), which feed InternalMergeFrom tag by tag, and goes out through
 * WriteTo, which calls InternalWriteTo. CalculateSize must add up to exactly what InternalWriteTo
 * emits. Priority and ScopeEnum record presence in bits of _hasBits0, and Scope counts as present
 * when its backing string is non-null, so unset scalars are neither written nor merged.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Xlsx;

public sealed class PivotConditionalFormat : IMessage<PivotConditionalFormat>, IEquatable<PivotConditionalFormat>, IDeepCloneable<PivotConditionalFormat>, IBufferMessage
{
    private static readonly MessageParser<PivotConditionalFormat> _parser = new(() => new PivotConditionalFormat());
    private static readonly string ScopeDefaultValue = "";
    private static readonly uint PriorityDefaultValue = 0u;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (length-delimited), so each area is read and written as a
    /// nested message through PivotArea.Parser.
    /// </summary>
    private static readonly FieldCodec<PivotArea> _repeated_areas_codec = FieldCodec.ForMessage(26u, PivotArea.Parser);
    private static readonly PivotConditionalFormatScope ScopeEnumDefaultValue = PivotConditionalFormatScope.Unspecified;

    private UnknownFieldSet? _unknownFields;
    /// <summary>
    /// Bit 1 marks Priority as set and bit 2 marks ScopeEnum; the getters, Has properties, writers
    /// and merges all read presence from here.
    /// </summary>
    private int _hasBits0;
    private string? scope_;
    private uint priority_;
    private readonly RepeatedField<PivotArea> areas_ = new();
    private PivotConditionalFormatScope scopeEnum_;

    public static MessageParser<PivotConditionalFormat> Parser => _parser;

    public static MessageDescriptor Descriptor => SpreadsheetReflection.Descriptor.MessageTypes[96];

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public PivotConditionalFormat()
    {
    }

    public PivotConditionalFormat(PivotConditionalFormat other) : this()
    {
        _hasBits0 = other._hasBits0;
        scope_ = other.scope_;
        priority_ = other.priority_;
        // The copy gets its own cloned list, so adding to or removing from its Areas leaves the
        // source's list untouched.
        areas_ = other.areas_.Clone();
        scopeEnum_ = other.scopeEnum_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public PivotConditionalFormat Clone() => new PivotConditionalFormat(this);

    public string Scope
    {
        get => scope_ ?? ScopeDefaultValue;
        // A null value throws here; ClearScope is the way to make Scope absent again.
        set => scope_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasScope => scope_ != null;

    public void ClearScope() => scope_ = null;

    public uint Priority
    {
        // After ClearPriority the old priority_ value stays in memory, but the getter hides it by
        // returning the default while bit 1 is off.
        get => (_hasBits0 & 1) != 0 ? priority_ : PriorityDefaultValue;
        set
        {
            // Even assigning 0 turns the bit on, so an explicit 0 is still written to the stream.
            _hasBits0 |= 1;
            priority_ = value;
        }
    }

    public bool HasPriority => (_hasBits0 & 1) != 0;

    public void ClearPriority() => _hasBits0 &= ~1;

    /// <summary>
    /// There is no setter: callers edit the returned list in place, and MergeFrom appends to it.
    /// </summary>
    public RepeatedField<PivotArea> Areas => areas_;

    public PivotConditionalFormatScope ScopeEnum
    {
        get => (_hasBits0 & 2) != 0 ? scopeEnum_ : ScopeEnumDefaultValue;
        set
        {
            _hasBits0 |= 2;
            scopeEnum_ = value;
        }
    }

    public bool HasScopeEnum => (_hasBits0 & 2) != 0;

    public void ClearScopeEnum() => _hasBits0 &= ~2;

    public override bool Equals(object? other) => Equals(other as PivotConditionalFormat);

    public bool Equals(PivotConditionalFormat? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Scope != other.Scope) return false;
        if (Priority != other.Priority) return false;
        if (!areas_.Equals(other.areas_)) return false;
        if (ScopeEnum != other.ScopeEnum) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        int hash = 1;
        if (HasScope) hash ^= Scope.GetHashCode();
        if (HasPriority) hash ^= Priority.GetHashCode();
        hash ^= areas_.GetHashCode();
        if (HasScopeEnum) hash ^= ScopeEnum.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (HasScope)
        {
            output.WriteRawTag(10);
            output.WriteString(Scope);
        }
        if (HasPriority)
        {
            output.WriteRawTag(16);
            output.WriteUInt32(Priority);
        }
        areas_.WriteTo(ref output, _repeated_areas_codec);
        if (HasScopeEnum)
        {
            // Tag value 240 (field 30, varint) needs two varint bytes, 0xF0 then 0x01, which is
            // why CalculateSize adds 2 for it instead of 1.
            output.WriteRawTag(240, 1);
            output.WriteEnum((int)ScopeEnum);
        }
        _unknownFields?.WriteTo(ref output);
    }

    public int CalculateSize()
    {
        int size = 0;
        if (HasScope) size += 1 + CodedOutputStream.ComputeStringSize(Scope);
        if (HasPriority) size += 1 + CodedOutputStream.ComputeUInt32Size(Priority);
        size += areas_.CalculateSize(_repeated_areas_codec);
        if (HasScopeEnum) size += 2 + CodedOutputStream.ComputeEnumSize((int)ScopeEnum);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Scalars present in other overwrite this instance's values, but Areas entries are appended,
    /// so merging the same message twice doubles the list.
    /// </summary>
    public void MergeFrom(PivotConditionalFormat other)
    {
        if (other == null) return;
        if (other.HasScope) Scope = other.Scope;
        if (other.HasPriority) Priority = other.Priority;
        areas_.Add(other.areas_);
        if (other.HasScopeEnum) ScopeEnum = other.ScopeEnum;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group, so parsing of this message stops there and
            // hands control back to the caller.
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                case 10:
                    Scope = input.ReadString();
                    break;
                case 16:
                    Priority = input.ReadUInt32();
                    break;
                case 26:
                    areas_.AddEntriesFrom(ref input, _repeated_areas_codec);
                    break;
                case 240:
                    // ReadEnum yields an int, and the cast stores even a number with no named
                    // member as that value.
                    ScopeEnum = (PivotConditionalFormatScope)input.ReadEnum();
                    break;
                default:
                    // Any other tag, including a known field number that arrives with a different
                    // wire type, is kept verbatim so InternalWriteTo can emit it again.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

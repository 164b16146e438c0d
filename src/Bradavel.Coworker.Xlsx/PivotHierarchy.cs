/*
 * Holds a pivot hierarchy's settings as a protobuf message: ten boolean flags and an optional
 * caption string. Each field tracks presence, so only fields that were set are written, hashed and
 * merged. Flag presence lives in bits 1 through 512 of _hasBits0, one bit per flag in declaration
 * order, while Caption counts as present when its backing string is non-null. Parsing runs through
 * Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, and writing runs through WriteTo
 * into InternalWriteTo. CalculateSize must agree byte for byte with what InternalWriteTo emits,
 * and unrecognised fields are preserved and written after the known ones.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Xlsx;

public sealed class PivotHierarchy : IMessage<PivotHierarchy>, IEquatable<PivotHierarchy>, IDeepCloneable<PivotHierarchy>, IBufferMessage
{
    private static readonly MessageParser<PivotHierarchy> _parser = new(() => new PivotHierarchy());
    /// <summary>
    /// Every flag defaults to false and the caption to the empty string; the getters fall back to
    /// these whenever the matching presence is off.
    /// </summary>
    private static readonly bool OutlineDefaultValue = false;
    private static readonly bool MultipleItemSelectionAllowedDefaultValue = false;
    private static readonly bool SubtotalTopDefaultValue = false;
    private static readonly bool ShowInFieldListDefaultValue = false;
    private static readonly bool DragToRowDefaultValue = false;
    private static readonly bool DragToColumnDefaultValue = false;
    private static readonly bool DragToPageDefaultValue = false;
    private static readonly bool DragToDataDefaultValue = false;
    private static readonly bool DragOffDefaultValue = false;
    private static readonly bool IncludeNewItemsInFilterDefaultValue = false;
    private static readonly string CaptionDefaultValue = "";

    private UnknownFieldSet? _unknownFields;
    /// <summary>
    /// Bits 1, 2, 4 through 512 record presence for Outline through IncludeNewItemsInFilter in
    /// declared order; for example a value of 5 means Outline and SubtotalTop were set, and every
    /// other flag reads as false.
    /// </summary>
    private int _hasBits0;
    private bool outline_;
    private bool multipleItemSelectionAllowed_;
    private bool subtotalTop_;
    private bool showInFieldList_;
    private bool dragToRow_;
    private bool dragToColumn_;
    private bool dragToPage_;
    private bool dragToData_;
    private bool dragOff_;
    private bool includeNewItemsInFilter_;
    /// <summary>
    /// Null means Caption is absent; an empty string that was assigned counts as present and is
    /// written.
    /// </summary>
    private string? caption_;

    public static MessageParser<PivotHierarchy> Parser => _parser;

    /// <summary>
    /// The descriptor is looked up by position in SpreadsheetReflection's message list, so the
    /// index has to match where this message sits there.
    /// </summary>
    public static MessageDescriptor Descriptor => SpreadsheetReflection.Descriptor.MessageTypes[97];

    MessageDescriptor IMessage.Descriptor => Descriptor;

    public PivotHierarchy()
    {
    }

    /// <summary>
    /// Presence bits and raw field values are copied together, so a flag cleared in other stays
    /// cleared here even though its old value is copied along.
    /// </summary>
    public PivotHierarchy(PivotHierarchy other) : this()
    {
        _hasBits0 = other._hasBits0;
        outline_ = other.outline_;
        multipleItemSelectionAllowed_ = other.multipleItemSelectionAllowed_;
        subtotalTop_ = other.subtotalTop_;
        showInFieldList_ = other.showInFieldList_;
        dragToRow_ = other.dragToRow_;
        dragToColumn_ = other.dragToColumn_;
        dragToPage_ = other.dragToPage_;
        dragToData_ = other.dragToData_;
        dragOff_ = other.dragOff_;
        includeNewItemsInFilter_ = other.includeNewItemsInFilter_;
        // Strings are immutable, so sharing the reference cannot let a change to one copy show up
        // in the other.
        caption_ = other.caption_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public PivotHierarchy Clone() => new PivotHierarchy(this);

    public bool Outline
    {
        // The stored value is returned only while bit 1 is on; after ClearOutline the property
        // reads false whatever outline_ still holds.
        get => (_hasBits0 & 1) != 0 ? outline_ : OutlineDefaultValue;
        set
        {
            // Assigning false still turns the bit on, so an explicit false is written to the
            // stream and counted by CalculateSize.
            _hasBits0 |= 1;
            outline_ = value;
        }
    }

    public bool HasOutline => (_hasBits0 & 1) != 0;

    /// <summary>
    /// Only the presence bit is cleared; outline_ keeps its value but is no longer read, written or
    /// merged.
    /// </summary>
    public void ClearOutline() => _hasBits0 &= ~1;

    public bool MultipleItemSelectionAllowed
    {
        get => (_hasBits0 & 2) != 0 ? multipleItemSelectionAllowed_ : MultipleItemSelectionAllowedDefaultValue;
        set
        {
            _hasBits0 |= 2;
            multipleItemSelectionAllowed_ = value;
        }
    }

    public bool HasMultipleItemSelectionAllowed => (_hasBits0 & 2) != 0;

    public void ClearMultipleItemSelectionAllowed() => _hasBits0 &= ~2;

    public bool SubtotalTop
    {
        get => (_hasBits0 & 4) != 0 ? subtotalTop_ : SubtotalTopDefaultValue;
        set
        {
            _hasBits0 |= 4;
            subtotalTop_ = value;
        }
    }

    public bool HasSubtotalTop => (_hasBits0 & 4) != 0;

    public void ClearSubtotalTop() => _hasBits0 &= ~4;

    public bool ShowInFieldList
    {
        get => (_hasBits0 & 8) != 0 ? showInFieldList_ : ShowInFieldListDefaultValue;
        set
        {
            _hasBits0 |= 8;
            showInFieldList_ = value;
        }
    }

    public bool HasShowInFieldList => (_hasBits0 & 8) != 0;

    public void ClearShowInFieldList() => _hasBits0 &= ~8;

    public bool DragToRow
    {
        get => (_hasBits0 & 16) != 0 ? dragToRow_ : DragToRowDefaultValue;
        set
        {
            _hasBits0 |= 16;
            dragToRow_ = value;
        }
    }

    public bool HasDragToRow => (_hasBits0 & 16) != 0;

    public void ClearDragToRow() => _hasBits0 &= ~16;

    public bool DragToColumn
    {
        get => (_hasBits0 & 32) != 0 ? dragToColumn_ : DragToColumnDefaultValue;
        set
        {
            _hasBits0 |= 32;
            dragToColumn_ = value;
        }
    }

    public bool HasDragToColumn => (_hasBits0 & 32) != 0;

    public void ClearDragToColumn() => _hasBits0 &= ~32;

    public bool DragToPage
    {
        get => (_hasBits0 & 64) != 0 ? dragToPage_ : DragToPageDefaultValue;
        set
        {
            _hasBits0 |= 64;
            dragToPage_ = value;
        }
    }

    public bool HasDragToPage => (_hasBits0 & 64) != 0;

    public void ClearDragToPage() => _hasBits0 &= ~64;

    public bool DragToData
    {
        get => (_hasBits0 & 128) != 0 ? dragToData_ : DragToDataDefaultValue;
        set
        {
            _hasBits0 |= 128;
            dragToData_ = value;
        }
    }

    public bool HasDragToData => (_hasBits0 & 128) != 0;

    public void ClearDragToData() => _hasBits0 &= ~128;

    public bool DragOff
    {
        get => (_hasBits0 & 256) != 0 ? dragOff_ : DragOffDefaultValue;
        set
        {
            _hasBits0 |= 256;
            dragOff_ = value;
        }
    }

    public bool HasDragOff => (_hasBits0 & 256) != 0;

    public void ClearDragOff() => _hasBits0 &= ~256;

    public bool IncludeNewItemsInFilter
    {
        // Bit 512 belongs to the tenth flag, the last one held in _hasBits0; Caption tracks its
        // presence through null instead of a bit.
        get => (_hasBits0 & 512) != 0 ? includeNewItemsInFilter_ : IncludeNewItemsInFilterDefaultValue;
        set
        {
            _hasBits0 |= 512;
            includeNewItemsInFilter_ = value;
        }
    }

    public bool HasIncludeNewItemsInFilter => (_hasBits0 & 512) != 0;

    public void ClearIncludeNewItemsInFilter() => _hasBits0 &= ~512;

    public string Caption
    {
        get => caption_ ?? CaptionDefaultValue;
        // A null value throws through CheckNotNull; ClearCaption is the only way to mark the
        // caption absent again.
        set => caption_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public bool HasCaption => caption_ != null;

    public void ClearCaption() => caption_ = null;

    public override bool Equals(object? other) => Equals(other as PivotHierarchy);

    public bool Equals(PivotHierarchy? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(other, this)) return true;
        // Comparison goes through the getters, so an unset flag equals one explicitly set to
        // false, and an absent caption equals an empty one.
        if (Outline != other.Outline) return false;
        if (MultipleItemSelectionAllowed != other.MultipleItemSelectionAllowed) return false;
        if (SubtotalTop != other.SubtotalTop) return false;
        if (ShowInFieldList != other.ShowInFieldList) return false;
        if (DragToRow != other.DragToRow) return false;
        if (DragToColumn != other.DragToColumn) return false;
        if (DragToPage != other.DragToPage) return false;
        if (DragToData != other.DragToData) return false;
        if (DragOff != other.DragOff) return false;
        if (IncludeNewItemsInFilter != other.IncludeNewItemsInFilter) return false;
        if (Caption != other.Caption) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode()
    {
        int hash = 1;
        // Only present fields contribute; each XOR folds a field's hash into the running value,
        // which starts at 1.
        if (HasOutline) hash ^= Outline.GetHashCode();
        if (HasMultipleItemSelectionAllowed) hash ^= MultipleItemSelectionAllowed.GetHashCode();
        if (HasSubtotalTop) hash ^= SubtotalTop.GetHashCode();
        if (HasShowInFieldList) hash ^= ShowInFieldList.GetHashCode();
        if (HasDragToRow) hash ^= DragToRow.GetHashCode();
        if (HasDragToColumn) hash ^= DragToColumn.GetHashCode();
        if (HasDragToPage) hash ^= DragToPage.GetHashCode();
        if (HasDragToData) hash ^= DragToData.GetHashCode();
        if (HasDragOff) hash ^= DragOff.GetHashCode();
        if (HasIncludeNewItemsInFilter) hash ^= IncludeNewItemsInFilter.GetHashCode();
        if (HasCaption) hash ^= Caption.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    /// <summary>
    /// WriteRawMessage passes control to InternalWriteTo through the IBufferMessage interface.
    /// </summary>
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tags 8 through 80 are fields 1 to 10 with wire type 0 (varint): field n gives n × 8, so
        // DragToColumn, field 6, is 48.
        if (HasOutline)
        {
            output.WriteRawTag(8);
            output.WriteBool(Outline);
        }
        if (HasMultipleItemSelectionAllowed)
        {
            output.WriteRawTag(16);
            output.WriteBool(MultipleItemSelectionAllowed);
        }
        if (HasSubtotalTop)
        {
            output.WriteRawTag(24);
            output.WriteBool(SubtotalTop);
        }
        if (HasShowInFieldList)
        {
            output.WriteRawTag(32);
            output.WriteBool(ShowInFieldList);
        }
        if (HasDragToRow)
        {
            output.WriteRawTag(40);
            output.WriteBool(DragToRow);
        }
        if (HasDragToColumn)
        {
            output.WriteRawTag(48);
            output.WriteBool(DragToColumn);
        }
        if (HasDragToPage)
        {
            output.WriteRawTag(56);
            output.WriteBool(DragToPage);
        }
        if (HasDragToData)
        {
            output.WriteRawTag(64);
            output.WriteBool(DragToData);
        }
        if (HasDragOff)
        {
            output.WriteRawTag(72);
            output.WriteBool(DragOff);
        }
        if (HasIncludeNewItemsInFilter)
        {
            output.WriteRawTag(80);
            output.WriteBool(IncludeNewItemsInFilter);
        }
        if (HasCaption)
        {
            // 90 is field 11 with wire type 2 (length-delimited), since 11 × 8 + 2 = 90.
            output.WriteRawTag(90);
            output.WriteString(Caption);
        }
        _unknownFields?.WriteTo(ref output);
    }

    public int CalculateSize()
    {
        int size = 0;
        // Each present flag costs 2 bytes: every tag here is below 128, so it fits in one varint
        // byte, and a bool encodes as a single byte.
        if (HasOutline) size += 2;
        if (HasMultipleItemSelectionAllowed) size += 2;
        if (HasSubtotalTop) size += 2;
        if (HasShowInFieldList) size += 2;
        if (HasDragToRow) size += 2;
        if (HasDragToColumn) size += 2;
        if (HasDragToPage) size += 2;
        if (HasDragToData) size += 2;
        if (HasDragOff) size += 2;
        if (HasIncludeNewItemsInFilter) size += 2;
        // This is one tag byte plus the string's length prefix and UTF-8 bytes from
        // ComputeStringSize.
        if (HasCaption) size += 1 + CodedOutputStream.ComputeStringSize(Caption);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(PivotHierarchy other)
    {
        // Only fields present in other overwrite this instance, so merging a message with nothing
        // set leaves every value and presence bit unchanged; unknown fields from both sides are
        // combined.
        if (other == null) return;
        if (other.HasOutline) Outline = other.Outline;
        if (other.HasMultipleItemSelectionAllowed) MultipleItemSelectionAllowed = other.MultipleItemSelectionAllowed;
        if (other.HasSubtotalTop) SubtotalTop = other.SubtotalTop;
        if (other.HasShowInFieldList) ShowInFieldList = other.ShowInFieldList;
        if (other.HasDragToRow) DragToRow = other.DragToRow;
        if (other.HasDragToColumn) DragToColumn = other.DragToColumn;
        if (other.HasDragToPage) DragToPage = other.DragToPage;
        if (other.HasDragToData) DragToData = other.DragToData;
        if (other.HasDragOff) DragOff = other.DragOff;
        if (other.HasIncludeNewItemsInFilter) IncludeNewItemsInFilter = other.IncludeNewItemsInFilter;
        if (other.HasCaption) Caption = other.Caption;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 ends a group, so parsing stops there and returns control to the
            // enclosing reader.
            if ((tag & 7) == 4) return;
            // Matching on the whole tag means a known field number sent with an unexpected wire
            // type falls through to the default branch.
            switch (tag)
            {
                case 8:
                    // When a field appears more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    Outline = input.ReadBool();
                    break;
                case 16:
                    MultipleItemSelectionAllowed = input.ReadBool();
                    break;
                case 24:
                    SubtotalTop = input.ReadBool();
                    break;
                case 32:
                    ShowInFieldList = input.ReadBool();
                    break;
                case 40:
                    DragToRow = input.ReadBool();
                    break;
                case 48:
                    DragToColumn = input.ReadBool();
                    break;
                case 56:
                    DragToPage = input.ReadBool();
                    break;
                case 64:
                    DragToData = input.ReadBool();
                    break;
                case 72:
                    DragOff = input.ReadBool();
                    break;
                case 80:
                    IncludeNewItemsInFilter = input.ReadBool();
                    break;
                case 90:
                    // The value goes through the setter, so Caption becomes present even when the
                    // string read is empty.
                    Caption = input.ReadString();
                    break;
                default:
                    // Unmatched tags are stored verbatim in _unknownFields so InternalWriteTo can
                    // emit them again.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/*
 * Holds the settings of a chart's data table box as a protobuf message: four optional booleans
 * whose presence is tracked as bits in _hasBits0, and optional Fill and Line sub-messages whose
 * presence is a non-null reference. Setters mark a field present and Clear methods drop only that
 * mark. Equals compares the getter values, while GetHashCode, CalculateSize, InternalWriteTo and
 * MergeFrom also consult the marks, so a field explicitly set to false is written and merged while
 * an unset one is not. Parsing goes through InternalMergeFrom, which maps wire tags onto the
 * setters and keeps unrecognised fields in _unknownFields so they are written out again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Bradavel.Coworker.Pptx {

  /// <summary>
  /// c:dTable — properties of the optional data table box rendered below
  /// the plot area, alongside the legend (per OOXML c:dTable element).
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ChartDataTable : pb::IMessage<ChartDataTable>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser; its factory makes an empty instance that parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ChartDataTable> _parser = new pb::MessageParser<ChartDataTable>(() => new ChartDataTable());
    /// <summary>
    /// Fields read from the wire that no case in InternalMergeFrom recognises; null until the first
    /// such field arrives, and written after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 horizontal border, 2 vertical border, 4 outline border, 8 legend key. A set
    /// bit means the field was assigned, even if it was assigned false.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChartDataTable> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up as entry 3 among the message types of ChartReflection's file
      // descriptor.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartDataTable() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartDataTable(ChartDataTable other) : this() {
      // Copying the mask with the values keeps track of which fields were explicitly set, so the
      // copy serialises to the same bytes.
      _hasBits0 = other._hasBits0;
      showHorizontalBorder_ = other.showHorizontalBorder_;
      showVerticalBorder_ = other.showVerticalBorder_;
      showOutlineBorder_ = other.showOutlineBorder_;
      showLegendKey_ = other.showLegendKey_;
      // Sub-messages are cloned deeply, so later edits to the copy's Fill or Stroke do not reach
      // the source.
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChartDataTable Clone() {
      return new ChartDataTable(this);
    }

    /// <summary>Field number for the "show_horizontal_border" field.</summary>
    public const int ShowHorizontalBorderFieldNumber = 2;
    /// <summary>
    /// Value the getter reports while bit 1 is clear.
    /// </summary>
    private readonly static bool ShowHorizontalBorderDefaultValue = false;

    private bool showHorizontalBorder_;
    /// <summary>
    /// Draw a horizontal border between rows. Unset reads as false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowHorizontalBorder {
      // While bit 1 is clear the getter returns the default and ignores the stored field, so a
      // value left behind by ClearShowHorizontalBorder is never seen.
      get { if ((_hasBits0 & 1) != 0) { return showHorizontalBorder_; } else { return ShowHorizontalBorderDefaultValue; } }
      set {
        // Assigning false still sets the bit, so the field counts as present and is serialised.
        _hasBits0 |= 1;
        showHorizontalBorder_ = value;
      }
    }
    /// <summary>Gets whether the "show_horizontal_border" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowHorizontalBorder {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "show_horizontal_border" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowHorizontalBorder() {
      // Only the bit is cleared; the stored bool stays in the field but is no longer read, written
      // or hashed.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "show_vertical_border" field.</summary>
    public const int ShowVerticalBorderFieldNumber = 3;
    private readonly static bool ShowVerticalBorderDefaultValue = false;

    private bool showVerticalBorder_;
    /// <summary>
    /// Draw a vertical border between columns.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowVerticalBorder {
      get { if ((_hasBits0 & 2) != 0) { return showVerticalBorder_; } else { return ShowVerticalBorderDefaultValue; } }
      set {
        _hasBits0 |= 2;
        showVerticalBorder_ = value;
      }
    }
    /// <summary>Gets whether the "show_vertical_border" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowVerticalBorder {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "show_vertical_border" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowVerticalBorder() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "show_outline_border" field.</summary>
    public const int ShowOutlineBorderFieldNumber = 4;
    private readonly static bool ShowOutlineBorderDefaultValue = false;

    private bool showOutlineBorder_;
    /// <summary>
    /// Draw the outline border around the whole data table.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowOutlineBorder {
      get { if ((_hasBits0 & 4) != 0) { return showOutlineBorder_; } else { return ShowOutlineBorderDefaultValue; } }
      set {
        _hasBits0 |= 4;
        showOutlineBorder_ = value;
      }
    }
    /// <summary>Gets whether the "show_outline_border" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowOutlineBorder {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "show_outline_border" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowOutlineBorder() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "show_legend_key" field.</summary>
    public const int ShowLegendKeyFieldNumber = 5;
    private readonly static bool ShowLegendKeyDefaultValue = false;

    private bool showLegendKey_;
    /// <summary>
    /// Draw a small legend key swatch next to each row label.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowLegendKey {
      get { if ((_hasBits0 & 8) != 0) { return showLegendKey_; } else { return ShowLegendKeyDefaultValue; } }
      set {
        _hasBits0 |= 8;
        showLegendKey_ = value;
      }
    }
    /// <summary>Gets whether the "show_legend_key" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowLegendKey {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "show_legend_key" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowLegendKey() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "fill" field.</summary>
    public const int FillFieldNumber = 6;
    /// <summary>
    /// Presence is the reference itself: null means absent, and assigning null removes the field
    /// from output.
    /// </summary>
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get { return fill_; }
      set {
        fill_ = value;
      }
    }

    /// <summary>Field number for the "stroke" field.</summary>
    public const int StrokeFieldNumber = 7;
    private global::Bradavel.Coworker.Pptx.Line stroke_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get { return stroke_; }
      set {
        stroke_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Anything that is not a ChartDataTable becomes null through the as cast and compares
      // unequal.
      return Equals(other as ChartDataTable);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChartDataTable other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The getters are compared, so an unset flag equals one explicitly set to false, although
      // only the explicitly set one is serialised.
      if (ShowHorizontalBorder != other.ShowHorizontalBorder) return false;
      if (ShowVerticalBorder != other.ShowVerticalBorder) return false;
      if (ShowOutlineBorder != other.ShowOutlineBorder) return false;
      if (ShowLegendKey != other.ShowLegendKey) return false;
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      // Unrecognised fields must match too; the static Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field. A flag set to false adds false.GetHashCode(),
      // which is 0, so the hash stays consistent with Equals.
      int hash = 1;
      if (HasShowHorizontalBorder) hash ^= ShowHorizontalBorder.GetHashCode();
      if (HasShowVerticalBorder) hash ^= ShowVerticalBorder.GetHashCode();
      if (HasShowOutlineBorder) hash ^= ShowOutlineBorder.GetHashCode();
      if (HasShowLegendKey) hash ^= ShowLegendKey.GetHashCode();
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON diagnostic text, which DebuggerDisplay also shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo through a WriteContext.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type. For example, 16 = 2<<3 | 0 is field 2 as a
      // varint, and 24, 32 and 40 are fields 3 to 5. Fields go out in field-number order and only
      // when present.
      if (HasShowHorizontalBorder) {
        output.WriteRawTag(16);
        output.WriteBool(ShowHorizontalBorder);
      }
      if (HasShowVerticalBorder) {
        output.WriteRawTag(24);
        output.WriteBool(ShowVerticalBorder);
      }
      if (HasShowOutlineBorder) {
        output.WriteRawTag(32);
        output.WriteBool(ShowOutlineBorder);
      }
      if (HasShowLegendKey) {
        output.WriteRawTag(40);
        output.WriteBool(ShowLegendKey);
      }
      if (fill_ != null) {
        // 50 = 6<<3 | 2 is length-delimited, so WriteMessage puts Fill's size before its bytes; 58
        // does the same for Stroke as field 7.
        output.WriteRawTag(50);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Stroke);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasShowHorizontalBorder) {
        // One tag byte plus one byte for the bool varint. The total must match byte for byte what
        // InternalWriteTo emits.
        size += 1 + 1;
      }
      if (HasShowVerticalBorder) {
        size += 1 + 1;
      }
      if (HasShowOutlineBorder) {
        size += 1 + 1;
      }
      if (HasShowLegendKey) {
        size += 1 + 1;
      }
      if (fill_ != null) {
        // Tag byte plus ComputeMessageSize, which counts both the length prefix and the nested
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChartDataTable other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite, so an explicit false there replaces a true here,
      // while an unset field there changes nothing.
      if (other.HasShowHorizontalBorder) {
        ShowHorizontalBorder = other.ShowHorizontalBorder;
      }
      if (other.HasShowVerticalBorder) {
        ShowVerticalBorder = other.ShowVerticalBorder;
      }
      if (other.HasShowOutlineBorder) {
        ShowOutlineBorder = other.ShowOutlineBorder;
      }
      if (other.HasShowLegendKey) {
        ShowLegendKey = other.ShowLegendKey;
      }
      if (other.fill_ != null) {
        // Nested messages are merged field by field rather than replaced; an empty instance is
        // created first if this side has none.
        if (fill_ == null) {
          Fill = new global::Bradavel.Coworker.Pptx.Fill();
        }
        Fill.MergeFrom(other.Fill);
      }
      if (other.stroke_ != null) {
        if (stroke_ == null) {
          Stroke = new global::Bradavel.Coworker.Pptx.Line();
        }
        Stroke.MergeFrom(other.Stroke);
      }
      // Unknown fields from other are added to this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Uses the same tag loop as parsing from a buffer.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning hands control back to the caller that is reading the
      // enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any unrecognised tag, including a known field number with an unexpected wire type,
            // is kept rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 16: {
            // Going through the setter also sets the presence bit; if the field repeats on the
            // wire, the last value wins.
            ShowHorizontalBorder = input.ReadBool();
            break;
          }
          case 24: {
            ShowVerticalBorder = input.ReadBool();
            break;
          }
          case 32: {
            ShowOutlineBorder = input.ReadBool();
            break;
          }
          case 40: {
            ShowLegendKey = input.ReadBool();
            break;
          }
          case 50: {
            // Repeated occurrences of field 6 merge into the same Fill instead of replacing it.
            if (fill_ == null) {
              Fill = new global::Bradavel.Coworker.Pptx.Fill();
            }
            input.ReadMessage(Fill);
            break;
          }
          case 58: {
            if (stroke_ == null) {
              Stroke = new global::Bradavel.Coworker.Pptx.Line();
            }
            input.ReadMessage(Stroke);
            break;
          }
        }
      }
    }
  }
}

#endregion

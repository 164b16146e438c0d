/*
 * Defines two protocol buffer message classes: WorkbookView, a flat record holding two optional
 * strings, two optional booleans and an optional double, and EmbeddedArtifactView, which holds an
 * ArtifactRef, an ArtifactPreview and a oneof named view whose only case carries a WorkbookView.
 * Both classes follow the same cycle. Parsing reads tags from a ParseContext into fields, and
 * WriteTo and CalculateSize emit only the fields that are present, followed by any unknown fields
 * that were kept. MergeFrom and the copy constructor combine or duplicate instances. Presence is
 * tracked per field: by null for strings and submessages, and by bits in _hasBits0 for scalars.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using sys = global::System;
#region Messages
namespace Bradavel.Coworker.Artifact {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class WorkbookView : pb::IMessage<WorkbookView>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser's factory creates an empty instance, which ReadRawMessage then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<WorkbookView> _parser = new pb::MessageParser<WorkbookView>(() => new WorkbookView());
    /// <summary>
    /// Holds tags that the parse switch did not recognise, so they survive a read and write round
    /// trip. It stays null until the first unknown field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the scalar fields: 1 is ShowGridlines, 2 is ShowHeaders and 4 is Zoom. No
    /// other bits are used.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<WorkbookView> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reflection finds this type at position 2 of the descriptor's message list, so this index
      // ties the class to that entry.
      get { return global::Bradavel.Coworker.Artifact.RefReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WorkbookView() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WorkbookView(WorkbookView other) : this() {
      // Copying the bitmask along with the raw values keeps which fields are set. A cleared
      // field's stale value is copied too, but it stays hidden behind its clear bit.
      _hasBits0 = other._hasBits0;
      sheetId_ = other.sheetId_;
      rangeA1_ = other.rangeA1_;
      showGridlines_ = other.showGridlines_;
      showHeaders_ = other.showHeaders_;
      zoom_ = other.zoom_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WorkbookView Clone() {
      return new WorkbookView(this);
    }

    /// <summary>
    /// Returned while the field is unset, so readers of SheetId never see null.
    /// </summary>
    private static readonly string SheetIdDefaultValue = "";

    private string sheetId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SheetId {
      get { return sheetId_ ?? SheetIdDefaultValue; }
      set {
        // Null is rejected here; ClearSheetId is the way to unset the field. Assigning an empty
        // string counts as present and is written to the wire.
        sheetId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "sheet_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSheetId {
      // Presence means a non-null backing field, so an explicitly assigned "" reports true.
      get { return sheetId_ != null; }
    }
    /// <summary>Clears the value of the "sheet_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSheetId() {
      sheetId_ = null;
    }

    private static readonly string RangeA1DefaultValue = "";

    private string rangeA1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RangeA1 {
      get { return rangeA1_ ?? RangeA1DefaultValue; }
      set {
        rangeA1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "range_a1" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasRangeA1 {
      get { return rangeA1_ != null; }
    }
    /// <summary>Clears the value of the "range_a1" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRangeA1() {
      rangeA1_ = null;
    }

    private static readonly bool ShowGridlinesDefaultValue = false;

    private bool showGridlines_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowGridlines {
      // Returns false whenever bit 1 is clear, even if showGridlines_ still holds true from before
      // a Clear.
      get { if ((_hasBits0 & 1) != 0) { return showGridlines_; } else { return ShowGridlinesDefaultValue; } }
      set {
        _hasBits0 |= 1;
        showGridlines_ = value;
      }
    }
    /// <summary>Gets whether the "show_gridlines" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowGridlines {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "show_gridlines" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowGridlines() {
      // Drops only the presence bit. The old value stays in showGridlines_ but is masked by the
      // getter.
      _hasBits0 &= ~1;
    }

    private static readonly bool ShowHeadersDefaultValue = false;

    private bool showHeaders_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ShowHeaders {
      get { if ((_hasBits0 & 2) != 0) { return showHeaders_; } else { return ShowHeadersDefaultValue; } }
      set {
        _hasBits0 |= 2;
        showHeaders_ = value;
      }
    }
    /// <summary>Gets whether the "show_headers" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasShowHeaders {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "show_headers" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearShowHeaders() {
      _hasBits0 &= ~2;
    }

    private static readonly double ZoomDefaultValue = 0D;

    private double zoom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Zoom {
      // An unset zoom reads as 0, the same as an explicit 0, so HasZoom is the only way to tell
      // the two apart.
      get { if ((_hasBits0 & 4) != 0) { return zoom_; } else { return ZoomDefaultValue; } }
      set {
        _hasBits0 |= 4;
        zoom_ = value;
      }
    }
    /// <summary>Gets whether the "zoom" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasZoom {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "zoom" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearZoom() {
      _hasBits0 &= ~4;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as WorkbookView);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(WorkbookView other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an unset field equals one explicitly set to its default.
      // For example, unset ShowHeaders equals ShowHeaders = false.
      if (SheetId != other.SheetId) return false;
      if (RangeA1 != other.RangeA1) return false;
      if (ShowGridlines != other.ShowGridlines) return false;
      if (ShowHeaders != other.ShowHeaders) return false;
      // The comparison is bitwise, so two NaNs with the same bits are equal while 0.0 and -0.0
      // differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Zoom, other.Zoom)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that are present.
      int hash = 1;
      if (HasSheetId) hash ^= SheetId.GetHashCode();
      if (HasRangeA1) hash ^= RangeA1.GetHashCode();
      if (HasShowGridlines) hash ^= ShowGridlines.GetHashCode();
      if (HasShowHeaders) hash ^= ShowHeaders.GetHashCode();
      if (HasZoom) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Zoom);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasSheetId) {
        // Each tag is (field number << 3) | wire type. Here 10 is field 1 with wire type 2, a
        // length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(SheetId);
      }
      if (HasRangeA1) {
        output.WriteRawTag(18);
        output.WriteString(RangeA1);
      }
      if (HasShowGridlines) {
        // 24 is field 3 with wire type 0 (varint), and 32 below is field 4 with wire type 0.
        output.WriteRawTag(24);
        output.WriteBool(ShowGridlines);
      }
      if (HasShowHeaders) {
        output.WriteRawTag(32);
        output.WriteBool(ShowHeaders);
      }
      if (HasZoom) {
        // 41 is field 5 with wire type 1, so Zoom goes out as 8 fixed little-endian bytes.
        output.WriteRawTag(41);
        output.WriteDouble(Zoom);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones, whatever their position in the input.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasSheetId) {
        // One byte for the tag, since every field number here is below 16, plus the length prefix
        // and UTF-8 bytes counted by ComputeStringSize.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SheetId);
      }
      if (HasRangeA1) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RangeA1);
      }
      if (HasShowGridlines) {
        // One tag byte plus one varint byte for the boolean.
        size += 1 + 1;
      }
      if (HasShowHeaders) {
        size += 1 + 1;
      }
      if (HasZoom) {
        // One tag byte plus 8 fixed bytes for the double, which matches wire type 1 above.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(WorkbookView other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      if (other.HasSheetId) {
        // Fields present in other overwrite this instance; absent ones are left untouched, so a
        // merge never clears a field.
        SheetId = other.SheetId;
      }
      if (other.HasRangeA1) {
        RangeA1 = other.RangeA1;
      }
      if (other.HasShowGridlines) {
        ShowGridlines = other.ShowGridlines;
      }
      if (other.HasShowHeaders) {
        ShowHeaders = other.ShowHeaders;
      }
      if (other.HasZoom) {
        Zoom = other.Zoom;
      }
      // Combines both unknown field sets so that neither side's unrecognised data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 in the low three bits marks an end group. Returning here leaves the tag for
      // whichever caller is reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any unmatched tag lands here instead of failing, including a known field number sent
            // with an unexpected wire type. For example, tag 16 is field 2 as a varint and does
            // not match case 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a field appears more than once, the setter overwrites, so the last occurrence
            // wins.
            SheetId = input.ReadString();
            break;
          }
          case 18: {
            RangeA1 = input.ReadString();
            break;
          }
          case 24: {
            ShowGridlines = input.ReadBool();
            break;
          }
          case 32: {
            ShowHeaders = input.ReadBool();
            break;
          }
          case 41: {
            Zoom = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class EmbeddedArtifactView : pb::IMessage<EmbeddedArtifactView>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<EmbeddedArtifactView> _parser = new pb::MessageParser<EmbeddedArtifactView>(() => new EmbeddedArtifactView());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means field 1 is absent. Writing and size calculation both test this field directly.
    /// </summary>
    private ArtifactRef artifact_;
    /// <summary>
    /// Null means field 20 is absent.
    /// </summary>
    private ArtifactPreview preview_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmbeddedArtifactView> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Bradavel.Coworker.Artifact.RefReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmbeddedArtifactView() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmbeddedArtifactView(EmbeddedArtifactView other) : this() {
      // Clones the submessages so that later edits to the copy do not reach the source's nested
      // objects.
      artifact_ = other.artifact_ != null ? other.artifact_.Clone() : null;
      preview_ = other.preview_ != null ? other.preview_.Clone() : null;
      switch (other.ViewCase) {
        case ViewOneofCase.Workbook:
          // Going through the setter also sets viewCase_ to Workbook.
          Workbook = other.Workbook.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmbeddedArtifactView Clone() {
      return new EmbeddedArtifactView(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ArtifactRef Artifact {
      get { return artifact_; }
      set {
        artifact_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public WorkbookView Workbook {
      // Returns null unless the active case is Workbook, so the cast on view_ is only attempted
      // when it is valid.
      get { return viewCase_ == ViewOneofCase.Workbook ? (WorkbookView) view_ : null; }
      set {
        view_ = value;
        // Assigning null clears the oneof, setting the case to None.
        viewCase_ = value == null ? ViewOneofCase.None : ViewOneofCase.Workbook;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ArtifactPreview Preview {
      get { return preview_; }
      set {
        preview_ = value;
      }
    }

    /// <summary>
    /// Holds the active oneof member as object; viewCase_ records which cast applies.
    /// </summary>
    private object view_;
    /// <summary>Enum of possible cases for the "view" oneof.</summary>
    public enum ViewOneofCase {
      None = 0,
      /// <summary>
      /// The value 10 equals the field number, and tag 82 is 10 &lt;&lt; 3 | 2.
      /// </summary>
      Workbook = 10,
    }
    private ViewOneofCase viewCase_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ViewOneofCase ViewCase {
      get { return viewCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearView() {
      // Resets both the case and the stored object, so Workbook reads null afterwards.
      viewCase_ = ViewOneofCase.None;
      view_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmbeddedArtifactView);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmbeddedArtifactView other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Artifact, other.Artifact)) return false;
      // When neither side has a workbook, both getters return null and this check passes; the case
      // itself is compared next.
      if (!object.Equals(Workbook, other.Workbook)) return false;
      if (!object.Equals(Preview, other.Preview)) return false;
      if (ViewCase != other.ViewCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (artifact_ != null) hash ^= Artifact.GetHashCode();
      if (viewCase_ == ViewOneofCase.Workbook) hash ^= Workbook.GetHashCode();
      if (preview_ != null) hash ^= Preview.GetHashCode();
      // Mixes in the case number, 10 for Workbook or 0 for None.
      hash ^= (int) viewCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (artifact_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Artifact);
      }
      if (viewCase_ == ViewOneofCase.Workbook) {
        output.WriteRawTag(82);
        output.WriteMessage(Workbook);
      }
      if (preview_ != null) {
        // Field 20 with wire type 2 gives 20 << 3 | 2 = 162. That exceeds 127, so the varint takes
        // two bytes, 162 and 1, on the wire.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Preview);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (artifact_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Artifact);
      }
      if (viewCase_ == ViewOneofCase.Workbook) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Workbook);
      }
      if (preview_ != null) {
        // The tag counts as 2 bytes here, matching the two-byte varint written above.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Preview);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmbeddedArtifactView other) {
      if (other == null) {
        return;
      }
      // The submessage is merged recursively rather than replaced, so fields set only in this
      // instance survive. An empty instance is created first when none exists.
      if (other.artifact_ != null) {
        if (artifact_ == null) {
          Artifact = new global::Bradavel.Coworker.Artifact.ArtifactRef();
        }
        Artifact.MergeFrom(other.Artifact);
      }
      if (other.preview_ != null) {
        if (preview_ == null) {
          Preview = new global::Bradavel.Coworker.Artifact.ArtifactPreview();
        }
        Preview.MergeFrom(other.Preview);
      }
      switch (other.ViewCase) {
        case ViewOneofCase.Workbook:
          // Creates a workbook only if this instance lacks one, then merges other's workbook into
          // it field by field.
          if (Workbook == null) {
            Workbook = new global::Bradavel.Coworker.Artifact.WorkbookView();
          }
          Workbook.MergeFrom(other.Workbook);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the existing Artifact instead of
            // replacing it.
            if (artifact_ == null) {
              Artifact = new global::Bradavel.Coworker.Artifact.ArtifactRef();
            }
            input.ReadMessage(Artifact);
            break;
          }
          case 82: {
            // A fresh builder receives the current workbook first, so repeated field 10 entries
            // accumulate. Assigning it through the setter then sets the case.
            global::Bradavel.Coworker.Artifact.WorkbookView subBuilder = new global::Bradavel.Coworker.Artifact.WorkbookView();
            if (viewCase_ == ViewOneofCase.Workbook) {
              subBuilder.MergeFrom(Workbook);
            }
            input.ReadMessage(subBuilder);
            Workbook = subBuilder;
            break;
          }
          // ReadTag returns the decoded value 162, even though it arrives as two bytes.
          case 162: {
            if (preview_ == null) {
              Preview = new global::Bradavel.Coworker.Artifact.ArtifactPreview();
            }
            input.ReadMessage(Preview);
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
#endregion Designer generated code

/*
 * Holds one group of chart series as a protobuf message: a chart type, a list of Series, optional
 * nested settings messages for data labels and several chart kinds, and a list of unsigned axis
 * IDs. Callers read and set fields through properties. WriteTo then serializes them in
 * field-number order, and CalculateSize returns the byte count that the same field checks produce.
 * Parsing goes through Parser or MergeFrom(CodedInputStream), which loop over wire tags in
 * InternalMergeFrom and keep unrecognized fields in _unknownFields so they are written back out.
 * Clone, Equals and GetHashCode walk the same set of fields, unknown ones included.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Bradavel.Coworker.Pptx {

    /// <summary>
    /// Implementing IBufferMessage lets the protobuf runtime call InternalWriteTo and
    /// InternalMergeFrom directly with ref contexts instead of going through stream wrappers.
    /// </summary>
    public sealed class ChartGroup : pb::IMessage<ChartGroup>, pb::IBufferMessage
    {
      /// <summary>
      /// Shared parser whose factory makes an empty ChartGroup that parsing then fills; one
      /// instance serves all callers.
      /// </summary>
      private static readonly pb::MessageParser<ChartGroup> _parser = new pb::MessageParser<ChartGroup>(() => new ChartGroup());
      /// <summary>
      /// Bytes for tags this type has no case for. It stays null until parsing or merging meets
      /// such a field, so every use below either checks for null or hands it to UnknownFieldSet
      /// helpers.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<ChartGroup> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 16 is this message's position in the message list of the file descriptor built by
        // ChartReflection; reflection and JSON formatting read the fields from that descriptor.
        get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[16]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartGroup() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartGroup(ChartGroup other) : this() {
        // Copies every field so the new message shares no mutable containers with other. The enum
        // is copied by value, and the repeated fields get their own lists via Clone. Each nested
        // options message is cloned only when present, so null stays null.
        type_ = other.type_;
        series_ = other.series_.Clone();
        dataLabels_ = other.dataLabels_ != null ? other.dataLabels_.Clone() : null;
        barOptions_ = other.barOptions_ != null ? other.barOptions_.Clone() : null;
        lineOptions_ = other.lineOptions_ != null ? other.lineOptions_.Clone() : null;
        areaOptions_ = other.areaOptions_ != null ? other.areaOptions_.Clone() : null;
        scatterOptions_ = other.scatterOptions_ != null ? other.scatterOptions_.Clone() : null;
        bubbleOptions_ = other.bubbleOptions_ != null ? other.bubbleOptions_.Clone() : null;
        radarOptions_ = other.radarOptions_ != null ? other.radarOptions_.Clone() : null;
        axisIds_ = other.axisIds_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public ChartGroup Clone() {
        return new ChartGroup(this);
      }

      /// <summary>Field number for the "type" field.</summary>
      public const int TypeFieldNumber = 1;
      /// <summary>
      /// Defaults to Unspecified, the zero value. That value counts as absent, so it is not
      /// written, not hashed, and not merged over an existing type.
      /// </summary>
      private global::Bradavel.Coworker.Pptx.Chart.Types.ChartType type_ = global::Bradavel.Coworker.Pptx.Chart.Types.ChartType.Unspecified;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.Chart.Types.ChartType Type {
        get { return type_; }
        set {
          // No range check: any ChartType value is stored, including numbers with no named member.
          // Setting Unspecified makes the field absent on the wire.
          type_ = value;
        }
      }

      /// <summary>Field number for the "series" field.</summary>
      public const int SeriesFieldNumber = 2;
      /// <summary>
      /// Tag 18 is field 2 shifted left three bits (16) plus wire type 2 for length-delimited data;
      /// each entry is read with Series.Parser.
      /// </summary>
      private static readonly pb::FieldCodec<global::Bradavel.Coworker.Pptx.Series> _repeated_series_codec
          = pb::FieldCodec.ForMessage(18, global::Bradavel.Coworker.Pptx.Series.Parser);
      /// <summary>
      /// Readonly, so callers change the contents through Series but never replace the list or set
      /// it to null. The unguarded calls on series_ below rely on that.
      /// </summary>
      private readonly pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Series> series_ = new pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Series>();
      /// <summary>
      /// Series in this group
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public pbc::RepeatedField<global::Bradavel.Coworker.Pptx.Series> Series {
        get { return series_; }
      }

      /// <summary>Field number for the "data_labels" field.</summary>
      public const int DataLabelsFieldNumber = 3;
      /// <summary>
      /// Null means not set. The same rule holds for every nested options field below, and their
      /// setters accept null, which clears the field.
      /// </summary>
      private global::Bradavel.Coworker.Pptx.DataLabels dataLabels_;
      /// <summary>
      /// Data labels for the group
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.DataLabels DataLabels {
        get { return dataLabels_; }
        set {
          dataLabels_ = value;
        }
      }

      /// <summary>Field number for the "bar_options" field.</summary>
      public const int BarOptionsFieldNumber = 4;
      private global::Bradavel.Coworker.Pptx.BarOptions barOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.BarOptions BarOptions {
        get { return barOptions_; }
        set {
          barOptions_ = value;
        }
      }

      /// <summary>Field number for the "line_options" field.</summary>
      public const int LineOptionsFieldNumber = 5;
      private global::Bradavel.Coworker.Pptx.LineOptions lineOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.LineOptions LineOptions {
        get { return lineOptions_; }
        set {
          lineOptions_ = value;
        }
      }

      /// <summary>Field number for the "area_options" field.</summary>
      public const int AreaOptionsFieldNumber = 6;
      private global::Bradavel.Coworker.Pptx.AreaOptions areaOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.AreaOptions AreaOptions {
        get { return areaOptions_; }
        set {
          areaOptions_ = value;
        }
      }

      /// <summary>Field number for the "scatter_options" field.</summary>
      public const int ScatterOptionsFieldNumber = 8;
      private global::Bradavel.Coworker.Pptx.ScatterOptions scatterOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.ScatterOptions ScatterOptions {
        get { return scatterOptions_; }
        set {
          scatterOptions_ = value;
        }
      }

      /// <summary>Field number for the "bubble_options" field.</summary>
      public const int BubbleOptionsFieldNumber = 9;
      private global::Bradavel.Coworker.Pptx.BubbleOptions bubbleOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.BubbleOptions BubbleOptions {
        get { return bubbleOptions_; }
        set {
          bubbleOptions_ = value;
        }
      }

      /// <summary>Field number for the "radar_options" field.</summary>
      public const int RadarOptionsFieldNumber = 10;
      private global::Bradavel.Coworker.Pptx.RadarOptions radarOptions_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Bradavel.Coworker.Pptx.RadarOptions RadarOptions {
        get { return radarOptions_; }
        set {
          radarOptions_ = value;
        }
      }

      /// <summary>Field number for the "axis_ids" field.</summary>
      public const int AxisIdsFieldNumber = 11;
      /// <summary>
      /// Tag 90 is field 11 with wire type 2, so axis IDs are written packed: one tag and length
      /// prefix followed by all values as varints.
      /// </summary>
      private static readonly pb::FieldCodec<uint> _repeated_axisIds_codec
          = pb::FieldCodec.ForUInt32(90);
      /// <summary>
      /// Readonly like series_, so the list reference is always non-null and only its contents
      /// change.
      /// </summary>
      private readonly pbc::RepeatedField<uint> axisIds_ = new pbc::RepeatedField<uint>();
      /// <summary>
      /// IDs of axes used by this group
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public pbc::RepeatedField<uint> AxisIds {
        get { return axisIds_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        // Returns false for null or any object that is not a ChartGroup, because the as-cast
        // yields null and the typed Equals rejects null.
        return Equals(other as ChartGroup);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(ChartGroup other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Fields are compared in declaration order, and the first difference ends the check.
        // Repeated fields compare element by element in order. Nested messages go through
        // object.Equals, so two nulls count as equal.
        if (Type != other.Type) return false;
        if(!series_.Equals(other.series_)) return false;
        if (!object.Equals(DataLabels, other.DataLabels)) return false;
        if (!object.Equals(BarOptions, other.BarOptions)) return false;
        if (!object.Equals(LineOptions, other.LineOptions)) return false;
        if (!object.Equals(AreaOptions, other.AreaOptions)) return false;
        if (!object.Equals(ScatterOptions, other.ScatterOptions)) return false;
        if (!object.Equals(BubbleOptions, other.BubbleOptions)) return false;
        if (!object.Equals(RadarOptions, other.RadarOptions)) return false;
        if(!axisIds_.Equals(other.axisIds_)) return false;
        // Unknown fields take part in equality, so two messages parsed from bytes with different
        // unrecognized data are unequal even when all named fields match.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        // XORs field hashes into a seed of 1. It skips an Unspecified type and null messages, the
        // cases where Equals also sees both sides as absent, so equal messages hash alike.
        int hash = 1;
        if (Type != global::Bradavel.Coworker.Pptx.Chart.Types.ChartType.Unspecified) hash ^= Type.GetHashCode();
        hash ^= series_.GetHashCode();
        if (dataLabels_ != null) hash ^= DataLabels.GetHashCode();
        if (barOptions_ != null) hash ^= BarOptions.GetHashCode();
        if (lineOptions_ != null) hash ^= LineOptions.GetHashCode();
        if (areaOptions_ != null) hash ^= AreaOptions.GetHashCode();
        if (scatterOptions_ != null) hash ^= ScatterOptions.GetHashCode();
        if (bubbleOptions_ != null) hash ^= BubbleOptions.GetHashCode();
        if (radarOptions_ != null) hash ^= RadarOptions.GetHashCode();
        hash ^= axisIds_.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        // Gives a JSON rendering for diagnostics and logging, not a format to parse back.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        // Passes this message to the stream, which calls InternalWriteTo below through
        // IBufferMessage.
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Fields go out in ascending field number with precomputed one-byte tags: 8 is field 1 as
        // a varint, and 26 through 82 are the nested messages as length-delimited fields. Absent
        // fields are skipped, matching the checks in CalculateSize.
        if (Type != global::Bradavel.Coworker.Pptx.Chart.Types.ChartType.Unspecified) {
          output.WriteRawTag(8);
          output.WriteEnum((int) Type);
        }
        // Writes nothing for an empty list; otherwise each Series gets its own tag 18 and length
        // prefix.
        series_.WriteTo(ref output, _repeated_series_codec);
        if (dataLabels_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(DataLabels);
        }
        if (barOptions_ != null) {
          output.WriteRawTag(34);
          output.WriteMessage(BarOptions);
        }
        if (lineOptions_ != null) {
          output.WriteRawTag(42);
          output.WriteMessage(LineOptions);
        }
        if (areaOptions_ != null) {
          output.WriteRawTag(50);
          output.WriteMessage(AreaOptions);
        }
        if (scatterOptions_ != null) {
          output.WriteRawTag(66);
          output.WriteMessage(ScatterOptions);
        }
        if (bubbleOptions_ != null) {
          output.WriteRawTag(74);
          output.WriteMessage(BubbleOptions);
        }
        if (radarOptions_ != null) {
          output.WriteRawTag(82);
          output.WriteMessage(RadarOptions);
        }
        axisIds_.WriteTo(ref output, _repeated_axisIds_codec);
        // Unknown fields are written last, so re-serializing a parsed message keeps data this type
        // does not recognize.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        // Must count exactly the bytes InternalWriteTo emits, because the runtime uses it for the
        // length prefix when this message is nested in another. Each tag costs one byte because
        // field numbers up to 15 fit in one varint byte. For example, a Type whose numeric value
        // is 3 adds 1 + 1 = 2 bytes.
        int size = 0;
        if (Type != global::Bradavel.Coworker.Pptx.Chart.Types.ChartType.Unspecified) {
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
        }
        size += series_.CalculateSize(_repeated_series_codec);
        if (dataLabels_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(DataLabels);
        }
        if (barOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(BarOptions);
        }
        if (lineOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(LineOptions);
        }
        if (areaOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(AreaOptions);
        }
        if (scatterOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ScatterOptions);
        }
        if (bubbleOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(BubbleOptions);
        }
        if (radarOptions_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RadarOptions);
        }
        // For packed axis IDs this covers the tag, the length prefix and every varint; an empty
        // list adds 0.
        size += axisIds_.CalculateSize(_repeated_axisIds_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(ChartGroup other) {
        // A null source is a no-op rather than an error.
        if (other == null) {
          return;
        }
        // Type is replaced only when the source sets it, so merging from a message with
        // Unspecified keeps the current type.
        if (other.Type != global::Bradavel.Coworker.Pptx.Chart.Types.ChartType.Unspecified) {
          Type = other.Type;
        }
        // Repeated fields append rather than replace: merging a group with two series into one
        // with three leaves five, the existing three first.
        series_.Add(other.series_);
        if (other.dataLabels_ != null) {
          // Nested messages merge field by field into the existing instance, and an empty one is
          // created first when this side has none. Settings already present here survive unless
          // the source sets them.
          if (dataLabels_ == null) {
            DataLabels = new global::Bradavel.Coworker.Pptx.DataLabels();
          }
          DataLabels.MergeFrom(other.DataLabels);
        }
        if (other.barOptions_ != null) {
          if (barOptions_ == null) {
            BarOptions = new global::Bradavel.Coworker.Pptx.BarOptions();
          }
          BarOptions.MergeFrom(other.BarOptions);
        }
        if (other.lineOptions_ != null) {
          if (lineOptions_ == null) {
            LineOptions = new global::Bradavel.Coworker.Pptx.LineOptions();
          }
          LineOptions.MergeFrom(other.LineOptions);
        }
        if (other.areaOptions_ != null) {
          if (areaOptions_ == null) {
            AreaOptions = new global::Bradavel.Coworker.Pptx.AreaOptions();
          }
          AreaOptions.MergeFrom(other.AreaOptions);
        }
        if (other.scatterOptions_ != null) {
          if (scatterOptions_ == null) {
            ScatterOptions = new global::Bradavel.Coworker.Pptx.ScatterOptions();
          }
          ScatterOptions.MergeFrom(other.ScatterOptions);
        }
        if (other.bubbleOptions_ != null) {
          if (bubbleOptions_ == null) {
            BubbleOptions = new global::Bradavel.Coworker.Pptx.BubbleOptions();
          }
          BubbleOptions.MergeFrom(other.BubbleOptions);
        }
        if (other.radarOptions_ != null) {
          if (radarOptions_ == null) {
            RadarOptions = new global::Bradavel.Coworker.Pptx.RadarOptions();
          }
          RadarOptions.MergeFrom(other.RadarOptions);
        }
        // Axis IDs are appended as well, so merging can leave the same ID in the list more than
        // once.
        axisIds_.Add(other.axisIds_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // Reads until the input ends and merges into current values, with the same append and
        // merge rules as MergeFrom(ChartGroup). To get a fresh message, start from an empty
        // instance or use Parser.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop.
        while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are the wire type, and 4 marks an end group. When this
        // message is read inside a group, parsing stops here and the enclosing reader continues.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
            default:
              // Any tag without a case is kept in _unknownFields instead of being rejected. This
              // includes a known field number sent with another wire type, such as 10 for field 1
              // as length-delimited.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              // The raw number is cast without a range check, so enum values this code does not
              // name are kept as numbers.
              Type = (global::Bradavel.Coworker.Pptx.Chart.Types.ChartType) input.ReadEnum();
              break;
            }
            case 18: {
              // Each tag 18 adds one Series, and occurrences accumulate in input order.
              series_.AddEntriesFrom(ref input, _repeated_series_codec);
              break;
            }
            case 26: {
              // If the same message field appears more than once in the input, later occurrences
              // merge into the instance from earlier ones instead of replacing it; the same holds
              // for each nested options case below.
              if (dataLabels_ == null) {
                DataLabels = new global::Bradavel.Coworker.Pptx.DataLabels();
              }
              input.ReadMessage(DataLabels);
              break;
            }
            case 34: {
              if (barOptions_ == null) {
                BarOptions = new global::Bradavel.Coworker.Pptx.BarOptions();
              }
              input.ReadMessage(BarOptions);
              break;
            }
            case 42: {
              if (lineOptions_ == null) {
                LineOptions = new global::Bradavel.Coworker.Pptx.LineOptions();
              }
              input.ReadMessage(LineOptions);
              break;
            }
            case 50: {
              if (areaOptions_ == null) {
                AreaOptions = new global::Bradavel.Coworker.Pptx.AreaOptions();
              }
              input.ReadMessage(AreaOptions);
              break;
            }
            case 66: {
              if (scatterOptions_ == null) {
                ScatterOptions = new global::Bradavel.Coworker.Pptx.ScatterOptions();
              }
              input.ReadMessage(ScatterOptions);
              break;
            }
            case 74: {
              if (bubbleOptions_ == null) {
                BubbleOptions = new global::Bradavel.Coworker.Pptx.BubbleOptions();
              }
              input.ReadMessage(BubbleOptions);
              break;
            }
            case 82: {
              if (radarOptions_ == null) {
                RadarOptions = new global::Bradavel.Coworker.Pptx.RadarOptions();
              }
              input.ReadMessage(RadarOptions);
              break;
            }
            // Axis IDs are accepted both packed (90, wire type 2) and one value per tag (88, field
            // 11 as a varint), so either encoding parses into the same list.
            case 90:
            case 88: {
              axisIds_.AddEntriesFrom(ref input, _repeated_axisIds_codec);
              break;
            }
          }
        }
      }
    }
  }

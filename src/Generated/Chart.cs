/*
 * Two chart message classes that serialize with the Google.Protobuf runtime. ErrorBars holds error
 * bar settings and nests Fill, Line and two NumberDataSource messages for custom plus and minus
 * values; NumberDataSource holds a list of doubles, a formula and a format code. In each class,
 * WriteTo and MergeFrom(CodedInputStream) pass control to InternalWriteTo and InternalMergeFrom,
 * and CalculateSize must add up to exactly the bytes InternalWriteTo writes. Optional scalars
 * track whether they are set, through bits in _hasBits0 or a null string, while the other scalars
 * count as absent when they equal their default. Fields the reader does not recognise go into
 * _unknownFields and are written back out unchanged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace Bradavel.Coworker.Pptx {

  #region Messages
  /// <summary>
  /// Error bar configuration.
  /// </summary>
  public sealed class ErrorBars : pb::IMessage<ErrorBars>, pb::IBufferMessage {

    /// <summary>
    /// One shared parser for all callers; its factory gives each parse a fresh empty ErrorBars, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ErrorBars> _parser = new pb::MessageParser<ErrorBars>(() => new ErrorBars());
    private global::Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags for the optional scalars: bit 1 marks NoEndCap as set and bit 2 marks Value
    /// as set; the two enum fields and the message fields have no bit.
    /// </summary>
    private int _hasBits0;
    private global::Bradavel.Coworker.Pptx.ErrorBarDirection direction_;
    private global::Bradavel.Coworker.Pptx.ErrorBarType type_;
    private global::Bradavel.Coworker.Pptx.ErrorBarValueType valueType_;
    private bool noEndCap_;
    private double value_;
    private global::Bradavel.Coworker.Pptx.Fill fill_;
    private global::Bradavel.Coworker.Pptx.Line stroke_;
    private global::Bradavel.Coworker.Pptx.NumberDataSource plus_;
    private global::Bradavel.Coworker.Pptx.NumberDataSource minus_;
    /// <summary>
    /// Returned by the NoEndCap and Value getters while their presence bit is clear.
    /// </summary>
    private static readonly bool NoEndCapDefaultValue = false;
    private static readonly double ValueDefaultValue = 0D;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ErrorBars> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position in ChartReflection's descriptor list, so the index
      // must keep matching that list.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ErrorBars() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ErrorBars(ErrorBars other) : this() {
      // Copying the bit mask carries over whether NoEndCap and Value were set, not only their
      // values.
      _hasBits0 = other._hasBits0;
      direction_ = other.direction_;
      type_ = other.type_;
      valueType_ = other.valueType_;
      noEndCap_ = other.noEndCap_;
      value_ = other.value_;
      // Nested messages are cloned rather than shared, so later edits to the copy's Fill, Stroke,
      // Plus or Minus leave the source unchanged.
      fill_ = other.fill_ != null ? other.fill_.Clone() : null;
      stroke_ = other.stroke_ != null ? other.stroke_.Clone() : null;
      plus_ = other.plus_ != null ? other.plus_.Clone() : null;
      minus_ = other.minus_ != null ? other.minus_.Clone() : null;
      // Unknown fields are cloned as well, so the copy writes out the same unrecognised data as
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ErrorBars Clone() {
      return new ErrorBars(this);
    }

    ///<summary>
    /// Which side of the point the bar extends to.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ErrorBarDirection Direction {
      get => direction_;
      set => direction_ = value;
    }

    ///<summary>
    /// Which component of the error to use.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ErrorBarType Type {
      get => type_;
      set => type_ = value;
    }

    ///<summary>
    /// How the error magnitude is computed.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.ErrorBarValueType ValueType {
      get => valueType_;
      set => valueType_ = value;
    }

    ///<summary>
    /// Suppress bar end caps.
    /// Default value: false.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool NoEndCap {
      // If the bit is clear, this returns the default even when an earlier value is still stored
      // in noEndCap_, which is how ClearNoEndCap works without touching the field.
      get => (_hasBits0 & 1) != 0 ? noEndCap_ : NoEndCapDefaultValue;
      set {
        // Any assignment marks the field present, including false, so an explicit false is still
        // written with tag 32.
        _hasBits0 |= 1;
        noEndCap_ = value;
      }
    }

    ///<summary>
    /// Indicates whether the "NoEndCap" value exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasNoEndCap => (_hasBits0 & 1) != 0;

    ///<summary>
    /// Clears the value of the "NoEndCap" field if it exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearNoEndCap() {
      // Only clears the flag; the old value stays in noEndCap_ but can no longer be read or
      // written out.
      _hasBits0 &= ~1;
    }

    ///<summary>
    /// Numeric error value.
    /// Default value: 0.0.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double Value {
      // Same presence scheme as NoEndCap, using bit 2: an explicit 0.0 is written, while an unset
      // Value reads as 0.0 and is skipped.
      get => (_hasBits0 & 2) != 0 ? value_ : ValueDefaultValue;
      set {
        _hasBits0 |= 2;
        value_ = value;
      }
    }

    ///<summary>
    /// Indicates whether the "Value" value exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasValue => (_hasBits0 & 2) != 0;

    ///<summary>
    /// Clears the value of the "Value" field if it exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearValue() {
      _hasBits0 &= ~2;
    }

    ///<summary>
    /// Fill applied to the error bar lines themselves.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Fill Fill {
      get => fill_;
      set => fill_ = value;
    }

    ///<summary>
    /// Line stroke applied to the error bar lines.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.Line Stroke {
      get => stroke_;
      set => stroke_ = value;
    }

    ///<summary>
    /// Positive-error values as a separate NumberDataSource.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.NumberDataSource Plus {
      get => plus_;
      set => plus_ = value;
    }

    ///<summary>
    /// Negative-error counterpart to plus.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Pptx.NumberDataSource Minus {
      get => minus_;
      set => minus_ = value;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A null or a value of another type turns into null through the as cast, and the typed
      // overload then returns false.
      return Equals(other as ErrorBars);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ErrorBars other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The enums are compared by value, so an unset Direction and one explicitly set to
      // Unspecified count as equal.
      if (Direction != other.Direction) return false;
      if (Type != other.Type) return false;
      if (ValueType != other.ValueType) return false;
      // Goes through the getters, so a cleared flag and an explicit false count as the same value
      // here.
      if (NoEndCap != other.NoEndCap) return false;
      // Compares the raw bit patterns of the doubles, so NaN equals NaN but 0.0 and -0.0 differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Value, other.Value)) return false;
      // object.Equals treats two nulls as equal and a null against a non-null as different, then
      // defers to the nested message's own Equals.
      if (!object.Equals(Fill, other.Fill)) return false;
      if (!object.Equals(Stroke, other.Stroke)) return false;
      if (!object.Equals(Plus, other.Plus)) return false;
      if (!object.Equals(Minus, other.Minus)) return false;
      // Unknown fields take part in equality, so two messages with the same known values can still
      // differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Each field is folded in with XOR only when it would be written, which follows the same
      // presence checks as InternalWriteTo.
      int hash = 1;
      if (Direction != global::Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified) hash ^= Direction.GetHashCode();
      // For Type the skipped value is Both, not Unspecified; Both is the value that is never
      // hashed, written or merged.
      if (Type != global::Bradavel.Coworker.Pptx.ErrorBarType.Both) hash ^= Type.GetHashCode();
      if (ValueType != global::Bradavel.Coworker.Pptx.ErrorBarValueType.Unspecified) hash ^= ValueType.GetHashCode();
      if (HasNoEndCap) hash ^= NoEndCap.GetHashCode();
      if (HasValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Value);
      if (fill_ != null) hash ^= Fill.GetHashCode();
      if (stroke_ != null) hash ^= Stroke.GetHashCode();
      if (plus_ != null) hash ^= Plus.GetHashCode();
      if (minus_ != null) hash ^= Minus.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON text of the message for logs and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The runtime calls InternalWriteTo below through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left by three, ORed with the wire type: 8 is field 1
      // as a varint, and 16, 24 and 32 are fields 2 to 4 in the same way.
      if (Direction != global::Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Direction);
      }
      // Type left at Both produces no bytes, and a reader that never sees field 2 keeps its own
      // Type.
      if (Type != global::Bradavel.Coworker.Pptx.ErrorBarType.Both) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (ValueType != global::Bradavel.Coworker.Pptx.ErrorBarValueType.Unspecified) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ValueType);
      }
      if (HasNoEndCap) {
        output.WriteRawTag(32);
        output.WriteBool(NoEndCap);
      }
      if (HasValue) {
        // Tag 41 is field 5 with wire type 1, meaning a fixed 8-byte value: (5 << 3) | 1 = 41.
        output.WriteRawTag(41);
        output.WriteDouble(Value);
      }
      // Tags 50, 58, 66 and 74 are fields 6 to 9 with wire type 2, meaning length-prefixed;
      // WriteMessage writes the nested size before the nested bytes.
      if (fill_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Fill);
      }
      if (stroke_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Stroke);
      }
      if (plus_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Plus);
      }
      if (minus_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Minus);
      }
      // Unknown fields go out last, after all known fields in ascending field number.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // The size must match InternalWriteTo exactly, since the runtime can use it to size the
      // output buffer and the length prefix of a nested message.
      int size = 0;
      if (Direction != global::Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      }
      if (Type != global::Bradavel.Coworker.Pptx.ErrorBarType.Both) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (ValueType != global::Bradavel.Coworker.Pptx.ErrorBarValueType.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ValueType);
      }
      if (HasNoEndCap) {
        // One tag byte plus one byte for the bool varint.
        size += 1 + 1;
      }
      if (HasValue) {
        // One tag byte plus eight bytes for the fixed64 double.
        size += 1 + 8;
      }
      if (fill_ != null) {
        // The added 1 is the tag byte; ComputeMessageSize counts both the length prefix and the
        // nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fill);
      }
      if (stroke_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stroke);
      }
      if (plus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Plus);
      }
      if (minus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Minus);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ErrorBars other) {
      // Merging a null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // An enum equal to its skipped value in other does not overwrite this one, so a merge can
      // never reset a field back to its default.
      if (other.Direction != global::Bradavel.Coworker.Pptx.ErrorBarDirection.Unspecified) {
        Direction = other.Direction;
      }
      // Type is only copied when it differs from Both, following the same skip rule as writing.
      if (other.Type != global::Bradavel.Coworker.Pptx.ErrorBarType.Both) {
        Type = other.Type;
      }
      if (other.ValueType != global::Bradavel.Coworker.Pptx.ErrorBarValueType.Unspecified) {
        ValueType = other.ValueType;
      }
      // Optional scalars are copied only when other has them marked present; copying through the
      // setter also sets the presence bit here.
      if (other.HasNoEndCap) {
        NoEndCap = other.NoEndCap;
      }
      if (other.HasValue) {
        Value = other.Value;
      }
      // A nested message is merged into this one field by field rather than replaced; if this side
      // has none, an empty one is created first so the merge has a target.
      if (other.fill_ != null) {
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
      if (other.plus_ != null) {
        if (plus_ == null) {
          Plus = new global::Bradavel.Coworker.Pptx.NumberDataSource();
        }
        Plus.MergeFrom(other.Plus);
      }
      if (other.minus_ != null) {
        if (minus_ == null) {
          Minus = new global::Bradavel.Coworker.Pptx.NumberDataSource();
        }
        Minus.MergeFrom(other.Minus);
      }
      // Unknown fields from other are added to this message's set, which is created if it was
      // null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The runtime calls InternalMergeFrom below; fields read there overwrite or merge into what
      // this message already holds.
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so reading stops there and leaves the remaining
      // bytes to the caller.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags, including known field numbers seen with another wire type, are
            // kept in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Direction = (global::Bradavel.Coworker.Pptx.ErrorBarDirection) input.ReadEnum();
            break;
          }
          case 16: {
            // The raw number is cast straight to the enum, so a number outside the declared values
            // is kept as-is and written back unchanged.
            Type = (global::Bradavel.Coworker.Pptx.ErrorBarType) input.ReadEnum();
            break;
          }
          case 24: {
            ValueType = (global::Bradavel.Coworker.Pptx.ErrorBarValueType) input.ReadEnum();
            break;
          }
          case 32: {
            NoEndCap = input.ReadBool();
            break;
          }
          // If a field shows up more than once in the input, the last value read wins, as with any
          // scalar here.
          case 41: {
            Value = input.ReadDouble();
            break;
          }
          // A second occurrence of field 6 merges into the Fill already read instead of replacing
          // it.
          case 50: {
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
          case 66: {
            if (plus_ == null) {
              Plus = new global::Bradavel.Coworker.Pptx.NumberDataSource();
            }
            input.ReadMessage(Plus);
            break;
          }
          case 74: {
            if (minus_ == null) {
              Minus = new global::Bradavel.Coworker.Pptx.NumberDataSource();
            }
            input.ReadMessage(Minus);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Numeric data source: cached values, a formula and a format code.
  /// </summary>
  public sealed class NumberDataSource : pb::IMessage<NumberDataSource>, pb::IBufferMessage {

    /// <summary>
    /// Shared parser whose factory returns a new NumberDataSource for each parse.
    /// </summary>
    private static readonly pb::MessageParser<NumberDataSource> _parser = new pb::MessageParser<NumberDataSource>(() => new NumberDataSource());
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the list is written packed: one tag, one length, then
    /// eight bytes per double. For three values that is 1 + 1 + 24 = 26 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_values_codec = pb::FieldCodec.ForDouble(10);
    private global::Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>
    /// The list is readonly and never null; an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<double> values_ = new pbc::RepeatedField<double>();
    /// <summary>
    /// Formula has no presence flag: an empty string means absent and is neither written nor
    /// merged.
    /// </summary>
    private string formula_ = "";
    /// <summary>
    /// Null here means unset; unlike Formula, an explicit empty string counts as present and is
    /// written.
    /// </summary>
    private string valuesFormatCode_;
    private static readonly string ValuesFormatCodeDefaultValue = "";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<NumberDataSource> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 21 in ChartReflection's descriptor list; it must match that list just like
      // ErrorBars at position 20.
      get { return global::Bradavel.Coworker.Pptx.ChartReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NumberDataSource() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NumberDataSource(NumberDataSource other) : this() {
      // The value list is cloned so the copy and the source can grow independently.
      values_ = other.values_.Clone();
      formula_ = other.formula_;
      valuesFormatCode_ = other.valuesFormatCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public NumberDataSource Clone() {
      return new NumberDataSource(this);
    }

    ///<summary>
    /// Cached numeric values, repeated for each data point.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<double> Values => values_;

    ///<summary>
    /// Default value: "".
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Formula {
      get => formula_;
      // Assigning null throws ArgumentNullException; use an empty string to mark it absent.
      set => formula_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }

    ///<summary>
    /// Default value: "".
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ValuesFormatCode {
      // Reads as an empty string while unset, so HasValuesFormatCode is the only way to tell unset
      // from empty.
      get => valuesFormatCode_ ?? ValuesFormatCodeDefaultValue;
      // Null is rejected here too; ClearValuesFormatCode is the way back to the unset state.
      set => valuesFormatCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }

    ///<summary>
    /// Indicates whether the "ValuesFormatCode" value exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasValuesFormatCode => valuesFormatCode_ != null;

    ///<summary>
    /// Clears the value of the "ValuesFormatCode" field if it exists.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearValuesFormatCode() {
      // Sets the field back to null, so it is skipped by writing, merging, hashing and the
      // presence check.
      valuesFormatCode_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as NumberDataSource);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(NumberDataSource other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal only if they have the same length and the same values in the same order.
      if(!values_.Equals(other.values_)) return false;
      if (Formula != other.Formula) return false;
      if (ValuesFormatCode != other.ValuesFormatCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list is always hashed, even when it is empty.
      hash ^= values_.GetHashCode();
      if (Formula.Length != 0) hash ^= Formula.GetHashCode();
      if (HasValuesFormatCode) hash ^= ValuesFormatCode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // WriteTo on the repeated field uses the packed codec and writes nothing for an empty list.
      values_.WriteTo(ref output, _repeated_values_codec);
      if (Formula.Length != 0) {
        // Tag 18 is field 2, length-prefixed: (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteString(Formula);
      }
      // Tag 26 is field 3. An empty but present code still costs two bytes, the tag plus a zero
      // length.
      if (HasValuesFormatCode) {
        output.WriteRawTag(26);
        output.WriteString(ValuesFormatCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Uses the same codec as writing, so the packed tag, length and 8 bytes per value are
      // counted the same way.
      size += values_.CalculateSize(_repeated_values_codec);
      if (Formula.Length != 0) {
        // One tag byte plus the string's varint length and UTF-8 bytes; "0.00" comes to 1 + 1 + 4
        // = 6.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Formula);
      }
      if (HasValuesFormatCode) {
        // Counted whenever the flag is present, matching the write even for an empty string.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValuesFormatCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(NumberDataSource other) {
      if (other == null) {
        return;
      }
      // Values from other are appended after the existing ones, not substituted, so merging a
      // two-value list into a three-value list gives five.
      values_.Add(other.values_);
      // An empty Formula in other leaves this one's Formula unchanged.
      if (other.Formula.Length != 0) {
        Formula = other.Formula;
      }
      // A present ValuesFormatCode in other, even an empty one, replaces this one and marks it
      // present.
      if (other.HasValuesFormatCode) {
        ValuesFormatCode = other.ValuesFormatCode;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
          // Both tags are field 1: 9 is a single unpacked fixed64 double and 10 is a packed block,
          // so input written either way is accepted and added to the list.
          case 9:
          case 10: {
            values_.AddEntriesFrom(ref input, _repeated_values_codec);
            break;
          }
          case 18: {
            // ReadString decodes UTF-8 bytes; a later occurrence of field 2 overwrites an earlier
            // one.
            Formula = input.ReadString();
            break;
          }
          case 26: {
            // Reading sets the field present through the setter, even when the string read is
            // empty.
            ValuesFormatCode = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

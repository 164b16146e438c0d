/*
 * Represents one date-group filter item as a protocol buffers message with a grouping enum and six
 * optional int32 parts (Year, Month, Day, Hour, Minute, Second), numbered as fields 1 to 7. Each
 * field's presence is one bit of _hasBits0, from 1 for DateTimeGrouping up to 64 for Second. Every
 * getter, Has property, Clear method, writer, sizer, hasher and merger tests that field's own bit.
 * Writing runs WriteTo → InternalWriteTo in field-number order, and reading runs Parser or
 * MergeFrom(CodedInputStream) → InternalMergeFrom. CalculateSize mirrors InternalWriteTo so the
 * byte counts match, and values are stored as given without any check that they form a real date
 * or time.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
namespace Bradavel.Coworker.Xlsx {

  public sealed class DateGroupItem : pb::IMessage<DateGroupItem>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty item for each parse; InternalMergeFrom then
    /// fills in the fields.
    /// </summary>
    private static readonly pb::MessageParser<DateGroupItem> _parser = new pb::MessageParser<DateGroupItem>(() => new DateGroupItem());
    /// <summary>
    /// Holds fields with unrecognized tags so they are written back unchanged; it stays null until
    /// one is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence flags for all seven fields: 1 DateTimeGrouping, 2 Year, 4 Month, 8 Day, 16 Hour, 32
    /// Minute, 64 Second. A set bit means the field is written and merged even when its value is 0.
    /// </summary>
    private int _hasBits0;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<DateGroupItem> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the schema descriptor's list of message types; it must match this message's
      // position there.
      get { return global::Bradavel.Coworker.Xlsx.SpreadsheetReflection.Descriptor.MessageTypes[69]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DateGroupItem() {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DateGroupItem(DateGroupItem other) : this() {
      // Copying the whole bitset at once carries over which of the seven fields were set, so the
      // Has checks on the copy match the source.
      _hasBits0 = other._hasBits0;
      dateTimeGrouping_ = other.dateTimeGrouping_;
      year_ = other.year_;
      month_ = other.month_;
      day_ = other.day_;
      hour_ = other.hour_;
      minute_ = other.minute_;
      second_ = other.second_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DateGroupItem Clone() {
      return new DateGroupItem(this);
    }

    /// <summary>Field number for the "dateTimeGrouping" field.</summary>
    public const int DateTimeGroupingFieldNumber = 1;
    private static readonly global::Bradavel.Coworker.Xlsx.DateTimeGrouping DateTimeGroupingDefaultValue = global::Bradavel.Coworker.Xlsx.DateTimeGrouping.Unspecified;

    private global::Bradavel.Coworker.Xlsx.DateTimeGrouping dateTimeGrouping_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Bradavel.Coworker.Xlsx.DateTimeGrouping DateTimeGrouping {
      // Reads dateTimeGrouping_ only while bit 1 is set; otherwise the Unspecified default is
      // returned.
      get { if ((_hasBits0 & 1) != 0) { return dateTimeGrouping_; } else { return DateTimeGroupingDefaultValue; } }
      set {
        // Setting marks the field present even when the value is Unspecified, and the field is
        // then written out.
        _hasBits0 |= 1;
        dateTimeGrouping_ = value;
      }
    }
    /// <summary>Gets whether the "dateTimeGrouping" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasDateTimeGrouping {
      get { return (_hasBits0 & 1) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearDateTimeGrouping() {
      // Clears bit 1 only; the stored enum stays behind but the getter hides it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "year" field.</summary>
    public const int YearFieldNumber = 2;
    /// <summary>
    /// Each int part falls back to 0 when unset, so a getter result of 0 can mean either unset or
    /// set to 0; the matching Has property tells them apart.
    /// </summary>
    private static readonly int YearDefaultValue = 0;

    private int year_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Year {
      get { if ((_hasBits0 & 2) != 0) { return year_; } else { return YearDefaultValue; } }
      set {
        _hasBits0 |= 2;
        // There is no range check, so negative values and values outside the calendar are stored
        // and written as given.
        year_ = value;
      }
    }
    /// <summary>Gets whether the "year" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasYear {
      get { return (_hasBits0 & 2) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearYear() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "month" field.</summary>
    public const int MonthFieldNumber = 3;
    private static readonly int MonthDefaultValue = 0;

    private int month_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Month {
      // Month follows the same pattern with bit 4, and values such as 0 or 13 are stored
      // unchanged.
      get { if ((_hasBits0 & 4) != 0) { return month_; } else { return MonthDefaultValue; } }
      set {
        _hasBits0 |= 4;
        month_ = value;
      }
    }
    /// <summary>Gets whether the "month" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasMonth {
      get { return (_hasBits0 & 4) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearMonth() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "day" field.</summary>
    public const int DayFieldNumber = 4;
    private static readonly int DayDefaultValue = 0;

    private int day_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Day {
      // Day (bit 8), Hour (bit 16), Minute (bit 32) and Second (bit 64) follow the same get, set
      // and clear pattern, and each touches only its own bit.
      get { if ((_hasBits0 & 8) != 0) { return day_; } else { return DayDefaultValue; } }
      set {
        _hasBits0 |= 8;
        day_ = value;
      }
    }
    /// <summary>Gets whether the "day" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasDay {
      get { return (_hasBits0 & 8) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearDay() {
      // Each Clear masks out a single bit, so clearing Day leaves Year, Month and the other parts
      // as they were.
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "hour" field.</summary>
    public const int HourFieldNumber = 5;
    private static readonly int HourDefaultValue = 0;

    private int hour_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Hour {
      get { if ((_hasBits0 & 16) != 0) { return hour_; } else { return HourDefaultValue; } }
      set {
        _hasBits0 |= 16;
        hour_ = value;
      }
    }
    /// <summary>Gets whether the "hour" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasHour {
      get { return (_hasBits0 & 16) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearHour() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "minute" field.</summary>
    public const int MinuteFieldNumber = 6;
    private static readonly int MinuteDefaultValue = 0;

    private int minute_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Minute {
      get { if ((_hasBits0 & 32) != 0) { return minute_; } else { return MinuteDefaultValue; } }
      set {
        _hasBits0 |= 32;
        minute_ = value;
      }
    }
    /// <summary>Gets whether the "minute" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasMinute {
      get { return (_hasBits0 & 32) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearMinute() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "second" field.</summary>
    public const int SecondFieldNumber = 7;
    private static readonly int SecondDefaultValue = 0;

    private int second_;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Second {
      get { if ((_hasBits0 & 64) != 0) { return second_; } else { return SecondDefaultValue; } }
      set {
        _hasBits0 |= 64;
        second_ = value;
      }
    }
    /// <summary>Gets whether the "second" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasSecond {
      get { return (_hasBits0 & 64) != 0; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearSecond() {
      _hasBits0 &= ~64;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DateGroupItem);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(DateGroupItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality goes through the getters, so an unset part equals one explicitly set to 0. All
      // seven known fields must match before the unknown fields are compared.
      if (DateTimeGrouping != other.DateTimeGrouping) return false;
      if (Year != other.Year) return false;
      if (Month != other.Month) return false;
      if (Day != other.Day) return false;
      if (Hour != other.Hour) return false;
      if (Minute != other.Minute) return false;
      if (Second != other.Second) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields whose bit is set are mixed in, by XOR, starting from 1.
      if (HasDateTimeGrouping) hash ^= DateTimeGrouping.GetHashCode();
      if (HasYear) hash ^= Year.GetHashCode();
      if (HasMonth) hash ^= Month.GetHashCode();
      if (HasDay) hash ^= Day.GetHashCode();
      if (HasHour) hash ^= Hour.GetHashCode();
      if (HasMinute) hash ^= Minute.GetHashCode();
      if (HasSecond) hash ^= Second.GetHashCode();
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
      if (HasDateTimeGrouping) {
        // Each tag is the field number shifted left by 3 with varint wire type 0, giving 8, 16,
        // 24, 32, 40, 48 and 56 for fields 1 through 7. All of them are below 128, so each tag
        // takes one byte.
        output.WriteRawTag(8);
        output.WriteEnum((int) DateTimeGrouping);
      }
      if (HasYear) {
        output.WriteRawTag(16);
        // WriteInt32 sign-extends negative values, so a negative part takes 10 bytes on the wire.
        output.WriteInt32(Year);
      }
      if (HasMonth) {
        output.WriteRawTag(24);
        output.WriteInt32(Month);
      }
      if (HasDay) {
        output.WriteRawTag(32);
        output.WriteInt32(Day);
      }
      if (HasHour) {
        output.WriteRawTag(40);
        output.WriteInt32(Hour);
      }
      if (HasMinute) {
        output.WriteRawTag(48);
        output.WriteInt32(Minute);
      }
      if (HasSecond) {
        output.WriteRawTag(56);
        output.WriteInt32(Second);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasDateTimeGrouping) {
        // Each present field costs one tag byte plus the varint size of its value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DateTimeGrouping);
      }
      if (HasYear) {
        // Worked example: Year 300 needs two varint bytes, because 300 lies between 128 and 16383,
        // so it adds 1 + 2 = 3. Month 12 adds 1 + 1 = 2, and a negative Day adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Year);
      }
      if (HasMonth) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Month);
      }
      if (HasDay) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      }
      if (HasHour) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hour);
      }
      if (HasMinute) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minute);
      }
      if (HasSecond) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(DateGroupItem other) {
      if (other == null) {
        return;
      }
      // Each part is copied only when it is set on other, so merging an item that has only Hour
      // set changes only this item's Hour.
      if (other.HasDateTimeGrouping) {
        DateTimeGrouping = other.DateTimeGrouping;
      }
      if (other.HasYear) {
        Year = other.Year;
      }
      if (other.HasMonth) {
        Month = other.Month;
      }
      if (other.HasDay) {
        Day = other.Day;
      }
      if (other.HasHour) {
        Hour = other.Hour;
      }
      if (other.HasMinute) {
        Minute = other.Minute;
      }
      if (other.HasSecond) {
        Second = other.Second;
      }
      // Unknown fields from both items are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input or of the enclosing length limit.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are preserved in _unknownFields rather than dropped. This includes
            // a known field number arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The enum is cast from the raw int without checking that it names a member.
            DateTimeGrouping = (global::Bradavel.Coworker.Xlsx.DateTimeGrouping) input.ReadEnum();
            break;
          }
          case 16: {
            // Negative parts written by WriteInt32 as 10-byte varints read back unchanged here.
            Year = input.ReadInt32();
            break;
          }
          case 24: {
            Month = input.ReadInt32();
            break;
          }
          case 32: {
            Day = input.ReadInt32();
            break;
          }
          case 40: {
            Hour = input.ReadInt32();
            break;
          }
          case 48: {
            Minute = input.ReadInt32();
            break;
          }
          case 56: {
            // A repeated tag overwrites the earlier value, so the last Second on the wire wins.
            Second = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

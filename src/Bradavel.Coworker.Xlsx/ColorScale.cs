namespace Bradavel.Coworker.Xlsx;
using System.CodeDom.Compiler;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Bradavel.Coworker.Pptx;

// <summary>
// Visualize cell values using fill: data bars, color scales, and icon sets.
// </summary>
public sealed class ColorScale : IMessage<ColorScale>, IBufferMessage
{
    private static readonly MessageParser<ColorScale> _parser = new MessageParser<ColorScale>(() => new ColorScale());

    private static readonly FieldCodec<Cfvo> _repeated_cfvos_codec = FieldCodec.ForMessage(10u, Cfvo.Parser);

    private static readonly FieldCodec<Pptx.Color> _repeated_colors_codec = FieldCodec.ForMessage(18u, Pptx.Color.Parser);

    private UnknownFieldSet _unknownFields;

    private readonly RepeatedField<Cfvo> cfvos_ = new RepeatedField<Cfvo>();

    private readonly RepeatedField<Pptx.Color> colors_ = new RepeatedField<Pptx.Color>();

    [GeneratedCode("protoc", null)]
    public static MessageParser<ColorScale> Parser
    {
      get { return _parser; }
    }

    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor
    {
      get { return SpreadsheetReflection.Descriptor.MessageTypes[61]; }
    }

    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [GeneratedCode("protoc", null)]
    public ColorScale()
    {
    }

    [GeneratedCode("protoc", null)]
    public ColorScale(ColorScale other) : this()
    {
      cfvos_ = other.cfvos_.Clone();
      colors_ = other.colors_.Clone();
      _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public ColorScale Clone()
    {
      return new ColorScale(this);
    }

    [GeneratedCode("protoc", null)]
    public RepeatedField<Cfvo> Cfvos
    {
      get { return cfvos_; }
    }

    // <summary>
    // One stop per color.
    // </summary>
    [GeneratedCode("protoc", null)]
    public RepeatedField<Pptx.Color> Colors
    {
      get { return colors_; }
    }

    [GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
      return Equals(other as ColorScale);
    }

    [GeneratedCode("protoc", null)]
    public bool Equals(ColorScale other)
    {
      if (ReferenceEquals(other, null))
      {
        return false;
      }
      if (ReferenceEquals(other, this))
      {
        return true;
      }
      if (!cfvos_.Equals(other.cfvos_)) return false;
      if (!colors_.Equals(other.colors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
      int hash = 1;
      hash ^= cfvos_.GetHashCode();
      hash ^= colors_.GetHashCode();
      if (_unknownFields != null)
      {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [GeneratedCode("protoc", null)]
    public override string ToString()
    {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
      output.WriteRawMessage(this);
    }

    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
      cfvos_.WriteTo(ref output, _repeated_cfvos_codec);
      colors_.WriteTo(ref output, _repeated_colors_codec);
      if (_unknownFields != null)
      {
        _unknownFields.WriteTo(ref output);
      }
    }

    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
      int size = 0;
      size += cfvos_.CalculateSize(_repeated_cfvos_codec);
      size += colors_.CalculateSize(_repeated_colors_codec);
      if (_unknownFields != null)
      {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(ColorScale other)
    {
      if (other == null)
      {
        return;
      }
      cfvos_.Add(other.cfvos_);
      colors_.Add(other.colors_);
      _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
      input.ReadRawMessage(this);
    }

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
            cfvos_.AddEntriesFrom(ref input, _repeated_cfvos_codec);
            break;
          case 18:
            colors_.AddEntriesFrom(ref input, _repeated_colors_codec);
            break;
          default:
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }
}

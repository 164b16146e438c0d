/*
 * Checks that the generated spreadsheet schema loads with Workbook as its first message, that
 * every message class in the Xlsx namespace has a descriptor of the same name whose fields can all
 * be read on a new instance, and that the docx Artifact message's workbook field uses this same
 * Workbook descriptor.
 */
using Bradavel.Coworker.Xlsx;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;

public class XlsxSchemaTests
{
    [Fact]
    public void SpreadsheetDescriptorBuilds()
    {
        var file = SpreadsheetReflection.Descriptor;
        Assert.Equal("oaiproto/coworker/xlsx/spreadsheet.proto", file.Name);
        Assert.Equal("Workbook", file.MessageTypes[0].Name);
    }

    [Fact]
    public void EachXlsxMessageHasItsOwnDescriptor()
    {
        var types = typeof(SpreadsheetReflection).Assembly.GetTypes()
            .Where(t => t.Namespace == "Bradavel.Coworker.Xlsx" && typeof(IMessage).IsAssignableFrom(t)).ToList();
        // MessageTypes lists only top-level messages, so this count assumes no nested message
        // classes in the namespace.
        Assert.Equal(SpreadsheetReflection.Descriptor.MessageTypes.Count, types.Count);
        foreach (var t in types)
        {
            var d = (MessageDescriptor)t.GetProperty("Descriptor")!.GetValue(null)!;
            Assert.Equal(t.Name, d.Name);
            var message = (IMessage)Activator.CreateInstance(t)!;
            foreach (var f in d.Fields.InDeclarationOrder())
                f.Accessor.GetValue(message);
        }
    }

    [Fact]
    public void DocxDescriptorUsesWorkbook()
    {
        var artifact = Bradavel.Coworker.Docx.DocumentReflection.Descriptor.FindTypeByName<MessageDescriptor>("Artifact");
        Assert.Same(Workbook.Descriptor, artifact.FindFieldByName("workbook").MessageType);
    }
}

/*
 * Uses reflection to check the generated protobuf code in four namespaces. Types are found in the
 * assembly holding PresentationReflection and passed to xUnit theories by full name through
 * MemberData, so each class is its own test case. Each *Reflection holder must build its
 * FileDescriptor with CLR types bound. Each message class must match its descriptor, have an
 * accessor for every field, and serialize an empty instance to exactly CalculateSize bytes.
 */
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;

public class ProtoSchemaTests
{
    static readonly string[] Namespaces =
        { "Bradavel.Coworker.Pptx", "Bradavel.Coworker.Docx", "Bradavel.Coworker.Artifact", "Bradavel.Coworker.Bundle" };

    static IEnumerable<Type> SchemaTypes() =>
        typeof(Bradavel.Coworker.Pptx.PresentationReflection).Assembly.GetTypes()
            .Where(t => Namespaces.Contains(t.Namespace));

    public static IEnumerable<object[]> ReflectionClasses() =>
        SchemaTypes().Where(t => t.IsAbstract && t.IsSealed && t.Name.EndsWith("Reflection")).Select(t => new object[] { t.FullName! });

    public static IEnumerable<object[]> MessageClasses() =>
        SchemaTypes().Where(t => typeof(IMessage).IsAssignableFrom(t)).Select(t => new object[] { t.FullName! });

    /// <summary>
    /// Single also shows that full names are unique among the schema types.
    /// </summary>
    static Type Find(string name) => SchemaTypes().Single(t => t.FullName == name);

    [Theory]
    [MemberData(nameof(ReflectionClasses))]
    public void FileDescriptorBuilds(string name)
    {
        // Descriptor is a static property on the holder class.
        var file = (FileDescriptor)Find(name).GetProperty("Descriptor")!.GetValue(null)!;
        Assert.NotNull(file);
        Assert.All(file.MessageTypes, m => Assert.NotNull(m.ClrType));
    }

    [Theory]
    [MemberData(nameof(MessageClasses))]
    public void MessageClassMatchesItsDescriptor(string name)
    {
        var type = Find(name);
        var descriptor = (MessageDescriptor)type.GetProperty("Descriptor", BindingFlags.Public | BindingFlags.Static)!.GetValue(null)!;
        Assert.Equal(type.Name, descriptor.Name);
        Assert.Equal(type, descriptor.ClrType);
        Assert.All(descriptor.Fields.InDeclarationOrder(), f => Assert.NotNull(f.Accessor));
        var message = (IMessage)Activator.CreateInstance(type)!;
        Assert.Equal(message.CalculateSize(), message.ToByteArray().Length);
    }
}

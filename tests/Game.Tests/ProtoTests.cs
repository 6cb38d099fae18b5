/*
 * Checks that every message and enum in both protobuf descriptors maps to a CLR type of the same
 * name, and that a new instance of each message reports that very descriptor.
 */
using System.Linq;
using GameProto;
using Google.Protobuf;
using Xunit;

public class ProtoTests
{
	[Fact]
	public void BothDescriptorsJoinEveryMessageToItsClass()
	{
		foreach (var file in new[] { GameDataReflection.Descriptor, NetworkReflection.Descriptor })
		{
			Assert.NotEmpty(file.MessageTypes);
			foreach (var message in file.MessageTypes)
			{
				Assert.NotNull(message.ClrType);
				Assert.Equal(message.Name, message.ClrType.Name);
				var instance = (IMessage)System.Activator.CreateInstance(message.ClrType);
				Assert.Same(message, instance.Descriptor);
			}
			foreach (var e in file.EnumTypes)
				Assert.Equal(e.Name, e.ClrType.Name);
		}
	}
}

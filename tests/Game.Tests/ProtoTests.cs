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

	[Fact]
	public void LoginDataWithNestedAndRepeatedFieldsComesBackEqual()
	{
		var camp = new Camp_data { Star = 3, Score = 120, MapSize = new Map_size { Width = 8, Height = 6 } };
		camp.Grid.Add(new Grid_data { Coord = new Coord { X = 1, Y = 2 }, State = Grid_state.UnlockAndCured });
		camp.TaskData.Add(new Task_data { Id = 7, FinishCount = 2 });
		var data = new Login_data
		{
			AllianceId = 5,
			GameData = new Game_data { CampData = camp, LimitMoney = 500, TutorialData = "{\"VERSION\":1}" },
			EssentialData = new Essential_data { Coin = 100, Stone = 50, Diamond = 20, Level = 2 },
			PlayerData = new Player_data { Name = "Guest", Icon = 1, VipLevel = 1 },
		};
		data.GameData.MonsterList.Add(new Monster_id_data { MonsterId = 30001 });
		var back = Login_data.Parser.ParseFrom(data.ToByteArray());
		Assert.Equal(data, back);
		Assert.Equal(2u, back.GameData.CampData.Grid[0].Coord.Y);
		Assert.Equal("Guest", back.PlayerData.Name);

		var response = new Login_response { Status = Login_status.RegisterSuccess, UserId = 10001, Account = "guest", Type = Platform_type.GuestIphone };
		Assert.Equal(response, Login_response.Parser.ParseFrom(response.ToByteArray()));
	}
}

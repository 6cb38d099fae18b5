using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's game kept where the camp is left for a while: under the chapter screen (and in the save made
/// with it open), and over a logout and a login of the same account.
/// </summary>
public class ProgressKeptTests
{
	static MapObject At(int x, int y)
	{
		return MapMgr.Instance.GetMapGridData(new Point(x, y)).Entity;
	}

	[Fact]
	public void CampChangedBeforeTheChapterScreenIsTheCampAfterItAndInTheSaveMadeUnderIt()
	{
		const int uid = 80821;
		Camp.Scene();
		Camp.Load(uid);
		try
		{
			MainUICtrl main = (MainUICtrl)UIMgr.ShowUI("MainUI");
			Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
			EngineLoop.SetMouse(Camp.Screen(6, 6), true);
			EngineLoop.Frame();
			EngineLoop.SetMouse(Camp.Screen(6, 6), false);
			EngineLoop.Frame();
			Assert.Equal("Gold chest", main.mapObjectNameText.text);
			MapMgr.Instance.AddMapObjectEntity(new Point(4, 11), 73201).InitialzieFoundationData(1, 50);
			main.chapterButton.onClick.Invoke();
			EngineLoop.Frame();

			// A quit with the chapters open saves the camp, a new start loads it, and back on the camp it is built.
			LocalCache.SaveAllData();
			MapMgr.LoadGameDataFromLocalCache();
			UIMgr.GetUI<ChapterSelectUICtrl>("ChapterSelectUI").backBaseCampButton.onClick.Invoke();
			EngineLoop.Frame();

			Assert.Equal(GameState.MainSceneMode, GlobalVariable.GameState);
			Assert.Equal(50802, At(8, 6).Id);
			Assert.Equal(0, MapMgr.GetMapObjectEntityCountByID(50801));
			// A building half built is half built again.
			Assert.Equal(50, At(4, 11).GetBuildProgress());
			Assert.Equal(string.Empty, main.mapObjectNameText.text);
		}
		finally
		{
			UIMgr.HideAllUI();
			Camp.Leave(uid);
		}
	}

	[Fact]
	public void SaveAfterOneThatFailedPartWayIsKept()
	{
		const int uid = 80864;
		Camp.Scene();
		Camp.Load(uid);
		try
		{
			// A save that stops part way, here at a daily chest with no data.
			DailyTreasureChestCache chest = DailyTreasureChestModel.data;
			DailyTreasureChestModel.data = null;
			Assert.Throws<NullReferenceException>(() => LocalCache.SaveAllData());
			DailyTreasureChestModel.data = chest;

			// The next save is in the user's file, also once it is opened anew.
			Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
			LocalCache.SaveAllData();
			LocalCache.CloseDBConnection();
			LocalCache.Init(uid);
			Assert.Contains(LocalCache.LoadTable("base_camp_object").Select(), r => Convert.ToInt32(r["id"]) == 50802 && Convert.ToInt32(r["x"]) == 8 && Convert.ToInt32(r["y"]) == 6);
		}
		finally
		{
			Camp.Leave(uid);
		}
	}

	[Fact]
	public void LoggingOutAndInAgainComesBackToTheSameGame()
	{
		using (new Online(80822))
		{
			// GameMgr's part, joined as its Awake joins it.
			GameObject go = new GameObject("GameMgr");
			go.SetActive(false);
			GameMgr.Instance = go.AddComponent<GameMgr>();
			Action disconnected = (Action)Delegate.CreateDelegate(typeof(Action), GameMgr.Instance, "NetMgrOnDisconnected");
			Action<int> requestGameData = (Action<int>)Delegate.CreateDelegate(typeof(Action<int>), GameMgr.Instance, "RequestGameData");
			NetMgr.OnDisconnected += disconnected;
			LoginUIModel.Event_StartLoadGameData += requestGameData;
			try
			{
				LoginUIModel.StatusWhenDisconnected = DisconnectStatus.NormalPlayGaming;
				Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
				PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 7);
				PlayerModel.ModifyName("Tom", false);
				int level = PlayerModel.Data.Level, gems = PlayerModel.Data.CurrentGem;
				// The changes reach the game server: none waits to go out.
				Online.Pump(() => !NetMgr.shouldLoadDataFromLocal);

				((SettingUICtrl)UIMgr.ShowUI("SettingUI")).guesetLogoutButton.onClick.Invoke();
				Assert.True(UIMgr.IsOpen("LoginUI"));
				// The login's reply has the account's game data loaded, here from the game saved at the logout;
				// LoginUI starts the game once it is.
				LoadGameDataMgr.dataLoadOver = false;
				LoginUIModel.StartLoadGameData();
				Assert.True(LoadGameDataMgr.dataLoadOver);
				LoginUIModel.StartGame();

				Assert.True(UIMgr.IsOpen("MainUI"));
				Assert.Equal(level, PlayerModel.Data.Level);
				Assert.Equal(gems, PlayerModel.Data.CurrentGem);
				Assert.Equal("Tom", PlayerModel.Data.UserName);
				Assert.Equal(50802, At(8, 6).Id);
				Assert.Equal(0, MapMgr.GetMapObjectEntityCountByID(50801));
			}
			finally
			{
				NetMgr.OnDisconnected -= disconnected;
				LoginUIModel.Event_StartLoadGameData -= requestGameData;
			}
		}
	}
}

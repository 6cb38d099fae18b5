using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The base camp through MapMgr, the map input and MergeMgr, on the starting map
/// (Resources/BaseCampMap): eggs 50801 at (8,7), (9,6), (9,7); gold producer 74001 at (6,6).
/// </summary>
public class MapTests : IDisposable
{
	const int uid = 80808;
	readonly string db = Path.Combine(Application.persistentDataPath, uid + ".db");

	public MapTests()
	{
		EngineLoop.Reset();
		File.Delete(db);
		// The boot scene's camera and map objects (as example/Program.cs makes them), the tables bound as
		// GameMgr.Awake binds them, the account the login sets, then the game data and the camp.
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		Camera camera = cam.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = ComUtil.Camera_InitSize;
		foreach (string name in new[] { "MapMgr", "AnimMgr", "VFXMgr", "TipFlyMgr", "LeafMgr", "MapSceneMgr", "PlunderMgr", "PlunderFightingMgr", "BatterballMgr" })
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name)).name = name;
		TableDataEventMgr.BindAllEvent();
		EngineLoop.Frame();
		LoginUIModel.UserAccount = new AccountData { userID = uid };
		PlayerModel.InitializeAccountData(LoginUIModel.UserAccount);
		LocalCache.Init(uid);
		LoadGameDataMgr.InitFromLocalCache();
		LeaderboardModel.InitDataFromServer();
		MapMgr.Instance.InitBaseCamp();
		EngineLoop.Frame();
		NetMgr.ClearAllMessages();
	}

	public void Dispose()
	{
		LocalCache.CloseDBConnection();
		File.Delete(db);
		NetMgr.ClearAllMessages();
		GlobalVariable.GameState = GameState.LoginModel;
		EngineLoop.Reset();
	}

	static Vector2 Screen(int x, int y)
	{
		return CameraGestureMgr.Instance.gameCamera.WorldToScreenPoint(MapMgr.Instance.GetWorldPosByPoint(new Point(x, y)));
	}

	static void Drag(Vector2 from, Vector2 to)
	{
		EngineLoop.SetMouse(from, true);
		EngineLoop.Frame();
		for (int i = 1; i <= 5; i++)
		{
			EngineLoop.SetMouse(Vector2.Lerp(from, to, i / 5f), true);
			EngineLoop.Frame();
		}
		EngineLoop.SetMouse(to, false);
		EngineLoop.Frame();
	}

	static MapObject At(int x, int y)
	{
		return MapMgr.Instance.GetMapGridData(new Point(x, y)).Entity;
	}

	[Fact]
	public void DraggingAnEggNextToTwoLikeOnesMergesThemIntoTheNextLevel()
	{
		Drag(Screen(8, 7), Screen(8, 6));

		Assert.Equal(50802, At(8, 6).Id);
		Assert.Equal(0, MapMgr.GetMapObjectEntityCountByID(50801));
		Assert.Null(At(9, 6));
		// the 12817 update waits for the server; the pause's save writes the new egg to the user's file
		Assert.True(NetMgr.shouldLoadDataFromLocal);
		LocalCache.SaveAllData();
		Assert.Contains(LocalCache.LoadTable("base_camp_object").Select(), r => Convert.ToInt32(r["id"]) == 50802 && Convert.ToInt32(r["x"]) == 8 && Convert.ToInt32(r["y"]) == 6);
	}

	[Fact]
	public void TappingAProducerAddsItsGold()
	{
		PlayerModel.ChangePlayerData(PlayerDataType.GoldCeiling, 1000);
		int gold = PlayerModel.Data.CurrentGold;

		EngineLoop.SetMouse(Screen(6, 6), true);
		EngineLoop.Frame();
		EngineLoop.SetMouse(Screen(6, 6), false);
		EngineLoop.Frame();

		Assert.Equal(gold + 10, PlayerModel.Data.CurrentGold);
		Assert.Equal(2, At(6, 6).ClickOutPutCurrentMount);
	}

	[Fact]
	public void SavedCampLoadsBackAsItWasLeft()
	{
		Drag(Screen(8, 7), Screen(8, 6));
		MapMgr.Instance.MoveMapObject(new Point(7, 8), At(6, 10));
		LocalCache.SaveAllData();

		MapMgr.ClearBaseCampOrPlunderData();
		GlobalVariable.GameState = GameState.LoginModel;
		MapMgr.LoadGameDataFromLocalCache();
		MapMgr.Instance.InitBaseCamp();

		Assert.Equal(50802, At(8, 6).Id);
		Assert.Equal(10101, At(7, 8).Id);
		Assert.Null(At(6, 10));
		Assert.Equal(0, MapMgr.GetMapObjectEntityCountByID(50801));
	}
}

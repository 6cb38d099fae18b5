/*
 * xUnit creates a new MapTests for each test. The constructor therefore loads user 80808's camp
 * before every test, and Dispose leaves it afterwards, so each test starts from the starting map.
 * At returns the entity on a grid cell, or null when the cell is empty. Input comes either from
 * Camp.Drag between the screen points of two cells or from a mouse press and release, each
 * followed by one frame.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The base camp through MapMgr, the map input and MergeMgr, on the starting map (Resources/BaseCampMap).
/// </summary>
public class MapTests : IDisposable
{
	const int uid = 80808;

	public MapTests()
	{
		Camp.Scene();
		Camp.Load(uid);
	}

	public void Dispose()
	{
		Camp.Leave(uid);
	}

	static MapObject At(int x, int y)
	{
		return MapMgr.Instance.GetMapGridData(new Point(x, y)).Entity;
	}

	[Fact]
	public void DraggingAnEggNextToTwoLikeOnesMergesThemIntoTheNextLevel()
	{
		Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));

		// The drop cell gets the next level, 50802; no 50801 is left anywhere, and (9, 6), one of
		// the like eggs, is emptied.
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
		// The gold ceiling is raised first so the +10 from the tap is not held back by it.
		PlayerModel.ChangePlayerData(PlayerDataType.GoldCeiling, 1000);
		int gold = PlayerModel.Data.CurrentGold;

		EngineLoop.SetMouse(Camp.Screen(6, 6), true);
		EngineLoop.Frame();
		EngineLoop.SetMouse(Camp.Screen(6, 6), false);
		EngineLoop.Frame();

		Assert.Equal(gold + 10, PlayerModel.Data.CurrentGold);
		Assert.Equal(2, At(6, 6).ClickOutPutCurrentMount);
	}

	[Fact]
	public void WindLeavesDriftAcrossTheViewFromItsLeftEdgeTillATapCatchesThemOrTheyAreGone()
	{
		Camera cam = CameraGestureMgr.Instance.gameCamera;
		float left = cam.ScreenToWorldPoint(Vector3.zero).x;
		// left and right are the world x of the screen's left and right edges and are used to
		// predict where a drifting leaf is.
		float right = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
		int sprouts = MapMgr.GetMapObjectEntityCountByID(10101);
		// a gust of two sprouts a second apart, blown at 2 units a second
		WindOutput wind = new WindOutput { levelIndex = ChapterModel.CurrentChapterIndex, itemID = 10101, speed = 2, itemOutputInterval = 1, outputCount = 2 };
		LeafMgr.Instance.WindOutputDic[wind.levelIndex] = wind;
		LeafMgr.Instance.GenetateItems(wind);
		// At 2 units a second, a leaf 1 unit past the left edge has been drifting for 0.5 s.
		EngineLoop.Run(1.5f);

		// A leaf in flight has no cells yet, and that is how it is told apart from the sprouts
		// already on the camp.
		MapObject leaf = MapMgr.entityMapObjectDic[10101].Find(o => o.StaticMapGridList.Count == 0);
		Assert.InRange(leaf.transform.position.x, left + 0.9f, left + 1.1f);
		Assert.InRange(leaf.transform.position.y - cam.transform.position.y, -3, 2);
		Vector2 at = cam.WorldToScreenPoint(leaf.transform.position);
		EngineLoop.SetMouse(at, true);
		EngineLoop.Frame();
		EngineLoop.SetMouse(at, false);
		EngineLoop.Frame();
		// caught, it lands on the camp
		Assert.Single(leaf.StaticMapGridList);

		// (right − left) / 2 is the time in seconds a leaf needs to cross the view at 2 units a
		// second, and one more second lets the uncaught leaf leave. Only the caught leaf adds to
		// the count, and Assert.True(leaf) uses the object's bool conversion to check that it
		// still exists.
		EngineLoop.Run((right - left) / 2 + 1);
		Assert.Equal(sprouts + 1, MapMgr.GetMapObjectEntityCountByID(10101));
		Assert.True(leaf);
	}

	[Fact]
	public void SavedCampLoadsBackAsItWasLeft()
	{
		Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
		MapMgr.Instance.MoveMapObject(new Point(7, 8), At(6, 10));
		LocalCache.SaveAllData();

		// Order matters here: clear the camp data, set LoginModel, reload from the cache, then
		// rebuild the camp.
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

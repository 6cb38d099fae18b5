/*
 * Most tests run inside OnCamp, which builds the camp scene for one shared user. Whether or not an
 * assertion throws, OnCamp then hides every UI and leaves the camp. The raid test uses an Online
 * scope with its own user instead. Input is either Tap (a press and a release on a cell's screen
 * point, each followed by one engine frame) or a direct onClick or OnPointerClick call. Effects
 * that take time are moved on with EngineLoop.Run.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// What a tap on the camp opens (the gem skip of a building, the unlock of a sealed high-end area and its
/// dragon power tip), a monster's details from the handbook, and the fighters' health bars in a raid.
/// </summary>
public class MapObjectScreensTests
{
	/// <summary>
	/// Every OnCamp test loads this same user, so each one relies on OnCamp leaving the camp when
	/// the previous test is done.
	/// </summary>
	const int uid = 80821;

	static void Tap(int x, int y)
	{
		// The press and the release each get a frame of their own, so they are seen in separate
		// frames.
		EngineLoop.SetMouse(Camp.Screen(x, y), true);
		EngineLoop.Frame();
		EngineLoop.SetMouse(Camp.Screen(x, y), false);
		EngineLoop.Frame();
	}

	static void OnCamp(Action play)
	{
		Camp.Scene();
		Camp.Load(uid);
		try
		{
			play();
		}
		finally
		{
			// This runs even when play throws, so a failed assertion does not leave open screens
			// or a loaded camp behind for the next test.
			UIMgr.HideAllUI();
			Camp.Leave(uid);
		}
	}

	[Fact]
	public void FoundationTappedIsBuiltAtOnceForItsGems()
	{
		OnCamp(() =>
		{
			// The foundation is placed and initialised directly, and 8 gems are given before the
			// tap.
			MapMgr.Instance.AddMapObjectEntity(new Point(4, 11), 73201).InitialzieFoundationData(1, 0);
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 8);

			Tap(4, 11);
			SkipTimeUICtrl ui = UIMgr.GetUI<SkipTimeUICtrl>("SkipTimeUI");
			Assert.True(UIMgr.IsOpen("SkipTimeUI"));
			// The gem skip finishes the building at once: (4, 11) then holds 30101, and 5 of the 8
			// gems are spent, leaving 3.
			ui.gemButton.onClick.Invoke();

			Assert.Equal(30101, MapMgr.Instance.GetMapGridData(new Point(4, 11)).Entity.Id);
			Assert.Equal(3, PlayerModel.Data.CurrentGem);
			Assert.False(UIMgr.IsOpen("SkipTimeUI"));
		});
	}

	[Fact]
	public void TwoEggsDestroyedOneRightAfterTheOtherBothLeaveTheCamp()
	{
		OnCamp(() =>
		{
			Universal.Tutorial.TutorialModel.SkipAllTutorial();
			MainUICtrl main = (MainUICtrl)UIMgr.ShowUI("MainUI");
			// The egg count is read first; the two destroys must lower it by exactly 2.
			int eggs = MapMgr.GetMapObjectEntityCountByID(50801);

			// the second egg is picked and destroyed while the first one's 0.5 s fade still plays
			Tap(8, 7);
			main.destoryObjectButton.onClick.Invoke();
			Tap(9, 6);
			main.destoryObjectButton.onClick.Invoke();
			// One second is enough for both 0.5 s fades to end before the counts and cells are
			// checked.
			EngineLoop.Run(1f);

			Assert.Equal(eggs - 2, MapMgr.GetMapObjectEntityCountByID(50801));
			Assert.Null(MapMgr.Instance.GetMapGridData(new Point(8, 7)).Entity);
			Assert.Null(MapMgr.Instance.GetMapGridData(new Point(9, 6)).Entity);
		});
	}

	[Fact]
	public void DragonOnTheCampBuildsNothingButFoundations()
	{
		OnCamp(() =>
		{
			MapMgr.GetEntityMapObject(50101);
			// After 240 s of play, (10, 10) must still hold 30101, the id that the gem-skip test
			// shows for a finished foundation.
			EngineLoop.Run(240f);

			Assert.Equal(30101, MapMgr.Instance.GetMapGridData(new Point(10, 10)).Entity.Id);
			Assert.Equal(74001, MapMgr.Instance.GetMapGridData(new Point(6, 6)).Entity.Id);
		});
	}

	[Fact]
	public void SealedAreaTappedUnlocksWithTheDragonPowerItNeeds()
	{
		OnCamp(() =>
		{
			MapMgr.GetEntityMapObject(50101);

			Tap(8, 1);
			High_EndAreaUICtrl ui = UIMgr.GetUI<High_EndAreaUICtrl>("High_EndAreaUI");
			Assert.True(UIMgr.IsOpen("High_EndAreaUI"));
			// The text must end in 10/10; 10 is the dragon's power in the handbook test and the
			// power the area needs in the tip test.
			Assert.EndsWith("10/10", ui.highEndAreaUnlockInterface.powerText.text);
			ui.highEndAreaUnlockInterface.unlockButton.onClick.Invoke();

			Assert.True(MapMgr.IsUnlockHighEndArea(1));
			Assert.Equal(MapGridState.UnlockButDead, MapMgr.Instance.GetMapGridData(new Point(8, 1)).Status);
			Assert.False(UIMgr.IsOpen("High_EndAreaUI"));
		});
	}

	[Fact]
	public void AreaShortOfDragonPowerTellsThePowerItNeeds()
	{
		OnCamp(() =>
		{
			// With no dragon on the camp, the same unlock attempt opens the tip showing the 10
			// power needed and leaves area 1 locked.
			Tap(8, 1);
			UIMgr.GetUI<High_EndAreaUICtrl>("High_EndAreaUI").highEndAreaUnlockInterface.unlockButton.onClick.Invoke();

			DragonPowerTipUICtrl tip = UIMgr.GetUI<DragonPowerTipUICtrl>("DragonPowerTipUI");
			Assert.True(UIMgr.IsOpen("DragonPowerTipUI"));
			Assert.Equal("10", tip.dragonPowerTipInterface.powerText.text);
			Assert.False(MapMgr.IsUnlockHighEndArea(1));
			tip.dragonPowerTipInterface.closeButton.onClick.Invoke();
			Assert.False(UIMgr.IsOpen("DragonPowerTipUI"));
		});
	}

	[Fact]
	public void MonsterInTheHandbookOpensItsDetailsAndTheirOKClosesThem()
	{
		OnCamp(() =>
		{
			MapMgr.GetEntityMapObject(50101);
			HandbookUICtrl handbook = (HandbookUICtrl)UIMgr.ShowUI("HandbookUI", 50101);
			Handbook_IdItem dragon = handbook.idWrapContent.ItemList[0].GetComponent<Handbook_IdItem>();
			// The first click, with null event data, comes before a 2 s run, and only the second
			// click opens the details, so OnPointerClick must accept null.
			dragon.OnPointerClick(null);
			EngineLoop.Run(2f);

			dragon.OnPointerClick(null);
			MonsterDetailUICtrl ui = UIMgr.GetUI<MonsterDetailUICtrl>("MonsterDetailUI");
			Assert.True(UIMgr.IsOpen("MonsterDetailUI"));
			Assert.Equal("Baby dragon", ui.detail.monsterTitleText.text);
			Assert.Equal("10", ui.detail.powerOfDragonMountText.text);
			ui.detail.biologicalDetailOKButton.onClick.Invoke();
			Assert.False(UIMgr.IsOpen("MonsterDetailUI"));
		});
	}

	[Fact]
	public void FightersOfARaidHaveHealthBarsInTheirCampsColourTillTheFightEnds()
	{
		// The raid needs the server, so this test uses its own Online scope and user instead of
		// OnCamp.
		using (new Online(80822))
		{
			// The guide's baby dragon (PlunderTests), in the raid's line-up.
			Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
			Camp.Drag(Camp.Screen(8, 6), Camp.Screen(8, 6));
			// The two drags must leave exactly one 50101 on the camp before the raid screens are
			// opened.
			Online.Pump(() => MapMgr.GetMapObjectEntityCountByID(50101) == 1);
			PlunderUICtrl plunder = (PlunderUICtrl)UIMgr.ShowUI("PlunderUI");
			plunder.battleUIButton.onClick.Invoke();
			Online.Pump(() => plunder.plunderlineUpUI.aPWrapContent.ItemList.Count > 0);
			// The first listed creature is put in the line-up and saved before plunder is pressed.
			plunder.plunderlineUpUI.aPWrapContent.ItemList[0].GetComponent<PlunderllineUpItem>().itemButton.onClick.Invoke();
			plunder.plunderlineUpUI.conserveButton.onClick.Invoke();
			plunder.plunderButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("PlunderInProgressUI"));

			PlunderInProgressUICtrl raid = UIMgr.GetUI<PlunderInProgressUICtrl>("PlunderInProgressUI");
			raid.startPlunderButton.onClick.Invoke();
			raid.allPlunderList[0].choiceButton.onClick.Invoke();
			Tap(8, 8);
			raid.declareWarButton.onClick.Invoke();
			Online.Pump(() => PlunderFightingMgr.IsFighting);

			MapObject dragon = PlunderFightingMgr.Instance.PlayerSquad[0];
			MapObject enemy = PlunderFightingMgr.Instance.EnemySquad[0];
			// Assert.Single also checks that each fighter carries exactly one health bar.
			Assert.Equal(PlunderFightingMgr.Player_Color, Assert.Single(dragon.GetComponentsInChildren<HPSlider>()).slider.foreground.color);
			HPSlider enemyBar = Assert.Single(enemy.GetComponentsInChildren<HPSlider>());
			Assert.Equal(PlunderFightingMgr.Enemy_Color, enemyBar.slider.foreground.color);
			// The enemy starts the fight at full health, 100 of 100.
			Assert.Equal("100/100", enemyBar.bloodText.text);
			Online.Pump(() => !PlunderFightingMgr.IsFighting);

			// Once the fight has ended, no HPSlider is found under either fighter.
			Assert.Empty(dragon.GetComponentsInChildren<HPSlider>());
			Assert.Empty(enemy.GetComponentsInChildren<HPSlider>());
		}
	}
}

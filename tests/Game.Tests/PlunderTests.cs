using UnityEngine;
using Xunit;

// A raid from PlunderUI with the camp's dragon: line-up, match through the game server stand-in, the
// battle screen, the result and back to the camp.
public class PlunderTests
{
	// The starting camp's eggs merged as the guide has it, and the big egg tapped: a baby dragon, which
	// raids from PlunderUI.
	static PlunderInProgressUICtrl Raid()
	{
		Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
		Camp.Drag(Camp.Screen(8, 6), Camp.Screen(8, 6));
		Online.Pump(() => MapMgr.GetMapObjectEntityCountByID(50101) == 1);

		PlunderUICtrl ui = (PlunderUICtrl)UIMgr.ShowUI("PlunderUI");
		ui.battleUIButton.onClick.Invoke();
		Online.Pump(() => ui.plunderlineUpUI.aPWrapContent.ItemList.Count > 0);
		ui.plunderlineUpUI.aPWrapContent.ItemList[0].GetComponent<PlunderllineUpItem>().itemButton.onClick.Invoke();
		ui.plunderlineUpUI.conserveButton.onClick.Invoke();
		Assert.Equal(1, PlunderUIModel.GetCurrentBattleLineUpMount());
		ui.plunderButton.onClick.Invoke();
		Online.Pump(() => UIMgr.IsOpen("PlunderInProgressUI"));
		return UIMgr.GetUI<PlunderInProgressUICtrl>("PlunderInProgressUI");
	}

	[Fact]
	public void DragonInTheLineUpRaidsAndRetreatsWithTheResult()
	{
		using (new Online(80819))
		{
			PlunderInProgressUICtrl raid = Raid();
			raid.retreatButton.onClick.Invoke();
			Assert.True(raid.settlementUI.gameObject.activeSelf);
			Assert.Equal(raid.failureText.text, raid.settlementUI.trophyMountText.text);
			raid.returnPlunderUIButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("MainUI") && GlobalVariable.GameState == GameState.MainSceneMode);
		}
	}

	[Fact]
	public void LostRaidIsRecordedAndTheServerKeepsTheLowerTrophies()
	{
		using (new Online(80823))
		{
			PlunderInProgressUICtrl raid = Raid();
			int trophies = PlayerModel.Data.TrophyCount;
			// as at a start: no raid's result yet
			TutorialMgr.PlunderFightingValue = -1;
			raid.retreatButton.onClick.Invoke();
			// the result check matched the server's totals: the loss is recorded (the result guide to come
			// is PlunderFail), an even match's 9 trophies less
			Online.Pump(() => TutorialMgr.PlunderFightingValue == 0);
			Assert.Equal(trophies - 9, PlayerModel.Data.TrophyCount);

			LeaderboardModel.RequestRankData(GameProto.RANK_TYPE.Plunder);
			Online.Pump(() => LeaderboardModel.MyRankData[GameProto.RANK_TYPE.Plunder].info.Score == trophies - 9);
		}
	}

	[Fact]
	public void WonRaidEndsWithItsResultAndTheHigherTrophies()
	{
		using (new Online(80824))
		{
			PlunderInProgressUICtrl raid = Raid();
			int trophies = PlayerModel.Data.TrophyCount;
			string won = raid.winText.text;
			TutorialMgr.PlunderFightingValue = -1;
			raid.startPlunderButton.onClick.Invoke();
			raid.allPlunderList[0].choiceButton.onClick.Invoke();
			EngineLoop.SetMouse(Camp.Screen(8, 8), true);
			EngineLoop.Frame();
			EngineLoop.SetMouse(Camp.Screen(8, 8), false);
			// the dragon stands on the raided map a while before the war
			float placed = Time.time;
			Online.Pump(() => Time.time > placed + 15);
			raid.declareWarButton.onClick.Invoke();
			Online.Pump(() => PlunderFightingMgr.IsFighting);
			// the AI's defender one hit from its end: the dragon wins the fight
			PlunderFightingMgr.Instance.EnemySquad[0].CurrentHP = 1;
			// the raid goes on after the win till nothing is left to collect, then its result check
			// records the win (the result guide to come is PlunderWin) with the win's trophies
			Online.Pump(() => raid.settlementUI.gameObject.activeSelf && TutorialMgr.PlunderFightingValue == 1);
			Assert.Equal(won, "+" + (PlayerModel.Data.TrophyCount - trophies));
		}
	}
}

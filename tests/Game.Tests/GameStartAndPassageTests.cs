using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the game shows as it starts and as the map changes: the latest announcement and the prompt of the
/// raids on the camp when the game data is loaded, the passage between the camp and a chapter, and the day's
/// trade made from its table.
/// </summary>
public class GameStartAndPassageTests
{
	[Fact]
	public void RaidOnTheCampIsPromptedAtLoadAndAfterTheAnnouncement()
	{
		using (new Online(80831))
		{
			// The game server's announcement shows first, the prompt of the data file's raid on every new
			// account (Dora's) follows its close.
			Online.Pump(() => UIMgr.IsOpen("InGameAnnouncementUI") && NetMgr.WaitingReplies == 0);
			InGameAnnouncementUICtrl announcement = UIMgr.GetUI<InGameAnnouncementUICtrl>("InGameAnnouncementUI");
			Assert.Equal("Welcome to the islands", announcement.titleText.text);
			Assert.False(UIMgr.IsOpen("PlunderInitialPromptUI"));
			announcement.closeButton.onClick.Invoke();
			Assert.False(UIMgr.IsOpen("InGameAnnouncementUI"));
			PlunderInitialPromptUICtrl prompt = UIMgr.GetUI<PlunderInitialPromptUICtrl>("PlunderInitialPromptUI");
			Assert.True(UIMgr.IsOpen("PlunderInitialPromptUI"));
			Assert.Equal("-9", prompt.torPhyMountText.text);
			Assert.Equal("Dora", prompt.sixPlunderList[0].playerNameText.text);
		}
	}

	[Fact]
	public void MainScreenShowsTheButtonsTheGuideAllowsFromItsFirstFrame()
	{
		using (new Online(80837))
		{
			// LoginUI starts the game once the game data is loaded: MainUI on the camp, a new account's guide.
			LoginUIModel.StartGame();
			MainUICtrl main = UIMgr.GetUI<MainUICtrl>("MainUI");
			Button[] gated = { main.plunderUIButton, main.leagueButton, main.shieldButton, main.activityButton, main.chatButton, main.monsterButton };
			Assert.All(gated, button => Assert.False(button.gameObject.activeSelf));

			// The debug menu's skip shows them at once; the account's next start, its game loaded from its save
			// with the guide done, shows them on a new MainUI.
			GameObject.Find(BootScene.DEBUG_UI).GetComponent<DebugUI>().skipTutorialButton.onClick.Invoke();
			Assert.All(gated, button => Assert.True(button.gameObject.activeSelf));
			LocalCache.SaveAllData();
			UIMgr.DestoryUI("MainUI");
			LoadGameDataMgr.LoadCacheGameData();
			LoginUIModel.StartGame();
			main = UIMgr.GetUI<MainUICtrl>("MainUI");
			Assert.True(main.plunderUIButton.gameObject.activeSelf && main.activityButton.gameObject.activeSelf);
		}
	}

	[Fact]
	public void PassageToAChapterAndBackShowsATipWhileTheMapChanges()
	{
		using (new Online(80833))
		{
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			Online.Pump(() => true);
			Assert.False(UIMgr.IsOpen("MainAndChapterSwichUI"));
			select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 1").itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI"));
			Assert.True(UIMgr.IsOpen("MainAndChapterSwichUI"));
			Assert.Equal("Merge three of a kind.", UIMgr.GetUI<MainAndChapterSwichUICtrl>("MainAndChapterSwichUI").desText.text);
			Online.Pump(() => !UIMgr.IsOpen("MainAndChapterSwichUI"));

			ChapterModel.ChapterSceneBackBaseCamp();
			Assert.Equal(GameState.MainSceneMode, GlobalVariable.GameState);
			Assert.True(UIMgr.IsOpen("MainAndChapterSwichUI"));
			Online.Pump(() => !UIMgr.IsOpen("MainAndChapterSwichUI"));
		}
	}

	[Fact]
	public void EachDayMakesItsTradeFromTheTable()
	{
		const int uid = 80835;
		Camp.Scene();
		try
		{
			Camp.Load(uid);
			DailyTransaction trade = DailyTransactionModel.DailyTransaction;
			DailyTransactionData row = TableDataMgr.GetAllDailyTransactionDatas().Single(r => r.id == trade.id);
			Assert.Equal(row.needProductID, trade.needProductID);
			Assert.Equal(row.rewardID, trade.rewardID);
			Assert.Equal(TransactionState.TransactionInProgress, trade.state);
			Assert.Equal(TimeUtil.GetTodayEndTime(), trade.endTaskTime);

			// Yesterday's trade, done: today brings a new one, the help count kept.
			trade.endTaskTime = TimeUtil.GetTodayEndTime().AddDays(-1);
			trade.state = TransactionState.GetTransactionReward;
			trade.totalHelpCount = 1;
			LocalCache.SaveDailyTransactionData();
			DailyTransactionModel.InitDailyTransactionDataFromCache();
			Assert.Equal(TransactionState.TransactionInProgress, DailyTransactionModel.DailyTransaction.state);
			Assert.Equal(TimeUtil.GetTodayEndTime(), DailyTransactionModel.DailyTransaction.endTaskTime);
			Assert.Equal(1, DailyTransactionModel.DailyTransaction.totalHelpCount);
			Assert.NotEqual(0, DailyTransactionModel.DailyTransaction.needProductID);
		}
		finally
		{
			Camp.Leave(uid);
		}
	}
}

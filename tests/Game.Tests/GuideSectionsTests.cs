using System.Linq;
using GameProto;
using Google.Protobuf.Collections;
using Universal.Tutorial;
using Xunit;

// Guide sections that TutorialMgr and the screens start, on a new account: the plunder guides (the unlock guide to
// the attack line-up, the fight guide in the raid, the result guide back on the camp), each played to its end and
// opening what it gates; the ancient god's dialogue on the first play of chapter 1, his guide on that of chapter 2.
public class GuideSectionsTests
{
	static void Next(TutorialSection section)
	{
		TutorialUIModel.tutorialUIDic[section].GetComponentInChildren<TutorialResponse>(true).NextList[0].onClick.Invoke();
		Online.Pump(() => true);
	}

	[Fact]
	public void PlunderGuidesPlayToTheirEndAndOpenTheButtonsAndTheSale()
	{
		using (new Online(80841))
		{
			// The game server's announcement, over MainUI at the login, closed, then the raid prompt after it.
			Online.Pump(() => UIMgr.IsOpen("InGameAnnouncementUI"));
			UIMgr.GetUI<InGameAnnouncementUICtrl>("InGameAnnouncementUI").closeButton.onClick.Invoke();
			UIMgr.GetUI<PlunderInitialPromptUICtrl>("PlunderInitialPromptUI").confirmButtonClick.onClick.Invoke();
			Online.Pump(() => !UIMgr.IsOpen("PlunderInitialPromptUI"));
			Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
			Camp.Drag(Camp.Screen(8, 6), Camp.Screen(8, 6));
			Online.Pump(() => MapMgr.GetMapObjectEntityCountByID(50101) == 1);
			MainUICtrl main = (MainUICtrl)UIMgr.ShowUI("MainUI");
			Online.Pump(() => true);
			// The bush at (8,3) tapped and sold: refused until a raid's result guide is done.
			Camp.Drag(Camp.Screen(8, 3), Camp.Screen(8, 3));
			int gold = PlayerModel.Data.CurrentGold;
			main.sellObjectButton.onClick.Invoke();
			Assert.Equal(gold, PlayerModel.Data.CurrentGold);

			// What CheckPlunderTutorialIndex does at level 6 with three camp monsters.
			TutorialMgr.Instance.UnLockTutorial(TutorialSection.UnlockingPlunder);
			Next(TutorialSection.UnlockingPlunder);
			Assert.True(main.plunderUIButton.gameObject.activeSelf);
			Assert.False(main.activityButton.gameObject.activeSelf);
			main.plunderUIButton.onClick.Invoke();
			PlunderUICtrl ui = UIMgr.GetUI<PlunderUICtrl>("PlunderUI");
			// The line-up's first open points at the first creature; with one creature the next step is the last.
			ui.battleUIButton.onClick.Invoke();
			Online.Pump(() => ui.plunderlineUpUI.aPWrapContent.ItemList.Count > 0);
			Assert.Equal(14060, TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder));
			ui.plunderlineUpUI.aPWrapContent.ItemList[0].GetComponent<PlunderllineUpItem>().itemButton.onClick.Invoke();
			Assert.Equal(14110, TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder));
			Next(TutorialSection.UnlockingPlunder);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder));
			Assert.True(main.activityButton.gameObject.activeSelf);

			ui.plunderlineUpUI.conserveButton.onClick.Invoke();
			ui.plunderButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("PlunderInProgressUI") && TutorialUIModel.IsUIActive(TutorialSection.PlunderFighting));
			PlunderInProgressUICtrl raid = UIMgr.GetUI<PlunderInProgressUICtrl>("PlunderInProgressUI");
			Next(TutorialSection.PlunderFighting);
			raid.startPlunderButton.onClick.Invoke();
			Assert.Equal(21030, TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting));
			raid.retreatButton.onClick.Invoke();
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting));
			// the result check's reply in: the raid's loss recorded
			Online.Pump(() => NetMgr.WaitingReplies == 0);
			raid.returnPlunderUIButton.onClick.Invoke();
			Online.Pump(() => GlobalVariable.GameState == GameState.MainSceneMode && TutorialUIModel.IsUIActive(TutorialSection.PlunderFail));

			Next(TutorialSection.PlunderFail);
			Next(TutorialSection.PlunderFail);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail));
			Assert.True(TutorialUIModel.IsUIActive(TutorialSection.Hint_HideShowButton));
			Next(TutorialSection.Hint_HideShowButton);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Hint_HideShowButton));
			Camp.Drag(Camp.Screen(8, 3), Camp.Screen(8, 3));
			gold = PlayerModel.Data.CurrentGold;
			main.sellObjectButton.onClick.Invoke();
			Assert.Equal(gold + 10, PlayerModel.Data.CurrentGold);
		}
	}

	// Chapter 1 won, as the game data hands it over.
	static void ChapterOneWon()
	{
		RepeatedField<Chapter_data> chapters = new RepeatedField<Chapter_data>();
		chapters.Add(new Chapter_data { Level = 1, Info = new Chapter_info { FinishCount = 1 } });
		ChapterModel.LoadDataFromServer(chapters);
	}

	static void StartChapter(string name)
	{
		ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
		Online.Pump(() => true);
		select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == name).itemButton.onClick.Invoke();
		Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
		select.generalChapterInterface.startButton.onClick.Invoke();
		Online.Pump(() => GlobalVariable.GameState == GameState.LevelModel);
	}

	[Fact]
	public void FirstPlayOfTheFirstChapterShowsTheGodsDialogueThenHisGuideWithItsTips()
	{
		using (new Online(80843))
		{
			// The first guides done in the session: back on the camp the VIP shop's and the AP's guides unlock, one
			// shows and the other waits in the guide's queue.
			foreach (TutorialSection done in new[] { TutorialSection.Save, TutorialSection.NewOwner, TutorialSection.NewTask })
				TutorialModel.SkipChooseTutorial(done);
			TutorialMgr.Instance.CheckToShowTutorialUI();

			StartChapter("Chapter 1");
			Assert.True(TutorialUIModel.IsUIActive(TutorialSection.RescueAncientGod));
			Next(TutorialSection.RescueAncientGod);
			Online.Pump(() => UIMgr.IsOpen("AncientGodGuideUI"));
			Assert.Equal("Chapter 1", UIMgr.GetUI<AncientGodGuideUICtrl>("AncientGodGuideUI").titleText.text);

			// Chapter 1 won: chapter 2 shows the god's guide alone.
			ChapterModel.ChapterSceneBackChapterSelect();
			ChapterOneWon();
			StartChapter("Chapter 2");
			Online.Pump(() => TutorialUIModel.IsUIActive(TutorialSection.AncientGodGuide));
			Assert.False(TutorialUIModel.IsUIActive(TutorialSection.RescueAncientGod));
		}
	}

	[Fact]
	public void FirstPlayOfTheSecondChapterShowsTheGodsGuideToItsEnd()
	{
		using (new Online(80842))
		{
			ChapterOneWon();
			StartChapter("Chapter 2");
			Online.Pump(() => TutorialUIModel.IsUIActive(TutorialSection.AncientGodGuide));
			Next(TutorialSection.AncientGodGuide);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.AncientGodGuide));
		}
	}
}

using UnityEngine;
using Universal.Tutorial;
using Xunit;

// The plunder guide's sections through TutorialMgr on a new account: the unlock guide to the attack line-up,
// the fight guide in the raid, the result guide back on the camp; each plays to its end and opens what it gates.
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
			raid.returnPlunderUIButton.onClick.Invoke();
			Online.Pump(() => GlobalVariable.GameState == GameState.MainSceneMode && TutorialUIModel.IsUIActive(TutorialSection.PlunderWin));

			Next(TutorialSection.PlunderWin);
			Next(TutorialSection.PlunderWin);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin));
			Assert.True(TutorialUIModel.IsUIActive(TutorialSection.Hint_HideShowButton));
			Next(TutorialSection.Hint_HideShowButton);
			Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Hint_HideShowButton));
			Camp.Drag(Camp.Screen(8, 3), Camp.Screen(8, 3));
			gold = PlayerModel.Data.CurrentGold;
			main.sellObjectButton.onClick.Invoke();
			Assert.Equal(gold + 10, PlayerModel.Data.CurrentGold);
		}
	}
}

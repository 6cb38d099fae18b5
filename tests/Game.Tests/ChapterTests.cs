/*
 * Each test opens its own Online scope under its own user id, so the tests share no player. It
 * reaches a chapter by clicking through ChapterSelectUI and starts it with the start button. After
 * every step that waits on the server or on a screen change, Online.Pump is given the condition to
 * wait for. The chapter is won by placing the level's finishCondition object on the map, and the
 * result screen's buttons are then pressed in a fixed order to get back to the camp.
 */
using System.Linq;
using Xunit;

// A chapter from ChapterSelectUI: its start button enters it through the game server stand-in, the
// chapter's map loads, making its finish object ends it, the result screen opens and leads back to the camp.
public class ChapterTests
{
	[Fact]
	public void FirstChapterEnteredAndFinishedCostsItsAPAndShowsTheResult()
	{
		using (new Online(80811))
		{
			// AP is read before the chapter starts, so its cost can be checked against needAP
			// afterwards.
			int ap = PlayerModel.Data.CurrentAP;
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			// The condition is already true, so the pump is wanted only for the work it does
			// before its first check, before the chapter list is read.
			Online.Pump(() => true);
			// The chapter is found by its shown name rather than its list position; First throws
			// if no item is named Chapter 1.
			ChapterItem first = select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 1");
			// Invoking onClick directly bypasses Button.Press and its active and interactable
			// check, so the click fires even on a button that could not be pressed.
			first.itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			// Both the scene UI and the LevelModel state must be in place before the AP is
			// checked.
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI") && GlobalVariable.GameState == GameState.LevelModel);
			// For example, with 50 AP and a needAP of 6, 44 must remain.
			Assert.Equal(ap - ChapterModel.CurrentLevelData.needAP, PlayerModel.Data.CurrentAP);

			// Placing the finish object at (4, 2) is what wins the chapter. The status is asserted
			// at once with no pump, so the win must be set synchronously by the placement.
			MapMgr.Instance.AddMapObjectEntity(new Point(4, 2), ChapterModel.CurrentLevelData.finishCondition);
			Assert.Equal(ChapterState.ChapterSuccess, ChapterModel.ChapterStatus);
			Online.Pump(() => UIMgr.IsOpen("ChapterBillingPageUI"));
			Assert.Equal(1, ChapterModel.CurrentChapterInfo.pass_count);

			// Past the result and the reward picks, back to the chapters and the camp.
			ChapterBillingPageUICtrl result = UIMgr.GetUI<ChapterBillingPageUICtrl>("ChapterBillingPageUI");
			// The result screen has to be left in this order: the general continue, the reward
			// continue, then exit.
			result.generalInterface.continueButton.onClick.Invoke();
			result.selectRewardInterface.continueButton.onClick.Invoke();
			result.selectRewardInterface.clickExitButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSelectUI"));
			select.backBaseCampButton.onClick.Invoke();
			// The return is complete only when MainUI is open and the state is back to
			// MainSceneMode.
			Online.Pump(() => UIMgr.IsOpen("MainUI") && GlobalVariable.GameState == GameState.MainSceneMode);
		}
	}

	[Fact]
	public void WonChaptersTwoFreePicksGoToTheCampAndAThirdCostsGems()
	{
		using (new Online(80812))
		{
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			Online.Pump(() => true);
			select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 1").itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI") && GlobalVariable.GameState == GameState.LevelModel);
			MapMgr.Instance.AddMapObjectEntity(new Point(4, 2), ChapterModel.CurrentLevelData.finishCondition);
			Online.Pump(() => UIMgr.IsOpen("ChapterBillingPageUI"));
			ChapterBillingPageUICtrl result = UIMgr.GetUI<ChapterBillingPageUICtrl>("ChapterBillingPageUI");
			result.generalInterface.continueButton.onClick.Invoke();
			// The first two cards are the free picks and the third is the paid one, as the steps
			// below check.
			var cards = result.selectRewardInterface.rewardList;

			cards[0].itemButton.onClick.Invoke();
			cards[1].itemButton.onClick.Invoke();
			// each free card turns to show what it drew
			Online.Pump(() => cards[1].nameText.text == L10NMgr.GetText(cards[1].Data.name));
			// no gems: the third pick opens the shop instead
			Assert.Equal(0, PlayerModel.Data.CurrentGem);
			cards[2].itemButton.onClick.Invoke();
			Assert.True(UIMgr.IsOpen("ShopUI"));
			Assert.False(cards[2].isSelect);
			UIMgr.HideUI("ShopUI");
			// With 15 gems granted, 5 remaining means the paid pick cost 10.
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 15);
			cards[2].itemButton.onClick.Invoke();
			Assert.Equal(5, PlayerModel.Data.CurrentGem);

			result.selectRewardInterface.clickExitButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSelectUI"));
			select.backBaseCampButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("MainUI") && GlobalVariable.GameState == GameState.MainSceneMode);
			// Single requires exactly one trophy ball on the camp. Its contents are compared with
			// the three drawn ids after sorting both, so the order does not matter.
			MapObject ball = MapMgr.entityMapObjectDic.Values.SelectMany(l => l).Single(o => o.IsTrophyBall);
			Assert.Equal(new[] { cards[0].Data.id, cards[1].Data.id, cards[2].Data.id }.OrderBy(id => id), ball.included_objects.OrderBy(id => id));
		}
	}

	[Fact]
	public void APaidPickRefusedForWantOfGemsKeepsTheSavedDrawCount()
	{
		using (new Online(80814))
		{
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			Online.Pump(() => true);
			select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 1").itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI") && GlobalVariable.GameState == GameState.LevelModel);
			MapMgr.Instance.AddMapObjectEntity(new Point(4, 2), ChapterModel.CurrentLevelData.finishCondition);
			Online.Pump(() => UIMgr.IsOpen("ChapterBillingPageUI"));
			ChapterBillingPageUICtrl result = UIMgr.GetUI<ChapterBillingPageUICtrl>("ChapterBillingPageUI");
			result.generalInterface.continueButton.onClick.Invoke();
			// First takes the first card of type DiamondBuy and throws if the list has none.
			ChapterRwardSelectItem paid = result.selectRewardInterface.rewardList.First(c => c.type == ChapterRewardSelectItemType.DiamondBuy);

			// a player's first paid draws come from the richer pool, counted in the saved draw count
			PlayerProfile.SaveChapterGetDiamondBuyRewaredCount(0);
			Assert.Equal(0, PlayerModel.Data.CurrentGem);
			paid.itemButton.onClick.Invoke();
			// The shop opening is the sign that the pick was refused.
			Assert.True(UIMgr.IsOpen("ShopUI"));
			// nothing bought, nothing drawn: the count is kept
			Assert.Equal(0, PlayerProfile.LoadChapterGetDiamondBuyRewaredCount());
		}
	}
}

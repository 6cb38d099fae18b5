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
			int ap = PlayerModel.Data.CurrentAP;
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			Online.Pump(() => true);
			ChapterItem first = select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 1");
			first.itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI") && GlobalVariable.GameState == GameState.LevelModel);
			Assert.Equal(ap - ChapterModel.CurrentLevelData.needAP, PlayerModel.Data.CurrentAP);

			MapMgr.Instance.AddMapObjectEntity(new Point(4, 2), ChapterModel.CurrentLevelData.finishCondition);
			Assert.Equal(ChapterState.ChapterSuccess, ChapterModel.ChapterStatus);
			Online.Pump(() => UIMgr.IsOpen("ChapterBillingPageUI"));
			Assert.Equal(1, ChapterModel.CurrentChapterInfo.pass_count);

			// Past the result and the reward picks, back to the chapters and the camp.
			ChapterBillingPageUICtrl result = UIMgr.GetUI<ChapterBillingPageUICtrl>("ChapterBillingPageUI");
			result.generalInterface.continueButton.onClick.Invoke();
			result.selectRewardInterface.continueButton.onClick.Invoke();
			result.selectRewardInterface.clickExitButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSelectUI"));
			select.backBaseCampButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("MainUI") && GlobalVariable.GameState == GameState.MainSceneMode);
		}
	}
}

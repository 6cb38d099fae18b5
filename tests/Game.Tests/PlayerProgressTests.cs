/*
 * Drives the player's level through the experience table and checks what depends on it. Each table
 * step raises the level. Reaching six unlocks the raid guide once three camp monsters are on the
 * map. A started chapter can be left back to the main screen. ExpUpTo gives the table sum below a
 * level, so a test can add exactly one point short of a level and then the last point. The online
 * tests wait on conditions with Online.Pump inside their using scope.
 */
using System.Linq;
using GameProto;
using Google.Protobuf.Collections;
using Universal.Tutorial;
using Xunit;

// What the experience table and the chapter list feed: the level-ups, the raid unlock at level 6
// (TutorialMgr) and leaving a started chapter once six chapters are open (ChapterSceneUICtrl).
public class PlayerProgressTests
{
	/// <summary>
	/// Sums the exp of every table row whose id is below the level, so ExpUpTo(6) adds up the rows
	/// with ids under 6.
	/// </summary>
	static int ExpUpTo(int level)
	{
		return TableDataMgr.GetAllRoleExpDatas(false).Where(r => r.id < level).Sum(r => r.exp);
	}

	[Fact]
	public void ExperienceRaisesTheLevelAtEachStepOfTheTableUpToSix()
	{
		TableDataEventMgr.BindAllEvent();
		// The tables are bound first so the level-up can read the experience table; the player
		// starts at level 0 with no experience.
		PlayerModel.LoadGameDataFromServer(1000, 1000, new Player_data(), new Essential_data { Level = 0 }, new AP_data(), 0);

		// One point short of the sum for six leaves the player at five. The last point lands
		// exactly on six with nothing carried over, so CurrentExp ends at 0.
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentExp, ExpUpTo(6) - 1);
		Assert.Equal(5, PlayerModel.Data.Level);
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentExp, 1);
		Assert.Equal(6, PlayerModel.Data.Level);
		Assert.Equal(0, PlayerModel.Data.CurrentExp);
	}

	[Fact]
	public void LevelSixWithThreeCampMonstersUnlocksTheRaidGuide()
	{
		using (new Online(80831))
		{
			// Three map points get the same object id. The pump then waits until at least three
			// base camp monsters are registered, which the raid unlock needs.
			Point[] free = { new Point(6, 9), new Point(7, 9), new Point(8, 9) };
			foreach (Point point in free)
				MapMgr.Instance.AddMapObjectEntity(point, 50101);
			Online.Pump(() => MapMgr.AllBaseCampMonsterDic.Count >= 3);
			// Experience still missing for six: the table sum up to six, minus the sum already
			// passed for the current level, minus the exp already held within that level.
			int toSix = ExpUpTo(6) - ExpUpTo(PlayerModel.Data.Level) - PlayerModel.Data.CurrentExp;

			PlayerModel.ChangePlayerData(PlayerDataType.CurrentExp, toSix - 1);
			// At one point short the section must still be locked, so the unlock follows reaching
			// level six rather than any exp gain.
			Assert.Equal(TutorialState.Lock, TutorialModel.TutorialStateDict[TutorialSection.UnlockingPlunder]);
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentExp, 1);
			Assert.Equal(6, PlayerModel.Data.Level);
			Assert.Equal(TutorialState.Unlock, TutorialModel.TutorialStateDict[TutorialSection.UnlockingPlunder]);
		}
	}

	[Fact]
	public void StartedChapterIsLeftForTheCampOnceFiveChaptersAreWon()
	{
		using (new Online(80832))
		{
			// chapters 1, 2, 4 and 5 won (3 is a challenge), as the game data hands them over: 6 is next
			RepeatedField<Chapter_data> chapters = new RepeatedField<Chapter_data>();
			foreach (uint level in new uint[] { 1, 2, 4, 5 })
				chapters.Add(new Chapter_data { Level = level, Info = new Chapter_info { FinishCount = 1 } });
			ChapterModel.LoadDataFromServer(chapters);
			Assert.Equal(7, ChapterModel.LockedChaterStartIndex);
			ChapterSelectUICtrl select = (ChapterSelectUICtrl)UIMgr.ShowUI("ChapterSelectUI");
			Online.Pump(() => true);
			select.selectContent.ItemList.Select(i => i.GetComponent<ChapterItem>()).First(i => i.nameText.text == "Chapter 5").itemButton.onClick.Invoke();
			Online.Pump(() => select.generalChapterInterface.gameObject.activeSelf);
			select.generalChapterInterface.startButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("ChapterSceneUI") && GlobalVariable.GameState == GameState.LevelModel);
			// Starting from the item shown as Chapter 5 enters chapter index 6, so the shown name
			// and the index differ by one here.
			Assert.Equal(6, ChapterModel.CurrentChapterIndex);

			ChapterSceneUICtrl scene = UIMgr.GetUI<ChapterSceneUICtrl>("ChapterSceneUI");
			// Back-to-camp first opens the exit prompt. Only its return button leaves the chapter,
			// and the pump waits for the main screen and main scene mode.
			scene.backBaseCampButton.onClick.Invoke();
			Assert.True(scene.tipInterface.exitInterface.gameObject.activeSelf);
			scene.tipInterface.exitInterface.returnCmapButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("MainUI") && GlobalVariable.GameState == GameState.MainSceneMode);
		}
	}
}

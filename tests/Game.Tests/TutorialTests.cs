/*
 * Checks TutorialModel's step and save rules. The test's own rows reach the model through
 * Event_GetTableData, and each saved Save index is recorded through Event_SaveGameData. The
 * constructor resets the loop, drops handlers left by destroyed objects, and clears the model's
 * rows and index maps. It also sets VersionNumber to 1, so saved data marked VERSION 1 is
 * accepted. Dispose unsubscribes both handlers and leaves camp 80809. The last test switches to
 * the guide's own table and finishes Save on the starting camp through a merge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Universal.Tutorial;
using Xunit;

/// <summary>
/// TutorialModel's step rules on rows written here, with ids that no guide file shows (so no
/// overlay is made): Save 500, 510, 520 (520 resumes at 500), NewOwner 600; and the guide's own
/// rows on the starting camp.
/// </summary>
public class TutorialTests : IDisposable
{
	/// <summary>
	/// Each row gives id, section, next step count, previous step count and skip index. Save
	/// advances by 10 (500, 510, 520) and is past its end at 530. Row 520's skip index 500 is where
	/// progress saved at 520 resumes.
	/// </summary>
	static readonly TutorialTableData[] rows =
	{
		Row(500, TutorialSection.Save, 10, 0, 500),
		Row(510, TutorialSection.Save, 10, 10, 510),
		Row(520, TutorialSection.Save, 10, 10, 500),
		Row(600, TutorialSection.NewOwner, 10, 0, 600),
	};

	/// <summary>
	/// Save index from the latest save event; stays -1 until one arrives.
	/// </summary>
	int savedSaveIndex = -1;

	static TutorialTableData Row(int id, TutorialSection section, int next, int previous, int skip)
	{
		return new TutorialTableData { id = id, section = (int)section, nextStepCount = next, previousStepCount = previous, skipIndex = skip };
	}

	public TutorialTests()
	{
		EngineLoop.Reset();
		// The boot scene's TutorialMgr of an earlier test loads the guide's own rows: it went with that scene.
		Camp.DropHandlersOfDestroyedObjects();
		TableDataEventMgr.BindAllEvent();
		TutorialUIModel.Init();
		TutorialModel.TutorialDataList.Clear();
		TutorialModel.TutorialIndexStartDict.Clear();
		TutorialModel.TutorialIndexEndDict.Clear();
		TutorialModel.VersionNumber = 1;
		// When the model asks for table data it is handed the rows above.
		TutorialModel.Event_GetTableData += LoadRows;
		TutorialModel.Event_SaveGameData += Saved;
	}

	public void Dispose()
	{
		TutorialModel.Event_GetTableData -= LoadRows;
		TutorialModel.Event_SaveGameData -= Saved;
		Camp.Leave(80809);
	}

	static void LoadRows()
	{
		var table = ScriptableObject.CreateInstance<TutorialTableDataTable>();
		table.tutorialTableDataTable = new List<TutorialTableData>(rows);
		TutorialModel.LoadTableData(table);
	}

	void Saved(TutorialGameData data)
	{
		// Keeps only the Save section's index from the saved data.
		savedSaveIndex = data.gameDataDic[TutorialSection.Save];
	}

	[Fact]
	public void SectionUnlocksStepsOnAndFinishesPastItsLastRow()
	{
		// Null data is a fresh account, so every section starts locked.
		TutorialModel.InitTutorialData(null);
		Assert.True(TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.Save));
		Assert.False(TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Save));

		TutorialModel.UnLockTutorial(TutorialSection.Save);
		Assert.True(TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Save));
		// Passing 510 while the section is at 500 leaves it at 500, so only the current step's id
		// moves it on. Passing 500 and then 510 reaches 520, which the save event reports.
		TutorialModel.NextStep(TutorialSection.Save, 510);
		Assert.Equal(500, TutorialModel.GetSectionIndex(TutorialSection.Save));
		TutorialModel.NextStep(TutorialSection.Save, 500);
		TutorialModel.NextStep(TutorialSection.Save, 510);
		Assert.Equal(520, savedSaveIndex);

		// Stepping past the last row completes Save. Unlocking again keeps it at Finish, and
		// NewOwner stays locked.
		TutorialModel.NextStep(TutorialSection.Save, 520);
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Save));
		TutorialModel.UnLockTutorial(TutorialSection.Save);
		Assert.Equal(TutorialState.Finish, TutorialModel.TutorialStateDict[TutorialSection.Save]);
		Assert.True(TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.NewOwner));
	}

	[Fact]
	public void RollbackGoesBackFromTheCurrentStepOnly()
	{
		TutorialModel.InitTutorialData(null);
		TutorialModel.UnLockTutorial(TutorialSection.Save);
		TutorialModel.NextStep(TutorialSection.Save, 500);
		var rollback = new GameObject("Rollback").AddComponent<TutorialRollback>();
		rollback.intervalId = TutorialSection.Save;
		rollback.index = 500;
		// With index 500 while the section sits at 510, nothing changes. With index 510 it goes
		// back by previousStepCount 10 to 500, and 500 is saved.
		rollback.RollbackNoMandatoryTutorial();
		Assert.Equal(510, TutorialModel.GetSectionIndex(TutorialSection.Save));

		rollback.index = 510;
		rollback.RollbackNoMandatoryTutorial();
		Assert.Equal(500, TutorialModel.GetSectionIndex(TutorialSection.Save));
		Assert.Equal(500, savedSaveIndex);
	}

	[Fact]
	public void SavedProgressResumesAtTheSkipIndexAndAnOtherVersionFinishesAll()
	{
		// Save at 520 resumes at its skip index 500; NewOwner at 600 resumes at its own skip, 600.
		TutorialModel.InitTutorialData("{\"VERSION\":\"1\",\"Save\":520,\"NewOwner\":600}");
		Assert.Equal(500, TutorialModel.GetSectionIndex(TutorialSection.Save));
		Assert.Equal(600, TutorialModel.GetSectionIndex(TutorialSection.NewOwner));

		// 530 is past Save's last row, so Save is complete; NewOwner is absent here and not
		// complete.
		TutorialModel.InitTutorialData("{\"VERSION\":\"1\",\"Save\":530}");
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Save));
		Assert.True(TutorialModel.IsTutorialNotComplete(TutorialSection.NewOwner));

		// VERSION 0 differs from VersionNumber 1, so every section is taken as finished.
		TutorialModel.InitTutorialData("{\"VERSION\":\"0\",\"Save\":510}");
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Save));
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.NewOwner));
	}

	[Fact]
	public void OnTheStartingCampMergingTheEggsFinishesSaveAndTheCacheKeepsIt()
	{
		// The guide's rows and the starting camp.
		TutorialModel.Event_GetTableData -= LoadRows;
		TutorialModel.LoadTableData(ResMgr.Load<TutorialTableDataTable>("TutorialTableDataTable"));
		Camp.Scene();
		Camp.Load(80809);
		// A new account's guide data (empty), and the boot scene's TutorialMgr showing it as after the camp's load.
		TutorialModel.InitTutorialData(null);
		TutorialMgr.Instance.CheckToShowTutorialUI();
		Assert.True(TutorialUIModel.IsUIActive(TutorialSection.Save));
		TutorialModel.NextStep(TutorialSection.Save, 10);

		// Dragging from screen cell (8,7) to (8,6) on the camp completes Save.
		Camp.Drag(Camp.Screen(8, 7), Camp.Screen(8, 6));
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Save));

		LocalCache.SaveAllData();
		// After the cache round trip, Save is still complete and NewOwner stands at 1050.
		TutorialModel.InitTutorialData(TutorialModel.LoadCacheData());
		Assert.True(TutorialModel.IsTutorialComplete(TutorialSection.Save));
		Assert.Equal(1050, TutorialModel.GetSectionIndex(TutorialSection.NewOwner));
	}
}

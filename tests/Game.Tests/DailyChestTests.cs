using System;
using System.Collections.Generic;
using GameProto;
using Google.Protobuf.Collections;
using UnityEngine;
using Xunit;

/// <summary>
/// The main screen's daily treasure chest (as its prefab holds it) for a new account of the game server
/// stand-in, and the local notifications that the boot scene's NotificationMgr schedules when the app is paused.
/// </summary>
public class DailyChestTests
{
	// Chapters 1 and 2 won (finishes 1) or not (0), as the game data hands them over.
	static void ChaptersWon(uint finishes)
	{
		RepeatedField<Chapter_data> chapters = new RepeatedField<Chapter_data>();
		for (uint level = 1; level <= 2; level++)
			chapters.Add(new Chapter_data { Level = level, Info = new Chapter_info { FinishCount = finishes } });
		ChapterModel.LoadDataFromServer(chapters);
	}

	// The main screen once chapters 1 and 2 are won (the chest shows from the third on).
	static DailyTreasureChestUICtrl MainScreenChest()
	{
		ChaptersWon(1);
		UIMgr.ShowUI("MainUI");
		return UnityEngine.Object.FindObjectOfType<DailyTreasureChestUICtrl>();
	}

	[Fact]
	public void DailyChestClaimedOnTheMainScreenGoesOnTheCampAndCoolsDown()
	{
		using (new Online(80820))
		{
			DailyTreasureChestUICtrl chest = MainScreenChest();
			Assert.True(chest.dailyChestMapObject.gameObject.activeSelf);
			int box = DailyTreasureChestModel.data.boxId;
			int boxes = MapMgr.GetMapObjectEntityCountByID(box);

			chest.chestButton.onClick.Invoke();

			Assert.Equal(boxes + 1, MapMgr.GetMapObjectEntityCountByID(box));
			Assert.Equal((int)BoxStatusType.Cd, DailyTreasureChestModel.data.status);
			Assert.False(chest.chestButton.interactable);
			ChaptersWon(0);
		}
	}

	[Fact]
	public void PauseSchedulesTheCoolingChestsNotificationUntilItsSwitchIsTurnedOff()
	{
		using (new Online(80821))
		{
			MainScreenChest().chestButton.onClick.Invoke();
			List<string> notified = new List<string>();
			LogCallback onLog = (text, stack, type) =>
			{
				// The chest's own (the server's events schedule theirs too).
				if (text.StartsWith("[Device] notification") && text.EndsWith(L10NMgr.GetText(28000002)))
					notified.Add(text);
			};
			Application.logMessageReceivedThreaded += onLog;
			EngineLoop.Pause(true);
			EngineLoop.Pause(false);
			Assert.Single(notified);

			SettingUICtrl settings = (SettingUICtrl)UIMgr.ShowUI("SettingUI");
			settings.notificationSettingButton.onClick.Invoke();
			SettingLeftItem dailyBox = Array.Find(settings.notificationInterface.GetComponentsInChildren<SettingLeftItem>(),
				item => item.itemType == SettingLeftItemType.DailyBox);
			dailyBox.swichButton.onClick.Invoke();
			EngineLoop.Pause(true);
			EngineLoop.Pause(false);
			Application.logMessageReceivedThreaded -= onLog;
			Assert.Single(notified);
			ChaptersWon(0);
		}
	}
}

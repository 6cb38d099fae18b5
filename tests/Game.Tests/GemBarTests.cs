using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Gems a reward window hands out (the check-in's, the novice welfare's) reach MainUI's gem bar when their
/// flight lands, after the window's confirm.
/// </summary>
public class GemBarTests : IDisposable
{
	const int uid = 90912;

	public GemBarTests()
	{
		Camp.Scene();
		Camp.Load(uid);
	}

	public void Dispose()
	{
		UIMgr.HideAllUI();
		Camp.Leave(uid);
	}

	[Fact]
	public void GemsOfARewardWindowShowOnTheGemBarOnceTheyLand()
	{
		MainUICtrl main = (MainUICtrl)UIMgr.ShowUI("MainUI");
		int gems = PlayerModel.Data.CurrentGem;
		// each flight draws its own burst, pause and time
		for (int claim = 1; claim <= 5; claim++)
		{
			// as CheckActivityPanel pays a reward: the gems first, then the window that shows them
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 10);
			CommonObjectMgr.GetObjectCtrl.ShowUI(new List<CommonBaseData> { new CommonBaseData((int)GameProto.Common_id.Diamond, 10) }, null);
			for (int i = 0; i < 60; i++) EngineLoop.Frame();
			CommonObjectMgr.GetObjectCtrl.confirmButton.onClick.Invoke();
			for (int i = 0; i < 120; i++) EngineLoop.Frame();

			Assert.Equal((gems + claim * 10).ToString(), main.gemBar.text.text);
		}
	}
}

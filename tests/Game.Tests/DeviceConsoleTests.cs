using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The device console of the boot scene's debug menu on the starting camp (Camp): opened by long presses on
/// the map (FingerMgr), it runs the game's console commands (DeviceCommand).
/// </summary>
public class DeviceConsoleTests : IDisposable
{
	const int uid = 80822;

	public DeviceConsoleTests()
	{
		Camp.Scene();
		Camp.Load(uid);
	}

	public void Dispose()
	{
		Camp.Leave(uid);
	}

	static void LongPress(Vector2 at)
	{
		EngineLoop.SetMouse(at, true);
		EngineLoop.Run(FingerMgr.LONG_PRESS_TIME + 0.2f);
		EngineLoop.SetMouse(at, false);
		EngineLoop.Run(0.5f);
	}

	[Fact]
	public void SecondLongPressOpensTheConsoleWhoseAddItemPutsTheObjectOnTheCamp()
	{
		DeviceConsoleUICtrl console = UnityEngine.Object.FindObjectOfType<DeviceConsoleUICtrl>();
		LongPress(Camp.Screen(12, 12));
		Assert.Equal((Vector2)console.ConsoleMask_HidePos, console.consoleMask.anchoredPosition);
		LongPress(Camp.Screen(12, 12));
		Assert.Equal((Vector2)console.ConsoleMask_ShowPos, console.consoleMask.anchoredPosition);

		int eggs = MapMgr.GetMapObjectEntityCountByID(50801);
		Assert.Equal("AddItem+1", console.commandSelectDropDown.captionText.text);
		console.paramInputArray[0].text = "50801";
		console.runCommandButton.onClick.Invoke();
		Assert.Equal(eggs + 1, MapMgr.GetMapObjectEntityCountByID(50801));
	}
}

/*
 * Checks UIMgr's screen stack and the league icon list. A screen shown by name is made once,
 * closing it makes the one below current, and showing it again reuses the same hidden instance.
 * The icon test shows the panel with icon 3 chosen and expects one item per icon index with only
 * that one masked. It also expects a click on item 7 to report 7 through Del_ChooseLeagueIcon and
 * hide the panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UITests
{
	[Fact]
	public void ScreenShownByNameIsMadeOnceAndClosingItPutsTheOneBelowOnTop()
	{
		EngineLoop.Reset();
		UIBase below = UIMgr.ShowUI("ModifyNameIntroduceUI");
		QuitGameUI quit = (QuitGameUI)UIMgr.ShowUI("QuitGameUI");
		Assert.Same(quit, UIMgr.CurrentUI);
		Assert.Equal("QuitGameUI", quit.name);

		quit.noButton.onClick.Invoke();

		Assert.False(UIMgr.IsOpen("QuitGameUI"));
		Assert.False(quit.gameObject.activeSelf);
		Assert.Same(below, UIMgr.CurrentUI);
		Assert.Same(quit, UIMgr.ShowUI("QuitGameUI"));
		Assert.True(quit.gameObject.activeSelf);
		Assert.Same(quit, UIMgr.CurrentUI);
	}

	[Fact]
	public void IconListMakesOneItemAnIconAndMarksTheChosenOne()
	{
		EngineLoop.Reset();
		LeagueIconPanel panel = Object.Instantiate(Resources.Load<LeagueIconPanel>("LeagueIconPanel"));
		int chosen = -1;
		LeagueIconPanel.Del_ChooseLeagueIcon = i => chosen = i;

		panel.OnShow(3);

		IconItem[] items = panel.scrollComponent.ItemList.Cast<IconItem>().ToArray();
		Assert.Equal(Enumerable.Range(0, LeagueIconPanel.ICON_TOTAL_COUNT), items.Select(i => i.Index));
		Assert.Equal(new[] { 3 }, items.Where(i => i.mask.activeSelf).Select(i => i.Index));
		items[7].chooseIcon.onClick.Invoke();
		Assert.Equal(7, chosen);
		Assert.False(panel.gameObject.activeSelf);
	}
}

/*
 * Drives the social screens through their buttons against the game server, using a different
 * account id in each test. It covers friends being searched, asked, accepted and removed, and
 * leagues being created, searched, joined, applied to, donated to and managed. It also covers the
 * leaderboard, mail, events and online rewards. Each test invokes controls' onClick handlers
 * directly and waits with Online.Pump until the model or view shows the reply. Create and Leave
 * wait for MyLeagueAllData to be set or cleared, so a test can search or create again after
 * leaving.
 */
using System.Linq;
using GameProto;
using Xunit;

// The social screens as MainUI opens them, on a new account with the game server stand-in and the
// players, league, mail and events it holds from its data file (stubs/GameServer/ServerData.json).
public class SocialServerTests
{
	/// <summary>
	/// Gets component T from the entry at the index in the list's ItemList; an index past the end
	/// throws.
	/// </summary>
	static T Item<T>(APWrapContent list, int index)
	{
		return list.ItemList[index].GetComponent<T>();
	}

	// The list shows its first item.
	static bool Shown(APWrapContent list)
	{
		// Returns false on an empty list rather than throwing; with items present, it is true only
		// if the first one is active.
		return list.ItemList.Count > 0 && list.ItemList[0].gameObject.activeSelf;
	}

	[Fact]
	public void PlayerFoundByNameIsAskedAndAPlayerAskingIsAcceptedThenRemoved()
	{
		using (new Online(80901))
		{
			FriendUICtrl ui = (FriendUICtrl)UIMgr.ShowUI("FriendUI");
			ui.searchLabelButton.onClick.Invoke();
			// The partial name "Bo" finds Bob as the first search result.
			ui.searchInput.text = "Bo";
			ui.searchButton.onClick.Invoke();
			Online.Pump(() => Shown(ui.searchWrapContent));
			FriendSearchItem bob = Item<FriendSearchItem>(ui.searchWrapContent, 0);
			Assert.Equal("Bob", bob.nameText.text);
			bob.addFriendButton.onClick.Invoke();
			// A sent request is seen in the search entry's IsSend flag, not in the friend list.
			Online.Pump(() => FriendModel.SearchList[0].IsSend);

			// the data file's Anna asks every new account
			ui.applyLabelButton.onClick.Invoke();
			Online.Pump(() => FriendModel.ApplyList.Count == 1);
			Item<FriendApplyItem>(ui.applyWrapContent, 0).acceptButton.onClick.Invoke();
			// Accepting moves Anna into the friend list and empties the requests; both are checked
			// after switching to the friends tab.
			Online.Pump(() => FriendModel.FriendList.Count == 1);
			ui.friendLabelButton.onClick.Invoke();
			FriendListItem anna = Item<FriendListItem>(ui.friendWrapContent, 0);
			Assert.Equal("Anna", anna.nameText.text);
			Assert.Empty(FriendModel.ApplyList);

			// Removal goes through the avatar, then the detail screen, then its confirm screen,
			// each found by name with UIMgr.GetUI once shown.
			anna.avatarButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("PlayerDetailedInforUI"));
			UIMgr.GetUI<PlayerDetailedInforUICtrl>("PlayerDetailedInforUI").deleteFriendButton.onClick.Invoke();
			UIMgr.GetUI<DeleteFriendConfirmUICtrl>("DeleteFriendConfirmUI").deleteButton.onClick.Invoke();
			Online.Pump(() => FriendModel.FriendList.Count == 0);
			// the server no longer lists her
			FriendModel.Request_RefreshFriendList();
			// One pump lets the refresh reply be handled before the count is checked again.
			Online.Pump(() => true);
			Online.Pump(() => FriendModel.FriendList.Count == 0);
		}
	}

	// "Dragons" created from the create screen, its condition as picked
	static void Create(LeagueUI ui)
	{
		ui.createLeagueUI.inputLeagueName.text = "Dragons";
		ui.createLeagueUI.createButton.onClick.Invoke();
		Online.Pump(() => LeagueModel.MyLeagueAllData != null);
	}

	static void Leave(LeagueUI ui)
	{
		// Quit is followed by its confirm button; the pump then waits until the model holds no
		// league.
		ui.quitBtn.onClick.Invoke();
		ui.ensureQuit.onClick.Invoke();
		Online.Pump(() => LeagueModel.MyLeagueAllData == null);
	}

	[Fact]
	public void LeagueCreatedAndLeftIsFoundByNameBesideTheServersLeagueWhichIsJoined()
	{
		using (new Online(80902))
		{
			// Adds gems equal to the creation cost so the league can be paid for.
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, LeagueModel.CreateExpend);
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			ui.createBtn.onClick.Invoke();
			// A create with an empty name comes first: after a pump the player still has no
			// league, so the nameless create changed nothing.
			ui.createLeagueUI.createButton.onClick.Invoke();
			Online.Pump(() => true);
			Assert.Null(LeagueModel.MyLeagueAllData);
			Create(ui);
			Leave(ui);

			ui.searchBtn.onClick.Invoke();
			Online.Pump(() => true);
			ui.searchUI.inputLeagueName.text = "drag";
			ui.searchUI.searchBtn.onClick.Invoke();
			// "drag" matches both the server's Dragon Riders and the Dragons just left. So a
			// league stays listed after its creator leaves, and the search ignores case.
			Online.Pump(() => LeagueModel.SearchDataList.Count == 2);
			Assert.Equal(new[] { "Dragon Riders", "Dragons" }, LeagueModel.SearchDataList.Select(l => l.AllianceName));
			Online.Pump(() => Shown(ui.searchUI.scrollComponent));
			Item<CommonAllianceItem>(ui.searchUI.scrollComponent, 0).joinButton.onClick.Invoke();
			Online.Pump(() => LeagueModel.MyLeagueAllData != null);
			Assert.Equal("Dragon Riders", LeagueModel.MyLeagueAllData.baseData.AllianceName);
			// After the join, the model holds Dragon Riders with three entries in userList.
			Assert.Equal(3, LeagueModel.MyLeagueAllData.userList.Count);
			Leave(ui);
		}
	}

	[Fact]
	public void LeaguesIconInTheRecommendedListShowsItsDetailsTillClosed()
	{
		using (new Online(80911))
		{
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			Online.Pump(() => Shown(ui.leagueRecommandUI.allianceWrapContent));
			Item<CommonAllianceItem>(ui.leagueRecommandUI.allianceWrapContent, 0).allianceIconButton.onClick.Invoke();
			DetailInfoPanel details = ui.leagueRecommandUI.infoPanel;
			// The detail panel fills from a reply: this pump waits for the name, and the next lets
			// the rest arrive before the panel and announcement are checked.
			Online.Pump(() => details.leagueName.text == "Dragon Riders");
			Online.Pump(() => true);
			Assert.True(details.gameObject.activeSelf);
			Assert.Equal("Merge, raid and donate together.", details.announcementInfo.text);
			details.closeBtn.onClick.Invoke();
			// Closing hides only the detail panel; the recommended list behind it stays shown.
			Assert.False(details.gameObject.activeSelf);
			Assert.True(Shown(ui.leagueRecommandUI.allianceWrapContent));
		}
	}

	[Fact]
	public void JoinConditionListShowsEachRowsTrophiesAndThePickedOneIsSaved()
	{
		using (new Online(80907))
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, LeagueModel.CreateExpend);
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			ui.createBtn.onClick.Invoke();
			ui.createLeagueUI.selectConditionBtn.onClick.Invoke();
			APWrapContent rows = ui.createLeagueUI.conditionPanel.scrollComponent;
			// The first two rows are skipped. From the third on, each row shows a trophy floor 500
			// above the one before, from >100 up to >3100.
			Assert.Equal(new[] { ">100", ">600", ">1100", ">1600", ">2100", ">2600", ">3100" },
				rows.ItemList.Skip(2).Select(r => ((ConditionItem)r).conditonTrophyText.text));
			// Index 3 is the second trophy row, >600, which the edit panel must show once the
			// league exists.
			Item<ConditionItem>(rows, 3).chooseCondition.onClick.Invoke();
			Create(ui);
			ui.editBtn.onClick.Invoke();
			Assert.Equal(">600", ui.editInfoPanel.conditionText.text);
			Leave(ui);
		}
	}

	[Fact]
	public void LeagueFoundByNameThatTakesRequestsIsAppliedToOnce()
	{
		using (new Online(80908))
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, LeagueModel.CreateExpend);
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			ui.createBtn.onClick.Invoke();
			// its join condition: all players, by request
			ui.createLeagueUI.selectConditionBtn.onClick.Invoke();
			Item<ConditionItem>(ui.createLeagueUI.conditionPanel.scrollComponent, 0).chooseCondition.onClick.Invoke();
			Create(ui);
			Leave(ui);

			ui.searchBtn.onClick.Invoke();
			ui.searchUI.inputLeagueName.text = "Dragons";
			ui.searchUI.searchBtn.onClick.Invoke();
			Online.Pump(() => Shown(ui.searchUI.scrollComponent));
			CommonAllianceItem dragons = Item<CommonAllianceItem>(ui.searchUI.scrollComponent, 0);
			// The first apply shows the tip for text 26400006 once the server answers. A second
			// apply straight after shows 26400010 with no pump between, so the repeat is answered
			// on the client.
			dragons.applyButton.onClick.Invoke();
			Online.Pump(() => CommonObjectMgr.ThirdLevelTip.text.text == L10NMgr.GetText(26400006));
			dragons.applyButton.onClick.Invoke();
			Assert.Equal(L10NMgr.GetText(26400010), CommonObjectMgr.ThirdLevelTip.text.text);
		}
	}

	[Fact]
	public void TechnologyTabShowsTheSciencesCostsAndADonationPaysStoneForProgress()
	{
		using (new Online(80909))
		{
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			Online.Pump(() => Shown(ui.leagueRecommandUI.allianceWrapContent));
			// Joins the first recommended league so the technology tab has a league to show.
			Item<CommonAllianceItem>(ui.leagueRecommandUI.allianceWrapContent, 0).joinButton.onClick.Invoke();
			Online.Pump(() => LeagueModel.MyLeagueAllData != null);
			ui.technologyBtn.onClick.Invoke();
			TechnologyInfoPanel tech = ui.technologyUI;
			Online.Pump(() => tech.gameObject.activeSelf);
			// Shown costs are 100, 500, 100, 500, and the hp science stands at 300.
			Assert.Equal(new[] { "100", "500", "100", "500" }, tech.donateCount.Select(t => t.text));
			Assert.Equal("300", tech.hpCurrentProgress.text);

			// With 150 stone, one donation leaves 50 and lifts progress from 300 to 400, so that
			// donation cost 100.
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentStone, 150);
			tech.hpDonateBtn.onClick.Invoke();
			Online.Pump(() => tech.hpCurrentProgress.text == "400");
			Assert.Equal(50, PlayerModel.Data.CurrentStone);
			// 50 stone short of the next
			tech.hpDonateBtn.onClick.Invoke();
			// The shortfall opens CurrencyNotEnoughUI at once, with no pump; after a pump the
			// progress is still 400. The screen is hidden by hand before leaving.
			Assert.True(UIMgr.IsOpen("CurrencyNotEnoughUI"));
			Online.Pump(() => true);
			Assert.Equal("400", tech.hpCurrentProgress.text);
			UIMgr.HideUI("CurrencyNotEnoughUI");
			Leave(ui);
		}
	}

	[Fact]
	public void LeaderAgreesToADataFilePlayersRequestThenKicksHerOut()
	{
		using (new Online(80910))
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, LeagueModel.CreateExpend);
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			ui.createBtn.onClick.Invoke();
			Create(ui);

			// the data file's Anna and Dora ask every new league
			ui.applyInfoBtn.onClick.Invoke();
			APWrapContent requests = ui.applyInfoPanel.scrollComponent;
			Online.Pump(() => requests.ItemList.Count == 2);
			ApplyItem dora = Item<ApplyItem>(requests, 1);
			Assert.Equal("Dora", dora.userName.text);
			dora.agree.onClick.Invoke();
			APWrapContent members = ui.leagueInfoUI.scrollComponent;
			// Agreeing adds Dora beside the leader, shown as 2 of 30 places.
			Online.Pump(() => members.ItemList.Count == 2);
			UserInfoItem member = members.ItemList.Cast<UserInfoItem>().Single(m => m.userName.text == "Dora");
			Assert.Equal("2/30", ui.memberCount.text);

			// The kick is reached through the member's detail button. Afterwards the only row left
			// has id 80910, the test's own account.
			member.ShowInfoDetailBtn.onClick.Invoke();
			ui.leagueInfoUI.kickoutBtn.onClick.Invoke();
			Online.Pump(() => members.ItemList.Count == 1);
			Assert.Equal(80910u, ((UserInfoItem)members.ItemList[0]).UserData.UserId);
			Assert.Equal("1/30", ui.memberCount.text);
			Leave(ui);
		}
	}

	[Fact]
	public void LeaderboardListsThePlayersByTheScoreAskedWithThePlayersOwnRow()
	{
		using (new Online(80903))
		{
			// the rankings the login asked for
			Online.Pump(() => LeaderboardModel.MyRankData.ContainsKey(RANK_TYPE.Task) && LeaderboardModel.MyRankData[RANK_TYPE.Task].info.UserId == 80903);
			LeaderboardUI ui = (LeaderboardUI)UIMgr.ShowUI("LeaderboardUI");
			ui.taskBtn.onClick.Invoke();
			// the player's own row, in the list's fifth place (no task finished yet)
			Assert.Equal(80903u, ui.selfInfoItem.Data.info.UserId);
			string[] names = LeaderboardModel.RankDic[RANK_TYPE.Task].Select(d => d.info.PlayerData.Name).ToArray();
			// The four data-file players fill the first four places in this order, which leaves
			// actualRanking 5 for the new account.
			Assert.Equal(new[] { "Anna", "Dora", "Bob", "Chen" }, names.Take(4));
			Assert.Equal(5, LeaderboardModel.MyRankData[RANK_TYPE.Task].actualRanking);
		}
	}

	[Fact]
	public void LeaderboardOpenedWhileTheHourlyRefreshWaitsShowsTheListOnceItComes()
	{
		using (new Online(80913))
		{
			// After login five rank types are held. RequestAllRankData empties them, so a screen
			// opened now hides the own row. Once all five are back, the task tab shows this
			// account.
			Online.Pump(() => LeaderboardModel.RankDic.Count == 5);
			// the hourly refresh: the rankings are emptied until its replies come
			LeaderboardModel.RequestAllRankData();
			LeaderboardUI ui = (LeaderboardUI)UIMgr.ShowUI("LeaderboardUI");
			Assert.False(ui.selfInfoItem.gameObject.activeSelf);
			Online.Pump(() => LeaderboardModel.RankDic.Count == 5);
			ui.taskBtn.onClick.Invoke();
			Assert.Equal(80913u, ui.selfInfoItem.Data.info.UserId);
		}
	}

	[Fact]
	public void MailIsReadItsAttachmentClaimedThenDeleted()
	{
		using (new Online(80904))
		{
			// Gems are read before the claim so the pump can wait for exactly 100 more.
			int gems = PlayerModel.Data.CurrentGem;
			AnnouncementsAndMailUICtrl ui = (AnnouncementsAndMailUICtrl)UIMgr.ShowUI("AnnouncementsAndMailUI");
			ui.mailTabButton.onClick.Invoke();
			Online.Pump(() => Shown(ui.mailContent));
			// Opens the first mail, claims it, then deletes it; the list counts as empty once its
			// first item is hidden.
			Item<MailItem>(ui.mailContent, 0).mailItemButton.onClick.Invoke();
			ui.receiveButton.onClick.Invoke();
			Online.Pump(() => PlayerModel.Data.CurrentGem == gems + 100);
			ui.deleteButton.onClick.Invoke();
			Online.Pump(() => !Shown(ui.mailContent));
			// gone from the server too
			AnnouncementsAndMailUIModel.RequestMailLisForServer();
			// One pump lets the list reply be handled before the emptiness is checked again.
			Online.Pump(() => true);
			Online.Pump(() => !Shown(ui.mailContent));
		}
	}

	[Fact]
	public void EventTheServerRunsIsListedInTheEventsTab()
	{
		using (new Online(80905))
		{
			// the server's events, arrived (the red dot's flag may stand from an earlier game)
			Online.Pump(() => ActivityTaskUIModel.allActivityData.Count > 0);
			AllActivityUICtrl ui = (AllActivityUICtrl)UIMgr.ShowUI("AllActivityUI");
			ui.activityTaskButton.onClick.Invoke();
			// The events view is found in the scene after its tab is clicked.
			ActivityTaskUI events = UnityEngine.Object.FindObjectOfType<ActivityTaskUI>();
			Online.Pump(() => Shown(events.aPWrapContent));
			Assert.Equal("Dragon pack", Item<ActivityTaskItem>(events.aPWrapContent, 0).nameText.text);
		}
	}

	// The game run on for the seconds given, its link to the server kept (as GameMgr.Update keeps it).
	static void Run(float seconds)
	{
		// Adds EngineLoop.FrameStep each pass until the time is reached, so about seconds divided
		// by FrameStep frames run, each after a NetMgr.Update.
		for (float t = 0; t < seconds; t += UnityEngine.EngineLoop.FrameStep)
		{
			NetMgr.Update();
			UnityEngine.EngineLoop.Frame();
		}
	}

	[Fact]
	public void OnlineRewardClaimedCountsDownToTheNextWhichIsClaimedWhenDue()
	{
		using (new Online(80912))
		{
			// Waits for at least two hourly rewards, since the test claims the first and the
			// second.
			Online.Pump(() => CheckActivityModel.HourWelfareList.Count > 1);
			UIMgr.ShowUI("MainUI");
			UIMgr.ShowUI("AllActivityUI");
			CheckActivityPanel panel = UnityEngine.Object.FindObjectOfType<CheckActivityPanel>();
			panel.hourWelfareLabelButton.onClick.Invoke();
			HourWelfareItem first = panel.hourWelfareItemList[0], next = panel.hourWelfareItemList[1];
			// the first is due ten minutes after the account's creation
			Run(600);
			// After 600 seconds the first is due. It is claimed, its received icon is awaited, and
			// the reward dialog is closed through GetObjectCtrl's confirm.
			first.receiveButton.onClick.Invoke();
			Online.Pump(() => first.receivedIcon.activeSelf);
			CommonObjectMgr.GetObjectCtrl.confirmButton.onClick.Invoke();

			// the next counts down the data file's ten minutes from the claim, refused till then
			Assert.True(next.timeText.gameObject.activeSelf);
			// At 590 seconds after the claim the next reward is ten seconds early: its button is
			// hidden, and a click gives no received icon. Fifteen more seconds, 605 in all, passes
			// the ten minutes and the claim succeeds.
			Run(590);
			Assert.False(next.receiveButton.gameObject.activeSelf);
			next.receiveButton.onClick.Invoke();
			Online.Pump(() => true);
			Assert.False(next.receivedIcon.activeSelf);
			Run(15);
			next.receiveButton.onClick.Invoke();
			Online.Pump(() => next.receivedIcon.activeSelf);
			CommonObjectMgr.GetObjectCtrl.confirmButton.onClick.Invoke();
		}
	}
}

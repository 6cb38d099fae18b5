using System.Reflection;
using GameProto;
using Google.Protobuf;
using Xunit;

// The social screens as MainUI opens them, online with the game server stand-in: chat, friends, leagues
// and the leaderboard. Where a reply would carry other players, which the stand-in (keeping no game
// state) never does, the test hands the screen that reply as NetMgr would.
public class SocialTests
{
	// The reply handed to a screen's (or a model's) callback as NetMgr hands it.
	static void Reply(object target, string callback, IMessage reply)
	{
		System.Type type = target as System.Type ?? target.GetType();
		type.GetMethod(callback, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
			.Invoke(target is System.Type ? null : target, new object[] { 0, reply, true });
	}

	[Fact]
	public void PlayerFoundByNameGetsAFriendRequest()
	{
		using (new Online(80814))
		{
			FriendUICtrl ui = (FriendUICtrl)UIMgr.ShowUI("FriendUI");
			ui.searchLabelButton.onClick.Invoke();
			ui.searchInput.text = "Bob";
			ui.searchButton.onClick.Invoke();
			Find_friend_response found = new Find_friend_response();
			found.FriendList.Add(new Friend_data { UserId = 90001, Player = new Player_data { Name = "Bob" }, Essential = new Essential_data() });
			Reply(ui, "CallBack_SearchFriendWithName", found);
			Online.Pump(() => ui.searchWrapContent.ItemList.Count > 0 && ui.searchWrapContent.ItemList[0].gameObject.activeSelf);
			FriendSearchItem bob = ui.searchWrapContent.ItemList[0].GetComponent<FriendSearchItem>();

			bob.addFriendButton.onClick.Invoke();
			Online.Pump(() => FriendModel.SearchList[0].IsSend);
			Assert.Equal(L10NMgr.GetText(25300005), bob.buttonText.text);
		}
	}

	[Fact]
	public void LeagueCreatedForItsGemsIsJoinedUntilQuit()
	{
		using (new Online(80815))
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, LeagueModel.CreateExpend);
			LeagueUI ui = (LeagueUI)UIMgr.ShowUI("LeagueUI");
			ui.createBtn.onClick.Invoke();
			ui.createLeagueUI.inputLeagueName.text = "Dragons";
			ui.createLeagueUI.createButton.onClick.Invoke();
			Online.Pump(() => LeagueModel.MyLeagueAllData != null);
			Assert.Equal("Dragons", LeagueModel.MyLeagueAllData.baseData.AllianceName);
			Assert.Equal(0, PlayerModel.Data.CurrentGem);
			Assert.True(ui.joinedLeaguePanel.activeSelf);

			ui.quitBtn.onClick.Invoke();
			ui.ensureQuit.onClick.Invoke();
			Online.Pump(() => LeagueModel.MyLeagueAllData == null);
			Assert.True(ui.unJoinedLeaguePanel.activeSelf);
		}
	}

	[Fact]
	public void RankedPlayerTappedShowsTheirDetails()
	{
		using (new Online(80817))
		{
			// The rankings' refresh, its handbook ranking answered with Ann in it instead of the stand-in's empty one.
			LeaderboardModel.RequestAllRankData();
			NetMgr.ClearAllMessages();
			Rank_response ranks = new Rank_response { Data = new Rank_Data { Type = RANK_TYPE.Sign }, MyInfo = new Rank_Info { UserId = 80817, PlayerData = new Player_data() } };
			ranks.Data.Info.Add(new Rank_Info { UserId = 90002, PlayerData = new Player_data { Name = "Ann" }, Score = 5 });
			Reply(typeof(LeaderboardModel), "GetRankData", ranks);
			LeaderboardUI ui = (LeaderboardUI)UIMgr.ShowUI("LeaderboardUI");
			Online.Pump(() => true);
			LeaderboardItem ann = ui.scrollComponent.ItemList.ConvertAll(i => i.GetComponent<LeaderboardItem>()).Find(i => i.Data != null && i.Data.info.UserId == 90002);
			ann.avatorImage.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("PlayerMsgUI"));

			UIMgr.GetUI<PlayerMsgUICtrl>("PlayerMsgUI").detailButton.onClick.Invoke();
			Online.Pump(() => UIMgr.IsOpen("PlayerDetailedInforUI"));
		}
	}

	[Fact]
	public void WorldChatMessageSentComesBackIntoTheList()
	{
		using (new Online(80813))
		{
			ChatUICtrl ui = (ChatUICtrl)UIMgr.ShowUI("ChatUI");
			ui.chatInput.text = "hello all";
			ui.sendButton.onClick.Invoke();
			Online.Pump(() => ChatUIModel.GetChatList(ChatUIType.World).Count > 0);
			PlayerChatData said = ChatUIModel.GetChatList(ChatUIType.World)[0];
			Assert.Equal("hello all", said.currentString);
			Assert.Equal(80813, said.userId);
		}
	}
}

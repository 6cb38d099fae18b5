using Xunit;

// The social screens as MainUI opens them, online with the game server stand-in: chat and a ranked
// player's details (SocialServerTests: friends, leagues, ranks and mail with the players the stand-in holds).
public class SocialTests
{
	[Fact]
	public void RankedPlayerTappedShowsTheirDetails()
	{
		using (new Online(80817))
		{
			// the rankings the login asked for: the server's players (its data file's Anna among them)
			Online.Pump(() => LeaderboardModel.RankDic.Count == 5);
			LeaderboardUI ui = (LeaderboardUI)UIMgr.ShowUI("LeaderboardUI");
			System.Func<LeaderboardItem> anna = () => ui.scrollComponent.ItemList.ConvertAll(i => i.GetComponent<LeaderboardItem>()).Find(i => i.gameObject.activeSelf && i.Data != null && i.Data.info.UserId == 20002);
			Online.Pump(() => anna() != null);
			anna().avatorImage.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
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

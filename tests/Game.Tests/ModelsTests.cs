/*
 * As in MapTests, each test gets a new instance, so user 70707's camp is loaded before and left
 * after every test. The tests call the models' static methods directly, in the order their screens
 * would call them, instead of going through the UI. A static event subscription is removed in
 * finally because the models outlive a single test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameProto;
using UnityEngine;
using Xunit;

/// <summary>
/// The plunder line-up, chat and daily trade models, on the starting camp (Camp).
/// </summary>
public class ModelsTests : IDisposable
{
	const int uid = 70707;

	public ModelsTests()
	{
		Camp.Scene();
		Camp.Load(uid);
	}

	public void Dispose()
	{
		Camp.Leave(uid);
	}

	[Fact]
	public void BattleLineUpKeepsItsFightingValueThroughTheCacheAndLosesAMonsterThatLeftTheCamp()
	{
		// weak keeps the 50101 creature so it can be removed later; 50103 is the second creature.
		MapObject weak = MapMgr.GetEntityMapObject(50101);
		MapMgr.GetEntityMapObject(50103);
		// PlunderUICtrl.OnShow, the attack line-up button, then PlunderllineUpUICtrl.Open and a
		// click on each listed creature (Event_ClickItem), then save.
		PlunderUIModel.InitData();
		PlunderUIModel.uiState = PlunderUIEnum.PlunderBattleUI;
		PlunderUIModel.GetAllMonsterData();
		// ToList iterates over a copy, so the loop does not depend on OperateMonsterList staying
		// unchanged while the slots are filled.
		foreach (PlunderLineUpData data in PlunderUIModel.OperateMonsterList.ToList())
		{
			data.lineUpState = BiologicalState.Battle;
			PlunderUIModel.battleLineUpList[PlunderUIModel.FindLineUpPostion()] = data;
		}
		PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
		PlunderUIModel.RefreshLineUpList();
		// The two values, 20 for 50101 and 60 for 50103, add up to 80.
		Assert.Equal(20 + 60, PlunderUIModel.GetBattleLineUpFightingValue());
		// Only the battle line-up is filled, so the defensive red dot is on and the battle one is
		// off.
		Assert.True(PlunderUIModel.ShowDefensiveRedDot);
		Assert.False(PlunderUIModel.ShowBattleRedDot);

		Camp.Save("SavePlunderCacheData");
		// The in-memory line-up is wiped, so a count of 2 after the load can only come from the
		// saved cache.
		Array.Clear(PlunderUIModel.battleLineUpList, 0, PlunderUIModel.LINE_UP_MOUNT);
		PlunderUIModel.LoadPlunderFromLocalCache();
		Assert.Equal(2, PlunderUIModel.GetCurrentBattleLineUpMount());

		MapMgr.Instance.RemoveMapObjectEntity(weak);
		// Removing weak from the camp and running InitData again drops it from the line-up,
		// leaving 60.
		PlunderUIModel.InitData();
		Assert.Equal(60, PlunderUIModel.GetBattleLineUpFightingValue());
	}

	[Fact]
	public void AnotherPlayersChatPushRaisesTheUnreadCountUnlessRemindIsOff()
	{
		int shown = -1;
		Action<int> onUnread = count => shown = count;
		ChatUIModel.Event_ChatUnreadMountUpdate += onUnread;
		try
		{
			// The first push comes from another user (uid + 1) and the second from this user with
			// the expression prefix. Only the first counts as unread, so the handler receives 1.
			ChatUIModel.RequestWorldChatMsgFromSql((int)Msg_ID.MsgIdSendWorldChatEvent, new Chat_event { UserId = uid + 1, MsgBuf = "hi", Time = 1 }, true);
			ChatUIModel.RequestWorldChatMsgFromSql((int)Msg_ID.MsgIdSendWorldChatEvent, new Chat_event { UserId = uid, MsgBuf = ChatUIModel.EXPRESSION_PREFIX + "smile" }, true);
			Assert.Equal(1, shown);
			Assert.Equal(1, ChatUIModel.MsgMount);
			// Index 1 is this user's message, the second one pushed. Its body started with
			// EXPRESSION_PREFIX, so it becomes an Image entry holding the text after the prefix.
			PlayerChatData mine = ChatUIModel.GetChatList(ChatUIType.World)[1];
			Assert.Equal(ChatStringAttributes.Image, mine.type);
			Assert.Equal("smile", mine.currentString);

			// With the reminder off, MsgMount reads 0 even though no message is removed here.
			ChatUIModel.RemindOpen = false;
			Assert.Equal(0, ChatUIModel.MsgMount);
		}
		finally
		{
			ChatUIModel.Event_ChatUnreadMountUpdate -= onUnread;
		}
	}

	[Fact]
	public void FinishingATradeTakesItsGoodsAndItsRewardComesInABall()
	{
		// The trade is set up directly: it needs 2 of 50801, rewards 2 of 74001 and has no extra
		// reward.
		DailyTransaction trade = DailyTransactionModel.DailyTransaction;
		trade.needProductID = 50801;
		trade.needCount = 2;
		trade.rewardID = 74001;
		trade.rewardCount = 2;
		trade.extraRewardID = 0;
		List<int> ids = new List<int> { 74001, 74001 };
		// The number of balls for two 74001 is read first, so the check can require exactly one
		// more.
		int balls = MapMgr.GetMapObjectEntityCountByID(TrophyBallMgr.GetTrophyBallID(ids));

		DailyTransactionModel.FinishTrade();
		// Taking the 2 eggs the trade needs leaves 1 on the camp.
		Assert.Equal(1, MapMgr.GetMapObjectEntityCountByID(50801));
		DailyTransactionModel.GetTransactionReward();
		// The reward is claimed twice, yet only one ball may appear, so the second claim must add
		// nothing.
		DailyTransactionModel.GetTransactionReward();

		Assert.Equal(balls + 1, MapMgr.GetMapObjectEntityCountByID(TrophyBallMgr.GetTrophyBallID(ids)));
		// Reloading from the cache must bring back the state, the help count of 1 and the same end
		// time.
		DailyTransactionModel.InitDailyTransactionDataFromCache();
		Assert.Equal(TransactionState.GetTransactionReward, DailyTransactionModel.DailyTransaction.state);
		Assert.Equal(1, DailyTransactionModel.DailyTransaction.totalHelpCount);
		Assert.Equal(trade.endTaskTime, DailyTransactionModel.DailyTransaction.endTaskTime);
	}
}

using System;
using GameProto;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The base camp's screens (shop, VIP, tasks, activities, chests, handbook, profile, settings), opened
/// as MainUI's buttons open them, on the starting camp (Camp).
/// </summary>
public class CampScreensTests : IDisposable
{
	const int uid = 90909;
	static bool bound;
	GameServer server;

	public CampScreensTests()
	{
		Camp.Scene();
		if (!bound)
		{
			// once a run, as GameMgr.Awake binds them
			bound = true;
			TaskModel.BindEvent();
			UserInforModel.BindEvent();
		}
		// the avatar tables, as the resources' download end sets them up
		UserInforModel.InitializeTableData();
		// a new account's first tasks, as the game server stand-in's game data hands them over
		Camp.Load(uid, () => TaskModel.LoadGameDataFromServer(new RepeatedField<Task_data> { new Task_data { Id = 1 }, new Task_data { Id = 3 }, new Task_data { Id = 4 } }));
	}

	public void Dispose()
	{
		UIMgr.HideAllUI();
		if (server != null)
		{
			NetMgr.CloseConnect("test over");
			server.Stop();
		}
		Camp.Leave(uid);
	}

	static T Item<T>(APWrapContent list, int index) where T : Component
	{
		return list.ItemList[index].GetComponent<T>();
	}

	static int Balls()
	{
		int n = 0;
		foreach (var list in MapMgr.entityMapObjectDic.Values)
			n += list.FindAll(o => o.IsTrophyBall).Count;
		return n;
	}

	[Fact]
	public void ShopSellsTheFreeLimitedItemAndABuildingOntoTheCampButAPaidPackStaysUnpaid()
	{
		ShopUICtrl shop = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
		shop.limitShopBtn.onClick.Invoke();
		int sprouts = MapMgr.GetMapObjectEntityCountByID(10101);
		Item<LimitShopItem>(shop.limitTagComponent.scrollComponent, 0).buyBtn.onClick.Invoke();
		Assert.Equal(sprouts + 1, MapMgr.GetMapObjectEntityCountByID(10101));

		PlayerModel.ChangePlayerData(PlayerDataType.StoneCeiling, 1000);
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentStone, 60);
		shop = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
		shop.buildShopBtn.onClick.Invoke();
		Item<BuildingShopItem>(shop.buildComponent.scrollComponent, 0).buyBtn.onClick.Invoke();
		// the nest's foundation, which builders make into it
		Assert.Equal(30101, MapMgr.entityMapObjectDic[73201][0].FoundationData.buildingID);
		Assert.Equal(10, PlayerModel.Data.CurrentStone);

		shop.purchaseShopBtn.onClick.Invoke();
		int gems = PlayerModel.Data.CurrentGem;
		shop.payTagComponent.wrapContent.ItemList[0].GetComponent<PaidGoodsItem>().goodsButton.onClick.Invoke();
		EngineLoop.Run(1f);
		Assert.Equal(gems, PlayerModel.Data.CurrentGem);
	}

	[Fact]
	public void VipShopItemBoughtComesInATrophyBall()
	{
		// the shop as the VIP data's reply (12291) sets it up
		VIPModel.InitData();
		VIPUICtrl vip = (VIPUICtrl)UIMgr.ShowUI("VIPUI");
		VIPShopItem item = vip.vIPShopAPWrapContent.ItemList.ConvertAll(i => i.GetComponent<VIPShopItem>()).Find(i => i.VIPShopData != null);
		RandomShopData data = item.VIPShopData.data;
		PlayerModel.ChangePlayerData(PlayerDataType.GoldCeiling, 1000);
		PlayerModel.ChangePlayerData(PlayerDataType.StoneCeiling, 1000);
		int before = PlayerModel.GetCurrencyCountByType(data.currency);
		PlayerModel.ChangePlayerData((PlayerDataType)data.currency, data.basePrice);
		int balls = Balls();
		item.buyItemButton.onClick.Invoke();
		UnityEngine.Object.FindObjectOfType<MapObjectMsgUI>().buyItemButton.onClick.Invoke();

		Assert.Equal(before, PlayerModel.GetCurrencyCountByType(data.currency));
		Assert.True(item.VIPShopData.isBuy);
		Assert.Equal(balls + 1, Balls());
	}

	[Fact]
	public void VipPrivilegesShowTheirRatesAsWholePercentages()
	{
		VIPUICtrl vip = (VIPUICtrl)UIMgr.ShowUI("VIPUI");
		vip.morePrerogativButton.onClick.Invoke();
		vip.vIPPrivilegeRightBtn.onClick.Invoke();
		vip.vIPPrivilegeRightBtn.onClick.Invoke();

		// level 3's rates are 0.3 (as floats, 30.000002 a hundred times)
		Assert.Contains(vip.aPWrapPrivilegeDesContent.ItemList, i => i.GetComponent<VIPDesItem>().desText.text.EndsWith("Rest time -30%"));
	}

	// The game server stand-in, connected, and the month's check-in it hands out, as the game data's
	// load asks for it (the activity window opens on it).
	void CheckInFromServer()
	{
		server = new GameServer(0);
		Online.Connect(server);
		CheckActivityModel.Requset_CheckActivityData();
		Online.Pump(() => CheckActivityModel.CheckStageList.Count > 0);
	}

	[Fact]
	public void TodaysCheckInPaysItsRewardOnce()
	{
		CheckInFromServer();
		int gems = PlayerModel.Data.CurrentGem;
		UIMgr.ShowUI("MainUI");
		UIMgr.ShowUI("AllActivityUI");
		CheckActivityPanel panel = UnityEngine.Object.FindObjectOfType<CheckActivityPanel>();
		Assert.True(CheckActivityModel.JudgeCanCheck());
		panel.checkButton.onClick.Invoke();
		Online.Pump(() => PlayerModel.Data.CurrentGem != gems);

		Assert.Equal(gems + 5, PlayerModel.Data.CurrentGem);
		Assert.False(CheckActivityModel.JudgeCanCheck());
	}

	[Fact]
	public void MonthCardBoughtShowsItsDaysInTheMonthCardTab()
	{
		CheckInFromServer();
		// what the paid month card's purchase push (NetAPI) grants
		ShopUIModel.BuyPaidGoods(2);

		AllActivityUICtrl ui = (AllActivityUICtrl)UIMgr.ShowUI("AllActivityUI");
		ui.monthCardButton.onClick.Invoke();
		MonthCardPanel panel = UnityEngine.Object.FindObjectOfType<MonthCardPanel>();

		Assert.True(panel.activeContent.activeSelf);
		Assert.Equal("30", panel.remainingDayText.text);
	}

	[Fact]
	public void ObjectFoundOnTheCampIsClaimedInTheHandbookForItsScore()
	{
		int score = HandbookModel.GetChainScoreValue();
		MapMgr.Instance.AddMapObjectEntity(new Point(4, 11), 10101);
		HandbookUICtrl ui = (HandbookUICtrl)UIMgr.ShowUI("HandbookUI");
		// it opens at the find's list
		Handbook_IdItem sprout = Item<Handbook_IdItem>(ui.idWrapContent, 0);
		Assert.Equal(HandbookModel.HandbookStatus.UnlockButNoClick, sprout.Data.Status);

		sprout.OnPointerClick(null);
		EngineLoop.Run(2f);

		Assert.Equal(HandbookModel.HandbookStatus.Unlocked, sprout.Data.Status);
		Assert.Equal(score + 10, HandbookModel.GetChainScoreValue());
	}

	[Fact]
	public void ProfileShowsTheLineUpsChangesTheAvatarAndRenamesOnceFree()
	{
		// the default avatar and frame, unlocked, as the game server stand-in's game data hands them over
		Avatar_data avatars = new Avatar_data();
		avatars.IndexData.Add(new Icon_data { Id = 100, FinishFlag = true });
		avatars.FrameData.Add(new Icon_data { Id = 100, FinishFlag = true });
		UserInforModel.LoadGameDataFromServer(avatars);
		UserInforUICtrl ui = (UserInforUICtrl)UIMgr.ShowUI("UserInforUI");
		ui.userInfor.changeAvatarButton.onClick.Invoke();
		Item<AvatarItem>(ui.avatarInfor.headWrapContent, 0).itemButton.onClick.Invoke();
		ui.avatarInfor.confirmButton.onClick.Invoke();
		Assert.Equal(L10NMgr.GetText(27600017), CommonObjectMgr.ThirdLevelTip.text.text);

		ui.userInfor.changeNameButton.onClick.Invoke();
		UnityEngine.Object.FindObjectOfType<ModifyNameIntroduceUI>().continueButton.onClick.Invoke();
		ModifyNameUICtrl rename = UnityEngine.Object.FindObjectOfType<ModifyNameUICtrl>();
		rename.inputFiled.text = "Jerry";
		rename.freeButton.onClick.Invoke();
		Assert.Equal("Jerry", ui.userInfor.userName.text);
	}

	[Fact]
	public void AvatarPickerListsTheAvatarsTipsALockedOneAndChangesTheAvatar()
	{
		Avatar_data avatars = new Avatar_data();
		avatars.IndexData.Add(new Icon_data { Id = 100, FinishFlag = true });
		// locked, whatever an earlier test's game unlocked
		avatars.IndexData.Add(new Icon_data { Id = 101 });
		avatars.IndexData.Add(new Icon_data { Id = 102 });
		avatars.FrameData.Add(new Icon_data { Id = 100, FinishFlag = true });
		UserInforModel.LoadGameDataFromServer(avatars);
		// from a new account's level 0, level 3 unlocks avatar 101, whose unlock plays in the picker
		PlayerModel.LoadGameDataFromServer(1000, 1000, new Player_data(), new Essential_data { Level = 0 }, new AP_data(), 0);
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentExp, 25);
		UserInforUICtrl ui = (UserInforUICtrl)UIMgr.ShowUI("UserInforUI");
		ui.userInfor.avatarButton.onClick.Invoke();
		for (int i = 0; i < 90; i++)
			EngineLoop.Frame();
		UserInfor_AvatarInfor picker = ui.avatarInfor;
		Assert.True(Item<AvatarItem>(picker.headWrapContent, 2).itemButton.gameObject.activeInHierarchy);

		Item<AvatarItem>(picker.headWrapContent, 2).itemButton.onClick.Invoke();
		picker.confirmButton.onClick.Invoke();
		Assert.Equal(L10NMgr.GetText(27600015), CommonObjectMgr.ThirdLevelTip.text.text);
		Item<AvatarItem>(picker.headWrapContent, 1).itemButton.onClick.Invoke();
		picker.avatarFrameButton.onClick.Invoke();
		Item<AvatarFrameItem>(picker.frameWrapContent, 0).avatarFrameButton.onClick.Invoke();
		picker.confirmButton.onClick.Invoke();
		Assert.Equal(L10NMgr.GetText(27600017), CommonObjectMgr.ThirdLevelTip.text.text);
		Assert.Equal(101, PlayerModel.Data.AvatarID);
		Assert.Equal(100, PlayerModel.Data.AvatarBoxID);

		picker.backButton.onClick.Invoke();
		Assert.True(ui.userInfor.gameObject.activeInHierarchy);
	}

	[Fact]
	public void NotificationSwitchedOffStaysOffInTheSavedSettings()
	{
		// a switch of the settings screen, as its prefab holds it
		GameObject prefab = Resources.Load<GameObject>("SettingLeftItem");
		prefab.GetComponent<SettingLeftItem>().itemType = SettingLeftItemType.DailyBox;
		SettingLeftItem item = UnityEngine.Object.Instantiate(prefab).GetComponent<SettingLeftItem>();
		bool on = SettingModel.settingItemDict[SettingLeftItemType.DailyBox].isOn;

		item.swichButton.onClick.Invoke();
		LocalCache.SaveAllData();
		SettingModel.LoadGameDataFromLocaCache();

		Assert.Equal(!on, SettingModel.settingItemDict[SettingLeftItemType.DailyBox].isOn);
	}

	[Fact]
	public void ChapterChestOpenedWithGemsPutsItsChestOnTheCamp()
	{
		// chapters 1-3 won (the chests open from the fourth on), as the game data hands them over
		RepeatedField<Chapter_data> chapters = new RepeatedField<Chapter_data>();
		for (uint level = 1; level <= 3; level++)
			chapters.Add(new Chapter_data { Level = level, Info = new Chapter_info { FinishCount = 1 } });
		ChapterModel.LoadDataFromServer(chapters);
		// the chest a chapter's win gives (TimedChestDataTable 1: a gold chest, 5 gems to skip)
		Assert.True(ChestModel.CreateNewChest(1));
		int gems = PlayerModel.Data.CurrentGem;
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 5);
		int goldChests = MapMgr.GetMapObjectEntityCountByID(74001);
		ChestUICtrl ui = (ChestUICtrl)UIMgr.ShowUI("ChestUI");
		ChestItem chest = Item<ChestItem>(ui.scrollComponent, 0);
		EngineLoop.Frame();

		chest.multiFunctionBtn.onClick.Invoke();
		Assert.Equal(ChestState.Unlocking, chest.Data.state);
		chest.multiFunctionBtn.onClick.Invoke();

		Assert.Equal(gems, PlayerModel.Data.CurrentGem);
		Assert.Equal(goldChests + 1, MapMgr.GetMapObjectEntityCountByID(74001));
		Assert.False(UIMgr.IsOpen("ChestUI"));
	}

	[Fact]
	public void ChapterChestPutInTheSlotOfOneOpenedWithGemsUnlocksAfterItsOwnTime()
	{
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 5);
		// a gold chest (600 s to unlock) unlocking for half its time, then opened with gems, as its button does
		Assert.True(ChestModel.CreateNewChest(1));
		ChestModel.ChangeState(ChestState.Unlocking, 0, 0);
		EngineLoop.Run(300f);
		ChestModel.ChangeState(ChestState.Empty, 0, 5);
		// the next chapter's chest, in the same slot, unlocking from now
		Assert.True(ChestModel.CreateNewChest(1));
		ChestModel.ChangeState(ChestState.Unlocking, 0, 0);

		EngineLoop.Run(310f);
		Assert.Equal(ChestState.Unlocking, ChestModel.ChapterChestDic[0].state);
		EngineLoop.Run(300f);
		Assert.Equal(ChestState.Unlock, ChestModel.ChapterChestDic[0].state);
	}

	[Fact]
	public void SkippingABaseTaskWithGemsFinishesItAndPaysItsReward()
	{
		int gems = PlayerModel.Data.CurrentGem;
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 5);
		UIMgr.ShowUI("MainUI");
		TaskUICtrl ui = (TaskUICtrl)UIMgr.ShowUI("TaskUI");
		int bushes = MapMgr.GetMapObjectEntityCountByID(10102);
		int stars = PlayerModel.Data.TaskStar;

		ui.taskItemList[0].skipButton.onClick.Invoke();

		Assert.Equal(gems, PlayerModel.Data.CurrentGem);
		Assert.Equal(stars + 1, PlayerModel.Data.TaskStar);
		// task 1 (merge three sprouts) pays a bush
		Assert.Equal(bushes + 1, MapMgr.GetMapObjectEntityCountByID(10102));
	}

	[Fact]
	public void ABaseTaskTheServerHandsBackKeepsTheRewardItWasSavedWith()
	{
		// a later login: task 1 as the game sent it when it was made, with the reward it drew then (a sprout)
		Camp.Leave(uid);
		Camp.Scene();
		Camp.Load(uid, () => TaskModel.LoadGameDataFromServer(new RepeatedField<Task_data> { new Task_data { Id = 1, Reward = 10101 }, new Task_data { Id = 3 }, new Task_data { Id = 4 } }));
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, 5);
		UIMgr.ShowUI("MainUI");
		TaskUICtrl ui = (TaskUICtrl)UIMgr.ShowUI("TaskUI");
		int sprouts = MapMgr.GetMapObjectEntityCountByID(10101);

		ui.taskItemList[0].skipButton.onClick.Invoke();

		Assert.Equal(sprouts + 1, MapMgr.GetMapObjectEntityCountByID(10101));
	}
}

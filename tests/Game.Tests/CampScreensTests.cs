using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The base camp's screens (shop, VIP, tasks, activities, chests, handbook, profile, settings), opened
/// as MainUI's buttons open them, on the starting camp loaded as MapTests loads it.
/// </summary>
public class CampScreensTests : IDisposable
{
	const int uid = 90909;
	readonly string db = Path.Combine(Application.persistentDataPath, uid + ".db");

	public CampScreensTests()
	{
		EngineLoop.Reset();
		File.Delete(db);
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		Camera camera = cam.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = ComUtil.Camera_InitSize;
		foreach (string name in new[] { "MapMgr", "AnimMgr", "VFXMgr", "TipFlyMgr", "LeafMgr", "MapSceneMgr", "PlunderMgr", "PlunderFightingMgr", "BatterballMgr" })
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name)).name = name;
		TableDataEventMgr.BindAllEvent();
		EngineLoop.Frame();
		LoginUIModel.UserAccount = new AccountData { userID = uid };
		PlayerModel.InitializeAccountData(LoginUIModel.UserAccount);
		LocalCache.Init(uid);
		LoadGameDataMgr.InitFromLocalCache();
		LeaderboardModel.InitDataFromServer();
		MapMgr.Instance.InitBaseCamp();
		EngineLoop.Frame();
		NetMgr.ClearAllMessages();
	}

	public void Dispose()
	{
		UIMgr.HideAllUI();
		// the screens' handlers on UIMgr go with the scene
		typeof(UIMgr).GetField("Event_UIHide", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		LocalCache.CloseDBConnection();
		File.Delete(db);
		NetMgr.ClearAllMessages();
		GlobalVariable.GameState = GameState.LoginModel;
		EngineLoop.Reset();
	}

	static T Item<T>(APWrapContent list, int index) where T : Component
	{
		return list.ItemList[index].GetComponent<T>();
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
		PlayerModel.ChangePlayerData((PlayerDataType)data.currency, 100);
		int balls = MapMgr.GetMapObjectEntityCountByID(72901);
		item.buyItemButton.onClick.Invoke();
		UnityEngine.Object.FindObjectOfType<MapObjectMsgUI>().buyItemButton.onClick.Invoke();

		Assert.Equal(100 - data.basePrice, PlayerModel.GetCurrencyCountByType(data.currency));
		Assert.True(item.VIPShopData.isBuy);
		Assert.Equal(balls + 1, MapMgr.GetMapObjectEntityCountByID(72901));
	}
}

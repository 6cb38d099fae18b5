using System;
using System.Reflection;
using GameProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The screens opened by name, shown through UIMgr as their callers show them.
public class ScreensTests : IDisposable
{
	public ScreensTests()
	{
		EngineLoop.Reset();
		TableDataEventMgr.BindAllEvent();
	}

	public void Dispose()
	{
		UIMgr.HideAllUI();
		EngineLoop.Reset();
	}

	// A read note and a gift of 50 gems, as the mail list's reply hands them to the model; then
	// MainUICtrl's mail button opens the screen.
	static AnnouncementsAndMailUICtrl MailScreen()
	{
		Get_mail_list_response reply = new Get_mail_list_response { List = new Mail_data_list() };
		reply.List.List.Add(new Mail_data { Identity = new Mail_identity { OnlyId = 1 }, TitleEn = "Note", Status = MAIL_STATUS.Read });
		Mail_data gift = new Mail_data { Identity = new Mail_identity { OnlyId = 2 }, TitleEn = "Gift", Status = MAIL_STATUS.NotRead };
		gift.RewardList.Add(new Common_item { Id = 3, Count = 50 });
		reply.List.List.Add(gift);
		typeof(AnnouncementsAndMailUIModel).GetMethod("RequestMailListCallback", BindingFlags.NonPublic | BindingFlags.Static)
			.Invoke(null, new object[] { 33281, reply, true });
		return (AnnouncementsAndMailUICtrl)UIMgr.ShowUI("AnnouncementsAndMailUI", AnnouncementsAndMailType.Mail);
	}

	[Fact]
	public void DeleteAllMailKeepsMailWithRewardsNotReceived()
	{
		AnnouncementsAndMailUICtrl ui = MailScreen();
		ui.deleteAllButton.onClick.Invoke();
		ui.deleteAllMailTipInterface.deleteButton.onClick.Invoke();
		Assert.Equal(new[] { "Gift" }, ui.mailContent.ItemList.FindAll(i => i.gameObject.activeSelf).ConvertAll(i => ((MailItem)i).titleText.text));
	}

	[Fact]
	public void ConfirmAnswersItsCallbackAndCloses()
	{
		ConfirmUI ui = (ConfirmUI)UIMgr.ShowUI("ConfirmUI");
		bool? answer = null;
		ui.SetCallback(yes => answer = yes);
		ui.noButton.onClick.Invoke();
		Assert.False(answer);
		Assert.False(UIMgr.IsOpen("ConfirmUI"));
	}

	[Fact]
	public void CurrencyShortageLeadsToTheShop()
	{
		// On the base camp, the handbook and the shop loaded with a new account's game data
		// (LoadGameDataMgr.LoadServerGameData).
		GlobalVariable.GameState = GameState.MainSceneMode;
		HandbookModel.LoadGameDataFromServer(new Google.Protobuf.Collections.RepeatedField<Sign_data>());
		ShopUIModel.InitAllShopDataFromServer(new Shop_data());
		CurrencyNotEnoughUICtrl ui = (CurrencyNotEnoughUICtrl)UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGold);
		ui.goStoreButton.onClick.Invoke();
		Assert.False(UIMgr.IsOpen("CurrencyNotEnoughUI"));
		Assert.True(UIMgr.IsOpen("ShopUI"));
	}

	[Fact]
	public void LanguageChoiceSetsTheGameLanguage()
	{
		L10NMgr.SetGameLanguageType(LanguageTypeEnum.English);
		// The scene's map tip, which confirms the switch (its tip UI is built from its prefab on first use).
		UnityEngine.Object.Instantiate(Resources.Load<GameObject>("MapSceneMgr")).GetComponent<MapSceneMgr>().fullSceneMask = null;
		try
		{
			ChooseLanguageUICtrl ui = (ChooseLanguageUICtrl)UIMgr.ShowUI("ChooseLanguageUI", LanguageChoose.Game);
			ui.languageContent.Content.GetChild(0).GetComponent<Button>().onClick.Invoke();
			Assert.Equal(LanguageTypeEnum.Chinese, L10NMgr.GetGameLanguageType());
			Assert.False(UIMgr.IsOpen("ChooseLanguageUI"));
		}
		finally
		{
			L10NMgr.SetGameLanguageType(LanguageTypeEnum.English);
		}
	}
}

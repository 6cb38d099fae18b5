/*
 * Drives one purchasable reward tile, showing a chest output's icon, name and diamond price, and
 * lets the player buy it with gems. The constructor finds the child widgets by path and wires the
 * click. InitRefresh must run before any click so that price and data are set. A purchase debits
 * gems, records the output in ChapterModel's reward tables, and after half a second reveals a
 * stamped purchased badge.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChapterFreeBoxItem
{
	public ChapterFreeBoxItem(Transform tran)
	{
		bgImage = tran.Find("ButtonAnimation").GetComponent<Image>();
		button = tran.GetComponent<Button>();
		button.onClick.AddListener(new UnityAction(this.OnItemButtonClick));
		this.iconImage = bgImage.transform.Find("Icon").GetComponent<Image>();
		this.purchasedImage = bgImage.transform.Find("purchasedBg").GetComponent<Image>();
		this.diamondGameObejct = bgImage.transform.Find("DiamondIcon").gameObject;
		this.nameText = bgImage.transform.Find("NameText").GetComponent<TextMeshProUGUI>();
		this.purchasedText = this.purchasedImage.transform.Find("PurchasedText").GetComponent<TextMeshProUGUI>();
		this.diamondCountText = this.diamondGameObejct.transform.Find("DiamondCountText").GetComponent<TextMeshProUGUI>();
		this.purchasedText.text = L10NMgr.GetText(21500004);
	}

	public Image GetIconImage()
	{
		return this.iconImage;
	}

	/// <summary>
	/// When isHaveSolt is true, the tile is shown as already bought: the button is disabled, the
	/// price is hidden, and the badge and its animation appear after 0.5 s. Otherwise the tile is
	/// reset to a buyable state with the badge hidden.
	/// </summary>
	public void InitRefresh(TimedChestData data, bool isHaveSolt)
	{
		this.data = data;
		this.diamondGameObejct.SetActive(false);
		this.price = data.skipNeedDiamond;
		Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(data.outputIndex.ToString(), string.Empty);
		UIUtil.SetSpritePreserveAspectAndSize(this.iconImage, sprite, new Vector2(120f, 120f));
		this.diamondCountText.text = this.price.ToString();
		this.nameText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(data.outputIndex).name);
		if (isHaveSolt)
		{
			this.button.interactable = false;
			this.diamondGameObejct.SetActive(false);
			Timer.AddDelayFunc(0.5f, new Action(delegate()
			{
				this.purchasedImage.gameObject.SetActive(true);
				this.PlayPurchasedAnimation();
			}), true);
			return;
		}
		this.button.interactable = true;
		this.diamondGameObejct.SetActive(true);
		this.purchasedImage.gameObject.SetActive(false);
	}

	private void OnItemButtonClick()
	{
		// When the price exceeds the current gems, for example 50 against 30, the shop opens on
		// the paid goods tab and nothing is spent.
		if (this.price > PlayerModel.Data.CurrentGem)
		{
			ShopUICtrl shopUICtrl = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
			shopUICtrl.RefrshUI(ShopTag.PaidGoodsShop);
			return;
		}
		ChapterModel.buyRewaredDiamondCount += this.price;
		PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -this.price);
		this.diamondGameObejct.SetActive(false);
		Timer.AddDelayFunc(0.5f, new Action(delegate()
		{
			this.purchasedImage.gameObject.SetActive(true);
			this.PlayPurchasedAnimation();
		}), true);
		this.button.interactable = false;
		// Dictionary.Add throws on a key that is already present; disabling the button above keeps
		// this tile from adding its output twice.
		ChapterModel.selectRewaredDict.Add(this.data.outputIndex, 1);
	}

	private void PlayPurchasedAnimation()
	{
		// The badge starts at triple size, shrinks to 0.8 in 0.15 s, then settles at 1 in 0.1 s,
		// which gives a stamp-like bounce.
		this.purchasedImage.transform.localScale = new Vector3(3f, 3f, 3f);
		Tweener tween = this.purchasedImage.transform.DOScale(0.8f, 0.15f);
		tween.OnComplete(delegate()
		{
			this.purchasedImage.transform.DOScale(1f, 0.1f).OnComplete(delegate()
			{
			});
		});
	}

	public Action<string> Event_ChapterFreeBoxItemButtonClick;

	private Image bgImage;

	private Image iconImage;

	private Image purchasedImage;

	private GameObject diamondGameObejct;

	private TextMeshProUGUI nameText;

	private TextMeshProUGUI purchasedText;

	private TextMeshProUGUI diamondCountText;

	private Button button;

	private int price;

	private TimedChestData data;
}

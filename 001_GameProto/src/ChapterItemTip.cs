/*
 * Shows a popup tip describing a map object, gold or ore, with a rotating light effect started
 * once in Awake. One of the three init methods fills the title, description and icon, then
 * activates the popup. Closing fires Event_Hide, hides the popup and resumes a paused chapter.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChapterItemTip : MonoBehaviour
{
	private void Awake()
	{
		this.closeButton.onClick.AddListener(new UnityAction(this.OnCloseButtonClick));
		this.closeText.text = L10NMgr.GetText(29200001);
		AnimMgr.PlayRayRotationAnimation(this.light1, this.light2, null, this.iconImage.transform, this.particle, "ChapterSelectUI", null);
	}

	private void OnCloseButtonClick()
	{
		if (this.Event_Hide != null)
		{
			this.Event_Hide();
		}
		base.gameObject.SetActive(false);
		// Only a ChapterPause state is switched back to ChapterRun, so closing the tip leaves
		// other chapter states as they are.
		if (ChapterModel.ChapterStatus == ChapterState.ChapterPause)
		{
			ChapterModel.ChapterStatus = ChapterState.ChapterRun;
		}
	}

	public void InitData(int id)
	{
		// The appear animation plays only for map-object tips; the gold and ore variants simply
		// activate.
		Universal.UIAnimation.TransformExpansion.PlayUIAnimation(this.backGround, Universal.UIAnimation.UIAnimationEnum.Appear);
		this.titleText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(id).name);
		this.desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(id).describe);
		// The icon sprite is looked up using the object id as its name.
		this.iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite(id.ToString(), string.Empty);
		base.gameObject.SetActive(true);
	}

	public void GoldInitData()
	{
		this.titleText.text = L10NMgr.GetText(24500001);
		this.desText.text = "这个是金币啦";
		this.iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_coin", AtlasDef.ChapterAtlas);
		base.gameObject.SetActive(true);
	}

	public void OreInitData()
	{
		this.titleText.text = L10NMgr.GetText(24600001);
		this.desText.text = "这个是矿石啦";
		this.iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_stone", AtlasDef.ChapterAtlas);
		base.gameObject.SetActive(true);
	}

	public Action Event_Hide;

	public TextMeshProUGUI titleText;

	public TextMeshProUGUI desText;

	public Image iconImage;

	public Button closeButton;

	public TextMeshProUGUI closeText;

	public Transform backGround;

	public Transform light1;

	public Transform light2;

	public ParticleSystem particle;
}

/*
 * Renders one chapter entry in a wrapping list. The name and icon come from level table data,
 * while lock state, stars, guide hand and an in-progress indicator come from saved chapter
 * progress. The CacheData setter reads tabledata, so TableData must be assigned first. Update
 * animates trailing dots on the in-progress text, clicks go out through Event_SelectObject, and
 * animator events reorder two images.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChapterItem : APWrapContentItem
{
	public LevelData TableData
	{
		get
		{
			return this.tabledata;
		}
		set
		{
			this.tabledata = value;
			this.nameText.text = L10NMgr.GetText(this.tabledata.name);
			Sprite icon = UGUISpriteAtlasMgr.LoadSprite(this.tabledata.imagePath, string.Empty);
			this.icon.sprite = icon;
		}
	}

	public LocalChapterInfo CacheData
	{
		get
		{
			return this.cacheData;
		}
		set
		{
			this.cacheData = value;
			this.runingText.text = L10NMgr.GetText(20700001);
			this.ResetAnimationChange();
			// The guide hand shows on chapter 1 before its first clear, or on chapters 2 to 5
			// whose previous chapter is cleared but which are not cleared themselves. For example,
			// index 3 shows it when chapter 2 has pass_count 1 and chapter 3 has 0.
			// ChapterDBDataDict must hold index - 1.
			if (this.cacheData.index == 1 && this.cacheData.pass_count == 0)
			{
				this.hand.SetActive(true);
			}
			else if (this.cacheData.index != 1 && ChapterModel.ChapterDBDataDict[this.cacheData.index - 1].pass_count > 0 && this.cacheData.pass_count == 0 && this.cacheData.index <= 5)
			{
				this.hand.SetActive(true);
			}
			else
			{
				this.hand.SetActive(false);
			}
			// Stars up to str_count are filled, and the slider fill follows the last filled star;
			// with 3 stars and str_count 2, the fill ends at 2/3. ResetAnimationChange set the
			// fill to 0 beforehand, so zero stars leaves it empty.
			for (int i = 0; i < this.starImages.Length; i++)
			{
				if (i + 1 <= this.cacheData.str_count)
				{
					this.starImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_star_filled", AtlasDef.ChapterAtlas);
					this.sliderValue.fillAmount = (float)(i + 1) / (float)this.starImages.Length;
				}
				else
				{
					this.starImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_star_empty", AtlasDef.ChapterAtlas);
				}
			}
			if (this.cacheData.IsUnlocked)
			{
				this.itemButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_item_bg", string.Empty);
				this.nameText.enabled = true;
				this.lockedLogo.enabled = false;
				this.icon.enabled = true;
				if (this.tabledata.challengeLevel)
				{
					this.starGameObject.SetActive(false);
				}
				else
				{
					this.starGameObject.SetActive(this.tabledata.taskList.Length > 0);
				}
				// A has_cache value of 1 marks a chapter with saved progress. RefreshItemUI then
				// shows the running text and sword animation, and Update starts cycling dots.
				this.isPlaying = (this.CacheData.has_cache == 1);
				this.RefreshItemUI();
				return;
			}
			// Locked chapters hide every progress element and show the locked background and logo
			// in place of the name and icon.
			this.runingText.gameObject.SetActive(false);
			this.swordAnimation.gameObject.SetActive(false);
			this.challengeBanner.SetActive(false);
			this.sliderGameObject.SetActive(false);
			this.icon.enabled = false;
			this.itemButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_item_bg_locked", string.Empty);
			this.lockedLogo.enabled = true;
			this.nameText.enabled = false;
			this.starGameObject.SetActive(false);
		}
	}

	private void Awake()
	{
		this.mecAnimEventTrigger.OnCustomEventTrigger += this.OnMecAnimEventTrigger;
		this.itemButton.onClick.AddListener(new UnityAction(this.OnItemButtonClick));
		this.challengeBannerText.text = L10NMgr.GetText(30300059);
	}

	private void Update()
	{
		if (this.isPlaying)
		{
			this.playingTextTimer += Time.deltaTime;
			// Every 0.3 s a dot is appended, and on the fourth the text resets to the base label,
			// so the visible text cycles from zero to three dots.
			if (this.playingTextTimer > 0.3f)
			{
				this.playingTextTimer = 0f;
				this.playingTextAnimIndex++;
				this.runingText.text += ".";
				if (this.playingTextAnimIndex > 3)
				{
					this.runingText.text = L10NMgr.GetText(20700001);
					this.playingTextAnimIndex = 0;
				}
			}
		}
	}

	private void RefreshItemUI()
	{
		// Challenge levels get the banner, the slider and their own background, and hide the stars
		// even when tasks exist.
		if (this.tabledata.challengeLevel)
		{
			this.challengeBanner.SetActive(true);
			this.starGameObject.SetActive(false);
			this.sliderGameObject.gameObject.SetActive(true);
			this.itemButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_item_bg1", string.Empty);
		}
		else
		{
			this.challengeBanner.SetActive(false);
			this.sliderGameObject.gameObject.SetActive(false);
			this.itemButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_item_bg", string.Empty);
		}
		this.runingText.gameObject.SetActive(this.isPlaying);
		this.swordAnimation.gameObject.SetActive(this.isPlaying);
	}

	private void OnItemButtonClick()
	{
		if (this.Event_SelectObject != null)
		{
			this.Event_SelectObject(this);
		}
	}

	protected override void ComputeItemSize()
	{
		// The list layout takes its size from the button's RectTransform and keeps a copy of it in
		// originSize.
		this.size = this.itemButton.GetComponent<RectTransform>().sizeDelta;
		this.originSize = this.size;
	}

	/// <summary>
	/// Repeats the hand and star sprite logic of the CacheData setter for the current data. It
	/// leaves the lock visuals and playing state untouched, and the slider fill stays at 0.
	/// </summary>
	public void ChapterItemRefreshUI()
	{
		this.ResetAnimationChange();
		if (this.cacheData.index == 1 && this.cacheData.pass_count == 0)
		{
			this.hand.SetActive(true);
		}
		else if (this.cacheData.index != 1 && ChapterModel.ChapterDBDataDict[this.cacheData.index - 1].pass_count > 0 && this.cacheData.pass_count == 0 && this.cacheData.index <= 5)
		{
			this.hand.SetActive(true);
		}
		else
		{
			this.hand.SetActive(false);
		}
		for (int i = 0; i < this.starImages.Length; i++)
		{
			if (i + 1 <= this.cacheData.str_count)
			{
				this.starImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_star_filled", AtlasDef.ChapterAtlas);
			}
			else
			{
				this.starImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_star_empty", AtlasDef.ChapterAtlas);
			}
		}
	}

	public void SetSelected(bool selected)
	{
		this.outline.enabled = selected;
	}

	/// <summary>
	/// Puts back the default slider fill, lock logo rotation and scale, button and name alpha, and
	/// star scale.
	/// </summary>
	public void ResetAnimationChange()
	{
		this.sliderValue.fillAmount = 0f;
		this.lockedLogo.transform.localRotation = Quaternion.identity;
		this.lockedLogo.transform.localScale = Vector3.one;
		Color color = this.itemButton.image.color;
		color.a = 1f;
		this.itemButton.image.color = color;
		this.nameText.alpha = 1f;
		for (int i = 0; i < this.starImages.Length; i++)
		{
			this.starImages[i].transform.localScale = Vector3.one;
		}
	}

	private void OnMecAnimEventTrigger(string eventName)
	{
		// Animator events choose which of the two images draws on top by moving it last among its
		// siblings.
		if (eventName.Equals("ChangeRightLayer"))
		{
			this.rightImage.SetAsLastSibling();
		}
		else if (eventName.Equals("ChangeLeftLayer"))
		{
			this.leftImage.SetAsLastSibling();
		}
	}

	private const int Initial_Calibration_Value = 254;

	public Action<ChapterItem> Event_SelectObject;

	public Image[] starImages;

	public GameObject sliderGameObject;

	public Image sliderValue;

	public TextMeshProUGUI nameText;

	public TextMeshProUGUI runingText;

	public Animator swordAnimation;

	public RectTransform leftImage;

	public RectTransform rightImage;

	public GameObject challengeBanner;

	public TextMeshProUGUI challengeBannerText;

	public MecAnimEventTrigger mecAnimEventTrigger;

	public Button itemButton;

	public GameObject starGameObject;

	public Image outline;

	public Image lockedLogo;

	public Image icon;

	public GameObject hand;

	private LevelData tabledata;

	private LocalChapterInfo cacheData;

	private bool isPlaying;

	private float playingTextTimer;

	private int playingTextAnimIndex;
}

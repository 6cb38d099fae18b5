/*
 * Renders one VIP shop slot from a VipShopItemData and forwards buy clicks to a listener. When the
 * data is null it shows a locked placeholder instead of an offer. Assigning VIPShopData repaints
 * through Init. VIPShopDataInit first resets scale, alpha and particles, then repaints. Assigning
 * NewData plays a staggered shrink-and-fade refresh and, on a timer, assigns itself to VIPShopData
 * so the repaint happens while the slot is shrunk. Init also schedules an unlock reveal for slots
 * whose wrap-content index is at or past VIPModel.lockAnimationStartIndexMount.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using System;
using System.Linq;

public class VIPShopItem : BindableMonoBehaviour
{
    /// <summary>
    /// Raised by OnBuyButtonClick with this item, and only while the current data is not marked
    /// bought.
    /// </summary>
    public System.Action<VIPShopItem> Event_BuyButtonClick;
    /// <summary>
    /// Receives data.data.index parsed as an int.
    /// </summary>
    public System.Action<int> Event_ShopItemButtonClick;
    public Button buyItemButton;
    public Transform eggGroup;
    public GameObject eggNest;
    public GameObject paticalGameObject;
    /// <summary>
    /// Particle effects indexed by tier; ShowPartical activates at most one of them.
    /// </summary>
    public List<GameObject> paticalList;
    public TextMeshProUGUI discountImageText;
    private VipShopItemData data;
    public TextMeshProUGUI desText;
    public Image iconImage;
    public TextMeshProUGUI iconMount;
    public TextMeshProUGUI needDiamondMountText;
    public Image buyButtonOldImage;
    public TextMeshProUGUI needDiamondMountOldText;
    public Button iconMsgButton;
    /// <summary>
    /// Filled in Awake with the PolyImage components under eggNest.
    /// </summary>
    private List<PolyImage> eggNestImage = new List<PolyImage>();
    public Image buyButtonImage;
    public Image discountImage;
    public Transform sellOut;
    public TextMeshProUGUI sellOutText;
    public Transform notLock;
    public TextMeshProUGUI notLockDesText;
    public Image defaultImage;
    public Image highLightImage;
    public TextMeshProUGUI levelText;
    public Animator soldOutAnimation;
    /// <summary>
    /// Setting stores the data and repaints at once, without resetting scale, alpha or particles.
    /// </summary>
    public VipShopItemData VIPShopData
    {
        get { return data; }
        set
        {
            data = value;
            Init();
        }
    }

    /// <summary>
    /// Shares the backing field with VIPShopData, but calls InitRefreshAnimation before Init.
    /// </summary>
    public VipShopItemData VIPShopDataInit
    {
        get { return data; }
        set
        {
            data = value;
            InitRefreshAnimation();
            Init();
        }
    }

    private VipShopItemData newData;
    /// <summary>
    /// Holds pending data; the displayed data changes only when the refresh animation's timer
    /// completes.
    /// </summary>
    public VipShopItemData NewData
    {
        get { return newData; }
        set
        {
            newData = value;
            InitRefreshAnimation();
            PlayRefreshAnimation();
        }
    }

    void Awake()
    {
        // Passing true includes inactive children, so the list is filled even though Init hides
        // eggNest.
        eggNest.GetComponentsInChildren(true, eggNestImage);
        buyItemButton.onClick.AddListener(OnBuyButtonClick);
        sellOutText.text = L10NMgr.GetText(28100001);
    }

    private void OnShopItemButtonClick()
    {
        if (Event_ShopItemButtonClick != null)
        {
            // int.Parse throws if the index string is not an integer.
            Event_ShopItemButtonClick(int.Parse(data.data.index));
        }
    }

    private void OnBuyButtonClick()
    {
        // Bought items ignore clicks, even though Init keeps the buy button active in the sold-out
        // state.
        if (VIPShopData.isBuy == false)
        {
            if (Event_BuyButtonClick != null)
            {
                Event_BuyButtonClick(this);
            }
        }
    }

    private void Init()
    {
        // Null data is the locked state: only the lock panel and the next unlock level are shown.
        if (data == null)
        {
            paticalGameObject.gameObject.SetActive(false);
            buyItemButton.gameObject.SetActive(false);
            sellOut.gameObject.SetActive(false);
            notLock.gameObject.SetActive(true);
            // Alpha and scale are restored because PlayLockAnimation fades notLock out and
            // squeezes it to zero width.
            notLock.GetComponent<CanvasGroup>().alpha = 1;
            notLock.localScale = Vector3.one;
            discountImage.gameObject.SetActive(false);
            notLockDesText.text = string.Format(L10NMgr.GetText(28100005), VIPModel.GetNextOpenLevel());
            notLockDesText.gameObject.SetActive(true);
            highLightImage.gameObject.SetActive(false);
        }
        else
        {
            buyItemButton.GetComponent<CanvasGroup>().alpha = 1;
            notLockDesText.gameObject.SetActive(false);
            // Level and name both come from the map object table, keyed by the same parsed index.
            levelText.text = "Lv." + TableDataMgr.GetSingleMapObjectData(int.Parse(data.data.index)).level;
            if (data.isBuy == false)
            {
                // Unbought branch: particles on, sold-out marker off, prices and particle tier
                // shown.
                paticalGameObject.gameObject.SetActive(true);
                discountImage.gameObject.SetActive(false);
                buyItemButton.gameObject.SetActive(true);
                sellOut.gameObject.SetActive(false);
                notLock.gameObject.SetActive(false);
                desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(int.Parse(data.data.index)).name);

                eggNest.SetActive(false);
                iconImage.color = new Color(1, 1, 1, 1f);
                iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.data.index + "");
                // Fits the sprite inside a 117 by 96 box while keeping its aspect ratio.
                UIUtil.SetSpritePreserveAspectAndSize(iconImage, iconImage.sprite, new Vector2(117f, 96f));
                // Counts of 1 or less hide the amount label; a number of 3 shows "x3".
                if (data.data.number > 1)
                {
                    iconMount.gameObject.SetActive(true);
                    iconMount.text = "x" + data.data.number;
                }
                else
                {
                    iconMount.gameObject.SetActive(false);
                }
                needDiamondMountText.text = data.data.basePrice + "";
                needDiamondMountOldText.text = data.data.originalPrice + "";
                // The price field selects the particle tier; basePrice is the figure shown.
                ShowPartical(data.data.price);
                // Discount is a fraction: 0.8 renders as "80%". The label is set while
                // discountImage stays hidden.
                discountImageText.text = (data.data.discount * 100) + "%";
            }
            else
            {
                // Bought branch: same icon, name and prices, with particles off and the sold-out
                // marker shown.
                paticalGameObject.gameObject.SetActive(false);
                discountImage.gameObject.SetActive(false);
                buyItemButton.gameObject.SetActive(true);
                sellOut.gameObject.SetActive(true);
                notLock.gameObject.SetActive(false);
                desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(int.Parse(data.data.index)).name);

                eggNest.SetActive(false);
                iconImage.color = new Color(1, 1, 1, 1f);
                iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.data.index + "");
                UIUtil.SetSpritePreserveAspectAndSize(iconImage, iconImage.sprite, new Vector2(117f, 96f));
                if (data.data.number > 1)
                {
                    iconMount.gameObject.SetActive(true);
                    iconMount.text = "x" + data.data.number;
                }
                else
                {
                    iconMount.gameObject.SetActive(false);
                }
                needDiamondMountText.text = data.data.basePrice + "";
                needDiamondMountOldText.text = data.data.originalPrice + "";
            }

            // Currency 1, 2 and 3 load the coin, stone and diamond icons from the VipNew atlas;
            // any other value leaves the previous sprites.
            if (data.data.currency == 1)
            {
                buyButtonImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_coin", "VipNew");
                buyButtonOldImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_coin", "VipNew");
            }
            else if (data.data.currency == 2)
            {
                buyButtonImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_stone", "VipNew");
                buyButtonOldImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_stone", "VipNew");
            }
            else if (data.data.currency == 3)
            {
                buyButtonImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_diamond", "VipNew");
                buyButtonOldImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_diamond", "VipNew");
            }

            // The price turns red-pink when the player's balance in the matching currency is below
            // basePrice, and green otherwise. For example, basePrice 500 with 300 gold shows red.
            // Other currency values keep the previous color.
            if (data.data.currency == 1)
            {
                if(PlayerModel.Data.CurrentGold < data.data.basePrice)
                {
                    needDiamondMountText.color = new Color(237f / 255f, 70f / 255f, 133f / 255f, 1);
                }
                else
                {
                    needDiamondMountText.color = new Color(179f / 255f, 211f / 255f, 90f / 255f, 1);
                }
            }
            else if (data.data.currency == 2)
            {
                if (PlayerModel.Data.CurrentStone < data.data.basePrice)
                {
                    needDiamondMountText.color = new Color(237f / 255f, 70f / 255f, 133f / 255f, 1);
                }
                else
                {
                    needDiamondMountText.color = new Color(179f / 255f, 211f / 255f, 90f / 255f, 1);
                }
            }
            if (data.data.currency == 3)
            {
                if(PlayerModel.Data.CurrentGem < data.data.basePrice)
                {
                    needDiamondMountText.color = new Color(237f / 255f, 70f / 255f, 133f / 255f, 1);
                }
                else
                {
                    needDiamondMountText.color = new Color(179f / 255f, 211f / 255f, 90f / 255f, 1);
                }
            }

            //初始化解锁动画
            if (VIPModel.lockAnimationStartIndexMount <= GetComponent<APWrapContentItem>().Index)
            {
                // Lock visuals are applied now, and the reveal starts after the 0.5-second timer
                // below.
                InitLockAnimation();
                float time = 0f;
                // Tweens a local float only as a timer; the tweened value is never read.
                DOTween.To(() => time, x => time = x, 52f, (0.5f)).OnComplete(() =>
                {
                    PlayLockAnimation();
                });
            }
        }
    }

    public void InitRefreshAnimation()
    {
        // Undoes the scale and fade that PlayRefreshAnimation applies.
        transform.localScale = new Vector3(1, 1, 1);

        // Reads the pending NewData, not data. So when VIPShopDataInit calls this, button
        // visibility depends on whatever NewData currently holds.
        if (NewData == null)
        {
            buyItemButton.gameObject.SetActive(false);
        }
        else
        {
            buyItemButton.gameObject.SetActive(true);
        }
        transform.GetComponent<CanvasGroup>().alpha = 1;
        transform.transform.localScale = new Vector3(1, 1, 1);
        // Particles stay off until the refresh sequence completes.
        paticalGameObject.gameObject.SetActive(false);
    }

    public void PlayRefreshAnimation()
    {
        // Staggers slots by position; index 3 waits 0.3 seconds.
        float delayTime = GetComponent<APWrapContentItem>().Index * 0.1f;

        // Steps: grow to 1.1 in 0.1s, then shrink to 0.4 in 0.2s while fading out in 0.15s, pause
        // 0.1s, grow to 1.1 in 0.2s while fading in, and settle at 1 in 0.1s. That totals 0.7s
        // after the delay.
        Sequence customCrimmySequence = DOTween.Sequence();
        var tween1 = transform.DOScale(1.1f, (0.1f));
        var tween2 = transform.DOScale((0.4f), (0.2f));

        var tween7 = GetComponent<CanvasGroup>().DOFade(0, 0.15f);

        var tween3 = GetComponent<CanvasGroup>().DOFade(1, 0.15f);
        var tween4 = transform.DOScale((1.1f), (0.2f));
        var tween5 = transform.DOScale((1f), (0.1f));
        customCrimmySequence.Append(tween1);
        customCrimmySequence.Append(tween2);
        customCrimmySequence.Join(tween7);
        customCrimmySequence.AppendInterval(0.1f);
        customCrimmySequence.Append(tween4);
        customCrimmySequence.Join(tween3);
        customCrimmySequence.Append(tween5);
        customCrimmySequence.SetDelay(delayTime).OnComplete(() =>
          {
              paticalGameObject.gameObject.SetActive(true);
              buyItemButton.transform.localScale = new Vector3(1, 1, 1);
          });

        float time = 0f;
        // Fires at 0.35s plus the delay. This falls inside the pause at minimum scale (0.3 to
        // 0.4s), so the repaint happens while the slot is faded out. A null NewData repaints the
        // slot as locked.
        DOTween.To(() => time, x => time = x, 52f, (0.35f + delayTime)).OnComplete(() =>
        {
            VIPShopData = NewData;
        });
    }

    public void InitLockAnimation()
    {
        // The buy button stays active but has zero alpha and zero X scale, so PlayLockAnimation
        // can stretch it open.
        buyItemButton.GetComponent<CanvasGroup>().alpha = 0;
        notLock.GetComponent<CanvasGroup>().alpha = 1;
        notLock.localScale = Vector3.one;
        sellOut.gameObject.SetActive(false);
        notLock.gameObject.SetActive(true);
        buyItemButton.gameObject.SetActive(true);
        buyItemButton.transform.localScale = new Vector3(0, 1, 1);

        // 默认
        defaultImage.transform.localScale = Vector3.one;
        // 亮色
        highLightImage.gameObject.SetActive(true);
        // The highlight starts transparent and fades in during the first step of the reveal.
        highLightImage.color = new Color(1, 1, 1, 0);
        paticalGameObject.gameObject.SetActive(false);
    }


    public void PlayLockAnimation()
    {
        // Steps: pulse the icon to 1.2 and back while the highlight fades in, wait 0.25s, widen
        // the lock panel to 1.05, then collapse it to zero width while fading. Next the buy button
        // widens to 1.05 while fading in and settles at 1. That totals 0.8 seconds.
        Sequence lockAniQuence = DOTween.Sequence();

        // 大小图标 0.1
        var lockAniTweening1 = defaultImage.transform.DOScale(Vector3.one * 1.2f, 0.1f);
        var lockAniTweening2 = highLightImage.DOColor(new Color(1, 1, 1, 1), 0.1f);
        var lockAniTweening3 = defaultImage.transform.DOScale(Vector3.one * 1f, 0.1f);

        //消失动画
        var lockAniTweening4 = notLock.DOScaleX(1.05f, 0.05f);
        var lockAniTweening5 = notLock.DOScaleX(0, 0.125f);
        var lockAniTweening6 = notLock.GetComponent<CanvasGroup>().DOFade(0, 0.075f);

        // 显示动画
        var lockAniTweening7 = buyItemButton.transform.DOScaleX(1.05f, 0.125f);
        var lockAniTweening9 = buyItemButton.transform.DOScaleX(1f, 0.05f);
        var lockAniTweening8 = buyItemButton.GetComponent<CanvasGroup>().DOFade(1, 0.075f);

        lockAniQuence.Append(lockAniTweening1);
        lockAniQuence.Join(lockAniTweening2);
        lockAniQuence.Append(lockAniTweening3);
        lockAniQuence.AppendInterval(0.25f);
        lockAniQuence.Append(lockAniTweening4);
        lockAniQuence.Append(lockAniTweening5);
        lockAniQuence.Join(lockAniTweening6);
        lockAniQuence.Append(lockAniTweening7);
        lockAniQuence.Join(lockAniTweening8);
        lockAniQuence.Append(lockAniTweening9);

        // InitLockAnimation hid the sold-out marker, so it is restored here for bought items.
        lockAniQuence.OnComplete(() =>
        {
            paticalGameObject.gameObject.SetActive(true);
            if(data.isBuy == true)
            {
                sellOut.gameObject.SetActive(true);
            }
        });
    }

    public void InitBuyAnimation()
    {
        // Clears the Play flag and jumps to Idle at time zero, so the sold-out animation can
        // replay from the start.
        soldOutAnimation.SetBool("Play", false);
        soldOutAnimation.PlayInFixedTime("Idle", 0, 0);
    }

    public void PlayBuyAnimation()
    {
        // Starts the VipShopAnimator state from its beginning.
        soldOutAnimation.SetBool("Play", true);
        soldOutAnimation.PlayInFixedTime("VipShopAnimator", 0, 0);
        discountImage.gameObject.SetActive(false);
    }

    void ShowPartical(int type)
    {
        // Tier mapping: types below 4 give index 10, and others give type minus 6, so 7 maps to 1.
        // An index outside paticalList, such as -2 for type 4, leaves every particle off.
        int index = 10;
        if (type >= 4)
        {
            index = type - 6;
        }
        for(int i = 0;i < paticalList.Count; i++)
        {
            if(i == index)
            {
                paticalList[i].SetActive(true);
            }
            else
            {
                paticalList[i].SetActive(false);
            }
        }
    }

    public void Event_ParticalState(bool state)
    {
        // Particles are shown, with the tier reselected, only when data exists; otherwise they are
        // turned off.
        if (state)
        {
            if (data != null)
            {
                paticalGameObject.gameObject.SetActive(true);
                ShowPartical(data.data.price);
            }
            else
            {
                paticalGameObject.gameObject.SetActive(false);
            }
        }
        else
        {
            paticalGameObject.gameObject.SetActive(false);
        }
    }
}

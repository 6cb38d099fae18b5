/*
 * Renders one entry of the limited-time shop and handles taps on it. Unlike the other shop items,
 * it reads the state from the LimitShopData itself, and changes it through
 * ShopUIModel.ChangeLimitItemState. Assigning ShopData runs RefreshUI, which fills the icon, texts
 * and price, then draws the sold-out, on-sale, locked or revealable look. The public playAnim flag
 * makes the next matching refresh play a one-shot animation and is cleared when it does. Taps go
 * through OnClickItem to a tip, a state change, or Event_BuyItem.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LimitShopItem : APWrapContentItem
{
    private LimitShopData shopData;

    public PolyImage itemImage;
    public TextMeshProUGUI itemText;
    public TextMeshProUGUI tagText;
    public TextMeshProUGUI priceText;
    public TextMeshProUGUI desText;
    public Button buyBtn;
    public GameObject lockedObj;
    public GameObject tagObject;
    public TextMeshProUGUI lockeText;
    public TextMeshProUGUI lockeDes;
    public TextMeshProUGUI free;
    
    /// <summary>
    /// Progress slots; unlockTagAnim is indexed with the same i, so it must be at least as long as
    /// this array.
    /// </summary>
    public Image[] unlockTag;
    public GameObject[] unlockTagAnim;
    public Image tagImage;
    public GameObject monsterDes;
    public GameObject normalDes;
    /// <summary>
    /// One-shot request: each branch that plays an animation resets it to false.
    /// </summary>
    public bool playAnim = false;
    public GameObject soldoutPanel;
    public TextMeshProUGUI soldoutText;
    public Transform eggGroup;
    public TextMeshProUGUI dragonPower;
    public TextMeshProUGUI combatPower;
    public event Action<LimitShopData> Event_BuyItem;

    /// <summary>
    /// A non-null assignment redraws at once; null is stored and the old visuals remain.
    /// </summary>
    public LimitShopData ShopData
    {
        get { return shopData; }
        set
        {
            shopData = value;
            if (shopData != null)
            {
                RefreshUI();
            }
        }
    }

    /// <summary>
    /// Both the buy button and the locked overlay call OnClickItem, so a tap on a locked entry
    /// still gets a response; the fixed texts and breathing animations are set up once here rather
    /// than on each refresh.
    /// </summary>
    void Awake()
    {
        buyBtn.onClick.AddListener(OnClickItem);
        lockedObj.GetComponent<Button>().onClick.AddListener(OnClickItem);

        lockeText.text = L10NMgr.GetText(24700004);
        soldoutText.text = L10NMgr.GetText(24700002);
        AnimMgr.PlayBreathAnimation(free.transform, 1.2f, 0.5f);
        AnimMgr.PlayBreathAnimation(tagText.transform, 1.2f, 0.5f);
    }

    private void RefreshUI()
    {
        //蛋的id直接显示蛋 显示蛋的尺寸根据长宽去缩放
        UIUtil.SetSpritePreserveAspectAndSize(itemImage, UGUISpriteAtlasMgr.LoadSprite(ShopData.buildingID.ToString()), Vector2.one * 120);
        itemImage.enabled = true;

        //显示怪物的战斗力啥的
        if (ShopUIModel.IsMonster(ShopData.buildingID, dragonPower, combatPower))
        {
            // Shown when IsMonster returns true, which was also handed the dragonPower and
            // combatPower labels; normalDes takes its place otherwise.
            monsterDes.SetActive(true);
            normalDes.SetActive(false);
        }
        else
        {
            monsterDes.SetActive(false);
            normalDes.SetActive(true);
        }
        itemText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.buildingID).name);
        priceText.text = string.Format("<size=35>{0}</size> ", ComUtil.GetCurrencyExpression(TableDataMgr.GetSingleTimedShopData(ShopData.id).currency)) + shopData.Price;
        desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.buildingID).describe);



        // Overlays, tag and sold-out panel are hidden and the tag tint reset, so each state branch
        // below turns on only its own parts.
        lockedObj.SetActive(false);
        tagObject.SetActive(false);
        tagImage.color = new Color(161.0f / 255.0f, 70 / 255.0f, 104 / 255.0f);
        soldoutPanel.SetActive(false);

        // A zero price hides the price label and shows the localized free text instead; any
        // positive price shows the price and blanks the free label.
        if (ShopData.Price > 0)
        {
            priceText.gameObject.SetActive(true);
            free.text = string.Empty;
        }
        else
        {
            priceText.gameObject.SetActive(false);
            free.text = L10NMgr.GetText(24700006);
        }

        // SoldOut: gray tag tint and the sold-out panel; the panel's play trigger fires only when
        // playAnim is set, and only once.
        if (ShopData.state == ItemState.SoldOut) //已售完
        {
            soldoutPanel.SetActive(true);
            tagImage.color = new Color(115.0f / 255, 115.0f / 255, 115.0f / 255);
            if (playAnim)
            {
                playAnim = false;
                soldoutPanel.GetComponent<Animator>().SetTrigger("play");
            }
        }
        else if (ShopData.state == ItemState.Display)
        {
            // Display: the tag shows the remaining count formatted into a localized template.
            tagObject.SetActive(true);
            tagText.text = string.Format(L10NMgr.GetText(24700001), ShopData.CurrentCount);
        }
        else if (ShopData.state == ItemState.Lock)
        {
            // If the model reports the free item unlocked, the entry moves to UnlockButNoDisplay,
            // but this pass still draws the locked look and lockeDes keeps its earlier text.
            if (ShopUIModel.CheckFreeItemUnlock())
            {
                ShopUIModel.ChangeLimitItemState(ShopData.id, ItemState.UnlockButNoDisplay);
            }
            else
            {
                lockeDes.text = L10NMgr.GetText(24700005);
            }

            // Slots below the sold-out count glow and the rest show the mystery icon; with
            // playAnim set, the newest filled slot plays its animation instead. For example, with
            // 2 sold out, 3 slots and playAnim true, slot 0 glows, slot 1 animates, and slot 2
            // shows the mystery icon.
            int soldOutCount = ShopUIModel.GetSoldOutCount();
            for (int i = 0; i < unlockTag.Length; i++)
            {
                if (i < soldOutCount)
                {
                    if (playAnim && i == soldOutCount - 1)
                    {
                        unlockTagAnim[i].SetActive(true);
                        unlockTag[i].enabled = false;
                        playAnim = false;
                    }
                    else
                    {
                        unlockTagAnim[i].SetActive(false);
                        unlockTag[i].enabled = true;
                        unlockTag[i].sprite = UGUISpriteAtlasMgr.LoadSprite("type_slot_decoration_glow");
                        unlockTag[i].color = Color.white;
                        unlockTag[i].rectTransform.sizeDelta = new Vector2(89.2f,89.7f);
                    }
                }
                else
                {
                    unlockTagAnim[i].SetActive(false);
                    unlockTag[i].enabled = true;
                    // Mystery slots keep their current color, while glowing slots are reset to
                    // white.
                    unlockTag[i].sprite = UGUISpriteAtlasMgr.LoadSprite("shop_mistery_icon","Shop");
                    unlockTag[i].rectTransform.sizeDelta = new Vector2(57.5f, 76.3f);
                }
            }
            
            lockedObj.SetActive(true);
        }
        else if (ShopData.state == ItemState.UnlockButNoDisplay)
        {
            // Revealable: the locked overlay stays up, every slot glows, and a prompt replaces the
            // lock description.
            lockedObj.SetActive(true);
            for (int i = 0; i < unlockTag.Length; i++)
            {
                // With playAnim set, slot index 2 is left hidden with its animation object
                // untouched, and the flag is cleared; every other slot glows.
                if (playAnim && i == 2)
                {
                    playAnim = false;
                    unlockTag[i].enabled = false;
                }
                else
                {
                    unlockTagAnim[i].SetActive(false);
                    unlockTag[i].enabled = true;
                    unlockTag[i].sprite = UGUISpriteAtlasMgr.LoadSprite("type_slot_decoration_glow");
                    unlockTag[i].color = Color.white;
                    unlockTag[i].rectTransform.sizeDelta = new Vector2(89.2f, 89.7f);
                }
            }
            lockeDes.text = L10NMgr.GetText(24800001);
        }
        // Runs in every state, including when the price label is hidden.
        SetPriceTextColor();
    }

    private void SetPriceTextColor()
    {
        Color color = Color.white;
        // Affordability is checked against the gem balance; a price equal to the balance counts as
        // affordable.
        int count = PlayerModel.Data.CurrentGem;
        if (shopData.Price <= count)
        {
            color = ColorExtend.ParseHexString("B3DD5A");
        }
        else
        {
            color = ColorExtend.ParseHexString("EA4583");
        }
        priceText.color = color;
    }

    private void OnClickItem()
    {
        // Lock shows a tip; UnlockButNoDisplay only sets the model state to Display, with no
        // redraw here; Display raises the buy event; SoldOut does nothing.
        if (shopData.state == ItemState.Lock)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24700005));
        }
        else if (ShopData.state == ItemState.UnlockButNoDisplay)
        {
            ShopUIModel.ChangeLimitItemState(ShopData.id, ItemState.Display);
        }
        else if (ShopData.state == ItemState.Display)
        {
            if (Event_BuyItem != null)
            {
                // While ShopUIModel.IsOpeningEnsureUI is true, the tap is ignored and no event is
                // raised.
                if (ShopUIModel.IsOpeningEnsureUI)
                {
                    return;
                }
                Event_BuyItem(ShopData);
            }
        }
    }
}

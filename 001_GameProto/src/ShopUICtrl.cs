/*
 * Drives the shop window, which has five tab buttons, each with a panel component; RefrshUI shows
 * at most one panel, chosen by GlobalVariable.GameState and CurrentTag. Tab handlers update
 * CurrentTag, log an analytics event and call RefrshUI. RefrshUI hides every panel, restyles the
 * tabs through SetTagBtnActive (which also refreshes the red dots), then refreshes and shows the
 * chosen panel. Level mode offers only the level shop and paid goods, choose-level mode only paid
 * goods, and the main scene all five. OnCreate must run first, since it initializes the panels,
 * wires the buttons and records the sibling index SetTagBtnActive relies on.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

public class ShopUICtrl : UIBase
{
    public BuildTagComponent buildComponent;

    public ShopTagComponent chestAndLevelComponent;

    public ShopTagComponent eggTagComponent;

    public LimitTagComponent limitTagComponent;

    public PayTagComponent payTagComponent;

    public Button closeBtn;

    //按钮的标签
    //限时商店按钮
    public Button limitShopBtn;

    //蛋商店按钮
    public Button eggShopBtn;

    //箱子商店按钮
    public Button chestAndLevelShopBtn;

    //建筑商店按钮
    public Button buildShopBtn;

    public Button purchaseShopBtn;

    //按钮的Image
    public Image limitShopImage;
    public Image chestAndLevelShopImage;
    public Image buildShopImage;
    public Image purchaseShopImage;
    public Image eggShopImage;

    // 未解锁图标
    public Image limitShopLock;

    public Image eggShopLock;

    public Image buildShopLock;

    public Image chestAndLevelShopLock;

    //右上角倒计时
    public TextMeshProUGUI limitTimeText;

    public TextMeshProUGUI limitText;

    public Transform scrollComponent;

    public Transform animBg;

    public Image limitShopBtnImage;

    public Image eggShopBtnImage;

    public Image chestAndLevelShopBtnImage;

    public Image buildShopBtnImage;

    public Image purchaseShopBtnImage;

    public GameObject eggRedPoint;

    public GameObject chestRedPoint;

    public GameObject buildRedPoint;

    /// <summary>
    /// Sibling index of scrollComponent as first laid out; SetTagBtnActive re-seats the scroll list
    /// and lock icons at this index on every restyle, so they keep their place after a tab button
    /// has been moved to the end of the sibling order.
    /// </summary>
    private int scrollComponentOriPos;

    private ShopTag currentTag;

    public ShopTag CurrentTag
    {
        get { return currentTag; }
        set { currentTag = value; }
    }

    public override void OnCreate()
    {
        buildComponent.Init();
        eggTagComponent.Init();
        chestAndLevelComponent.Init();
        limitTagComponent.Init();
        payTagComponent.Init();

        closeBtn.onClick.AddListener(CloseShop);
        limitShopBtn.onClick.AddListener(ShowLimitContent);
        eggShopBtn.onClick.AddListener(ShowEggContent);
        chestAndLevelShopBtn.onClick.AddListener(ShowChestOrLevelContent);
        buildShopBtn.onClick.AddListener(ShowBuildingContent);
        purchaseShopBtn.onClick.AddListener(ShowPurchaseContent);

        //记录下除限时Tag外的UI位置
        scrollComponentOriPos = scrollComponent.transform.GetSiblingIndex();

        limitText.text = L10NMgr.GetText(24700003);

        // Red dots are also recomputed whenever ShopUIModel raises a price refresh, not only when
        // tabs change.
        ShopUIModel.Event_RefreshPrice += RefreshRedPoint;
    }

    public override void OnShow()
    {
        // The appear animation plays on animBg with its mask turned off, and then the content is
        // rebuilt for the current game state.
        TransformExpansion.SetMaskEnable(TransformExpansion.PlayUIAnimation(animBg, UIAnimationEnum.Appear), false);
        RefrshUI();
    }

    void Update()
    {
        // The countdown text is rewritten every frame from ShopUIModel.
        limitTimeText.text = ShopUIModel.GetLimitShopTime();
    }

    /// <summary>
    /// 关闭商店界面
    /// </summary>
    public void CloseShop()
    {
        Hide();
    }

    /// <summary>
    /// 刷新红点提示
    /// </summary>
    public void RefreshRedPoint()
    {
        //在主界面，才显示红点提示
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            // Each red dot follows the matching ShopUIModel query; in any other game state all
            // three are cleared.
            eggRedPoint.SetActive(ShopUIModel.EggShopHaveUnlockAndNoDisplayItem());
            chestRedPoint.SetActive(ShopUIModel.ChestShopHaveUnlockAndNoDisplayItem());
            buildRedPoint.SetActive(ShopUIModel.BuildShopHaveUnlockAndNoDisplayItem());
        }
        else
        {
            eggRedPoint.SetActive(false);
            chestRedPoint.SetActive(false);
            buildRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新商店
    /// </summary>
    public void RefrshUI()
    {
        // Every panel is hidden first, so at most one is visible after this call, whatever was
        // shown before.
        HideAllPanel();
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            // In level mode all lock images are switched on and the tabs are restyled for the
            // current tag before the code decides which panel may open.
            HideAllIcon();
            SetTagBtnActive();

            // With sold items the chest/level tab is unlocked. Without them, CurrentTag is forced
            // to PaidGoodsShop and the tabs are restyled a second time so the highlight follows
            // the new tag.
            if (ShopUIModel.ReturnLevelSoldItemCount() > 0)
            {
                chestAndLevelShopLock.gameObject.SetActive(false);
            }
            else
            {
                CurrentTag = ShopTag.PaidGoodsShop;
                purchaseShopImage.color = Color.white;
                SetTagBtnActive();
            }

            // Any tag other than PaidGoodsShop becomes LevelShop here: arriving with EggShop and 3
            // sold items opens the level shop in the chest/level panel.
            if (CurrentTag == ShopTag.PaidGoodsShop)
            {
                payTagComponent.RefreshContent();
                payTagComponent.Show();
            }
            else
            {
                CurrentTag = ShopTag.LevelShop;
                chestAndLevelComponent.CurrentTag = CurrentTag;
                chestAndLevelComponent.RefreshContent();
                chestAndLevelComponent.Show();
            }
        }
        else if (GlobalVariable.GameState == GameState.ChooseLevelMode)
        {
            // Choose-level mode always opens the paid goods panel and leaves CurrentTag unchanged,
            // so the earlier tab comes back once the main scene is shown.
            HideAllIcon();
            SetTagBtnActive();

            payTagComponent.RefreshContent();
            payTagComponent.Show();
        }
        else if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            // In the main scene all lock images are switched off.
            ShowAllIcon();
            SetTagBtnActive();

            // LevelShop is only offered in level mode, so a tag left over from a level falls back
            // to the egg shop.
            if (CurrentTag == ShopTag.LevelShop)
            {
                CurrentTag = ShopTag.EggShop;
            }

            if (CurrentTag == ShopTag.BuildShop)
            {
                buildComponent.RefreshContent();
                buildComponent.Show();
            }
            else if (CurrentTag == ShopTag.ChestShop)
            {
                chestAndLevelComponent.CurrentTag = ShopTag.ChestShop;
                chestAndLevelComponent.RefreshContent();
                chestAndLevelComponent.Show();
            }
            else if (CurrentTag == ShopTag.EggShop)
            {
                eggTagComponent.CurrentTag = ShopTag.EggShop;
                eggTagComponent.RefreshContent();
                eggTagComponent.Show();
            }
            else if (CurrentTag == ShopTag.LimitShop)
            {
                limitTagComponent.RefreshContent();
                limitTagComponent.Show();
            }
            else if (currentTag == ShopTag.PaidGoodsShop)
            {
                payTagComponent.RefreshContent();
                payTagComponent.Show();
            }
        }
    }

    /// <summary>
    /// 用SHOPTAG枚举值来刷新商店
    /// </summary>
    public void RefrshUI(ShopTag tag)
    {
        // The tag is still filtered by the game state in RefrshUI: LimitShop in level mode ends up
        // as LevelShop or PaidGoodsShop.
        CurrentTag = tag;
        RefrshUI();
    }

    public void ShowLimitContent()
    {
        // Clicking the active tab again returns early, so no analytics event or rebuild happens.
        // The limited, egg and building tabs also do nothing in level mode.
        if (CurrentTag == ShopTag.LimitShop)
        {
            return;
        }

        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            return;
        }

        CurrentTag = ShopTag.LimitShop;
        TDGAModel.UserDefineEvent(SelfEvent.SHOP_TAP_LIMIT, string.Empty);

        RefrshUI();
    }

    public void ShowEggContent()
    {
        if (CurrentTag == ShopTag.EggShop)
        {
            return;
        }

        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            return;
        }

        CurrentTag = ShopTag.EggShop;
        TDGAModel.UserDefineEvent(SelfEvent.SHOP_TAP_EGG, string.Empty);

        RefrshUI();
    }

    public void ShowChestOrLevelContent()
    {
        // One button serves two shops: the level shop in level mode and the chest shop elsewhere.
        // It does nothing in choose-level mode, and only the switch to the chest shop is logged.
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            if (CurrentTag == ShopTag.LevelShop)
            {
                return;
            }

            CurrentTag = ShopTag.LevelShop;
        }
        else if (GlobalVariable.GameState == GameState.ChooseLevelMode)
        {
            return;
        }
        else
        {
            if (CurrentTag == ShopTag.ChestShop)
            {
                return;
            }
            else
            {
                CurrentTag = ShopTag.ChestShop;
                TDGAModel.UserDefineEvent(SelfEvent.SHOP_TAP_CHEST, string.Empty);
            }
        }

        RefrshUI();
    }

    public void ShowBuildingContent()
    {
        if (CurrentTag == ShopTag.BuildShop)
        {
            return;
        }

        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            return;
        }

        CurrentTag = ShopTag.BuildShop;
        TDGAModel.UserDefineEvent(SelfEvent.SHOP_TAP_BUILDING, string.Empty);

        RefrshUI();
    }

    public void ShowPurchaseContent()
    {
        // Unlike the other tabs, this one has no game-state check, since RefrshUI offers paid
        // goods in every state.
        if (currentTag == ShopTag.PaidGoodsShop)
        {
            return;
        }

        currentTag = ShopTag.PaidGoodsShop;
        TDGAModel.UserDefineEvent(SelfEvent.SHOP_TAP_PURCHASE, string.Empty);
        RefrshUI();
    }

    public void SetTagBtnActive()
    {
        // Every tab is first reset to clickable with the inactive sprite, and the four icon images
        // are dimmed to 30% alpha. The branch below then marks only the active tab: it becomes
        // non-clickable so it can't be re-selected, gets a white icon, and moves last in sibling
        // order so it draws above its neighbours.
        limitShopBtn.interactable = true;
        eggShopBtn.interactable = true;
        chestAndLevelShopBtn.interactable = true;
        buildShopBtn.interactable = true;
        purchaseShopBtn.interactable = true;

        chestAndLevelShopImage.color = new Color(1f, 1f, 1f, 0.3f);
        buildShopImage.color = new Color(1f, 1f, 1f, 0.3f);
        purchaseShopImage.color = new Color(1f, 1f, 1f, 0.3f);
        eggShopImage.color = new Color(1f, 1f, 1f, 0.3f);

        limitShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        eggShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        chestAndLevelShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        buildShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        purchaseShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);

        limitShopLock.transform.SetSiblingIndex(scrollComponentOriPos);
        eggShopLock.transform.SetSiblingIndex(scrollComponentOriPos);
        buildShopLock.transform.SetSiblingIndex(scrollComponentOriPos);
        chestAndLevelShopLock.transform.SetSiblingIndex(scrollComponentOriPos);

        scrollComponent.transform.SetSiblingIndex(scrollComponentOriPos);

        // Level and choose-level modes pick the highlighted tab from the game state before
        // CurrentTag; in level mode any tag except PaidGoodsShop highlights the chest/level
        // button.
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            if (CurrentTag == ShopTag.PaidGoodsShop)
            {
                buildShopBtn.interactable = true;
                purchaseShopBtn.interactable = false;
                purchaseShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

                purchaseShopBtn.transform.SetAsLastSibling();

                purchaseShopImage.color = Color.white;
            }
            else
            {
                chestAndLevelShopBtn.interactable = false;
                chestAndLevelShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

                chestAndLevelShopBtn.transform.SetAsLastSibling();

                chestAndLevelShopImage.color = Color.white;
            }
        }
        else if (GlobalVariable.GameState == GameState.ChooseLevelMode)
        {
            purchaseShopBtn.interactable = false;
            purchaseShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            purchaseShopBtn.transform.SetAsLastSibling();

            purchaseShopImage.color = Color.white;
        }
        else if (CurrentTag == ShopTag.BuildShop)
        {
            buildShopBtn.interactable = false;
            buildShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            buildShopBtn.transform.SetAsLastSibling();

            buildShopImage.color = Color.white;
        }
        else if (CurrentTag == ShopTag.ChestShop)
        {
            chestAndLevelShopBtn.interactable = false;
            chestAndLevelShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            chestAndLevelShopBtn.transform.SetAsLastSibling();

            chestAndLevelShopImage.color = Color.white;
        }
        else if (CurrentTag == ShopTag.EggShop)
        {
            eggShopBtn.interactable = false;
            eggShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            eggShopBtn.transform.SetAsLastSibling();

            eggShopImage.color = Color.white;
        }
        else if (CurrentTag == ShopTag.LimitShop)
        {
            limitShopBtn.interactable = false;
            limitShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            limitShopBtn.transform.SetAsLastSibling();
        }
        else if (CurrentTag == ShopTag.PaidGoodsShop)
        {
            purchaseShopBtn.interactable = false;
            purchaseShopBtnImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);

            purchaseShopBtn.transform.SetAsLastSibling();

            purchaseShopImage.color = Color.white;
        }

        // Red dots are refreshed after every restyle, so each RefrshUI also updates them.
        RefreshRedPoint();
    }

    /// <summary>
    /// 隐藏所有高亮Button的Icon
    /// </summary>
    public void HideAllIcon()
    {
        // Turns every lock image on; RefrshUI calls it in level and choose-level modes, before
        // deciding whether the chest/level lock is lifted.
        limitShopLock.gameObject.SetActive(true);
        eggShopLock.gameObject.SetActive(true);
        buildShopLock.gameObject.SetActive(true);
        chestAndLevelShopLock.gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示所有高亮Button的Icon
    /// </summary>
    public void ShowAllIcon()
    {
        // Turns every lock image off for the main scene, where all tabs are offered.
        limitShopLock.gameObject.SetActive(false);
        eggShopLock.gameObject.SetActive(false);
        buildShopLock.gameObject.SetActive(false);
        chestAndLevelShopLock.gameObject.SetActive(false);
    }

    /// <summary>
    /// 隐藏所有子面板
    /// </summary>
    public void HideAllPanel()
    {
        //便于各子面板独立隐藏，所以全Set一遍
        payTagComponent.Hide();
        eggTagComponent.Hide();
        chestAndLevelComponent.Hide();
        buildComponent.Hide();
        limitTagComponent.Hide();
    }
}

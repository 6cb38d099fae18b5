/*
 * Shows a detail card for a map object or a monster, either as a view or as a purchase offer. A
 * boxed int parameter means view mode, and any other type means buy mode. RefreshUI resolves the
 * object id, price and currency from the parameter, picks the plain or the monster panel, and
 * toggles the matching buttons. The monster panel loads a Spine skeleton, plays an attack once and
 * then loops idle with a floating tween. The bonus shown with its stats depends on moreInfodata
 * and the player's league. Buying checks funds, then calls the shop model or raises Event_BuyOver.
 */
using DG.Tweening;
using GameProto;
using Google.Protobuf;
using Spine.Unity;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class MapObjectMsgUI : UIBase
{
    /// <summary>
    /// For a RandomShopData item, raising this is the only purchase action taken here; no shop call
    /// is made.
    /// </summary>
    public static Action Event_BuyOver;
    /// <summary>
    /// When not null, InitMonster takes combat bonuses from it through its BlackTech and then sets
    /// it back to null, so it affects a single display.
    /// </summary>
    public static GameProto.Get_more_info_response moreInfodata;

    public Transform panel;
    public Transform monsterPanel;

    public Action Event_OnChangeNameButtonClick;          //生物改名
    public Action Event_OnBiologicalDetailOKButtonClick;  //生物详情
    public Text monsterTitleText;
    public TextMeshProUGUI monsterLevelText;
    public TextMeshProUGUI qualityText;
    public TextMeshProUGUI monsterTypeText;
    public Image monsterTypeImage;
    public SkeletonAnimation monsterSpine;
    public TextMeshProUGUI physicalLimitDesText;
    public TextMeshProUGUI physicalLimitMountText;
    public TextMeshProUGUI powerOfDragonDesText;
    public TextMeshProUGUI powerOfDragonMountText;
    public TextMeshProUGUI powerDesText;
    public TextMeshProUGUI powerDesMountText;
    public TextMeshProUGUI attackPowerDesText;
    public TextMeshProUGUI monsterMsgText;
    public TextMeshProUGUI bloodDesText;
    public TextMeshProUGUI buildSpeedDesText;
    public TextMeshProUGUI collectSpeedDesText;
    public TextMeshProUGUI moveSpeedDesText;
    public PolygonImage polygonImage;
    /// <summary>
    /// When not empty, InitMonster uses this as the monster's title instead of the table name and
    /// then resets it to empty, so it applies to one display.
    /// </summary>
    public static string monsterName = string.Empty;

    public TextMeshProUGUI biologicalDetailOKText;
    public TextMeshProUGUI attackPowerValueText;
    public TextMeshProUGUI bloodValueText;
    public TextMeshProUGUI collectSpeedValueText;
    public TextMeshProUGUI buildSpeedValueText;
    public TextMeshProUGUI moveSpeedValueText;

    public Transform normolPanel;
    public TextMeshProUGUI titleText;
    public Image mapObjectIconImage;
    public TextMeshProUGUI desText;
    public Button monsterActionButton;

    public Button buyItemButton;
    public TextMeshProUGUI buyItemButtonText;
    public Image buyItemIconImage;
    public Button closeItemBtn;

    public Button cancelButton;
    public Button biologicalDetailOKButton;

    public Button buyMonsterOKButton;
    public TextMeshProUGUI buyMonsterOKButtonText;
    public Image buyMonsterOKIconImage;
    public Button closeMonsterBtn;

    public Transform bgLight1;
    public Transform bgLight2;
    public Transform bgLight3;
    public ParticleSystem bgLight4;

    /// <summary>
    /// costMount and costType are written by RefreshUI and read by OnBuyMapObjectClick for the
    /// funds check. With int data, costType is not reassigned and keeps its previous value.
    /// </summary>
    [HideInInspector] public int costMount;
    [HideInInspector] public int costType;

    /// <summary>
    /// Holds the OnShow parameter. Its runtime type selects the mode, where the object id comes
    /// from, and which purchase path runs.
    /// </summary>
    private object data;
    private MapObjectMsgType type = MapObjectMsgType.Show;

    /// <summary>
    /// True while the attack animation runs, and it blocks restarting the attack. It is cleared by
    /// the attack completion handler and by PlayFloatingAnimation.
    /// </summary>
    private bool isPlayingAttackAnimation;
    /// <summary>
    /// Created on the first PlayFloatingAnimation call, then paused and resumed rather than
    /// recreated.
    /// </summary>
    private Tweener floatingTweener;

    private string Red_Color = "EA4583FF";

    public MapObjectMsgUI()
    {

    }

    /// <summary>
    /// Starts with the stat polygon hidden and all five edge weights at 1. InitMonster shows it and
    /// sets the real weights.
    /// </summary>
    private void Awake()
    {
        polygonImage.gameObject.SetActive(false);
        polygonImage.edgeWeights.Weights[0] = 1;
        polygonImage.edgeWeights.Weights[1] = 1;
        polygonImage.edgeWeights.Weights[2] = 1;
        polygonImage.edgeWeights.Weights[3] = 1;
        polygonImage.edgeWeights.Weights[4] = 1;
    }

    public override void OnCreate()
    {
        AnimMgr.PlayRayRotationAnimation(bgLight1, bgLight2, bgLight3, mapObjectIconImage.transform, bgLight4, "MapObjectMsgUI", null);

        monsterActionButton.onClick.AddListener(OnMonsterActionButtonClick);
        // The cancel button, both close buttons and the detail OK button all go to the same
        // handler, which plays the hide animation and hides. Both buy buttons go to
        // OnBuyMapObjectClick.
        cancelButton.onClick.AddListener(OnBiologicalDetailOKButtonClick);

        buyItemButton.onClick.AddListener(OnBuyMapObjectClick);
        closeItemBtn.onClick.AddListener(OnBiologicalDetailOKButtonClick);

        biologicalDetailOKButton.onClick.AddListener(OnBiologicalDetailOKButtonClick);

        buyMonsterOKButton.onClick.AddListener(OnBuyMapObjectClick);
        closeMonsterBtn.onClick.AddListener(OnBiologicalDetailOKButtonClick);

        biologicalDetailOKText.text = L10NMgr.GetText(23300016);
    }

    public override void OnShow(object param1)
    {
        buyItemButtonText.color = Color.white;

        panel.transform.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);
        data = param1;
        // Every non-int parameter, including the three shop data types, selects buy mode.
        if (data.GetType() == typeof(int))
        {
            type = MapObjectMsgType.Show;
        }
        else
        {
            type = MapObjectMsgType.Buy;
        }
        RefreshUI();
    }

    private void OnBiologicalDetailOKButtonClick()
    {
        //点击关闭详情界面按钮
        panel.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Hide);

        Hide();
    }

    public void InitMapObject(MapObjectData mapObjectdata)
    {
        titleText.text = L10NMgr.GetText(mapObjectdata.name);
        mapObjectIconImage.sprite = GlobalVariable.GetMapObejctSprite(mapObjectdata.id.ToString());
        desText.text = L10NMgr.GetText(mapObjectdata.describe);
    }

    public void InitMonster(MapObjectData mapObjectdata)
    {
        // The completion handler is detached from the current animation state before the skeleton
        // is reinitialised and reattached afterwards, so reusing the UI never attaches it twice.
        if (monsterSpine.AnimationState != null)
        {
            monsterSpine.AnimationState.Complete -= HandleAnimationStateComplete;
        }

        MonsterMessage monsterInfodata = null;
        // With moreInfodata present, combat figures come from another player's data; otherwise
        // they come from the local player's.
        if (moreInfodata != null)
        {
            monsterInfodata = GlobalVariable.GetOtherPlayerMonsterCombatPower(mapObjectdata.id, moreInfodata.BlackTech);
        }
        else
        {
            monsterInfodata = GlobalVariable.GetSelfMonsterCombatPowerMessage(mapObjectdata.id);
        }
        
        polygonImage.gameObject.SetActive(true);
        var monster_attributesData = TableDataMgr.GetSingleMonsterAttributesData(mapObjectdata.id);

        // The monster prefab is loaded by its id string only to borrow its child
        // SkeletonAnimation's SkeletonDataAsset, and Initialize(true) rebuilds the displayed
        // skeleton from it.
        var monster_data = ResMgr.Load<GameObject>(mapObjectdata.id.ToString());
        monsterSpine.skeletonDataAsset = monster_data.GetComponentInChildren<SkeletonAnimation>().SkeletonDataAsset;
        monsterSpine.Initialize(true);

        if (monsterSpine.AnimationState != null)
        {
            monsterSpine.AnimationState.Complete += HandleAnimationStateComplete;
        }

        // Plays the attack once on opening. Its completion then switches to the looping idle.
        OnMonsterActionButtonClick();

        // 生物类型
        monsterTypeText.text = GlobalVariable.MonsterTypeString(monster_attributesData.type) + "";
        monsterTypeText.text = GlobalVariable.MonsterTypeString(monster_attributesData.type) + "";
        // The type label and icon both come from the attributes table's monster type.
        monsterTypeImage.sprite = GlobalVariable.MonsterTypeSprite(monster_attributesData.type);

        if (monsterName != string.Empty)
        {
            monsterTitleText.text = monsterName;
        }
        else
        {
            monsterTitleText.text = L10NMgr.GetText(mapObjectdata.name); //生物名字
        }
        
        monsterLevelText.text = string.Format(L10NMgr.GetText(23300006), mapObjectdata.level);
        qualityText.text = GlobalVariable.RarityToString(mapObjectdata.rarity);
        qualityText.color = GlobalVariable.RarityToColor(mapObjectdata.rarity);
        //体力上限
        physicalLimitDesText.text = L10NMgr.GetText(23300008);
        physicalLimitMountText.text = monster_attributesData.ap.ToString();
        //龙力量
        powerOfDragonDesText.text = L10NMgr.GetText(23500006);
        powerOfDragonMountText.text = monster_attributesData.dragonPower.ToString();

        powerDesText.text = L10NMgr.GetText(23500005);
        // Shows the base fighting value plus the bonus, where the bonus is the total minus the
        // base. For example, base 100 with total 130 reads "100+30". The branches below may
        // overwrite this.
        powerDesMountText.text = monster_attributesData.fightingValue + "+" + (monsterInfodata.fightingValue - monster_attributesData.fightingValue);

        // Diagram values are stored in thousandths, so 750 becomes 0.75. Entry 0 maps straight
        // across, while entries 1 to 4 fill weights 4 down to 1 in reverse.
        polygonImage.edgeWeights.Weights[0] = monster_attributesData.diagram[0] / 1000f;
        polygonImage.edgeWeights.Weights[1] = monster_attributesData.diagram[4] / 1000f;
        polygonImage.edgeWeights.Weights[2] = monster_attributesData.diagram[3] / 1000f;
        polygonImage.edgeWeights.Weights[3] = monster_attributesData.diagram[2] / 1000f;
        polygonImage.edgeWeights.Weights[4] = monster_attributesData.diagram[1] / 1000f;

        monsterMsgText.text = L10NMgr.GetText(mapObjectdata.describe);
        attackPowerDesText.text = L10NMgr.GetText(23300010);
        bloodDesText.text = L10NMgr.GetText(23300011);
        collectSpeedDesText.text = L10NMgr.GetText(23300012);
        buildSpeedDesText.text = L10NMgr.GetText(23300013);
        moveSpeedDesText.text = L10NMgr.GetText(23300014);
        attackPowerValueText.text = monster_attributesData.bulletDamage.ToString();
        bloodValueText.text = monster_attributesData.bloodVolume.ToString();
        // Rates are inverted into whole percentages. A collectRate of 0.8 gives (int)(1.25 * 100)
        // = 125, and a rate of 2 gives 50.
        collectSpeedValueText.text = ((int)((1f / monster_attributesData.collectRate) * 100)).ToString();//采集产量%
        buildSpeedValueText.text = ((int)((1f / monster_attributesData.buildRate) * 100)).ToString();//建造速度%
        // Move speed is a plain multiplier turned into a percentage, so 1.2 shows 120 after
        // truncation.
        moveSpeedValueText.text = ((int)(monster_attributesData.moveSpeed * 100)).ToString();

        monsterName = string.Empty;

        PlayFloatingAnimation();

        // Attack, HP and fighting value show as base+bonus for another player's data with
        // BlackTech, and for the local player in a league (LeagueId above 0). For another player's
        // data without BlackTech, or for the local player outside a league, they show base values
        // only.
        if (moreInfodata != null)
        {
            if (moreInfodata.BlackTech != null)
            {
                //进入黑科技详情
                attackPowerValueText.text = string.Format("{0}+{1}", monster_attributesData.bulletDamage, monsterInfodata.attack);
                bloodValueText.text = string.Format("{0}+{1}", monster_attributesData.bloodVolume, monsterInfodata.hp);

                //生物光环
                powerDesMountText.text = monster_attributesData.fightingValue + "+" + (monsterInfodata.fightingValue - monster_attributesData.fightingValue);
            }
            else
            {
                attackPowerValueText.text = monster_attributesData.bulletDamage.ToString();
                bloodValueText.text = monster_attributesData.bloodVolume.ToString();

                powerDesMountText.text = monster_attributesData.fightingValue.ToString();
            }
        }
        else if (PlayerModel.Data.LeagueId > 0)
        {
            //玩家在联盟中
            attackPowerValueText.text = string.Format("{0}+{1}", monster_attributesData.bulletDamage, monsterInfodata.attack);
            bloodValueText.text = string.Format("{0}+{1}", monster_attributesData.bloodVolume, monsterInfodata.hp);

            //生物光环
            powerDesMountText.text = monster_attributesData.fightingValue + "+" + (monsterInfodata.fightingValue - monster_attributesData.fightingValue);
        }
        else
        {
            attackPowerValueText.text = monster_attributesData.bulletDamage.ToString();
            bloodValueText.text = monster_attributesData.bloodVolume.ToString();

            powerDesMountText.text = monster_attributesData.fightingValue.ToString();
        }

        // Cleared so the next display falls back to the local player's data unless moreInfodata is
        // set again.
        moreInfodata = null;
    }

    private void OnMonsterActionButtonClick()
    {
        if (isPlayingAttackAnimation) return;

        isPlayingAttackAnimation = true;

        // The float tween stays paused during the attack and is resumed by PlayFloatingAnimation
        // when the attack completes.
        floatingTweener.Pause();

        // Clearing tracks and resetting to the setup pose makes the attack start from a clean
        // pose, whatever was playing before.
        monsterSpine.state.ClearTracks();
        monsterSpine.Skeleton.SetToSetupPose();
        monsterSpine.state.SetAnimation(0, MapObject.ANI_NAME_ATTACK, false);
    }

    public void ChangeColor()
    {
        buyItemButtonText.color = Red_Color.ParseHexString();
    }

    public void RefreshUI()
    {
        // Int data leaves price at 0 and no currency icon, which fits view mode.
        int price = 0;
        int mapObjectId = 0;
        Sprite currencyImage = null;
        Color currencyColor = Color.white;

        if (data.GetType() == typeof(int))
        {
            mapObjectId = (int)data;
            currencyImage = null;
        }
        else if (data.GetType() == typeof(CacheShopData))
        {
            var budleData = (CacheShopData)data;

            mapObjectId = budleData.BuildingID;
            price = budleData.Price;//花费数量
            currencyImage = PlayerModel.GetSpriteByCurrencyType((int)PlayerDataType.CurrentGem, "Shop"); //花费钻石
            costType = (int)PlayerDataType.CurrentGem;
        }
        else if (data.GetType() == typeof(LimitShopData))
        {
            var budleData = (LimitShopData)data;
            mapObjectId = budleData.buildingID;
            price = budleData.Price;
            currencyImage = PlayerModel.GetSpriteByCurrencyType(budleData.Currency, "Shop");
            costType = budleData.Currency;
        }
        else if (data.GetType() == typeof(RandomShopData))
        {
            var budleData = (RandomShopData)data;
            // RandomShopData carries its id as a string index. int.Parse throws a FormatException
            // if it is not numeric.
            mapObjectId = int.Parse(budleData.index);
            price = budleData.basePrice;
            currencyImage = PlayerModel.GetSpriteByCurrencyType(budleData.currency, "Shop");
            costType = budleData.currency;
        }

        #region 购买颜色
        // Both buy texts get one color when the player's balance in costType covers the price and
        // another when it does not. The components are 0–255 values divided by 255.
        int playerCurrencyCount = PlayerModel.GetCurrencyCountByType(costType);
        if (playerCurrencyCount >= price)
        {
            buyMonsterOKButtonText.color = new Color(179 / 255f, 211 / 255f, 90 / 255f, 1);
            buyItemButtonText.color = new Color(179 / 255f, 211 / 255f, 90 / 255f, 1);
        }
        else
        {
            buyMonsterOKButtonText.color = new Color(237 / 255f, 70 / 255f, 133 / 255f, 1);
            buyItemButtonText.color = new Color(237 / 255f, 70 / 255f, 133 / 255f, 1);
        }
        #endregion

        var mapObjdectdata = TableDataMgr.GetSingleMapObjectData(mapObjectId);
        var monsterAttributesData = TableDataMgr.GetSingleMonsterAttributesData(mapObjdectdata.id);
        // A map object with no monster attributes row gets the plain panel.
        if (monsterAttributesData == null)
        {
            monsterPanel.gameObject.SetActive(false);
            normolPanel.gameObject.SetActive(true);
            InitMapObject(mapObjdectdata);
        }
        else
        {
            monsterPanel.gameObject.SetActive(true);
            normolPanel.gameObject.SetActive(false);
            InitMonster(mapObjdectdata);
        }

        // Buttons on both panels are toggled, but only the active panel's buttons are visible. Buy
        // mode also writes the price and currency icon onto both buy buttons.
        if (type == MapObjectMsgType.Show)
        {
            cancelButton.gameObject.SetActive(true);
            buyItemButton.gameObject.SetActive(false);
            biologicalDetailOKButton.gameObject.SetActive(true);
            buyMonsterOKButton.gameObject.SetActive(false);
        }
        else
        {
            cancelButton.gameObject.SetActive(false);
            buyItemButton.gameObject.SetActive(true);
            biologicalDetailOKButton.gameObject.SetActive(false);
            buyMonsterOKButton.gameObject.SetActive(true);
            buyMonsterOKButtonText.text = price.ToString();
            buyItemButtonText.text = price.ToString();
            buyItemIconImage.sprite = currencyImage;
            buyMonsterOKIconImage.sprite = currencyImage;
        }
        costMount = price;
    }

    //购买地图物体
    public void OnBuyMapObjectClick()
    {
        #region 判断是否资源不足
        // Only gold, stone and gem are checked, so any other costType skips the funds check. When
        // funds are short, it hides, opens the shortage UI for that currency and returns without
        // buying.
        if (costType == (int)PlayerDataType.CurrentGold)
        {
            if (PlayerModel.Data.CurrentGold < costMount)
            {
                Hide();
                UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGold);
                return;
            }
        }
        else if (costType == (int)PlayerDataType.CurrentStone)
        {
            if (PlayerModel.Data.CurrentStone < costMount)
            {
                Hide();
                UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentStone);
                return;
            }
        }
        else if (costType == (int)PlayerDataType.CurrentGem)
        {
            if (PlayerModel.Data.CurrentGem < costMount)
            {
                Hide();
                UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
                return;
            }
        }
        #endregion

        // CacheShopData always pays in gems and passes the item's own tag. LimitShopData passes
        // its stored currency and the LimitShop tag. Both show the added-to-backpack tip before
        // calling ShopUIModel.BuyItem.
        if (data.GetType() == typeof(CacheShopData))
        {
            var item = (CacheShopData)data;
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24300002));//地图物体添加至背包
            ShopUIModel.BuyItem(item.id, item.BuildingID, PlayerDataType.CurrentGem, item.Price, item.tag);
        }
        else if (data.GetType() == typeof(LimitShopData))
        {
            var item = (LimitShopData)data;
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24300002));//地图物体添加至背包
            ShopUIModel.BuyItem(item.id, item.buildingID, (PlayerDataType)item.Currency, item.Price, ShopTag.LimitShop);
        }
        else if (data.GetType() == typeof(RandomShopData))
        {
            if (Event_BuyOver != null)
            {
                Event_BuyOver.Invoke();
            }
        }
        // Reached after every purchase path, and also for int data, where nothing is bought.
        Hide();
    }

    private void HandleAnimationStateComplete(Spine.TrackEntry trackEntry)
    {
        // Only an attack completion leads back to idle; completions of the looping idle are
        // ignored.
        if (trackEntry.animation.name.Equals("attack"))
        {
            isPlayingAttackAnimation = false;
            monsterSpine.state.SetAnimation(0, MapObject.ANI_NAME_IDLE, true);

            PlayFloatingAnimation();
        }
    }

    private void PlayFloatingAnimation()
    {
        // Also clears the attack flag, so it is called both when the attack completes and from
        // InitMonster.
        isPlayingAttackAnimation = false;
        if (floatingTweener == null)
        {
            floatingTweener = AnimMgr.PlayFloatingAnimation(monsterSpine.transform, -30f, 30f, 0.8f);
        }
        else
        {
            floatingTweener.Play();
        }
    }

}

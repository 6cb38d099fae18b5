/*
 * Drives the alliance technology panel for two upgradable bonuses, health and attack. RefreshUI
 * reads the league's technology list from LeagueModel, caches the current level data for each
 * bonus, and fills the level, bonus, progress and cost widgets. The four donate buttons check the
 * level cap and the player's stone or gold, then RequestDonate sends one network message and
 * records it in SendData by message id. The callbacks copy in the server's technology state,
 * subtract the cost locally, open the level-up tip when the returned level is higher than the
 * recorded one, redraw, and clear the pending entry. Init must run before the buttons are used,
 * and RefreshUI must have run before any donate handler, because those handlers read hpData and
 * attactData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;
using Universal.UIAnimation;
using Google.Protobuf;
using DG.Tweening;

public class TechnologyInfoPanel : MonoBehaviour
{
    /// <summary>
    /// Level data for the health bonus at its current level, set by RefreshUI. The donate checks
    /// and the tip panel read it.
    /// </summary>
    AllianceScienceData hpData;
    /// <summary>
    /// Same as hpData, for the attack bonus.
    /// </summary>
    AllianceScienceData attactData;

    public Transform hpParticlePostion;
    public Transform powerParticlePostion;

    [Space(10)]
    public TextMeshProUGUI hpLevelText;         //当前血量加成等级
    public TextMeshProUGUI hpDesText;           //血量加成描述
    public TextMeshProUGUI hpTechnologyDes;     //血量升级描述
    public TextMeshProUGUI hpCurrentProgress;   //当前捐献进度
    public TextMeshProUGUI hpTotalProgress;     //总共捐献进度
    public Image hpProgress;                    //捐献进度条
 
    [Space(10)]
    public TextMeshProUGUI powerLevelText;          //当前攻击力加成
    public TextMeshProUGUI powerDesText;            //攻击力加成描述
    public TextMeshProUGUI powerTechnologyDes;      //攻击力升级描述
    public TextMeshProUGUI powerCurrentProgress;    //当前捐献进度
    public TextMeshProUGUI powerTotalProgress;      //总共捐献进度
    public Image powerProgress;                     //捐献进度条

    [Space(10)]
    public TextMeshProUGUI[] donateCount;     //单次捐献数量
    public TextMeshProUGUI[] donateText;       //捐赠按钮描述

    [Space(10)]
    public Image[] hpCurrencyIcon;             //血量升级货币类型
    public Image[] powerCurrencyIcon;          //力量升级货币类型

    [Space(10)]
    public Button hpDonateBtn;                 //血量捐赠按钮
    public Button hpDonateTentimesBtn;         //血量10次捐赠按钮
    public Button powerDonateBtn;              //力量捐赠按钮    
    public Button powerDonateTentimesBtn;      //力量10次捐赠按钮

    [Space(10)]
    public GameObject tipPanel;
    public Image tipIcon;                       //货币图标
    public TextMeshProUGUI tipTitleText;        //tip标题
    public TextMeshProUGUI tipLevelText;        //tip提示等级
    public TextMeshProUGUI tipTechText;         //tip科技文本

    public TextMeshProUGUI currentLevel;        //当前等级
    public TextMeshProUGUI nextLevel;           //下一等级
    public TextMeshProUGUI currentValue;        //当前数值
    public TextMeshProUGUI nextValue;           //下一等级数值
    public TextMeshProUGUI okText;              //tip面板确认按钮文本
    public Button okBtn;                        //tip面板确认按钮

    public ParticleSystem upgradeParticle;

    /// <summary>
    /// Slots 0 and 1 hold the health costs for the single and ten-times buttons, paid in stone.
    /// Slots 2 and 3 hold the attack costs, paid in gold. RefreshUI copies each one from the
    /// level's singleCost.
    /// </summary>
    public int[] donateNeedCount = new int[4]; //4个类型所需捐献数量
    /// <summary>
    /// Requests that have been sent but not yet answered, keyed by the id NetMgr.Send returns. Each
    /// entry holds the level data as it was when the request left. RequestDonate refuses to send
    /// while any entry is present.
    /// </summary>
    private Dictionary<int, AllianceScienceData> sendData = new Dictionary<int, AllianceScienceData>();

    public Dictionary<int, AllianceScienceData> SendData
    {
        get { return sendData; }
        set { sendData = value; }
    }

    [Space(10)]
    public GameObject hpObj;
    public GameObject attackObj;
    public Transform hpTrans;
    public GameObject attackTrans;
    /// <summary>
    /// Each call adds another listener to every button, so this belongs in one-time setup.
    /// </summary>
    public void Init()
    {
        tipTitleText.text = L10NMgr.GetText(26200001);
        tipLevelText.text = L10NMgr.GetText(26200002);
        okText.text = L10NMgr.GetText(26200006);
        for (int i = 0; i < donateText.Length; i++)
        {
            donateText[i].text = L10NMgr.GetText(26100006);
        }
        for (int i = 0; i < hpCurrencyIcon.Length; i++)
        {
            hpCurrencyIcon[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_stone");
        }
        for (int i = 0; i < powerCurrencyIcon.Length; i++)
        {
            powerCurrencyIcon[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_coin");
        }
        hpDonateBtn.onClick.AddListener(DonateHP);
        hpDonateTentimesBtn.onClick.AddListener(DonateTentimesHP);
        powerDonateBtn.onClick.AddListener(DonatePower);
        powerDonateTentimesBtn.onClick.AddListener(DonateTentimesPower);
        okBtn.onClick.AddListener(CloseTipPanel);
    }

    /// <summary>
    /// Refreshing before activation means the first visible frame already shows the current league
    /// data.
    /// </summary>
    public void OnShow()
    {
        RefreshUI();
        gameObject.SetActive(true);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
        tipPanel.SetActive(false);
    }

    public void RefreshUI()
    {
        Alliance_black_tech tech = LeagueModel.MyLeagueAllData.blackTech;
        // Only entries of type Hp and Attack are drawn; any other type in the list is skipped.
        foreach (var item in tech.List)
        {
            AllianceScienceData currentData = LeagueModel.GetTechnologyData(item.Type, (int)item.Level);
            AllianceScienceData nextData = LeagueModel.GetTechnologyData(item.Type, (int)item.Level + 1);
            // At max level the donate controls are hidden and the bar is full. Below max, the
            // progress text, bar and costs come from the current level's data and the next level's
            // bonus.
            bool isMax = LeagueModel.IsTechnologyMaxLevel(item.Type, (int)item.Level);

            if (item.Type == Black_tech_type.Hp)
            {
                hpObj.SetActive(!isMax);
                hpData = currentData;
                hpLevelText.text = string.Format(L10NMgr.GetText(26100001), item.Level);
                hpDesText.text = string.Format(L10NMgr.GetText(26100002), currentData.hpIncrease);
                if (isMax)
                {
                    // At max level the block moves 80 units down; below max it returns to the
                    // origin.
                    hpTrans.transform.localPosition = Vector3.up * -80f;
                    hpCurrentProgress.text = string.Empty;
                    hpTotalProgress.text = string.Empty;
                    hpProgress.fillAmount = 1;
                    hpTechnologyDes.text = "Max Level";
                }
                else
                {
                    hpTrans.transform.localPosition = Vector3.zero;
                    hpCurrentProgress.text = item.Count.ToString();
                    hpTotalProgress.text = currentData.cost.ToString();
                    // The float cast avoids integer division. For example, 30 donated against a
                    // cost of 120 gives 0.25 rather than 0.
                    hpProgress.fillAmount = (float)item.Count / currentData.cost;
                    hpTechnologyDes.text = string.Format(L10NMgr.GetText(26100004), nextData.hpIncrease);
                    // Costs are stored only below max level. At max, the previous values stay in
                    // the array and are still written into donateCount after the loop.
                    donateNeedCount[0] = currentData.singleCost[0];
                    donateNeedCount[1] = currentData.singleCost[1];
                    SetPriceTextColor(donateCount[0], donateNeedCount[0], PlayerDataType.CurrentStone);
                    SetPriceTextColor(donateCount[1], donateNeedCount[1], PlayerDataType.CurrentStone);
                }
            }
            else if (item.Type == Black_tech_type.Attack)
            {
                attackObj.SetActive(!isMax);
                attactData = currentData;
                powerLevelText.text = string.Format(L10NMgr.GetText(26100001), item.Level);
                powerDesText.text = string.Format(L10NMgr.GetText(26100003), currentData.attackIncrease);
                if (isMax)
                {
                    attackTrans.transform.localPosition = Vector3.up * -80f;
                    powerCurrentProgress.text = string.Empty;
                    powerTotalProgress.text = string.Empty;
                    powerProgress.fillAmount = 1;
                    powerTechnologyDes.text = "Max Level";
                }
                else
                {
                    attackTrans.transform.localPosition = Vector3.zero;
                    powerCurrentProgress.text = item.Count.ToString();
                    powerTotalProgress.text = currentData.cost.ToString();
                    powerProgress.fillAmount = (float)item.Count / currentData.cost;
                    powerTechnologyDes.text = string.Format(L10NMgr.GetText(26100005), nextData.attackIncrease);
                    donateNeedCount[2] = currentData.singleCost[0];
                    donateNeedCount[3] = currentData.singleCost[1];
                    SetPriceTextColor(donateCount[2], donateNeedCount[2], PlayerDataType.CurrentGold);
                    SetPriceTextColor(donateCount[3], donateNeedCount[3], PlayerDataType.CurrentGold);
                }
            }
        }
        // donateCount must not be longer than donateNeedCount (4 slots), or this index goes out of
        // range.
        for (int i = 0; i < donateCount.Length; i++)
        {
            donateCount[i].text = donateNeedCount[i].ToString();
        }
    }

    public void DonateHP()
    {
        // hpData comes from the last RefreshUI, so the cap is checked against the level the panel
        // currently shows.
        bool ismax = LeagueModel.IsTechnologyMaxLevel(Black_tech_type.Hp, hpData.level);
        if (ismax)
        {
            AnimMgr.PlayThirdLevelTip("Max Level");
            return;
        }
        // The cached cost is both the affordability check and the amount RequestDonate sends as
        // the message's Count.
        if (donateNeedCount[0] > PlayerModel.Data.CurrentStone)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentStone);
            return;
        }
        RequestDonate(Black_tech_type.Hp, donateNeedCount[0]);
    }

    public void DonateTentimesHP()
    {
        bool ismax = LeagueModel.IsTechnologyMaxLevel(Black_tech_type.Hp, hpData.level);
        if (ismax)
        {
            AnimMgr.PlayThirdLevelTip("Max Level");
            return;
        }
        if (donateNeedCount[1] > PlayerModel.Data.CurrentStone)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentStone);
            return;
        }
        RequestDonate(Black_tech_type.Hp, donateNeedCount[1],true);
    }

    public void DonatePower()
    {
        bool ismax = LeagueModel.IsTechnologyMaxLevel(Black_tech_type.Attack, attactData.level);
        if (ismax)
        {
            AnimMgr.PlayThirdLevelTip("Max Level");
            return;
        }
        if (donateNeedCount[2] > PlayerModel.Data.CurrentGold)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGold);
            return;
        }
        RequestDonate(Black_tech_type.Attack, donateNeedCount[2]);
    }

    public void DonateTentimesPower()
    {
        bool ismax = LeagueModel.IsTechnologyMaxLevel(Black_tech_type.Attack, attactData.level);
        if (ismax)
        {
            AnimMgr.PlayThirdLevelTip("Max Level");
            return;
        }
        if (donateNeedCount[3] > PlayerModel.Data.CurrentGold)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGold);
            return;
        }
        RequestDonate(Black_tech_type.Attack, donateNeedCount[3],true);
    }

    //请求捐赠黑科技
    public void RequestDonate(Black_tech_type type, int value, bool isTenTimes = false)
    {
        // Only one donation may be pending. While any request waits for its callback, further
        // clicks are dropped without feedback.
        if (SendData.Keys.Count>=1)
        {
            return;
        }
        Alliance_donate_event msgReq = new Alliance_donate_event();
        msgReq.BlackType = type;
        // Convert.ToUInt32 throws OverflowException for a negative value.
        msgReq.Count = Convert.ToUInt32(value);

        int msgID=0;
        if (isTenTimes)
        {
            msgID=NetMgr.Send(NetMsgIDEnum.Alliance_donate_event, msgReq, DonateTentimesCallback);
        }
        else
        {
            msgID=NetMgr.Send(NetMsgIDEnum.Alliance_donate_event, msgReq, DonateCallback);
        }

        // The snapshot stored here is the pre-donation level data. The callback compares it with
        // the returned level to detect an upgrade.
        if (type==Black_tech_type.Hp)
        {
            SendData.Add(msgID, hpData);
        }
        else
        {
            SendData.Add(msgID, attactData);
        }
    }

    //单次捐赠回调
    public void DonateCallback(int msgID, IMessage message, bool isSucceed)
    {
        // A null message passes this cast and is caught by the null check. A message of another
        // type would make the cast throw.
        Alliance_donate_response response = (Alliance_donate_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            if (SendData.ContainsKey(msgID))
            {
                // The server's technology state replaces the local copy before the level
                // comparison below reads it.
                LeagueModel.MyLeagueAllData.blackTech = response.BlackTech;
                if (SendData[msgID].type == (int)Black_tech_type.Hp)
                {
                    // Currency is deducted locally using the cached single cost, not a value from
                    // the response. hpData here is still the data from before the refresh.
                    PlayerModel.ChangePlayerData(PlayerDataType.CurrentStone, -hpData.singleCost[0]);
                    foreach (var item in LeagueModel.MyLeagueAllData.blackTech.List)
                    {
                        if (item.Type == Black_tech_type.Hp)
                        {
                            // Example: a request sent at level 3 whose response lists level 4
                            // opens the tip; a response still at level 3 only updates the
                            // progress.
                            if (SendData[msgID].level < item.Level)
                            {
                                ShowTipPanel(2);
                            }
                        }
                    }
                }
                else
                {
                    PlayerModel.ChangePlayerData(PlayerDataType.CurrentGold, -attactData.singleCost[0]);
                    foreach (var item in LeagueModel.MyLeagueAllData.blackTech.List)
                    {
                        if (item.Type == Black_tech_type.Attack)
                        {
                            if (SendData[msgID].level < item.Level)
                            {
                                ShowTipPanel(1);
                            }
                        }
                    }
                }
                // This runs after ShowTipPanel, which has already redrawn once. It also covers
                // donations that did not level up.
                RefreshUI();

                //打点
                TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_TECH_LOW_LEVEL_UPGRADE, string.Empty);
            }
        }
        // The entry is removed on every outcome, including failure or an unknown id, so a failed
        // request does not block later donations.
        SendData.Remove(msgID);
    }

    //10捐赠回调
    public void DonateTentimesCallback(int msgID, IMessage message, bool isSucceed)
    {
        Alliance_donate_response response = (Alliance_donate_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            if (SendData.ContainsKey(msgID))
            {
                LeagueModel.MyLeagueAllData.blackTech = response.BlackTech;
                if (SendData[msgID].type == (int)Black_tech_type.Hp)
                {
                    PlayerModel.ChangePlayerData(PlayerDataType.CurrentStone, -hpData.singleCost[1]);
                    foreach (var item in LeagueModel.MyLeagueAllData.blackTech.List)
                    {
                        if (item.Type == Black_tech_type.Hp)
                        {
                            if (SendData[msgID].level < item.Level)
                            {
                                ShowTipPanel(2);
                            }
                        }
                    }
                }
                else
                {
                    PlayerModel.ChangePlayerData(PlayerDataType.CurrentGold, -attactData.singleCost[1]);
                    foreach (var item in LeagueModel.MyLeagueAllData.blackTech.List)
                    {
                        if (item.Type == Black_tech_type.Attack)
                        {
                            if (SendData[msgID].level < item.Level)
                            {
                                ShowTipPanel(1);
                            }
                        }
                    }
                }
            }
            // Unlike the single-donation callback, the redraw and the analytics event here run on
            // any success, even when msgID is not in SendData.
            RefreshUI();

            //打点
            TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_TECH_HIGH_LEVEL_UPGRADE, string.Empty);
        }
        SendData.Remove(msgID);
    }

    //升级弹窗
    public void ShowTipPanel(int index)
    {
        // The sound is delayed 0.2 s through Timer and the particle 1 s through TimerMgr below;
        // the panel itself opens immediately.
        Timer.AddDelayFunc(0.2f, () =>
        {
            SoundMgr.PlayTechnologyUpgrade();
        });
        MapMgr.RefreshLeagueTechIncrease();
        // Index 2 selects health and any other value selects attack, matching callers that pass 2
        // and 1.
        if (index == 2)
        {
            // hpData still holds the old level because the callback has not refreshed yet, so
            // "current" shows level n and "next" shows n + 1. The RefreshUI at the end then moves
            // hpData to the new level.
            AllianceScienceData tempData = LeagueModel.GetTechnologyData(Black_tech_type.Hp, hpData.level + 1);
            tipIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("hp_icon");
            tipTechText.text = L10NMgr.GetText(26200004);
            currentLevel.text = string.Format(L10NMgr.GetText(26100001), hpData.level);
            nextLevel.text = string.Format(L10NMgr.GetText(26100001), hpData.level + 1);
            currentValue.text = hpData.hpIncrease.ToString();
            nextValue.text = tempData.hpIncrease.ToString();
        }
        else
        {
            AllianceScienceData tempData = LeagueModel.GetTechnologyData(Black_tech_type.Attack, attactData.level + 1);
            tipIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("strenth_icon");
            tipTechText.text = L10NMgr.GetText(26200005);
            currentLevel.text = string.Format(L10NMgr.GetText(26100001), attactData.level);
            nextLevel.text = string.Format(L10NMgr.GetText(26100001), attactData.level + 1);
            currentValue.text = attactData.attackIncrease.ToString();
            nextValue.text = tempData.attackIncrease.ToString();
        }
        // Resizes the image to the loaded sprite so each icon shows at its sprite's own size.
        tipIcon.SetNativeSize();
        tipPanel.SetActive(true);
        TimerMgr.OpenOneTimerWithSecond(1, PlayUpgradeParticle, false, false);
        RefreshUI();
    }

    public void CloseTipPanel()
    {
        tipPanel.SetActive(false);
    }

    void PlayUpgradeParticle(object obj)
    {
        upgradeParticle.Play();
    }

    /// <summary>
    /// Only stone and gold are looked up. Any other type counts as zero owned, so it shows as
    /// unaffordable unless the cost is zero or less.
    /// </summary>
    void SetPriceTextColor(TextMeshProUGUI text, int needCount, PlayerDataType type)
    {
        Color color = Color.white;
        int currentCount = 0;
        if (type == PlayerDataType.CurrentStone)
        {
            currentCount = PlayerModel.Data.CurrentStone;
        }
        else if (type == PlayerDataType.CurrentGold)
        {
            currentCount = PlayerModel.Data.CurrentGold;
        }
        // A count equal to the cost counts as affordable and gets the first colour.
        if (currentCount >= needCount)
        {
            color = ColorExtend.ParseHexString("F2F3E4");
        }
        else
        {
            color = ColorExtend.ParseHexString("EA4583");
        }
        text.color = color;
    }
}

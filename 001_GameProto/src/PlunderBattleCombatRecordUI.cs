/*
 * Shows a tabbed list of attack and defence plunder records and lets the player start a revenge
 * raid from any entry. Awake sets the localized labels and hooks up the tab clicks and the
 * recycled-list callbacks. Init and the tab handlers switch the shared record model's type, then
 * resize the list to the model's operationList count, showing the empty-message layout when that
 * count is zero. A revenge click may first pass through a shield confirmation, then sends a
 * network request while a connecting screen plays. plunderData, getServerData and animationOver
 * let whichever of the reply or the screen's callback finishes second enter the raid.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GameProto;
using TMPro;
using Google.Protobuf;
using Object = System.Object;

public class PlunderBattleCombatRecordUI : BindableMonoBehaviour
{
    public Button attackRecordButton;
    public TextMeshProUGUI attackButtonText;
    public Button defenceRecordButton;
    public TextMeshProUGUI defenceButtonText;
    public TextMeshProUGUI noBattleMsgText;
    public Transform layoutTransform;

    public APWrapContent aPBattleCombatRecordWrapContent;

    /// <summary>
    /// The reply and the two flags below let the server callback and the connecting-screen callback
    /// meet. Init and StartPlunder both clear them, so a reply from an earlier attempt is not
    /// reused.
    /// </summary>
    public Plunder_response plunderData;
    public bool getServerData;
    public bool animationOver;

    /// <summary>
    /// Keeps the clicked entry until the confirmation dialog answers, because ConfirmCallback only
    /// receives the yes/no choice.
    /// </summary>
    private Plunder_history currentChoiceHistory;


    void Awake()
    {
        //初始化

        attackButtonText.text = L10NMgr.GetText(30000001);
        defenceButtonText.text = L10NMgr.GetText(30000002);
        noBattleMsgText.text = L10NMgr.GetText(30000009);

        //添加按钮点击回调
        attackRecordButton.onClick.AddListener(OnAttackRecordButtonClick);
        defenceRecordButton.onClick.AddListener(OnDefenceRecordButtonClick);

        // The create handler runs once per pooled row to subscribe to its revenge button. The
        // refresh handler fills a row with data each time it is reused for an index.
        aPBattleCombatRecordWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        aPBattleCombatRecordWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
    }

    void Start()
    {
        //默认显示
        InitButtonSprite();
        // Start runs after Awake and makes attack the active-looking tab by default. Init later
        // reapplies the tab the model remembers.
        attackRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_active",AtlasDef.Invade);
        attackRecordButton.image.SetNativeSize();
    }

    public void Init()
    {
        //每次打开先把数据清空
        currentChoiceHistory = null;
        plunderData = null;
        getServerData = false;
        animationOver = false;
        // Restores whichever tab the model last had. operationList.Count is read only after
        // ChangeBattleCombatRecordType, so the count belongs to the chosen type.
        if (PlunderBattleCombatRecordModel.currentState == BattleCombatRecordEnum.Attack)
        {
            //初始化按钮精灵
            InitButtonSprite();
            attackRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_active", AtlasDef.Invade);
            attackRecordButton.image.SetNativeSize();
            PlunderBattleCombatRecordModel.ChangeBattleCombatRecordType(BattleCombatRecordEnum.Attack);
            // Both branches refresh with the same count and differ only in the empty-message
            // layout. With zero records, the layout is shown and refreshing with 0 clears the old
            // rows.
            if (PlunderBattleCombatRecordModel.operationList.Count > 0)
            {
                layoutTransform.gameObject.SetActive(false);
                aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
            }
            else
            {
                layoutTransform.gameObject.SetActive(true);
                aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
            }
        }
        else
        {
            InitButtonSprite();
            defenceRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_active", AtlasDef.Invade);
            defenceRecordButton.image.SetNativeSize();
            PlunderBattleCombatRecordModel.ChangeBattleCombatRecordType(BattleCombatRecordEnum.Defence);
            if (PlunderBattleCombatRecordModel.operationList.Count > 0)
            {
                layoutTransform.gameObject.SetActive(false);
                aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
            }
            else
            {
                layoutTransform.gameObject.SetActive(true);
                aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
            }
        }
    }

    private void Event_OnRefreshWrapContentItem(GameObject arg1, Int32 arg2)
    {
        // arg2 is the row index into operationList. The guard skips filling rows while the list is
        // empty.
        if (PlunderBattleCombatRecordModel.operationList.Count > 0)
        {
            arg1.GetComponent<BattleCombatRecordItem>().Data =  PlunderBattleCombatRecordModel.operationList[arg2];
        }

    }

    private void Event_OnCreateWrapContentItem(GameObject obj)
    {
        obj.GetComponent<BattleCombatRecordItem>().Event_OnAttackAgainButtonClick += Event_OnAttackAgainButtonClick;
    }

    private void Event_OnAttackAgainButtonClick(Plunder_history obj)
    {
        currentChoiceHistory = obj;
        // While ShieldTimeLeft is positive, the dialog must be accepted before StartPlunder runs.
        // Otherwise the raid request goes out immediately.
        if (PlunderInitialPromptUIModel.ShieldTimeLeft > 0)
        {
            ConfirmUI ui = (ConfirmUI)UIMgr.ShowUI("ConfirmUI");
            ui.SetTitleText(L10NMgr.GetText(29300001));
            ui.SetContentText(L10NMgr.GetText(29300033));
            ui.SetYesButtonText(L10NMgr.GetText(22200004));
            ui.SetNoButtonText(L10NMgr.GetText(22200003));
            ui.SetCallback(ConfirmCallback);
        }
        else
        {
            StartPlunder(obj);
        }
    }

    private void ConfirmCallback(bool obj)
    {
        // Declining does nothing. currentChoiceHistory stays set until the next click or Init.
        if (obj)
        {
            StartPlunder(currentChoiceHistory);
        }
    }

    private void StartPlunder(Plunder_history obj)
    {
        // Needs at least one unit in the battle line-up, and then either 5 gold or a free plunder.
        // For example, with 3 gold and 0 free times the chest shop opens instead.
        if (PlunderUIModel.GetCurrentBattleLineUpMount() > 0)
        {
            if (PlayerModel.Data.CurrentGold >= 5 || PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
            {
                Plunder_event pe = new Plunder_event();
                // Builds a Revenge event aimed at the entry's EnemyId. The reply goes to
                // RequestRevengeResult.
                pe.Operate = Plunder_operate.Revenge;
                pe.EnemyId = obj.EnemyId;
                Plunder_check_data data = new Plunder_check_data();
                data.AIFlag = true;
                pe.CheckData = data;
                //每次开始掠夺都要重置这些变量
                plunderData = null;
                getServerData = false;
                animationOver = false;
                NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, pe, RequestRevengeResult);
                //打开连接服务器界面
                LinkServerData _linkServerData = new LinkServerData(LinkServerEnum.Plunder_FindePlayer, PlunderRevenge);
                // The connecting screen is handed PlunderRevenge as its completion callback. That
                // callback and RequestRevengeResult may finish in either order.
                GlobalVariable.ShowLinkServer(_linkServerData);
            }
            else
            {
                ShopUICtrl ui = UIMgr.ShowUI("ShopUI") as ShopUICtrl;
                ui.RefrshUI(ShopTag.ChestShop);
            }
        }
        else
        {
            //Hint
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300008));
        }
    }

    private void PlunderRevenge()
    {
        // Trace: if the reply came first, getServerData is already true, so this call hides the
        // screen and enters the raid. If not, it only marks the animation done and waits for the
        // reply.
        animationOver = true;
        if (getServerData)
        {
            GlobalVariable.HideLinkServer();
            EnterPlunderinProgress(plunderData);
        }
    }

    private void RequestRevengeResult(int msgID, IMessage response, bool isSucceed)
    {
        // Stores the reply whether or not the animation has finished. If animationOver is still
        // false, PlunderRevenge later picks up plunderData.
        getServerData = true;
        plunderData = (Plunder_response) response;
        if (animationOver)
        {
            GlobalVariable.HideLinkServer();
            EnterPlunderinProgress(plunderData);
        }
    }

    private void EnterPlunderinProgress(Plunder_response data)
    {
        // The enemy-online and failed states show the same tip, and the protected state shows
        // another. Only success or an AI match enter the raid, and any other state does nothing.
        if (data.State == Plunder_event_state.PlunderWarStateEnemyOnline)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30000007));
        }
        else if (data.State == Plunder_event_state.PlunderWarStateEnemyProtected)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30000008));
        }
        else if (data.State == Plunder_event_state.PlunderWarStateFailed)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30000007));
        }
        else if(data.State== Plunder_event_state.PlunderWarStateSuccess ||data.State== Plunder_event_state.PlunderWarStateMatchAi)
        {
            switch (data.State)
            {
                case Plunder_event_state.PlunderWarStateSuccess:
                case Plunder_event_state.PlunderWarStateMatchAi:
                    //掠夺成功
                    if (PlunderInitialPromptUIModel.ShieldTimeLeft >= 0)
                    {
                        PlunderInitialPromptUIModel.BreakTheShield();
                    }

                    // A free plunder is used up first. Otherwise 5 gold is deducted, which matches
                    // the 5-gold check in StartPlunder.
                    if (PlunderInitialPromptUIModel.PlunderFreeTimes > 0) //减免复仇费用
                    {
                        PlunderInitialPromptUIModel.DelPlunderFreeTimes();
                    }
                    else
                    {
                        PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialMoney,AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime,-5);
                    }
                    TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_LOOSE, "掠夺复仇");
                    // Hides the plunder and main screens and loads the enemy grid into the map.
                    // The reply is parsed into PlunderInProgressModel before PlunderInProgressUI
                    // is shown.
                    PlunderUICtrl.Instance.Hide();
                    UIMgr.HideUI("MainUI");
                    MapMgr.Instance.LoadPlunderData(data.Grid);
                    PlunderInProgressModel.ParseFromProtobuffData(data);
                    UIMgr.ShowUI("PlunderInProgressUI");
                    SoundMgr.PlayPlunderBGM();
                    break;
            }
        }

    }

    /// <summary>
    /// Does the same as Init's defence branch, with an added click sound.
    /// </summary>
    private void OnDefenceRecordButtonClick()
    {
        InitButtonSprite();
        SoundMgr.PlayClickButton();
        defenceRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_active", AtlasDef.Invade);
        defenceRecordButton.image.SetNativeSize();
        PlunderBattleCombatRecordModel.ChangeBattleCombatRecordType(BattleCombatRecordEnum.Defence);
        if (PlunderBattleCombatRecordModel.operationList.Count > 0)
        {
            layoutTransform.gameObject.SetActive(false);
            aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
        }
        else
        {
            layoutTransform.gameObject.SetActive(true);
            aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
        }
    }

    /// <summary>
    /// Does the same as Init's attack branch, with an added click sound.
    /// </summary>
    private void OnAttackRecordButtonClick()
    {

        InitButtonSprite();
        SoundMgr.PlayClickButton();
        attackRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_active", AtlasDef.Invade);
        attackRecordButton.image.SetNativeSize();
        PlunderBattleCombatRecordModel.ChangeBattleCombatRecordType(BattleCombatRecordEnum.Attack);
        if (PlunderBattleCombatRecordModel.operationList.Count > 0)
        {
            layoutTransform.gameObject.SetActive(false);
            aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
        }
        else
        {
            layoutTransform.gameObject.SetActive(true);
            aPBattleCombatRecordWrapContent.RefreshWrapContent(PlunderBattleCombatRecordModel.operationList.Count, true);
        }
    }

    /// <summary>
    /// Sets both tabs to the inactive sprite. Every caller then activates exactly one tab, so only
    /// one tab ever looks selected.
    /// </summary>
    private void InitButtonSprite()
    {
        attackRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_inactive",AtlasDef.Invade);
        attackRecordButton.image.SetNativeSize();
        defenceRecordButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_1_inactive", AtlasDef.Invade);
        defenceRecordButton.image.SetNativeSize();
    }

}

/*
 * Drives a weekly plunder arena panel with two sections: an entrance with the season countdown, an
 * enter button and the reward list, and a rank section with the player's own rank, its change,
 * trophy grade, the last season's top three and a scrolling leaderboard. Awake wires the buttons,
 * both scrolling lists and the static PlunderArenaUIModel events. Init then shows the entrance and
 * configures it from PlunderArenaUIModel.plunderRankAllData. Clicking enter swaps to the rank
 * section and fills it from LeaderboardModel, and each successful reply from the model's 60-second
 * leaderboard polling refills it through Event_RandDataChange. Update rewrites the countdown every
 * frame, and clicking a row's alliance icon requests that alliance and opens its detail panel.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;
using System;

/// <summary>
/// 掠夺竞技界面
/// </summary>
public class PlunderArenaUI : BindableMonoBehaviour
{
    /// <summary>
    /// The test button's handler writes the parsed input field value here; being static, the value
    /// is shared by every instance of the panel.
    /// </summary>
    public static int valueType = 0;

    //测试按钮
    public Button ceShiButton;
    //测试输入框
    public InputField inputField;
    //================每周竞技节----------------    

    //每周竞技入口节
    public Transform weekArenaEntrance;

    //每周竞技标题文本
    public TextMeshProUGUI plunderArenaTitleText;
    //每周竞技倒计时描述文本
    public TextMeshProUGUI plunderArenaTimeDesText;
    //每周竞技倒计时文本
    public TextMeshProUGUI plunderArenaTimeText;
    //每周竞技等待开启文本
    public TextMeshProUGUI plunderArenaWaitOpenText;
    //进入竞技按钮文本
    public TextMeshProUGUI enterContestText;
    //竞技奖励描述文本
    public TextMeshProUGUI arenaRewardText;
    //进入竞技按钮
    public Button enterRandButton;
    /// <summary>
    /// This is the button Awake wires to the rank-opening handler; its interactable flag and grey
    /// material follow the week status.
    /// </summary>
    public Button enterContestButton;
    //进入竞技按钮的背景

    public Image enterRandImage;
    //竞技奖励滚动区域
    public APWrapContent arenaRewardAPWrapContent;
    //左叶子
    public Image leafImageL;
    //右叶子
    public Image leafImageR;
    //黑色背景面板
    public Image imagePanel;


    //================每周竞技提示节----------------    
    #region 提示节

    //每周竞技提示节
    public Transform weekArenaMsg;

    //竞技提示返回按钮
    public Button arenaRandReturnButton;

    // 竞技图片
    public Image defaultImage;
    // 排名前三的图片
    public Image specialImage;
    // 排名变化的图片
    public Image randVarietyImage;
    // 排名变化的文本
    public TextMeshProUGUI randVarietyText;


    //竞技提示排名文本
    public TextMeshProUGUI myRandDesText;
    //竞技提示竞技数量文本
    public TextMeshProUGUI myRandTrophyMountText;
    //竞技提示竞技排名
    public TextMeshProUGUI myRandText;
    //竞技提示竞技等级图片
    public Image mySegmentImage;
    //竞技提示竞技等级文本
    public TextMeshProUGUI mySegmentText;


    //上赛季信息标题
    public TextMeshProUGUI lastSeasonTitleText;
    //第一排名者名字
    public Text firstPlaceNameText;
    //第一排名者战力
    public TextMeshProUGUI firstPlaceTrophyMountText;
    //第一排名者战力段位图片
    public Image firstPlaceSegmentImage;
    //第一排名者战力段位名称
    public TextMeshProUGUI firstPlaceText;
    //第二排名者名字
    public Text twoPlaceNameText;
    //第二排名者战力
    public TextMeshProUGUI twoPlaceTrophyMountText;
    //第二排名者战力段位图片
    public Image twoPlaceSegmentImage;
    //第二排名者战力段位文本
    public TextMeshProUGUI twoPlaceText;
    //第三排名者名字
    public Text threePlaceNameText;
    //第三排名者战力
    public TextMeshProUGUI threePlaceTrophyMountText;
    //第三排名者战力段位图片
    public Image threePlaceSegmentImage;
    //第三排名者战力段位文本
    public TextMeshProUGUI threePlaceText;

    #endregion

    //提示节排名滚动区域
    public APWrapContent arenaRandAPWrapContent;


    /// <summary>
    /// Set when an alliance request is sent and cleared by its callback and by Init, so icon clicks
    /// made while a request is pending are dropped.
    /// </summary>
    public bool waitAllianceMsg = false;

    private void Awake()
    {
        // The test button starts hidden, but its listener is still attached below.
        ceShiButton.gameObject.SetActive(false);
        ceShiButton.onClick.AddListener(OnCeShiButtonClick);

        enterContestButton.onClick.AddListener(OnEnterRandButtonClick);
        arenaRandReturnButton.onClick.AddListener(OnArenaRandReturnButtonClick);



        // Each list is initialized here, before Init or any handler calls RefreshWrapContent on
        // it.
        arenaRewardAPWrapContent.InitializeWrapContent();
        // The model raises this event from its data callback: true when the week is Open, false
        // when it is Close.
        PlunderArenaUIModel.Event_PlunderStatusChange += Event_PlunderStatusChange;

        // Rows are bound by index in the refresh callback, so every list refresh rereads the
        // model.
        arenaRewardAPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateArenaRewardWrapContentItem;
        arenaRewardAPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshArenaRewardWrapContentItem;

        arenaRandAPWrapContent.InitializeWrapContent();
        arenaRandAPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateRandWrapContentItem;
        arenaRandAPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshRandWrapContentItem;


        // The model raises this event after each successful leaderboard reply, so it keeps firing
        // for as long as the week is Open.
        PlunderArenaUIModel.Event_RandDataChange += Event_RandDataChange;


        // These labels never change, so they are set once here; the state-dependent texts are set
        // in Init and InitWeekArenaMsg.
        this.plunderArenaWaitOpenText.text = L10NMgr.GetText(29500005);
        this.enterContestText.text = L10NMgr.GetText(29500018);
        this.arenaRewardText.text = L10NMgr.GetText(21800004);

    }

    /// <summary>
    /// 掠夺开关变化
    /// </summary>
    /// <param name="obj"></param>
    private void Event_PlunderStatusChange(bool obj)
    {
        // The bool argument is ignored and the status is reread from the model, using the same
        // Open test as Init so that both paths leave the button in the same state.
        if (PlunderArenaUIModel.plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Open)
        {
            this.enterContestButton.interactable = true;

            // A null material makes the Image fall back to the default UI material, which removes
            // the grey look.
            this.enterContestButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;

        }
        else
        {
            this.enterContestButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();

            this.enterContestButton.interactable = false;
        }
    }
    void OnCeShiButtonClick()
    {
        // int.Parse throws a FormatException on empty or non-numeric text.
        valueType = int.Parse(inputField.text);
    }

    private void Event_RandDataChange()
    {
        // The header is filled before the rows are refreshed, and both use the newest leaderboard.
        InitWeekArenaMsg();
        // The list length is the plunder leaderboard count, so the refresh handler can index rows
        // 0 to Count-1.
        this.arenaRandAPWrapContent.RefreshWrapContent(LeaderboardModel.RankDic[RANK_TYPE.Plunder].Count);
    }

    void Update()
    {
        // WeekTime returns 0 when the week timer is not running, so once it ends the text keeps
        // its last value instead of being overwritten.
        if ( PlunderArenaUIModel.plunderRankAllData != null && PlunderArenaUIModel.plunderRankAllData.Week.Status != PLUNDER_RANK_STATUS.Null && PlunderArenaUIModel.WeekTime != 0)
        {
            string timeStr = GlobalVariable.GetTimeStr(PlunderArenaUIModel.WeekTime);
            this.plunderArenaTimeText.text = timeStr;
        }
    }

    private void Event_OnRefreshRandWrapContentItem(GameObject arg1, int arg2)
    {
        // The list index starts at 0 and the displayed rank at 1, so row 0 shows rank 1.
        arg1.GetComponent<PlunderArenaRandItem>().RandIndex = arg2 + 1;
        arg1.GetComponent<PlunderArenaRandItem>().Data = LeaderboardModel.RankDic[RANK_TYPE.Plunder][arg2];
    }

    private void Event_OnCreateRandWrapContentItem(GameObject obj)
    {
        // Subscribing in the create callback adds the handler once per created item, not once per
        // refresh.
        obj.GetComponent<PlunderArenaRandItem>().Event_AllianceIconButtonClick += Event_AllianceIconButtonClick;
    }
    // 联盟旗帜点击
    private void Event_AllianceIconButtonClick(LeaderboardData obj)
    {
        if (waitAllianceMsg)
        {
            return;
        }

        // An alliance id of 0 counts as no alliance: a tip is shown and no request is sent.
        if(obj.info.PlayerData.AllianceId == 0)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(3020_0014));
            return;
        }

        Alliance_data_event alliance_Data_Event = new Alliance_data_event();
        alliance_Data_Event.AllianceId = obj.info.PlayerData.AllianceId;
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_GET_DATA, alliance_Data_Event, RequestLeagueInfoCallback);
        // The flag is raised right after sending; RequestLeagueInfoCallback lowers it.
        waitAllianceMsg = true;
    }
    /// <summary>
    /// 请求联盟详情 返回
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="response"></param>
    /// <param name="isSucceed"></param>
    private void RequestLeagueInfoCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        // The direct cast lets a null response through, and the null test below runs before any
        // field is read.
        Alliance_data_response alliance_Data_Response = (Alliance_data_response)response;
        // The detail panel opens only when the reply's status is Success.
        if (response != null && alliance_Data_Response.Status == Game_common_status.Success)
        {
            UIMgr.ShowUI("LeagueDetailPanelUI", alliance_Data_Response);
        }
        // The flag is cleared whatever the outcome, so a failed reply does not block later clicks.
        waitAllianceMsg = false;
    }

    private void Event_OnRefreshArenaRewardWrapContentItem(GameObject arg1, int arg2)
    {
        // arg2 indexes the week's RewardList, whose Count is the length passed to this list in
        // InitWeekArenaEntrance.
        arg1.GetComponent<PlunderArenaRewardItem>().RewardData = PlunderArenaUIModel.plunderRankAllData.Week.RewardList[arg2];
    }

    /// <summary>
    /// Reward items need no setup at creation; all of their binding happens in the refresh handler.
    /// </summary>
    private void Event_OnCreateArenaRewardWrapContentItem(GameObject obj)
    {

    }

    //进入排行榜按钮点击
    void OnEnterRandButtonClick()
    {
        // The click does nothing unless the data and its Week exist and the week is Open.
        if ( PlunderArenaUIModel.plunderRankAllData != null && PlunderArenaUIModel.plunderRankAllData.Week != null && PlunderArenaUIModel.plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Open)
        {
            // An empty or missing plunder leaderboard also keeps the panel on the entrance, so the
            // rank section never opens with no rows.
            if (LeaderboardModel.RankDic.ContainsKey(RANK_TYPE.Plunder) && LeaderboardModel.RankDic[RANK_TYPE.Plunder].Count != 0)
            {
                this.weekArenaEntrance.gameObject.SetActive(false);
                this.weekArenaMsg.gameObject.SetActive(true);
                // The own-rank header is filled before the rows, the same order the data-change
                // handler uses.
                InitWeekArenaMsg();

                this.arenaRandAPWrapContent.RefreshWrapContent(LeaderboardModel.RankDic[RANK_TYPE.Plunder].Count);
            }
        }
    }

    //竞技提示返回按钮点击
    void OnArenaRandReturnButtonClick()
    {
        // Returning only swaps visibility back; the rank section keeps its contents until it is
        // next filled.
        this.weekArenaEntrance.gameObject.SetActive(true);
        this.weekArenaMsg.gameObject.SetActive(false);
    }

    // 初始化界面
    public void Init()
    {
        // Init clears any pending alliance request flag and always reopens on the entrance
        // section.
        this.waitAllianceMsg = false;

        this.weekArenaEntrance.gameObject.SetActive(true);
        this.weekArenaMsg.gameObject.SetActive(false);
        // Before the model's first reply there is no data, so the countdown, enter button, rewards
        // and wait text are hidden.
        if (PlunderArenaUIModel.plunderRankAllData != null)
        {
            this.plunderArenaTimeDesText.gameObject.SetActive(true);
            this.plunderArenaTimeText.gameObject.SetActive(true);
            this.enterContestButton.gameObject.SetActive(true);
            this.arenaRewardAPWrapContent.gameObject.SetActive(true);
            // InitWeekArenaEntrance hides this text again in both of its branches, so when data is
            // present it ends up hidden.
            this.plunderArenaWaitOpenText.gameObject.SetActive(true);

            // This is the same Open and non-Open handling as Event_PlunderStatusChange.
            if (PlunderArenaUIModel.plunderRankAllData.Week.Status == PLUNDER_RANK_STATUS.Open)
            {
                this.enterContestButton.interactable = true;

                this.enterContestButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;

            }
            else
            {
                this.enterContestButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();

                this.enterContestButton.interactable = false;
            }
            // This runs only when plunderRankAllData exists, which InitWeekArenaEntrance relies on
            // when it reads Week.
            InitWeekArenaEntrance();
        }
        else
        {
            this.plunderArenaTimeDesText.gameObject.SetActive(false);
            this.plunderArenaTimeText.gameObject.SetActive(false);
            this.enterContestButton.gameObject.SetActive(false);
            this.arenaRewardAPWrapContent.gameObject.SetActive(false);
            this.plunderArenaWaitOpenText.gameObject.SetActive(false);
        }
    }

    //初始化每周竞技入口节
    private void InitWeekArenaEntrance()
    {
        this.plunderArenaTitleText.text = L10NMgr.GetText(29500002);
        // Only the countdown caption differs between the two states; both branches hide the wait
        // text and list every reward.
        if (PlunderArenaUIModel.plunderRankAllData.Week.Status != PLUNDER_RANK_STATUS.Open)
        {
            this.plunderArenaTimeDesText.text = L10NMgr.GetText(29500006);
            this.plunderArenaWaitOpenText.gameObject.SetActive(false);
            this.arenaRewardAPWrapContent.RefreshWrapContent(PlunderArenaUIModel.plunderRankAllData.Week.RewardList.Count);
        }
        else
        {
            this.plunderArenaWaitOpenText.gameObject.SetActive(false);
            this.plunderArenaWaitOpenText.text = L10NMgr.GetText(29500005);
            this.plunderArenaTimeDesText.text = L10NMgr.GetText(29500003);
            this.arenaRewardAPWrapContent.RefreshWrapContent(PlunderArenaUIModel.plunderRankAllData.Week.RewardList.Count);

        }

    }

    /// <summary>
    /// 初始化每周竞技提示节
    /// </summary>
    private void InitWeekArenaMsg()
    {
        // An actualRanking of -1 means the player is unranked, so "∞" is shown on the plain frame.
        if (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].actualRanking == -1)
        {
            this.specialImage.gameObject.SetActive(false);
            this.defaultImage.gameObject.SetActive(true);
            this.defaultImage.transform.parent.GetComponent<Image>().enabled = true;
            this.myRandText.text = "∞";
            this.myRandText.gameObject.SetActive(true);
        }
        else if (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].actualRanking < 3)
        {
            this.defaultImage.gameObject.SetActive(false);
            this.specialImage.gameObject.SetActive(true);
            // For the top three the frame and number are hidden because the special sprite
            // replaces them.
            this.defaultImage.transform.parent.GetComponent<Image>().enabled = false;
            this.myRandText.gameObject.SetActive(false);
            this.specialImage.sprite = GlobalVariable.GetRankSprite(LeaderboardModel.MyRankData[RANK_TYPE.Plunder].actualRanking + 1);
            this.myRandText.text = (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].actualRanking + 1).ToString();
        }
        else
        {
            this.defaultImage.transform.parent.GetComponent<Image>().enabled = true;
            this.specialImage.gameObject.SetActive(false);
            this.defaultImage.gameObject.SetActive(true);
            this.myRandText.gameObject.SetActive(true);
            // For example, an actualRanking of 7 displays "8".
            this.myRandText.text = (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].actualRanking + 1).ToString();
        }


        // Visibility and position are reset first because the no-change case below hides the text
        // and moves the arrow down to y -35; without this reset, those changes would persist after
        // the rank later changes.
        this.randVarietyImage.gameObject.SetActive(true);
        this.randVarietyText.gameObject.SetActive(true);
        this.randVarietyImage.rectTransform.anchoredPosition = new Vector2(-76.4f, -17.76003f);
        if (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].rankingChange == 0)
        {
            randVarietyText.gameObject.SetActive(false);
        }
        // A positive change gets the up colour and an upright arrow; the negative branch uses the
        // same sprite flipped by a y scale of -1.
        if (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].rankingChange > 0)
        {
            randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("filter_arrow");
            this.randVarietyImage.color = GlobalVariable.perUpColor;
            randVarietyText.color = GlobalVariable.perUpColor;
            this.randVarietyImage.transform.localScale = new Vector3(1f,1f, 1f);
            // Math.Abs drops the sign, which the arrow direction already shows; for example, -4
            // displays "4" under a downward arrow.
            this.randVarietyText.text = Math.Abs(LeaderboardModel.MyRankData[RANK_TYPE.Plunder].rankingChange).ToString();

        }
        else if (LeaderboardModel.MyRankData[RANK_TYPE.Plunder].rankingChange < 0)
        {
            randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("filter_arrow"); 
            this.randVarietyImage.color = GlobalVariable.perDownColor;
            this.randVarietyText.color = GlobalVariable.perDownColor;
            this.randVarietyImage.transform.localScale = new Vector3(1f, -1f, 1f);
            this.randVarietyText.text = Math.Abs(LeaderboardModel.MyRankData[RANK_TYPE.Plunder].rankingChange).ToString();
        }
        else
        {
            this.randVarietyImage.rectTransform.anchoredPosition = new Vector2(-76.4f, -35f);
            // The scale is reset so that an arrow flipped by an earlier negative change does not
            // stay flipped under the equal sprite.
            this.randVarietyImage.transform.localScale = new Vector3(1f,1f, 1f);
            this.randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("equal");
            this.randVarietyImage.color = GlobalVariable.perNormolColor;
        }

        this.myRandDesText.text = L10NMgr.GetText(29600001);
        this.myRandTrophyMountText.text = PlayerModel.Data.TrophyCount.ToString();
        // These temporaries are filled through ref by GetPlunderGrade and reused for the player
        // and each of the top three.
        Sprite spriteTemp = null;
        string gradeTemp = string.Empty;
        GlobalVariable.GetPlunderGrade(PlayerModel.Data.TrophyCount, ref spriteTemp, ref gradeTemp);
        this.mySegmentImage.sprite = spriteTemp;
        this.mySegmentText.text = gradeTemp;

        this.lastSeasonTitleText.text = L10NMgr.GetText(29600002);
        // All three podium rows are hidden first, then one is shown per InfoList entry, up to
        // three; for example, Count 2 shows the first two rows and leaves the third hidden.
        this.firstPlaceNameText.transform.parent.gameObject.SetActive(false);
        this.twoPlaceNameText.transform.parent.gameObject.SetActive(false);
        this.threePlaceNameText.transform.parent.gameObject.SetActive(false);
        if (PlunderArenaUIModel.plunderRankAllData.Week.InfoList.Count >= 1)
        {
            this.firstPlaceNameText.transform.parent.gameObject.SetActive(true);
            this.firstPlaceNameText.text = "1." + PlunderArenaUIModel.plunderRankAllData.Week.InfoList[0].PlayerData.Name;
            this.firstPlaceTrophyMountText.text = PlunderArenaUIModel.plunderRankAllData.Week.InfoList[0].Score.ToString();
            // The displayed Score is not cast, but the grade lookup is given an int cast of it.
            GlobalVariable.GetPlunderGrade((int)PlunderArenaUIModel.plunderRankAllData.Week.InfoList[0].Score, ref spriteTemp, ref gradeTemp);
            this.firstPlaceSegmentImage.sprite = spriteTemp;
            this.firstPlaceText.text = gradeTemp;
        }
        if (PlunderArenaUIModel.plunderRankAllData.Week.InfoList.Count >= 2)
        {
            this.twoPlaceNameText.transform.parent.gameObject.SetActive(true);
            this.twoPlaceNameText.text = "2." + PlunderArenaUIModel.plunderRankAllData.Week.InfoList[1].PlayerData.Name;
            this.twoPlaceTrophyMountText.text = PlunderArenaUIModel.plunderRankAllData.Week.InfoList[1].Score.ToString();
            GlobalVariable.GetPlunderGrade((int)PlunderArenaUIModel.plunderRankAllData.Week.InfoList[1].Score, ref spriteTemp, ref gradeTemp);
            this.twoPlaceSegmentImage.sprite = spriteTemp;
            this.twoPlaceText.text = gradeTemp;
        }
        if (PlunderArenaUIModel.plunderRankAllData.Week.InfoList.Count >= 3)
        {
            this.threePlaceNameText.transform.parent.gameObject.SetActive(true);
            this.threePlaceNameText.text = "3." + PlunderArenaUIModel.plunderRankAllData.Week.InfoList[2].PlayerData.Name;
            this.threePlaceTrophyMountText.text = PlunderArenaUIModel.plunderRankAllData.Week.InfoList[2].Score.ToString();
            GlobalVariable.GetPlunderGrade((int)PlunderArenaUIModel.plunderRankAllData.Week.InfoList[2].Score, ref spriteTemp, ref gradeTemp);
            this.threePlaceSegmentImage.sprite = spriteTemp;
            this.threePlaceText.text = gradeTemp;
        }
    }
}

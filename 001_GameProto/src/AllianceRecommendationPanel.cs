/*
 * Shows up to three recommended alliances from LeagueModel.RecommandDataList in a recycled
 * wrap-content list, and lets the player refresh them, pick a language, view details, join or
 * apply. Init must run first: it hooks the list's create and refresh events, the language-change
 * event and both buttons. Pressing refresh starts a three-second cooldown, which Update counts
 * down every frame, and it also sets playAnim and locks scrolling. The next RefreshContent then
 * runs ScrollrectItemAnim, which flips the visible rows to the new data. When that animation
 * completes it clears playAnim, redraws the rows without animation and unlocks scrolling.
 */
using Google.Protobuf;
using DG.Tweening;
using GameProto;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class AllianceRecommendationPanel : MonoBehaviour
{
    /// <summary>
    /// Cooldown in seconds given to delayTimer after each accepted refresh request.
    /// </summary>
    public const float RFRESH_TIME = 3f;
    public APWrapContent allianceWrapContent;
    public TextMeshProUGUI timeText;
    public Image languageImage;
    public Button refreshBtn;
    public Button languageBtn;
    public TextMeshProUGUI languageText;
    public float delayTimer;   //刷新按钮倒计时
    public DetailInfoPanel infoPanel;
    /// <summary>
    /// Set by a refresh request so that the next RefreshContent animates the rows; it is cleared
    /// when the animation finishes, or when too few rows exist to animate.
    /// </summary>
    private bool playAnim;

    void Update()
    {
        ShowCountdownTime();
    }

    public void Init()
    {
        allianceWrapContent.InitializeWrapContent();
        allianceWrapContent.Event_OnCreateWrapContentItem += Response_CreateWrapContentItem;
        allianceWrapContent.Event_OnRefreshWrapContentItem += Response_RefreshWrapContentItem;
        LeagueModel.Event_LeagueLangeTypeChange += Response_LanguageChanged;

        languageBtn.onClick.AddListener(SelectLanguageButtonClick);
        refreshBtn.onClick.AddListener(RequestNewRecommandList);
        Response_LanguageChanged();
    }
    #region 显示随机联盟
    /// <summary>
    /// Runs every frame from Update. While delayTimer is positive it subtracts the frame time and
    /// shows whole seconds, so 2.6 seconds left formats as "(3S)". At zero or below it stops
    /// decrementing and shows the refresh label instead.
    /// </summary>
    public void ShowCountdownTime()
    {
        if (delayTimer <= 0)
        {
            timeText.text = ComUtil.Expression_Refresh+" "+L10NMgr.GetText(26300008);
        }
        else
        {
            delayTimer -= Time.deltaTime;
            timeText.text = string.Format("({0}S)", delayTimer.ToString("0"));
        }
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
        RefreshContent();
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
        infoPanel.OnHide();
    }

    public void RefreshContent()
    {
        // Caps the rows at three: five recommendations give a count of 3, two give 2 and none
        // gives 0.
        int count = LeagueModel.RecommandDataList.Count > 3 ? 3 : LeagueModel.RecommandDataList.Count;
        if (playAnim)
        {
            ScrollrectItemAnim(count);
        }
        else
        {
            allianceWrapContent.RefreshWrapContent(count, false);
        }
    }

    /// <summary>
    /// Orders rows by their list Index, so rows and data line up from top to bottom whatever order
    /// ItemList holds them in.
    /// </summary>
    private static Comparison<CommonAllianceItem> itemComp = (CommonAllianceItem a, CommonAllianceItem b) => { return a.Index.CompareTo(b.Index); };

    //刷新联盟显示的动画
    public void ScrollrectItemAnim(int refreshCount)
    {
        // Collects the recycled rows that are currently in the list, plus the data for each row
        // whose Index lies in [0, refreshCount).
        List<CommonAllianceItem> itemList = new List<CommonAllianceItem>();

        //获得当前显示出来的所有item,并排序
        foreach (var item in allianceWrapContent.ItemList)
        {
            itemList.Add((CommonAllianceItem)item);
        }

        itemList.Sort(itemComp);

        //保存当前显示的数据
        List<Alliance_base_data> dataList = new List<Alliance_base_data>();
        foreach (var item in itemList)
        {
            if (item.Index < refreshCount && item.Index >= 0)
            {
                dataList.Add(LeagueModel.RecommandDataList[item.Index]);
            }
        }

        //如果没有取出足够的数据，则使用新的请求
        if (itemList.Count < refreshCount)
        {
            // When the list holds fewer rows than needed (for example it was built for one
            // alliance and three are now wanted), the animation is dropped. Clearing playAnim
            // makes RefreshContent rebuild the rows directly, and then the rows and data are
            // gathered again from the rebuilt list.
            playAnim = false;
            RefreshContent();
            dataList.Clear();
            itemList.Clear();

            foreach (var item in allianceWrapContent.ItemList)
            {
                itemList.Add((CommonAllianceItem)item);
            }

            itemList.Sort(itemComp);

            foreach (var item in itemList)
            {
                if (item.Index < refreshCount && item.Index >= 0)
                {
                    dataList.Add(LeagueModel.RecommandDataList[item.Index]);
                }
            }
        }

        //存放动画
        Sequence seq = DOTween.Sequence();

        for (int i = 0; i < itemList.Count; i++)
        {
            // Copy of the loop counter so that each OnComplete closure keeps its own row number; a
            // for loop shares one variable across all iterations.
            int index = i;
            // Rows collapse one after another, each scale-to-zero taking 0.15 s. A row gets its
            // new data only once it is fully collapsed, so the swap is not visible.
            Tween tween0 = itemList[i].transform.GetChild(0).DOScaleY(0, 0.15f)
                .OnComplete(delegate
                {
                    if (index < dataList.Count)
                    {
                        itemList[index].Data = dataList[index];
                    }
                }
                );
            seq.Append(tween0);
        }
        // After a 0.2 s pause the rows that received data grow back one by one; with three rows
        // the whole sequence lasts 3×0.15 + 0.2 + 3×0.15 = 1.1 s.
        seq.AppendInterval(0.2f);
        for (int i = 0; i < itemList.Count; i++)
        {
            if (i < dataList.Count)
            {
                Tween tween1 = itemList[i].transform.GetChild(0).DOScaleY(1, 0.15f);
                seq.Append(tween1);
            }
        }

        // The final redraw, with playAnim cleared, binds every row through the normal refresh path
        // and re-enables the scrolling that RequestNewRecommandList locked.
        seq.OnComplete(delegate
        {
            playAnim = false;
            RefreshContent();
            allianceWrapContent.ScrollRect.enabled = true;
        });

    }

    #endregion
    #region 查看联盟信息
    //请求对应的联盟信息
    public void RequestLeagueInfoCallback(int msgID, IMessage message, bool isSucceed)
    {
        // A null message gives a null response, so both branches are skipped; a message of another
        // type would throw on this cast.
        Alliance_data_response response = (Alliance_data_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            infoPanel.OnShow(response);
        }
        if (response != null)
        {
            // The status is reported for success and failure alike; on success the detail panel
            // has already been opened.
            LeagueModel.ShowServerResponseStatus(response.Status, false);
        }
    }
    #endregion
    #region 切换语言
    public void SelectLanguageButtonClick()
    {
        UIMgr.ShowUI("ChooseLanguageUI", LanguageChoose.RecommandLeague);
    }

    public void Response_LanguageChanged()
    {
        // Reads the language stored under LanguageChoose.RecommandLeague, the same key that
        // SelectLanguageButtonClick passes to the language picker.
        languageText.text = L10NMgr.GetCountryName(LeagueModel.LeagueLanguageDic[LanguageChoose.RecommandLeague]);
        languageImage.sprite = L10NMgr.GetCountryIcon(LeagueModel.LeagueLanguageDic[LanguageChoose.RecommandLeague]);
    }

    #endregion

    #region 点击按钮
    public void RequestNewRecommandList()
    {
        // During the cooldown a press only shows a tip; it neither resets the timer nor sends a
        // request.
        if (delayTimer > 0)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26300005));
            return;
        }
        delayTimer = RFRESH_TIME;
        playAnim = true;
        // Scrolling stays locked until the refresh animation's OnComplete re-enables it.
        allianceWrapContent.ScrollRect.enabled = false;
        LeagueModel.RequestRecommandData();
    }
    #endregion

    #region 响应
    /// <summary>
    /// Subscribes the panel to the icon, join and apply events of each newly created row.
    /// </summary>
    void Response_CreateWrapContentItem(GameObject go)
    {
        CommonAllianceItem item = go.GetComponent<CommonAllianceItem>();
        item.Event_OnAllianceIconClick += Response_AllianceIconClick;
        item.Event_OnJoinButtonClick += Response_JoinButtonClick;
        item.Event_OnApplyButtonClick += Response_ApplyButtonClick;
        
    }

    void Response_RefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // Uses the same three-row cap as RefreshContent; a row outside that range keeps whatever
        // data it had before.
        int count = LeagueModel.RecommandDataList.Count>3?3: LeagueModel.RecommandDataList.Count;
        if (arg2 >= 0 && arg2 < count)
        {
            arg1.GetComponent<CommonAllianceItem>().Data = LeagueModel.RecommandDataList[arg2];
        }
    }

    private void Response_AllianceIconClick(Alliance_base_data data)
    {
        Alliance_data_event message = new Alliance_data_event();
        // Convert.ToUInt32 throws, rather than wrapping, if the id does not fit an unsigned 32-bit
        // value.
        message.AllianceId = Convert.ToUInt32(data.AllianceId);
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_GET_DATA, message, RequestLeagueInfoCallback);
    }

    private void Response_JoinButtonClick(Alliance_base_data data)
    {
        LeagueModel.Request_JoinTheAlliance(data.AllianceId);
    }

    /// <summary>
    /// Static so that LeagueSearchUI rows share the same apply rules.
    /// </summary>
    public static void Response_ApplyButtonClick(Alliance_base_data data)
    {
        if (LeagueModel.AlreadyApplyAlliance(data.AllianceId))
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400010));
            return;
        }
        else if (PlayerModel.Data.TrophyCount > (int)data.Condition.Value)
        {
            // The trophy count must be strictly greater than the requirement: with a requirement
            // of 500, a player with 501 trophies can apply and one with 500 cannot.
            LeagueModel.Request_SendApply(data.AllianceId);
            return;
        }
        else
        {
            //奖杯数不符合要求 条件为0 则没有奖杯限制
            if (data.Condition.Value == 0)
            {
                // This check is needed on its own because the strict comparison above rejects a
                // player with 0 trophies even when the requirement is 0.
                LeagueModel.Request_SendApply(data.AllianceId);
                return;
            }
            else
            {
                // The remaining case is a requirement above zero that the player's trophies do not
                // exceed.
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25700006));
                return;
            }
           
        }
    }

    #endregion
}

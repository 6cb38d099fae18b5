/*
 * Searches alliances by name and lists the results from LeagueModel.SearchDataList in a recycled
 * wrap-content list. Its rows open details, join, or apply under AllianceRecommendationPanel's
 * shared apply rules. A search clears the old results, shows a searching animation and sends the
 * request. Results appear only once both the server reply and a two-second minimum delay have
 * arrived, whichever comes last. canSearch blocks new searches while a reply is pending,
 * canShowSearchResult blocks them until the delay ends, and getSearchResult tells the delay
 * callback whether a reply is already there.
 */
using Google.Protobuf;
using GameProto;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class LeagueSearchUI : MonoBehaviour
{
    public APWrapContent scrollComponent;//联盟
    public Button searchBtn;
    public TextMeshProUGUI searchText;
    public InputField inputLeagueName;      //搜索联盟的名字
    public Button clearButton;
    public DetailInfoPanel infoPanel;
    public GameObject searchAnimation;
    /// <summary>
    /// 是否已收到服务器返回的搜索结果
    /// </summary>
    private bool getSearchResult;
    private Game_common_status searchResultStatus;
    private float displaySearchResultDelay = 2f;    //给予2 S是为了模仿搜索的动画，会给予玩家该功能确实完成了一次搜索
    private bool canShowSearchResult = true;    //搜索显示设置最低时间
    private bool canSearch = true;              //按钮是否可以按

    public void Init()
    {
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
        // This line also wires the clear button, which empties the name field.
        scrollComponent.Event_OnCreateWrapContentItem += OnCreateWrapContentItem; clearButton.onClick.AddListener(OnClearButtonClick);
        searchBtn.onClick.AddListener(RequestSearchLeague);
        searchText.text = L10NMgr.GetText(26400002);
        inputLeagueName.placeholder.GetComponent<Text>().text = L10NMgr.GetText(26400001);
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
        searchAnimation.SetActive(false);
        RefreshContent();
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
        infoPanel.OnHide();
    }

    private void OnClearButtonClick()
    {
        inputLeagueName.text = null;
    }
    /// <summary>
    /// 刷新搜索联盟
    /// </summary>
    public void RefreshContent()
    {
        // Unlike the recommendation list there is no cap here: every search result gets a row.
        scrollComponent.RefreshWrapContent(LeagueModel.SearchDataList.Count, false);
    }

    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // An index outside the current results leaves the row's previous data in place.
        if (arg2 >= 0 && arg2 < LeagueModel.SearchDataList.Count)
        {
            arg1.GetComponent<CommonAllianceItem>().Data = LeagueModel.SearchDataList[arg2];
        }
    }

    public void OnCreateWrapContentItem(GameObject obj)
    {
        CommonAllianceItem item = obj.GetComponent<CommonAllianceItem>();
        item.Event_OnAllianceIconClick += Response_AllianceIconClick;
        item.Event_OnJoinButtonClick += Response_JoinButtonClick;
        // Apply requests go through the static recommendation handler, so the trophy requirement
        // is checked the same way in both lists.
        item.Event_OnApplyButtonClick += AllianceRecommendationPanel.Response_ApplyButtonClick;
    }

    private void Response_JoinButtonClick(Alliance_base_data data)
    {
        LeagueModel.Request_JoinTheAlliance(data.AllianceId);
    }
    /// <summary>
    /// 响应点击查看联盟详细资料
    /// </summary>
    /// <param name="data"></param>
    public void Response_AllianceIconClick(Alliance_base_data data)
    {
        Alliance_data_event message = new Alliance_data_event();
        // Sends the same detail request as the recommendation panel; the reply comes back to
        // RequestLeagueInfoCallback below.
        message.AllianceId = Convert.ToUInt32(data.AllianceId);
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_GET_DATA, message, RequestLeagueInfoCallback);
    }
    /// <summary>
    /// 请求对应的联盟信息
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="message"></param>
    /// <param name="isSucceed"></param>
    public void RequestLeagueInfoCallback(int msgID, IMessage message, bool isSucceed)
    {
        // A null message skips both the detail panel and the status report.
        Alliance_data_response response = (Alliance_data_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            infoPanel.OnShow(response);
        }
        if (response != null)
        {
            LeagueModel.ShowServerResponseStatus(response.Status, false);
        }
    }

    #region 展示搜索结果
    /// <summary>
    /// 请求搜索联盟
    /// </summary>
    public void RequestSearchLeague()
    {
        // Empty input shows a tip and sends nothing.
        if (string.IsNullOrEmpty(inputLeagueName.text))
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400003));
            return;
        }
        // The request is ignored while a reply is still pending or the two-second minimum has not
        // yet passed.
        if (!canSearch || !canShowSearchResult)
        {
            return;
        }
        canSearch = false;
        getSearchResult = false;
        //开始搜索
        canShowSearchResult = false;
        // Timeline example: a reply that arrives at 0.5 s is held until this callback shows it at
        // 2 s. If the reply comes at 3 s instead, this callback finds getSearchResult false, and
        // SearchCallback shows the result when the reply arrives.
        Timer.AddDelayFunc(displaySearchResultDelay, () =>
        {
            canShowSearchResult = true;
            if (getSearchResult)
            {
                ShowSearchResult();
            }
        }, true);
        // Old results are cleared before the request goes out, so the list does not show old
        // matches while the search runs.
        LeagueModel.SearchDataList.Clear();
        LeagueModel.RefreshUI();
        //开始播放动画
        searchAnimation.SetActive(true);

        Search_alliance_event message = new Search_alliance_event();
        message.Name = inputLeagueName.text;
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_SEARCH, message, SearchCallback);
    }

    private void ShowSearchResult()
    {
        searchAnimation.SetActive(false);
        // An empty result list, including the one left by a failed search, shows the no-result tip
        // instead of refreshing.
        if (LeagueModel.SearchDataList.Count > 0)
        {
            LeagueModel.RefreshUI();
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400004));
        }
        // The status is reported in every case, here with true as the second argument, unlike the
        // detail callbacks.
        LeagueModel.ShowServerResponseStatus(searchResultStatus, true);
    }

    /// <summary>
    /// 查询联盟
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="message"></param>
    /// <param name="isSucceed"></param>
    public void SearchCallback(int msgID, IMessage message, bool isSucceed)
    {
        // These are set first so the search button works again even when the response is null or
        // failed.
        canSearch = true;
        getSearchResult = true;

        Search_alliance_response response = (Search_alliance_response)message;
        if (response != null)
        {
            searchResultStatus = response.Status;
        }

        if (response != null && response.Status == Game_common_status.Success)
        {
            //添加新的数据
            LeagueModel.SearchDataList.AddRange(response.BaseList);
        }

        // If the delay has already run out, the result is shown now; otherwise the delay callback
        // shows it.
        if (canShowSearchResult)
        {
            ShowSearchResult();
        }
    }
    #endregion
}

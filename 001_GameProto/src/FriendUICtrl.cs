/*
 * Runs a three-tab friends panel: a friend list, a player search and incoming friend requests. It
 * reads the static FriendModel lists and talks to the server through NetMgr. OnCreate wires the
 * buttons, the model and network events, and three recycled APWrapContent lists. Each action
 * builds a GameProto message and sends it with a named callback; per-player actions store the
 * returned message ID with the user ID in a static dictionary, so a repeat click for that user is
 * ignored until the callback removes the entry. Callbacks update the model, show a localized tip
 * and redraw the affected list from the model's counts.
 */
using UnityEngine;
using Google.Protobuf;
using UnityEngine.UI;
using TMPro;
using Universal;
using Universal.UIAnimation;
using System.Collections.Generic;
using System;
using UnityEngine.Events;
using DG.Tweening;
using GameProto;

public class FriendUICtrl : UIBase
{
    /// <summary>
    /// Selects the layout that SetFriendContentShow applies; it is kept in currentLabel so that
    /// OnShow reopens the last tab and PlaySortingAnimation knows which list to animate.
    /// </summary>
    public enum FriendLabel
    {
        FriendList,     //好友列表
        SearchFriend,   //查找好友
        FriendRequest   //好友请求
    }

    /// <summary>
    /// Shared tints; the refresh methods below choose between the can-click, not-click and selected
    /// colors to mark button states, and being public static they can be read outside this class.
    /// </summary>
    public static Color GiveButton_CanClick_Color = ColorExtend.ParseHexString("3B5489FF");
    public static Color ReceiveButton_CanClick_Color = ColorExtend.ParseHexString("914477FF");
    public static Color Button_NotClick_Color = ColorExtend.ParseHexString("6A6A6AFF");
    public static Color Button_CanClick_Color = ColorExtend.ParseHexString("86A15CFF");
    public static Color Online_Color = ColorExtend.ParseHexString("914477FF");
    public static Color Offline_Color = ColorExtend.ParseHexString("7D5526FF");

    /// <summary>
    /// Pending single-player give-strength requests: the key is the message ID returned by
    /// NetMgr.Send and the value is the target user ID. Being static, the entries are shared by
    /// every instance and survive hiding the panel; the callback removes its own entry by message
    /// ID, and Response_OnDisconnected clears them all.
    /// </summary>
    private static Dictionary<int, int> sendAPCache = new Dictionary<int, int>();
    /// <summary>
    /// Same layout as sendAPCache, but for pending single-player receive-strength requests, cleared
    /// by CallBack_ReceivePhysicalStrength.
    /// </summary>
    private static Dictionary<int, int> receiveAPCache = new Dictionary<int, int>();
    /// <summary>
    /// True while a one-key request is in flight; further one-key clicks are ignored until
    /// CallBack_OneKeySendAndReceive or a disconnect resets it.
    /// </summary>
    private static bool onekeyInteraction = false;
    /// <summary>
    /// Pending accept and refuse requests, keyed by message ID with the applicant's user ID as the
    /// value, so that each applicant has at most one pending request of each kind.
    /// </summary>
    private static Dictionary<int, int> agreeFriendCache = new Dictionary<int, int>();
    private static Dictionary<int, int> refuseFriendCache = new Dictionary<int, int>();
    /// <summary>
    /// Pending profile lookups: message ID to (user ID, showDel). The flag travels with the request
    /// so that the reply handler can pass it to the profile panel: friend-list avatars send true,
    /// while search and request avatars send false.
    /// </summary>
    private static Dictionary<int, KeyValuePair<int, bool>> getDetailedCache = new Dictionary<int, KeyValuePair<int, bool>>();

    /// <summary>
    /// Instance state, so the same panel reopens on the last chosen tab; the default is the friend
    /// list.
    /// </summary>
    private FriendLabel currentLabel = FriendLabel.FriendList;

    #region UI引用

    public Transform backGround;            //背景
    public Button closeButton;              //关闭按钮

    public Button friendLabelButton;        //好友列表按钮
    public TextMeshProUGUI friendLabelText; //好友列表字样
    public TextMeshProUGUI friendCount;     //好友数量
    public Button searchLabelButton;        //搜索好友按钮
    public TextMeshProUGUI searchLabelText; //搜索好友字样
    public Button applyLabelButton;         //好友申请按钮
    public TextMeshProUGUI applyLabelText;  //好友申请字样

    public GameObject friendListContent;    //好友列表内容
    public Transform apImage;               //体力图片位置
    public TextMeshProUGUI strengthText;    //体力数量
    public Transform refreshImage;          //刷新图片位置
    public TextMeshProUGUI refreshTime;     //刷新时间
    public Button oneKeyButton;             //一键发放按钮
    public Image oneKeyImage;               //一键发放按钮
    public TextMeshProUGUI oneKeyText;      //一键领取字样

    public GameObject commonContent;        //好友列表和好友请求共有内容
    public Button trophySortingButton;      //奖杯排序按钮
    public TextMeshProUGUI trophySortingText;//奖杯排序字样
    public Image trophysortingImage;        //奖杯排序图片
    public Transform trophySortingDir;      //奖杯排序方向
    public Button timeSortingButton;        //时间排序按钮
    public TextMeshProUGUI timeSortingText; //时间排序字样
    public Image timeSortingImage;          //时间排序图片
    public Transform timeSortingDir;        //时间排序方向

    public GameObject searchFriendContent;  //查找好友内容
    public InputField searchInput;          //查找输入框
    public Button clearButton;              //清除输入框内容按钮
    public Button searchButton;             //查找按钮
    public TextMeshProUGUI searchText;      //查找好友字样

    public Button deleteAllButton;          //删除全部请求按钮
    public Image deleteAllImage;            //删除全部请求按钮
    public TextMeshProUGUI deleteAllText;   //删除全部字样

    public APWrapContent friendWrapContent; //好友WarpContent
    public APWrapContent searchWrapContent; //查找WarpContent
    public APWrapContent applyWrapContent;  //申请WarpContent

    public GameObject searchAnimation;      //查找时的动画

    #endregion

    #region UI生命周期

    /// <summary>
    /// The search spinner stays up for at least this many seconds. Results appear only once both
    /// this delay has passed and the reply has arrived, in whichever order they happen.
    /// </summary>
    private float displaySearchResultDelay = 2f;//搜索延时秒数
    /// <summary>
    /// canShowSearchResult and getSearchResult form a handshake between the delay timer and
    /// CallBack_SearchFriendWithName: whichever of the two finishes second calls ShowSearchResult.
    /// </summary>
    private bool canShowSearchResult = true;    //是否允许展示搜索结果
    /// <summary>
    /// Cleared when a search is sent and set again by the reply callback, whether or not the reply
    /// succeeded.
    /// </summary>
    private bool canSearch = true;              //是否可以搜索
    private bool getSearchResult = false;       //是否已收到搜索结果

    /// <summary>
    /// One-time setup. It fills the localized labels, subscribes to the model and network events,
    /// and wires the buttons and lists. The request-tab label gets the pending count appended as
    /// colored rich text, in the same format RefreshApplyContent rebuilds later.
    /// </summary>
    public override void OnCreate()
    {
        base.OnCreate();

        friendLabelText.text = L10NMgr.GetText(25100001);
        searchLabelText.text = L10NMgr.GetText(25100002);
        deleteAllText.text = L10NMgr.GetText(25100004);
        oneKeyText.text = L10NMgr.GetText(25400002);
        searchText.text = L10NMgr.GetText(25300002);
        trophySortingText.text = L10NMgr.GetText(25100013);
        timeSortingText.text = L10NMgr.GetText(25100014);
        // With 3 pending requests the suffix is "(3)" inside a color tag.
        string num = string.Format("<color=#914444FF>{0}</color>", "(" + FriendModel.ApplyList.Count + ")");
        applyLabelText.text = L10NMgr.GetText(25100003) + num;
        searchInput.placeholder.GetComponent<Text>().text = L10NMgr.GetText(25300001);
        
        // These are static events: FriendModel raises them when its data changes, and NetMgr
        // raises OnDisconnected when the connection drops.
        FriendModel.Event_RefreshFriendList += Response_RefreshFriendUI;
        FriendModel.Event_SendApplySucceed += Response_SendApplySucceed;
        FriendModel.Event_DeleteFriendSucceed += Response_DeleteFriendSucceed;
        NetMgr.OnDisconnected += Response_OnDisconnected;

        closeButton.onClick.AddListener(OnCloseButtonClick);

        friendLabelButton.onClick.AddListener(OnFriendLabelButtonClick);
        searchLabelButton.onClick.AddListener(OnSearchLabelButtonClick);
        applyLabelButton.onClick.AddListener(OnApplyLabelButtonClick);

        oneKeyButton.onClick.AddListener(OnOneKeyButtonClick);

        trophySortingButton.onClick.AddListener(OnTrophySortingButtonClick);
        timeSortingButton.onClick.AddListener(OnTimeSortingButtonClick);

        searchButton.onClick.AddListener(OnSearchButtonClick);
        clearButton.onClick.AddListener(OnClearButtonClick);

        deleteAllButton.onClick.AddListener(OnDeleteAllButtonClick);

        // Create callbacks run once per pooled row object and hook that row's click events.
        // Refresh callbacks run whenever a row is bound to a list index and copy the model entry
        // at that index into the row.
        friendWrapContent.InitializeWrapContent();
        friendWrapContent.Event_OnCreateWrapContentItem += Response_FriendWrapContentCreateItem;
        friendWrapContent.Event_OnRefreshWrapContentItem += Response_FriendWrapContentRefreshItem;

        searchWrapContent.InitializeWrapContent();
        searchWrapContent.Event_OnCreateWrapContentItem += Response_SearchWrapContentCreateItem;
        searchWrapContent.Event_OnRefreshWrapContentItem += Response_SearchWrapContentRefreshItem;

        applyWrapContent.InitializeWrapContent();
        applyWrapContent.Event_OnCreateWrapContentItem += Response_ApplyWrapContentCreateItem;
        applyWrapContent.Event_OnRefreshWrapContentItem += Response_ApplyWrapContentRefreshItem;


        AnimMgr.PlayRefreshIconAnimation(refreshImage);
        AnimMgr.PlayAPIconAnimation(apImage);
    }

    //断线重连缓存的都清除
    private void Response_OnDisconnected()
    {
        sendAPCache.Clear();
        receiveAPCache.Clear();
        onekeyInteraction = false;
        agreeFriendCache.Clear();
        refuseFriendCache.Clear();
        getDetailedCache.Clear();
    }

    /// <summary>
    /// On each show, the sort is set to TimeUp in both the model and the buttons before the last
    /// tab is laid out, so the tab is drawn with that sort state.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        searchAnimation.SetActive(false);

        FriendModel.ChangeSorting(FriendModel.SortingType.TimeUp);
        RefreshSortingButton(FriendModel.SortingType.TimeUp);

        SetFriendContentShow(currentLabel);

        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Polls the model's strength reset timer every frame and shows the remaining seconds as
    /// formatted by TimeUtil; while the timer is closed, the previous text is left in place.
    /// </summary>
    private void Update()
    {
        if (TimerMgr.IsTimerOpen(FriendModel.APResetTimer))
        {
            refreshTime.text = TimeUtil.ConvertSecondsToDateTimeString(TimerMgr.GetRemainTimeToInt(FriendModel.APResetTimer), false);
        }
    }

    #endregion

    #region WrapContent回调

    private void Response_FriendWrapContentCreateItem(GameObject go)
    {
        FriendListItem item = go.GetComponent<FriendListItem>();

        item.Event_OnAvatarButtonClick += Response_OnFriendItemAvatarClick;
        item.Event_OnReceiveButtonClick += Response_OnFriendItemReceiveButtonClick;
        item.Event_OnSendButtonClick += Response_OnFriendItemSendButtonClick;
    }

    /// <summary>
    /// The index comes from the wrap content, and every friendWrapContent refresh in this class
    /// passes FriendList.Count, which keeps indices within the list.
    /// </summary>
    private void Response_FriendWrapContentRefreshItem(GameObject go, int index)
    {
        FriendListItem item = go.GetComponent<FriendListItem>();

        item.Data = FriendModel.FriendList[index];
    }

    private void Response_SearchWrapContentCreateItem(GameObject go)
    {
        FriendSearchItem item = go.GetComponent<FriendSearchItem>();

        item.Event_OnAddFriendButtonClick += Response_OnSearchItemAddFriendButtonClick;
        item.Event_OnAvatarButtonClick += Response_OnSearchItemAvatarClick;
    }

    /// <summary>
    /// Every searchWrapContent refresh passes SearchList.Count, so the index stays within the
    /// search list.
    /// </summary>
    private void Response_SearchWrapContentRefreshItem(GameObject go, int index)
    {
        FriendSearchItem item = go.GetComponent<FriendSearchItem>();

        item.Data = FriendModel.SearchList[index];
    }

    private void Response_ApplyWrapContentCreateItem(GameObject go)
    {
        FriendApplyItem item = go.GetComponent<FriendApplyItem>();

        item.Event_OnAcceptButtonClick += Response_OnAcceptApplyButtonClick;
        item.Event_OnRefuseButtonClick += Response_OnRefuseApplyButtonClick;
        item.Event_OnAvatarButtonClick += Response_OnApplyItemAvatarClick;
    }

    /// <summary>
    /// Every applyWrapContent refresh passes ApplyList.Count, so the index stays within the request
    /// list.
    /// </summary>
    private void Response_ApplyWrapContentRefreshItem(GameObject go, int index)
    {
        FriendApplyItem item = go.GetComponent<FriendApplyItem>();

        item.Data = FriendModel.ApplyList[index];
    }

    #endregion

    #region 子物体按键回调函数
    /// <summary>
    /// Requests the player's profile unless a lookup for this user is already pending; passes true
    /// as the flag forwarded to the profile panel.
    /// </summary>
    private void Response_OnFriendItemAvatarClick(FriendListItemData itemData)
    {
        if (!IsGetDetailedIncreative(itemData.UserID))
        {
            RequestServer_GetPlayerDetailed(itemData.UserID, true);
        }
    }

    #region 好友列表Item回调

    //单人赠送体力
    private void Response_OnFriendItemSendButtonClick(FriendListItemData itemData)
    {
        if (!IsIncreative(itemData.UserID, sendAPCache))
        {
            GameProto.Friend_ap_event request = new GameProto.Friend_ap_event();
            request.Type = Act_ap_type.Send;
            GameProto.User_id_list list = new GameProto.User_id_list();
            list.List.Add((uint)itemData.UserID);
            request.IdList = list;
            int cacheMsgID = NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_AP, request, CallBack_SendPhysicalStrength);
            sendAPCache.Add(cacheMsgID, itemData.UserID);
        }
    }

    //单人领取体力
    private void Response_OnFriendItemReceiveButtonClick(FriendListItemData itemData)
    {
        if (!IsIncreative(itemData.UserID, receiveAPCache))
        {
            GameProto.Friend_ap_event request = new GameProto.Friend_ap_event();

            request.Type = Act_ap_type.Get;
            request.IdList = new GameProto.User_id_list();
            request.IdList.List.Add((uint)itemData.UserID);
            int cacheMsgID = NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_AP, request, CallBack_ReceivePhysicalStrength);
            receiveAPCache.Add(cacheMsgID, itemData.UserID);
        }
    }

    #endregion

    #region 搜索请求Item回调
    //搜索好友Item点击头像
    private void Response_OnSearchItemAvatarClick(FriendSearchItemData itemData)
    {
        if (!IsGetDetailedIncreative(itemData.UserID))
        {
            RequestServer_GetPlayerDetailed(itemData.UserID, false);
        }
    }

    //请求加某人为好友
    private void Response_OnSearchItemAddFriendButtonClick(FriendSearchItemData itemData)
    {
        FriendModel.Request_SendApply(itemData.UserID);
    }

    //成功发送了好友申请
    private void Response_SendApplySucceed(int userID)
    {
        searchWrapContent.RefreshWrapContent(FriendModel.SearchList.Count, false);
    }
    #endregion

    #region 好友申请Item回调

    //请求Item点击头像
    private void Response_OnApplyItemAvatarClick(FriendBaseData itemData)
    {
        if (!IsGetDetailedIncreative(itemData.UserID))
        {
            RequestServer_GetPlayerDetailed(itemData.UserID, false);
        }
    }

    //接受好友申请
    private void Response_OnAcceptApplyButtonClick(FriendBaseData itemData)
    {
        if (!IsIncreative(itemData.UserID, agreeFriendCache))
        {
            GameProto.Act_friend_event request = new GameProto.Act_friend_event();
            request.Type = Act_friend_type.AgreeApply;
            request.DstUserId = (uint)itemData.UserID;
            int cacheMsgID = NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_FRIEND, request, CallBack_AcceptApply);
            agreeFriendCache.Add(cacheMsgID, itemData.UserID);
        }
    }

    //拒绝好友申请
    private void Response_OnRefuseApplyButtonClick(FriendBaseData itemData)
    {
        if (!IsIncreative(itemData.UserID, refuseFriendCache))
        {
            GameProto.Act_friend_event request = new GameProto.Act_friend_event();

            request.Type = Act_friend_type.DeleteApply;
            request.DstUserId = (uint)itemData.UserID;
            int cacheMsgID = NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_FRIEND, request, CallBack_RefuseApply);
            refuseFriendCache.Add(cacheMsgID, itemData.UserID);
        }
    }

    #endregion

    /// <summary>
    /// Raised by the model after a friend is removed. It redraws the list and the count label,
    /// which reads current/limit, for example 12/50.
    /// </summary>
    private void Response_DeleteFriendSucceed(int userID)
    {
        friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, false);
        friendCount.text = FriendModel.FriendList.Count + "/" + FriendModel.FriendLimit;
    }
    #endregion

    #region 按键回调函数

    /// <summary>
    /// Raised after the model's friend data is refreshed. Both tabs are redrawn even if hidden, and
    /// both refreshes reset isPlaying and re-enable scrolling, so this also ends any running sort
    /// animation lock.
    /// </summary>
    private void Response_RefreshFriendUI()
    {
        RefreshFriendContent();
        RefreshApplyContent();
    }
    /// <summary>
    /// Each tab button stores the chosen tab before laying it out, so that OnShow and
    /// PlaySortingAnimation see the same tab.
    /// </summary>
    private void OnFriendLabelButtonClick()
    {
        currentLabel = FriendLabel.FriendList;
        SetFriendContentShow(currentLabel);
    }

    private void OnSearchLabelButtonClick()
    {
        currentLabel = FriendLabel.SearchFriend;
        SetFriendContentShow(currentLabel);
    }

    private void OnApplyLabelButtonClick()
    {
        currentLabel = FriendLabel.FriendRequest;
        SetFriendContentShow(currentLabel);
    }

    //一键领取体力
    private void OnOneKeyButtonClick()
    {
        if (!onekeyInteraction)
        {
            var isHave = FriendModel.JudgeHaveStrengthCanReceive();

            if (isHave)
            {
                onekeyInteraction = true;
                GameProto.Friend_ap_event request = new GameProto.Friend_ap_event();
                request.Type = Act_ap_type.GetAndSend;
                request.IdList = new GameProto.User_id_list();
                foreach (var item in FriendModel.FriendList)
                {
                    if (item.ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
                    {
                        request.IdList.List.Add((uint)item.UserID);
                    }
                }
                // The message ID is not kept, because the single onekeyInteraction flag guards
                // this request.
                NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_AP, request, CallBack_OneKeySendAndReceive);
            }
            else
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400001));
            }
        }
    }

    /// <summary>
    /// True while a sort animation runs. It blocks both sort buttons and is cleared by the
    /// animation callbacks or by RefreshFriendContent and RefreshApplyContent.
    /// </summary>
    private bool isPlaying = false;
    //奖杯排序
    private void OnTrophySortingButtonClick()
    {
        if (!isPlaying)
        {
            var newType = FriendModel.SortingType.None;
            if (FriendModel.sortingType == FriendModel.SortingType.TrophyDown)
            {
                newType = FriendModel.SortingType.TrophyUp;
            }
            else
            {
                newType = FriendModel.SortingType.TrophyDown;
            }
            FriendModel.ChangeSorting(newType);

            RefreshSortingButton(newType);

            PlaySortingAnimation();
        }
    }

    //时间排序
    private void OnTimeSortingButtonClick()
    {
        if (!isPlaying)
        {
            var newType = FriendModel.SortingType.None;
            if (FriendModel.sortingType == FriendModel.SortingType.TimeDown)
            {
                newType = FriendModel.SortingType.TimeUp;
            }
            else
            {
                newType = FriendModel.SortingType.TimeDown;
            }
            FriendModel.ChangeSorting(newType);

            RefreshSortingButton(newType);

            PlaySortingAnimation();
        }
    }

    //搜索按钮按键
    private void OnSearchButtonClick()
    {
        if (!string.IsNullOrEmpty(searchInput.text))
        {
            // A new search is refused until the previous reply has arrived and its delay has
            // passed.
            if (!canSearch || !canShowSearchResult)
            {
                return;//有一个为false则不能搜索
            }
            canSearch = false;//发出搜索后不能搜索
            getSearchResult = false;//未收到搜索结果
            canShowSearchResult = false;//设置二秒后允许展示搜索结果
            searchAnimation.SetActive(true);//开始搜索动画

            //2秒后允许展示搜索结果
            Timer.AddDelayFunc(displaySearchResultDelay, delegate
            {
                canShowSearchResult = true;
                if (getSearchResult)//如果已经收到了搜索结果，则展示
                {
                    ShowSearchResult();
                }
            }, true);

            // Emptying the list before sending keeps earlier results from showing during the new
            // search.
            FriendModel.ClearSearchList();
            searchWrapContent.RefreshWrapContent(FriendModel.SearchList.Count, false);
            //发送请求
            GameProto.Find_friend_event request = new GameProto.Find_friend_event();
            request.UserName = searchInput.text;
            NetMgr.Send(NetAPIDef.eCTS_FRIEND_FIND_FIRNED, request, CallBack_SearchFriendWithName);
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25300006));
        }
    }

    //清除搜索输入框内容
    private void OnClearButtonClick()
    {
        searchInput.text = null;
    }

    //删除全部申请
    private void OnDeleteAllButtonClick()
    {
        if (FriendModel.ApplyList.Count > 0)
        {
            GameProto.Act_friend_event request = new GameProto.Act_friend_event();
            request.Type = Act_friend_type.DeleteApply;
            request.DeleteAllApply = true;
            NetMgr.Send(NetAPIDef.eCTS_FRIEND_ACT_FRIEND, request, CallBack_DeleteAllApply);
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100017));
        }
    }

    //关闭界面
    private void OnCloseButtonClick()
    {
        Hide();
    }

    //点击空白
    private void OnMaskButtonClick()
    {
        Hide();
    }

    #endregion

    #region Callback

    //通过UserName查找玩家的Callback
    private void CallBack_SearchFriendWithName(int msgID, IMessage response, bool isSucceed)
    {
        canSearch = true;//可以搜索
        getSearchResult = true;//收到搜索结果
        if (isSucceed)
        {
            GameProto.Find_friend_response _response = (GameProto.Find_friend_response)response;
            
            FriendModel.FindPlayer(_response);//将查找得到的数据添加到model
            if (canShowSearchResult)
            {
                ShowSearchResult();
            }
        }
    }

    //发送体力的Callback
    private void CallBack_SendPhysicalStrength(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Friend_ap_response _response = (GameProto.Friend_ap_response)response;

            string t = null;

            if (_response.Status == Game_common_status.Success)
            {
                t = L10NMgr.GetText(25400011);
                FriendModel.SendStrength((int)_response.DstUserId);//发送体力后修改model数据

                //播放赠送体力的动画
                PlaySendStrengthAnimation(-FriendModel.GivenValue);
            }
            else if (_response.Status == Game_common_status.FriendNotExist)
            {
                t = L10NMgr.GetText(25400014);
                FriendModel.DeleteOneFriend((int)_response.DstUserId);
            }

            AnimMgr.PlayThirdLevelTip(t);
            friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, false);
        }

        sendAPCache.Remove(msgID);
    }

    //领取体力的Callback
    private void CallBack_ReceivePhysicalStrength(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Friend_ap_response _response = (GameProto.Friend_ap_response)response;

            string t = null;

            if (_response.Status == Game_common_status.Success)
            {
                t = L10NMgr.GetText(25400010);
                FriendModel.ReceiveStrength((int)_response.DstUserId);//领取体力后修改model数据
            }
            else if (_response.Status == Game_common_status.FriendNotExist)
            {
                t = L10NMgr.GetText(25400015);
                FriendModel.DeleteOneFriend((int)_response.DstUserId);
            }

            AnimMgr.PlayThirdLevelTip(t);
            friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, false);
            RefreshOneKeyButtonStatus();
        }

        receiveAPCache.Remove(msgID);
    }

    //获取玩家详细资料Callback
    private void CallBack_GetPlayerDetailedData(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Get_more_info_response _response = (GameProto.Get_more_info_response)response;

            if (_response.Status == Game_common_status.Success)
            {
                PlayerDetailedInforUICtrl ctrl = UIMgr.ShowUI("PlayerDetailedInforUI") as PlayerDetailedInforUICtrl;
                ctrl.ShowUI(_response, getDetailedCache[msgID].Value);
            }
        }

        getDetailedCache.Remove(msgID);
    }

    #region 好友申请

    //请求接受
    private void CallBack_AcceptApply(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Act_friend_response _response = (GameProto.Act_friend_response)response;

            if (_response.Status == Game_common_status.Success)
            {
                FriendListItemData data = new FriendListItemData(_response.FriendData);
                FriendModel.AcceptApply(data);
                FriendModel.RemoveOneApply(data.UserID);
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100015));
                RefreshApplyContent();
            }
            else if (_response.Status == Game_common_status.FriendExist)
            {
                FriendModel.RemoveOneApply((int)_response.DstUserId);
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100015));
                RefreshApplyContent();
            }
            else if (_response.Status == Game_common_status.AddMoreThanMaxSrc)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100011));
            }
            else if (_response.Status == Game_common_status.AddMoreThanMaxDst)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100012));
            }
        }

        agreeFriendCache.Remove(msgID);
    }

    //请求拒绝
    private void CallBack_RefuseApply(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Act_friend_response _response = (GameProto.Act_friend_response)response;

            FriendModel.RemoveOneApply((int)_response.DstUserId);
            RefreshApplyContent();
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100016));
        }

        refuseFriendCache.Remove(msgID);
    }
    #endregion

    //一键删除全部好友申请回调
    private void CallBack_DeleteAllApply(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            FriendModel.DeleteAllApply();
            RefreshApplyContent();
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100016));
        }
    }

    //一键收发体力
    private void CallBack_OneKeySendAndReceive(int msgID, IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Friend_ap_response _response = (GameProto.Friend_ap_response)response;

            int offset = 0;

            foreach (var item in _response.RecvList.List)
            {
                FriendModel.ReceiveStrength((int)item);
            }

            foreach (var item in _response.SendList.List)
            {
                offset -= 1;
                FriendModel.SendStrength((int)item);
            }

            friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, false);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400012));
            PlaySendStrengthAnimation(offset * FriendModel.GivenValue);
            RefreshOneKeyButtonStatus();
        }

        onekeyInteraction = false;
    }

    //获取玩家详细资料
    private void RequestServer_GetPlayerDetailed(int id, bool showDel)
    {
        GameProto.Get_more_info_event request = new GameProto.Get_more_info_event();
        request.DstUserId = (uint)id;
        int cacheMsgID = NetMgr.Send(NetAPIDef.eCTS_FRIEND_GET_USER_MORE_INFO, request, CallBack_GetPlayerDetailedData);
        getDetailedCache.Add(cacheMsgID, new KeyValuePair<int, bool>(id, showDel));
    }

    #endregion

    //设置内容展示
    private void SetFriendContentShow(FriendLabel label)
    {
        switch (label)
        {
            case FriendLabel.FriendList://好友列表
                SetContentShow(true, true, false, false);
                SetWrapContentShow(true, false, false);
                RefreshFriendContent();
                FriendModel.Request_RefreshFriendList();
                break;
            case FriendLabel.SearchFriend://搜索好友
                SetContentShow(false, false, false, true);
                SetWrapContentShow(false, true, false);
                RefreshSearchContent();
                break;
            case FriendLabel.FriendRequest://好友请求
                SetContentShow(true, false, true, false);
                SetWrapContentShow(false, false, true);
                RefreshApplyContent();
                break;
        }
    }

    //设置内容展示
    private void SetContentShow(bool commom, bool oneKey, bool deleteAll, bool searchContent)
    {
        commonContent.gameObject.SetActive(commom);
        friendListContent.SetActive(oneKey);
        deleteAllButton.gameObject.SetActive(deleteAll);
        searchFriendContent.gameObject.SetActive(searchContent);
    }

    //设置WrapContent展示
    private void SetWrapContentShow(bool friend, bool search, bool apply)
    {
        friendWrapContent.gameObject.SetActive(friend);
        searchWrapContent.gameObject.SetActive(search);
        applyWrapContent.gameObject.SetActive(apply);

        //标签按钮背景回归初始状态
        friendLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", AtlasDef.Friend);
        friendLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 76.5f);
        searchLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", AtlasDef.Friend);
        searchLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 76.5f);
        applyLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", AtlasDef.Friend);
        applyLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 76.5f);

        //标签按钮背景跳转到处于开启状态
        if (friend)
        {
            friendLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", AtlasDef.Friend);
            friendLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80f);
        }
        else if (search)
        {
            searchLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", AtlasDef.Friend);
            searchLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80f);
        }
        else
        {
            applyLabelButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", AtlasDef.Friend);
            applyLabelButton.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80f);
        }
    }

    /// <summary>
    /// 好友列表内容刷新
    /// </summary>
    private void RefreshFriendContent()
    {
        isPlaying = false;
        friendWrapContent.ScrollRect.enabled = true;
        friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, false);
        friendCount.text = FriendModel.FriendList.Count + "/" + FriendModel.FriendLimit;
        RefreshStrngth();
        RefreshSortingButton(FriendModel.sortingType);
        RefreshOneKeyButtonStatus();
    }

    //刷新单键体力按钮状态
    private void RefreshOneKeyButtonStatus()
    {
        var isHave = FriendModel.JudgeHaveStrengthCanReceive();
        oneKeyImage.color = isHave ? Button_CanClick_Color : Button_NotClick_Color;
    }

    ///<summary>
    ///好友搜索内容刷新
    /// </summary>
    private void RefreshSearchContent()
    {
        FriendModel.ClearSearchList();
        searchInput.text = null;
        searchWrapContent.RefreshWrapContent(FriendModel.SearchList.Count, true);
    }

    /// <summary>
    /// 申请好友列表内容刷新
    /// </summary>
    private void RefreshApplyContent()
    {
        isPlaying = false;
        applyWrapContent.ScrollRect.enabled = true;
        applyWrapContent.RefreshWrapContent(FriendModel.ApplyList.Count, false);
        string num = string.Format("<color=#914444FF>{0}</color>", "(" + FriendModel.ApplyList.Count + ")");
        applyLabelText.text = L10NMgr.GetText(25100003) + num;
        deleteAllImage.color = (FriendModel.ApplyList.Count == 0) ? Button_NotClick_Color : Button_CanClick_Color;
        RefreshSortingButton(FriendModel.sortingType);
    }

    //不同排序导致的按键状态刷新
    private void RefreshSortingButton(FriendModel.SortingType type)
    {
        if (type == FriendModel.SortingType.None)
        {
            RefreshSortingButtonColor(false, false);
            RefreshSortingDirection(false, false);
        }
        else if (type == FriendModel.SortingType.TrophyUp)
        {
            RefreshSortingButtonColor(true, false);
            RefreshSortingDirection(true, false);
        }
        else if (type == FriendModel.SortingType.TrophyDown)
        {
            RefreshSortingButtonColor(true, false);
            RefreshSortingDirection(false, false);
        }
        else if (type == FriendModel.SortingType.TimeUp)
        {
            RefreshSortingButtonColor(false, true);
            RefreshSortingDirection(false, true);
        }
        else if (type == FriendModel.SortingType.TimeDown)
        {
            RefreshSortingButtonColor(false, true);
            RefreshSortingDirection(false, false);
        }
    }

    //刷新排序按键的颜色
    private void RefreshSortingButtonColor(bool isTrophy, bool isTime)
    {
        trophysortingImage.color = isTrophy ? ReceiveButton_CanClick_Color : Button_CanClick_Color;
        timeSortingImage.color = isTime ? ReceiveButton_CanClick_Color : Button_CanClick_Color;
    }

    //刷新排序的方向
    private void RefreshSortingDirection(bool isTrophyUp, bool isTimeUp)
    {
        trophySortingDir.localScale = isTrophyUp ? Vector3.one * 2 : new Vector3(2, -2, 2);
        timeSortingDir.localScale = isTimeUp ? Vector3.one * 2 : new Vector3(2, -2, 2);
    }

    //进行结果展示
    private void ShowSearchResult()
    {
        searchAnimation.SetActive(false);

        if (FriendModel.SearchList.Count > 0)
        {
            searchWrapContent.RefreshWrapContent(FriendModel.SearchList.Count, false);
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25300007));
        }
    }

    //刷新体力显示
    private void RefreshStrngth()
    {
        strengthText.text = FriendModel.RemainingStrength + "/" + FriendModel.StrengthLimit;
    }

    //排序动画展示
    private void PlaySortingAnimation()
    {
        if (currentLabel == FriendLabel.FriendList)
        {
            List<FriendListItem> itemList = new List<FriendListItem>();
            List<FriendListItemData> dataList = new List<FriendListItemData>();
            foreach (var item in friendWrapContent.ItemList)
            {
                itemList.Add((FriendListItem)item);
            }

            //将Item按Index小 - 大排序
            itemList.Sort((FriendListItem a, FriendListItem b) =>
            {
                return a.Index.CompareTo(b.Index);
            });

            foreach (var item in itemList)
            {
                dataList.Add(FriendModel.FriendList[item.Index]);
            }

            friendWrapContent.ScrollRect.enabled = false;
            isPlaying = true;

            AnimMgr.PlayFriendItemAnimation(itemList, dataList, FriendAnimationCallBack);
        }
        else if(currentLabel == FriendLabel.FriendRequest)
        {
            List<FriendApplyItem> itemList = new List<FriendApplyItem>();
            List<FriendBaseData> dataList = new List<FriendBaseData>();
            foreach (var item in applyWrapContent.ItemList)
            {
                itemList.Add((FriendApplyItem)item);
            }

            //将Item按Index小 - 大排序
            itemList.Sort((FriendApplyItem a, FriendApplyItem b) =>
            {
                return a.Index.CompareTo(b.Index);
            });

            foreach (var item in itemList)
            {
                dataList.Add(FriendModel.ApplyList[item.Index]);
            }

            applyWrapContent.ScrollRect.enabled = false;
            isPlaying = true;

            AnimMgr.PlayFriendItemAnimation(itemList, dataList, ApplyAnimationCallBack);
        }
    }

    /// <summary>
    /// Ends the friend-list sort animation, redraws every row against the sorted list and gives
    /// scrolling back to the player.
    /// </summary>
    private void FriendAnimationCallBack()
    {
        isPlaying = false;
        friendWrapContent.RefreshWrapContent(FriendModel.FriendList.Count, true);
        friendWrapContent.ScrollRect.enabled = true;
    }

    /// <summary>
    /// Same ending for the request list once its rows have finished animating.
    /// </summary>
    private void ApplyAnimationCallBack()
    {
        isPlaying = false;
        applyWrapContent.RefreshWrapContent(FriendModel.ApplyList.Count, true);
        applyWrapContent.ScrollRect.enabled = true;
    }

    //播放赠送/领取体力
    private void PlaySendStrengthAnimation(int changeCount)
    {
        AnimMgr.PlayFirstLevelTipFromUI(changeCount.ToString(), strengthText.transform.position, 24, ColorExtend.ParseHexString("A48259FF"), false, RefreshStrngth);
    }

    //判断是否有重复请求
    private bool IsIncreative(int userID, Dictionary<int, int> dataList)
    {
        foreach (var item in dataList.Values)
        {
            if (item == userID)
            {
                return true;
            }
        }

        return false;
    }

    //判断是否有重复请求
    private bool IsGetDetailedIncreative(int userID)
    {
        foreach (var item in getDetailedCache.Values)
        {
            if (item.Key == userID)
            {
                return true;
            }
        }

        return false;
    }
}

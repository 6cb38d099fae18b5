/*
 * Runs the alliance member list panel. Header buttons pick a sort column and direction,
 * RefreshContent reorders LeagueModel.MyLeagueAllData.userList and passes its count to the
 * wrap-content scroll view, and the scroll view binds UserInfoItem rows to that list by index. A
 * row tap arrives in ShowButtonPanel, which lays out a popup of member actions and stores the
 * member in userData for the action handlers to read. Appoint and kick replies update base data or
 * userList and then resort the list. Init must run before OnShow because it wires every listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using GameProto;
using Google.Protobuf;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LeagueInfoPanel : MonoBehaviour
{
    /// <summary>
    /// This is the column the list is sorted by. It changes only in OnShow and the four header
    /// click handlers.
    /// </summary>
    private SortTag                                               selectTag;
    /// <summary>
    /// This is the member whose popup was last opened, and the action handlers read its UserId. It
    /// is cleared only when that same member is tapped again to close the popup.
    /// </summary>
    private Alliance_user_data                                    userData;
    /// <summary>
    /// These are background heights indexed by the number of buttons below More Info.
    /// ShowButtonPanel uses index 1 for non-masters (229) and 3 for masters (408).
    /// </summary>
    public  int[]                                                 ButtonPanelHeight = {187, 229, 329, 408};
    public  APWrapContent                                         scrollComponent;
    public  Button                                                levelBtn;
    public  TextMeshProUGUI                                       levelText;
    public  Button                                                cupBtn;
    public  TextMeshProUGUI                                       cuplText;
    public  Button                                                contributionBtn;
    public  TextMeshProUGUI                                       contributionlText;
    public  Button                                                timeLenthBtn;
    public  TextMeshProUGUI                                       timeLenthText;
    public  Transform                                             levelTag;
    public  Transform                                             cupTag;
    public  Transform                                             contributionTag;
    public  Transform                                             timeLenthTag;
    public  Color                                                 chooseColor   = new Color(145 / 255f, 68 / 255f, 119 / 255f, 255 / 255f);
    public  Color                                                 unChooseColor = new Color(134 / 255f, 161 / 255f, 92 / 255f, 255 / 255f);
    public  RectTransform                                         buttonPanel;
    public  Button                                                moreInfoBtn;
    public  Button                                                addFriendBtn;
    public  Button                                                accreditBtn;
    public  Button                                                kickoutBtn;
    public  TextMeshProUGUI                                       moreInfoText;
    public  TextMeshProUGUI                                       addFriendText;
    public  TextMeshProUGUI                                       accreditText;
    public  TextMeshProUGUI                                       kickoutText;
    public  Text                                                  userName;
    public  RectTransform                                         leagueUI;
    public  Button                                                bgBtn;
    public  Button                                                maskBtn;
    /// <summary>
    /// More Info sits at Y -90, and each later button is Y_OFFSET lower: -175, -260 and -345.
    /// </summary>
    public const int                                              FOUR_BUTTON_Y_POS = -90;
    public const int                                              Y_OFFSET          = 85;
    /// <summary>
    /// Maps each kick request's sequence number from NetMgr.Send to the kicked user's ID. KickOut
    /// adds the entry and KickOutCallback removes it.
    /// </summary>
    private Dictionary<int, uint>                                 kickDict          = new Dictionary<int, uint>();
    /// <summary>
    /// Each call adds another set of listeners and handlers, so a second call would fire every
    /// action twice.
    /// </summary>
    public void Init()
    {
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
        scrollComponent.Event_OnCreateWrapContentItem  += OnCreateWrapContentItem;
        // The popup is reparented to this panel after placement, so it does not scroll with the
        // rows; closing it on drag keeps it from staying beside a row that has moved.
        scrollComponent.Event_OnBeginDrag              += CloseButtonPanel;
        //排序按钮初始化
        levelText.text       = L10NMgr.GetText(25400007);
        cuplText.text        = L10NMgr.GetText(25400009);
        contributionlText.text = L10NMgr.GetText(25500010);
        timeLenthText.text  = L10NMgr.GetText(25500011);
        //玩家信息选项初始化
        moreInfoText.text   = L10NMgr.GetText(26600001);
        addFriendText.text  = L10NMgr.GetText(26600002);
        accreditText.text   = L10NMgr.GetText(26600005);
        kickoutText.text    = L10NMgr.GetText(26600006);
        //按钮回调绑定
        levelBtn.onClick.AddListener(OnLevelBtnClick);
        cupBtn.onClick.AddListener(OnCupBtnClick);
        contributionBtn.onClick.AddListener(OnContributionBtnClick);
        timeLenthBtn.onClick.AddListener(OnTimelenthBtnClick);
        moreInfoBtn.onClick.AddListener(ShowMoreInfoPanel);
        addFriendBtn.onClick.AddListener(AddFriend);
        accreditBtn.onClick.AddListener(Accredit);
        kickoutBtn.onClick.AddListener(KickOut);
        //全屏按钮绑定
        bgBtn.onClick.AddListener(CloseButtonPanel);
        maskBtn.onClick.AddListener(CloseButtonPanel);
    }

    /// <summary>
    /// Contribution and time sort in place through List.Sort, which is not stable, so equal totals
    /// or times may swap. Cup and level use OrderBy or OrderByDescending, which keep ties in their
    /// previous order but assign a new list, so a reference to the old list keeps the old order.
    /// </summary>
    public void RefreshContent()
    {
        //降序
        if (LeagueModel.SortDic[selectTag] == SortType.Descending)
        {
            switch (selectTag)
            {
                case SortTag.Contribution:
                    LeagueModel.MyLeagueAllData.userList.Sort(new ItemDescendingDonateComparer());
                    break;
                case SortTag.Cup:
                    LeagueModel.MyLeagueAllData.userList =
                        LeagueModel.MyLeagueAllData.userList.OrderByDescending(u => u.Essential.Trophy).ToList();
                    break;
                case SortTag.Level:
                    LeagueModel.MyLeagueAllData.userList =
                        LeagueModel.MyLeagueAllData.userList.OrderByDescending(u => u.Essential.Level).ToList();
                    break;
                case SortTag.Timelenth:
                    LeagueModel.MyLeagueAllData.userList.Sort(new ItemDescendingTimeComparer());
                    break;
            }
        }
        //升序
        else
        {
            switch (selectTag)
            {
                case SortTag.Contribution:
                    LeagueModel.MyLeagueAllData.userList.Sort(new ItemAscendingDonateComparer());
                    break;
                case SortTag.Cup:
                    LeagueModel.MyLeagueAllData.userList =
                        LeagueModel.MyLeagueAllData.userList.OrderBy(u => u.Essential.Trophy).ToList();
                    break;
                case SortTag.Level:
                    LeagueModel.MyLeagueAllData.userList =
                        LeagueModel.MyLeagueAllData.userList.OrderBy(u => u.Essential.Level).ToList();
                    break;
                case SortTag.Timelenth:
                    LeagueModel.MyLeagueAllData.userList.Sort(new ItemAscendingTimeComparer());
                    break;
            }
        }
        //刷新列表
        scrollComponent.RefreshWrapContent(LeagueModel.MyLeagueAllData.userList.Count, true);
    }

    public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        if (arg2 >= 0 && arg2 < LeagueModel.MyLeagueAllData.userList.Count)
        {
            // Indexes outside the list leave the row unchanged. BaseData is set before UserData
            // because the UserData setter calls Refresh, which reads BaseData.
            arg1.GetComponent<UserInfoItem>().BaseData = LeagueModel.MyLeagueAllData.baseData;
            arg1.GetComponent<UserInfoItem>().UserData = LeagueModel.MyLeagueAllData.userList[arg2];
        }
    }

    public void OnCreateWrapContentItem(GameObject obj)
    {
        // This is subscribed once per created row object, and rebinding the row to another member
        // does not resubscribe it.
        obj.GetComponent<UserInfoItem>().Event_ShowButtonPanel += ShowButtonPanel;
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
        RefreshTagRotate();
        RefreshButtonColor();
        // Each show resets to the time column, descending, and overrides any direction SortDic
        // held for it. The reset is not saved through SaveSortValue. The colour and arrow
        // refreshes run again so the header matches.
        selectTag                  = SortTag.Timelenth;
        RefreshButtonColor();
        LeagueModel.SortDic[selectTag] = SortType.Descending;
        RefreshTagRotate();
        RefreshContent();
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
        buttonPanel.gameObject.SetActive(false);
    }

    public void OnLevelBtnClick()
    {
        // Tapping the active column flips its direction and saves it; tapping another column only
        // selects it and reuses that column's stored direction. The flip adds 1 modulo 2 to the
        // int value, so 0 becomes 1 and 1 becomes 0. The cup, contribution and time handlers
        // follow the same rule.
        if (selectTag == SortTag.Level)
        {
            LeagueModel.SortDic[selectTag] = (SortType) (((int) LeagueModel.SortDic[selectTag] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Level;
            RefreshButtonColor();
        }

        RefreshContent();
    }

    public void OnCupBtnClick()
    {
        if (selectTag == SortTag.Cup)
        {
            LeagueModel.SortDic[selectTag] = (SortType) (((int) LeagueModel.SortDic[selectTag] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Cup;
            RefreshButtonColor();
        }

        RefreshContent();
    }

    public void OnContributionBtnClick()
    {
        if (selectTag == SortTag.Contribution)
        {
            LeagueModel.SortDic[selectTag] = (SortType) (((int) LeagueModel.SortDic[selectTag] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Contribution;
            RefreshButtonColor();
        }

        RefreshContent();
    }

    public void OnTimelenthBtnClick()
    {
        if (selectTag == SortTag.Timelenth)
        {
            LeagueModel.SortDic[selectTag] = (SortType) (((int) LeagueModel.SortDic[selectTag] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Timelenth;
            RefreshButtonColor();
        }

        RefreshContent();
    }

    /// <summary>
    /// Each header button needs an Image on child 0, which gets unChooseColor unless it belongs to
    /// the selected column.
    /// </summary>
    public void RefreshButtonColor()
    {
        levelBtn.transform.GetChild(0).GetComponent<Image>().color      = unChooseColor;
        cupBtn.transform.GetChild(0).GetComponent<Image>().color        = unChooseColor;
        contributionBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;
        timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color  = unChooseColor;

        if (selectTag == SortTag.Level)
        {
            levelBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        }
        else if (selectTag == SortTag.Cup)
        {
            cupBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        }
        else if (selectTag == SortTag.Contribution)
        {
            contributionBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        }
        else if (selectTag == SortTag.Timelenth)
        {
            timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        }
    }

    public void RefreshTagRotate()
    {
        // Each arrow turns (1 - direction) × 180 degrees about Z. A SortType value of 1 gives 0
        // degrees and a value of 0 gives 180, so a flip turns the arrow over.
        levelTag.transform.eulerAngles = Vector3.forward * (1 - (int) LeagueModel.SortDic[SortTag.Level]) * 180;
        cupTag.transform.eulerAngles = Vector3.forward * (1 - (int) LeagueModel.SortDic[SortTag.Cup]) * 180;
        contributionTag.transform.eulerAngles = Vector3.forward * (1 - (int) LeagueModel.SortDic[SortTag.Contribution]) * 180;
        timeLenthTag.transform.eulerAngles    = Vector3.forward * (1 - (int) LeagueModel.SortDic[SortTag.Timelenth]) * 180;
    }

    /// <summary>
    /// Tapping the same member while the popup is open closes it; otherwise the popup stays hidden
    /// while its buttons, size and position are rebuilt, and it is shown only at the end, after any
    /// scrolling.
    /// </summary>
    public void ShowButtonPanel(Vector3 pos, Alliance_user_data data, int index, Transform parent)
    {
        if (data == null)
            return;
        if (userData != null && userData.UserId == data.UserId && buttonPanel.gameObject.activeSelf)
        {
            userData = null;
            buttonPanel.gameObject.SetActive(!buttonPanel.gameObject.activeSelf);
            return;
        }

        buttonPanel.gameObject.SetActive(false);
        userData     = data;
        userName.text = data.Player.Name;
        int count = 0;

        //默认选项
        moreInfoBtn.transform.localPosition = Vector3.up * FOUR_BUTTON_Y_POS;

        //附加选项
        bool isFriend = FriendModel.IsFriend((int) data.UserId);
        // count is the number of buttons below More Info and sets both their Y positions and the
        // background height. It ends at 1 for non-masters and 3 for masters; a master's popup
        // places kick at -345 with height 408.
        count++;
        addFriendBtn.transform.localPosition = Vector3.up * (FOUR_BUTTON_Y_POS - Y_OFFSET * count);

        // For an existing friend the button stays visible but gets a new label, goes grey through
        // its ButtonAnimation child's material and cannot be clicked.
        if (!isFriend)
        {
            addFriendText.text                = L10NMgr.GetText(26600002);
            addFriendBtn.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;
            addFriendBtn.interactable         = true;
        }
        else
        {
            addFriendText.text                = L10NMgr.GetText(26600004);
            addFriendBtn.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();
            addFriendBtn.interactable         = false;
        }

        //是否是盟主
        if (LeagueModel.IsLeagueMaster())
        {
            count++;
            accreditBtn.transform.localPosition = Vector3.up * (FOUR_BUTTON_Y_POS - Y_OFFSET * count);
            count++;
            kickoutBtn.transform.localPosition = Vector3.up * (FOUR_BUTTON_Y_POS - Y_OFFSET * count);
        }

        accreditBtn.gameObject.SetActive(LeagueModel.IsLeagueMaster());
        kickoutBtn.gameObject.SetActive(LeagueModel.IsLeagueMaster());

        //调整背景尺寸
        buttonPanel.sizeDelta = new Vector2(buttonPanel.sizeDelta.x, ButtonPanelHeight[count]);

        Tweener tweener = null;
        // Screen Y counts up from the bottom. A tap in the bottom 30% on any row but the first
        // animates the list toward index - 1, and the popup waits for that tween.
        if (Camera.main.WorldToScreenPoint(pos).y <= Screen.height * 0.3f && index - 1 >= 0)
            tweener = scrollComponent.MoveToTargetPositionAnimated(index - 1, true);
        // SetParent keeps world position, so the popup keeps the tap's X plus half its width, and
        // only the Y set while it sits under the row is row-relative.
        buttonPanel.transform.position = pos;
        // The popup drops 70 - (3 - count) × 35 below the row: 70 for four buttons and 0 for two.
        int yOffset = 70 - (3 - count) * 35;
        if (tweener != null)
        {
            tweener.OnComplete(() =>
            {
                // After scrolling, the row object now showing index is looked up and used in place
                // of the parent passed in. If no row has that index, the popup stays hidden.
                for (int i = 0; i < scrollComponent.ItemList.Count; i++)
                {
                    if (scrollComponent.ItemList[i].Index == index)
                    {
                        parent = scrollComponent.ItemList[i].transform;
                        buttonPanel.anchoredPosition += Vector2.right * buttonPanel.sizeDelta.x / 2;
                        buttonPanel.SetParent(parent);
                        buttonPanel.anchoredPosition = new Vector2(buttonPanel.anchoredPosition.x, -yOffset);
                        buttonPanel.gameObject.SetActive(true);
                        buttonPanel.SetParent(transform);
                        break;
                    }
                }
            });
        }
        else
        {
            buttonPanel.anchoredPosition += Vector2.right * buttonPanel.sizeDelta.x / 2;
            buttonPanel.SetParent(parent);
            buttonPanel.anchoredPosition = new Vector2(buttonPanel.anchoredPosition.x, -yOffset);
            buttonPanel.gameObject.SetActive(true);
            buttonPanel.SetParent(transform);
        }
    }

    public void AddFriend()
    {
        // This relies on userData from the last ShowButtonPanel call.
        FriendModel.Request_SendApply((int) userData.UserId);
        CloseButtonPanel();
    }

    public void ShowMoreInfoPanel()
    {
        var evt = new Get_more_info_event();
        evt.DstUserId = userData.UserId;
        NetMgr.Send(NetAPIDef.eCTS_FRIEND_GET_USER_MORE_INFO, evt, MoreInfoCallback);
        CloseButtonPanel();
    }

    public void MoreInfoCallback(int msgID, IMessage message, bool isSucceed)
    {
        // A direct cast throws if the message is another type, and a null message shows nothing.
        // Only a success status opens the detail UI.
        var response = (Get_more_info_response) message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            var mbUI = UIMgr.ShowUI("PlayerDetailedInforUI") as PlayerDetailedInforUICtrl;
            mbUI.ShowUI(response, false);
        }
    }

    public void Accredit()
    {
        var accreaditEvt = new Alliance_appoint_leader_event();
        accreaditEvt.UserId = userData.UserId;
        CloseButtonPanel();
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_APPOINT_LEADER, accreaditEvt, AccreditCallback);
    }

    public void AccreditCallback(int msgID, IMessage message, bool isSucceed)
    {
        var response = (Alliance_appoint_leader_response) message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            // The new base data holds the leader ID, so it replaces the stored data before the
            // LeagueUI and the rows redraw.
            LeagueModel.MyLeagueAllData.baseData = response.BaseData;
            leagueUI.GetComponent<LeagueUI>().RefreshUI();
            RefreshContent();
        }

        // The status is only shown when a response arrived.
        if (response != null)
            LeagueModel.ShowServerResponseStatus(response.Status, true);
    }

    public void KickOut()
    {
        var kickOutEvt = new Alliance_kickout_user_event();
        kickOutEvt.UserId = userData.UserId;
        // The sequence is stored with the target's ID so that KickOutCallback, which looks it up
        // by msgID, knows whom a NotInAlliance reply concerns. Dictionary.Add throws if a sequence
        // repeats while its reply is pending.
        int seq = NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_KICKOUT, kickOutEvt, KickOutCallback);
        kickDict.Add(seq, kickOutEvt.UserId);
        RefreshContent();
        CloseButtonPanel();
    }

    public void KickOutCallback(int msgID, IMessage message, bool isSucceed)
    {
        var response = (Alliance_kickout_user_response) message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            // On success, the server's list replaces the local one and the member count follows
            // its length.
            LeagueModel.MyLeagueAllData.userList.Clear();
            LeagueModel.MyLeagueAllData.userList.AddRange(response.UserList);
            LeagueModel.MyLeagueAllData.baseData.MemberCount = (uint) response.UserList.Count;
            RefreshContent();
        }

        // Only the targeted member is removed, found by ID. For example, with A, B and C and B
        // kicked, index stops at 1.
        if (response != null && response.Status == Game_common_status.NotInAlliance)
        {
            if (kickDict.ContainsKey(msgID))
            {
                int  index = 0;
                bool found = false;
                foreach (var user in LeagueModel.MyLeagueAllData.userList)
                {
                    if (!found)
                    {
                        if (user.UserId == kickDict[msgID])
                            found = true;
                        if (!found)
                            index++;
                    }
                }

                if (found)
                {
                    LeagueModel.MyLeagueAllData.userList.RemoveAt(index);
                    LeagueModel.MyLeagueAllData.baseData.MemberCount = (uint) LeagueModel.MyLeagueAllData.userList.Count;
                    RefreshContent();
                }
            }
        }

        // This runs for every reply: the status is shown, the LeagueUI joined info is rebuilt, and
        // the kickDict entry is dropped. Remove on a missing key just returns false.
        if (response != null)
            LeagueModel.ShowServerResponseStatus(response.Status, true);

        var ui = UIMgr.GetUI<LeagueUI>("LeagueUI");
        if (ui != null)
        {
            ui.InitJionedInfo();
        }

        kickDict.Remove(msgID);
    }

    public void CloseButtonPanel()
    {
        if (buttonPanel.gameObject.activeInHierarchy)
        {
            buttonPanel.gameObject.SetActive(false);
        }
    }
}

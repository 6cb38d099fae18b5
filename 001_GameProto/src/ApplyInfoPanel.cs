/*
 * Lists the pending join requests of the player's own league, read from
 * LeagueModel.MyLeagueAllData.applyList, in a recycled scroll list, and lets the player accept or
 * reject each one. Init must run first to set up the list and its row callbacks. OnShow asks the
 * server for fresh league data, and LeagueInfoCallback replaces the model and redraws this panel
 * and infoPanel. Each ApplyItem row reports a choice through ProcessingRequest, which sends an
 * agree or a delete request. On the agree path, sendMsg keeps the applicant's id under the message
 * id so AgreeApplyCallback can drop that applicant from the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using GameProto;

public class ApplyInfoPanel : MonoBehaviour
{
    public Button closeBtn;
    public APWrapContent scrollComponent;
    public TextMeshProUGUI title;
    public TextMeshProUGUI noApplyInfo;
    public LeagueInfoPanel infoPanel;

    /// <summary>
    /// Links each agree request still in flight, by the message id NetMgr.Send returned, to the
    /// applicant's user id; AgreeApplyCallback reads the entry and then removes it.
    /// </summary>
    private Dictionary<int, uint> sendMsg = new Dictionary<int, uint>();

    public void Init()
    {
        // Set up once here; RefreshContent and the row callbacks hooked below depend on the list
        // being initialised.
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
        scrollComponent.Event_OnCreateWrapContentItem += OnCreateWrapContentItem;
        title.text = L10NMgr.GetText(25500007);
        closeBtn.onClick.AddListener(OnHide);
    }

    public void RefreshContent()
    {
        // With no applicants the placeholder gets a warning prefix plus localised text; otherwise
        // it is blanked so it does not show over the rows.
        if (LeagueModel.MyLeagueAllData.applyList.Count == 0)
        {
            noApplyInfo.text = ComUtil.Expression_Warning_1 + " " + L10NMgr.GetText(25700005);
        }
        else
        {
            noApplyInfo.text = string.Empty;
        }

        scrollComponent.RefreshWrapContent(LeagueModel.MyLeagueAllData.applyList.Count, false);
    }

    public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // Indexes outside applyList are ignored, which leaves that row's previous data in place.
        if (arg2 >= 0 && arg2 < LeagueModel.MyLeagueAllData.applyList.Count)
        {
            arg1.GetComponent<ApplyItem>().UserData = LeagueModel.MyLeagueAllData.applyList[arg2];
        }
    }

    public void OnCreateWrapContentItem(GameObject obj)
    {
        // Hooked only when a row object is created, so a recycled row keeps a single handler.
        obj.GetComponent<ApplyItem>().Event_ProcessingRequest += ProcessingRequest;
    }

    public void ProcessingRequest(bool agree, uint id)
    {
        if (agree == true)
        {
            // A full league refuses the accept locally with a tip and sends nothing; rejecting is
            // not checked this way.
            if (LeagueModel.MyLeagueAllData.baseData.MemberCount >= LeagueModel.MaxMember)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25700002));
                return;
            }
            Alliance_agree_apply_event message = new Alliance_agree_apply_event();
            message.UserId = id;
            int msgID = NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_AGREE_APPLY, message, AgreeApplyCallback);
            sendMsg.Add(msgID, id);
        }
        else
        {
            Alliance_delete_apply_event message = new Alliance_delete_apply_event();
            message.UserId = id;
            NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_DELETE_APPLY, message, RejectApplyCallback);
        }
    }

    public void AgreeApplyCallback(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        Alliance_agree_apply_response response = (Alliance_agree_apply_response)message;
        // On success the member list and count come from the server; for example, a returned list
        // of 20 users sets MemberCount to 20.
        if (response != null && response.Status == Game_common_status.Success)
        {
            LeagueModel.MyLeagueAllData.userList.Clear();
            LeagueModel.MyLeagueAllData.userList.AddRange(response.UserList);
            LeagueModel.MyLeagueAllData.baseData.MemberCount = (uint)response.UserList.Count;
        }

        // The applicant is removed from applyList whether or not the server reported success, as
        // long as the message id was recorded.
        if (sendMsg.ContainsKey(msgID))
        {
            for (int i = 0; i < LeagueModel.MyLeagueAllData.applyList.Count; i++)
            {
                if (LeagueModel.MyLeagueAllData.applyList[i].UserId == sendMsg[msgID])
                {
                    LeagueModel.MyLeagueAllData.applyList.RemoveAt(i);
                }
            }
        }
        RefreshContent();
        infoPanel.RefreshContent();
        sendMsg.Remove(msgID);
        if (response != null)
        {
            // A non-null response has its status shown, failures included.
            LeagueModel.ShowServerResponseStatus(response.Status);
        }

        LeagueUI ui = UIMgr.GetUI<LeagueUI>("LeagueUI");
        if (ui != null)
        {
            ui.InitJionedInfo();
        }

        // Recorded on every callback, whatever the outcome.
        TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_APPLY_ACCEPT_COUNT);
    }

    public void RejectApplyCallback(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        Alliance_delete_apply_response response = (Alliance_delete_apply_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            // On success the server's apply list replaces the local one outright; on failure the
            // list and view stay as they were.
            LeagueModel.MyLeagueAllData.applyList = response.ApplyList;
            RefreshContent();
        }
        TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_APPLY_REFUSE_COUNT);
        if (response != null)
        {
            LeagueModel.ShowServerResponseStatus(response.Status);
        }
    }

    public void RequestAllianceInfo()
    {
        Alliance_data_event agreeApply = new Alliance_data_event();
        agreeApply.AllianceId = Convert.ToUInt32(PlayerModel.Data.LeagueId);
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_GET_DATA, agreeApply, LeagueInfoCallback);
    }

    public void LeagueInfoCallback(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        Alliance_data_response response = (Alliance_data_response)message;
        if (response != null && response.Status == Game_common_status.Success)
        {
            // Replaces the whole MyLeagueAllData object, so applicants and members both come from
            // this response.
            LeagueModel.MyLeagueAllData = DataConvert.ConverLeagueData(response);
            RefreshContent();
            infoPanel.RefreshContent();
        }
    }

    public void OnShow()
    {
        Universal.UIAnimation.TransformExpansion.SetMaskEnable(Universal.UIAnimation.TransformExpansion.PlayUIAnimation(transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
        gameObject.SetActive(true);
        // Each show fetches fresh data; until the response arrives the rows are whatever was last
        // drawn.
        RequestAllianceInfo();
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }
}

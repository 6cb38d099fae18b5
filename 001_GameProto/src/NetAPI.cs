/*
 * Turns each raw server reply into a protobuf message chosen by its command id, flags whether it
 * succeeded and decides whether the failure is serious enough to drop the connection. Init hooks
 * OnReceiveData into NetMgr's receive path and registers push handlers, including the purchase
 * reward handler kept here. OnReceiveData shares state through msgData.isSucceed, a local
 * replyStatus and the rank exemption flag, and one check after the switch reads all three. Results
 * leave the class three ways: the returned message, the two static events, and ErrorText plus
 * LoginUIModel.StatusWhenDisconnected when a connection is closed.
 */
using GameProto;
using Google.Protobuf;
using System;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Server Inerface Data.
/// </summary>
public static class NetAPI
{
    /// <summary>
    /// The error text when the network report error.
    /// </summary>
    public static string ErrorText;

    /// <summary>
    /// This event is triggered when receive Event_GetServerTime.
    /// </summary>
    public static event Action<string> Event_GetServerTime;

    /// <summary>
    /// This event is triggered when a purchase status is received.
    /// </summary>
    public static event Action<int, Game_common_status> Event_PurchaseStatus;

    /// <summary>
    /// Holds Application.persistentDataPath as read by Init. The catch block in OnReceiveData uses
    /// it to dump payloads that fail to parse. That handler queues its UI work onto the main
    /// thread, so it reads this cached copy instead of calling Unity's Application API from the
    /// receive path.
    /// </summary>
    public static string persistentDataPath;

    /// <summary>
    /// Init this.
    /// </summary>
    public static void Init()
    {
        // The += appends a handler, so calling Init a second time would subscribe OnReceiveData
        // twice.
        NetMgr.OnReceiveData += OnReceiveData;
        // The chat and purchase reward push ids registered here also have parse cases in
        // OnReceiveData that produce Chat_event and Server_send_purchase_rewared messages.
        RegisterServerPushMessage();
        persistentDataPath = Application.persistentDataPath;
    }

    /// <summary>
    /// Register the server push message.
    /// </summary>
    private static void RegisterServerPushMessage()
    {
        //world chat
        NetMgr.RegisterServerPushMessage((int)Msg_ID.MsgIdSendWorldChatEvent, ChatUIModel.RequestWorldChatMsgFromSql);
        //alliance chat
        NetMgr.RegisterServerPushMessage((int)Msg_ID.MsgIdSendGuildChatEvent, ChatUIModel.RequestAllianceChatMsgFromSql);
        //purchase reward push message
        NetMgr.RegisterServerPushMessage((int)Msg_ID.MsgIdSendPurchaseRewardPush, CallBack_PurchaseReward);
        //League Id
        NetMgr.RegisterServerPushMessage((int)Msg_ID.MsgIdLeagueIdResponse, LeagueModel.ServerPush_LeagueID);
    }

    /// <summary>
    ///  callback when receive SendPurchseRewardPush
    /// </summary>
    private static void CallBack_PurchaseReward(int msgID, IMessage response, bool isSucceed)
    {
        // The direct cast requires the pushed message to be a Server_send_purchase_rewared, which
        // is the type OnReceiveData parses for MsgIdSendPurchaseRewardPush.
        Server_send_purchase_rewared msg = (Server_send_purchase_rewared)response;
        if (msg.Status == Game_common_status.Success)
        {
            // Only the success path calls HideLinkServer; a failed status goes straight to the
            // listener notification in the else branch.
            GlobalVariable.HideLinkServer();

            // An ActivityId of zero marks a plain store product looked up by PrudoctId. Any other
            // value routes the reward to ActivityTaskUIModel instead, with no revenue event.
            if (msg.ActivityId == 0U)
            {
                // The product id arrives as an unsigned field and is cast to int to index the
                // purchase table. The table row's priceUS becomes the USD revenue of the Adjust
                // event sent next.
                PurchaseData data = TableDataMgr.GetSinglePurchaseData((int)msg.PrudoctId);
                var activePurseItemEvent = new com.adjust.sdk.AdjustEvent("ADJUST_EVENT_TOKEN");
                activePurseItemEvent.setRevenue(data.priceUS, "USD");
                com.adjust.sdk.Adjust.trackEvent(activePurseItemEvent);
                // Types 1 to 3 are granted through ShopUIModel.BuyPaidGoods. Type 4 only notifies
                // Event_PurchaseStatus subscribers with Success. Any other type is tracked for
                // revenue and then ignored.
                switch (data.type)
                {
                    case 1://宝石礼包
                    case 2://技能书
                    case 3://市场物品
                        ShopUIModel.BuyPaidGoods((int)msg.PrudoctId);
                        break;
                    case 4://SPC体力
                        // Raising an event that has no subscribers would throw a
                        // NullReferenceException, so each raise is guarded by a null check.
                        if (Event_PurchaseStatus != null)
                        {
                            Event_PurchaseStatus((int)msg.PrudoctId, Game_common_status.Success);
                        }
                        break;
                }
            }
            else
            {
                ActivityTaskUIModel.ActivityRechargeSuccess((int)msg.ActivityId);
            }
        }
        else
        {
            //根据ProductID修改GEMShopUI界面上相应的礼包按钮显示状态
            if (Event_PurchaseStatus != null)
            {
                // On failure, subscribers receive the product id with Failed, and no table lookup
                // or revenue tracking happens.
                Event_PurchaseStatus((int)msg.PrudoctId, Game_common_status.Failed);
            }
        }
    }

    /// <summary>
    /// One data receive.
    /// </summary>
    /// <param name="msgData">The message data that receive.</param>
    static IMessage OnReceiveData(MsgData msgData)
    {
        //return data
        IMessage response = null;

        // The command id selects the parser. The raw bytes are kept outside the try so that the
        // catch block can write them to disk.
        int cmd = msgData.cmd;
        byte[] data = msgData.data;
        // Only the rank case sets this to false. That exempts a RankEmpty reply from the
        // disconnect check at the end.
        bool s_back = true; //For resolve server bug.
        // Nil means that no status was recorded. Cases that leave it Nil can never close the
        // connection, whatever isSucceed ends up as.
        Game_common_status replyStatus = Game_common_status.Nil;

        try
        {
            // Most cases parse the payload, copy its Status into replyStatus and set isSucceed.
            // Where isSucceed is forced true, as in the alliance cases below, a failing status
            // never disconnects, and callers must read Status on the returned message. For
            // example, a Join_alliance_response with Status Failed gives replyStatus Failed and
            // isSucceed true, so the final check is false.
            switch (cmd)
            {
                // The cases from here through MsgIdGuildDonationResponse all set isSucceed to true
                // whatever the parsed Status holds.
                case (int)Msg_ID.MsgIdGetGemInfoTotalResponse:
                    Response_cost_diamond_total costDiamondTotal = Response_cost_diamond_total.Parser.ParseFrom(data);
                    replyStatus = costDiamondTotal.Status;
                    msgData.isSucceed = true;
                    response = costDiamondTotal;
                    break;
                case (int)Msg_ID.MsgIdJoinAllianceResponse:
                    Join_alliance_response join = Join_alliance_response.Parser.ParseFrom(data);
                    replyStatus = join.Status;
                    msgData.isSucceed = true;
                    response = join;
                    break;

                case (int)Msg_ID.MsgIdRecommendAllianceResponse:
                    Recommend_alliance_response rAlliance = Recommend_alliance_response.Parser.ParseFrom(data);
                    replyStatus = rAlliance.Status;
                    msgData.isSucceed = true;
                    response = rAlliance;
                    break;

                case (int)Msg_ID.MsgIdSearchAllianceResponse:
                    Search_alliance_response sAlliance = Search_alliance_response.Parser.ParseFrom(data);
                    replyStatus = sAlliance.Status;
                    msgData.isSucceed = true;
                    response = sAlliance;
                    break;

                case (int)Msg_ID.MsgIdCreateAllianceResponse:
                    Create_alliance_response create = Create_alliance_response.Parser.ParseFrom(data);
                    replyStatus = create.Status;
                    msgData.isSucceed = true;
                    response = create;
                    break;

                case (int)Msg_ID.MsgIdGetAllianceDataResponse:
                    Alliance_data_response getData = Alliance_data_response.Parser.ParseFrom(data);
                    replyStatus = getData.Status;
                    msgData.isSucceed = true;
                    response = getData;
                    break;

                case (int)Msg_ID.MsgIdUpdateAllianceDataResponse:
                    Alliance_update_response update = Alliance_update_response.Parser.ParseFrom(data);
                    replyStatus = update.Status;
                    msgData.isSucceed = true;
                    response = update;
                    break;

                case (int)Msg_ID.MsgIdAgreeApplyResponse:
                    Alliance_agree_apply_response agreeApply = Alliance_agree_apply_response.Parser.ParseFrom(data);
                    replyStatus = agreeApply.Status;
                    msgData.isSucceed = true;
                    response = agreeApply;
                    break;

                case (int)Msg_ID.MsgIdDeleteApplyResponse:
                    Alliance_delete_apply_response deleteApply = Alliance_delete_apply_response.Parser.ParseFrom(data);
                    replyStatus = deleteApply.Status;
                    msgData.isSucceed = true;
                    response = deleteApply;
                    break;

                case (int)Msg_ID.MsgIdAppointLeaderResponse:
                    Alliance_appoint_leader_response appointLeader = Alliance_appoint_leader_response.Parser.ParseFrom(data);
                    replyStatus = appointLeader.Status;
                    msgData.isSucceed = true;
                    response = appointLeader;
                    break;

                case (int)Msg_ID.MsgIdKickoutUserResponse:
                    Alliance_kickout_user_response kickout = Alliance_kickout_user_response.Parser.ParseFrom(data);
                    replyStatus = kickout.Status;
                    msgData.isSucceed = true;
                    response = kickout;
                    break;

                case (int)Msg_ID.MsgIdGuildDonationResponse:
                    Alliance_donate_response donate = Alliance_donate_response.Parser.ParseFrom(data);
                    replyStatus = donate.Status;
                    msgData.isSucceed = true;
                    response = donate;
                    break;

                // Success is taken only from Success, but replyStatus stays Nil, so a failed broadcast
                // is returned without closing the connection.
                case (int)Game_common_command.CmdUserJoinGuildBroadcast:
                    Alliance_id_response removeAllianceMember = Alliance_id_response.Parser.ParseFrom(data);
                    if (removeAllianceMember.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = removeAllianceMember;
                    break;

                // The reply starts as succeeded, and each non-success entry clears the flag and
                // overwrites replyStatus, so the last failing entry wins. A list of Success,
                // Failed, IdError gives isSucceed false and replyStatus IdError, which closes the
                // connection. An empty list stays Success.
                case (int)Msg_ID.MsgIDBatchGetMail:
                    Game_common_response_list batchReceivedMail = Game_common_response_list.Parser.ParseFrom(data);
                    msgData.isSucceed = true;
                    replyStatus = Game_common_status.Success;
                    foreach (var item in batchReceivedMail.StatusList)
                    {
                        if (item != Game_common_status.Success)
                        {
                            msgData.isSucceed = false;
                            replyStatus = item;
                        }
                    }

                    response = batchReceivedMail;
                    break;

                // Nothing is parsed for this command, so the caller receives null, and isSucceed
                // is left as it was.
                case (int)Msg_ID.MsgIdSkillResponse:
                    break;

                // The payload is parsed without any status handling. isSucceed keeps whatever
                // value it already had and replyStatus stays Nil.
                case (int)Msg_ID.MsgIdAutoRaidReportResponse:
                    response = Plunder_data.Parser.ParseFrom(data);
                    break;

                //login response
                case NetAPIDef.eSTC_LOGIN_LOGIN:
                case NetAPIDef.eSTC_LOGIN_CHECK:
                case NetAPIDef.eSTC_LOGIN_BIND:
                case NetAPIDef.eSTC_LOGIN_UPDATE_MAIL:
                case NetAPIDef.eSTC_LOGIN_GUEST_REGISTER:
                    // All five login commands share one message type and are flagged as succeeded
                    // without reading any status. Login errors therefore reach the caller only
                    // through the returned Login_response.
                    response = Login_response.Parser.ParseFrom(data);
                    msgData.isSucceed = true;
                    break;

                case (int)Msg_ID.MsgIdGetFriendsListResponse:
                    Friend_list_response friends = Friend_list_response.Parser.ParseFrom(data);
                    // Only Success sets the flag. Any other status leaves isSucceed as it was with
                    // replyStatus recorded, so the connection closes unless the flag was already
                    // true.
                    replyStatus = friends.Status;
                    if (friends.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = friends;
                    break;

                case (int)Msg_ID.MsgIdActFriendsResponse:
                    Act_friend_response actFriendsResponse = Act_friend_response.Parser.ParseFrom(data);
                    replyStatus = actFriendsResponse.Status;
                    // Success here means anything except IdError and Failed. Any other non-success
                    // status counts as succeeded and cannot disconnect, although replyStatus holds
                    // it.
                    if (actFriendsResponse.Status != Game_common_status.IdError && actFriendsResponse.Status != Game_common_status.Failed)
                    {
                        msgData.isSucceed = true;
                    }
                    response = actFriendsResponse;
                    break;

                case (int)Msg_ID.MsgIdActPoResponse:
                    Friend_ap_response actPoint = Friend_ap_response.Parser.ParseFrom(data);
                    replyStatus = actPoint.Status;
                    // Uses the same rule as the friend action reply: only IdError and Failed are
                    // treated as failures.
                    if (actPoint.Status != Game_common_status.IdError && actPoint.Status != Game_common_status.Failed)
                    {
                        msgData.isSucceed = true;
                    }
                    response = actPoint;
                    break;

                case (int)Msg_ID.MsgIdFindFriendWithIdResponse:
                    Find_friend_response findFriend = Find_friend_response.Parser.ParseFrom(data);
                    replyStatus = findFriend.Status;
                    if (findFriend.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = findFriend;
                    break;

                case (int)Msg_ID.MsgIdPurchaseResponse:
                    Purchase_response purchase = Purchase_response.Parser.ParseFrom(data);
                    replyStatus = purchase.Status;
                    if (purchase.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = purchase;
                    break;

                // The mail push and the mail update reply both parse as Login_data, and neither
                // touches isSucceed or replyStatus.
                case (int)Msg_ID.MsgIdMailPushUpdate:
                    response = Login_data.Parser.ParseFrom(data);
                    break;

                case (int)Msg_ID.MsgIdMailUpdateResponse:
                    response = Login_data.Parser.ParseFrom(data);
                    break;

                case (int)Msg_ID.MsgIdAutoRaidReportResponseWithStageID:
                    response = Plunder_response.Parser.ParseFrom(data);
                    break;
                case (int)Msg_ID.MsgIdSendPurchaseRewardPush:
                    // Flagged as succeeded unconditionally. Failure is handled by
                    // CallBack_PurchaseReward from the message's own Status field.
                    Server_send_purchase_rewared response_P = Server_send_purchase_rewared.Parser.ParseFrom(data);
                    msgData.isSucceed = true;
                    response = response_P;
                    break;
                // Both chat events are parsed without status handling. Their push ids are
                // registered with chat handlers in RegisterServerPushMessage.
                case (int)Msg_ID.MsgIdSendWorldChatEvent:
                    //word chat msg
                    response = Chat_event.Parser.ParseFrom(data);
                    break;

                case (int)Msg_ID.MsgIdSendGuildChatEvent:
                    //ally chat msg
                    response = Chat_event.Parser.ParseFrom(data);
                    break;

                case (int)Msg_ID.MsgIdCheckVersion:
                    Get_more_info_response checkVersion = Get_more_info_response.Parser.ParseFrom(data);
                    replyStatus = checkVersion.Status;
                    // The version check status is recorded but the flag is forced true, so a bad
                    // status is reported only through the returned message.
                    msgData.isSucceed = true;
                    response = checkVersion;
                    break;

                case NetAPIDef.eSTC_ALLIANCE_APPLY:
                case NetAPIDef.eSTC_ALLIANCE_QUIT:
                    // Alliance apply and quit share Game_common_response and, like the other
                    // alliance replies, are always flagged as succeeded.
                    Game_common_response commonRes = Game_common_response.Parser.ParseFrom(data);
                    replyStatus = commonRes.Status;
                    msgData.isSucceed = true;
                    response = commonRes;
                    break;

                case NetAPIDef.eSTC_GAMESER_MODIFY_BASE_INFO:
                case NetAPIDef.eSTC_GAMESER_UPDATE_ARMY_INFO:
                case NetAPIDef.eSTC_GAMESER_UPDATE_SIGN:
                case NetAPIDef.eSTC_GAMESER_ENTER_LEVEL:
                case NetAPIDef.eSTC_GAMESER_FINISH_LEVEL:
                case NetAPIDef.eSTC_GAMESER_LEVEL_ADD_DATA:
                case NetAPIDef.eSTC_GAMESER_REPORT_LEVEL_ACTION:
                case NetAPIDef.eSTC_GAMESER_UPDATE_OBJECT:
                case NetAPIDef.eSTC_GAMESER_UPDATE_FLOATING:
                case NetAPIDef.eSTC_GAMESER_UPDATE_MONSTER:
                case NetAPIDef.eSTC_GAMESER_RENAME_MONSTER_NAME:
                case NetAPIDef.eSTC_GAMESER_MONSTER_COLLECT:
                case NetAPIDef.eSTC_GAMESER_MONSTER_BUILT:
                case NetAPIDef.eSTC_GAMESER_MONSTER_ENTER_HOME:
                case NetAPIDef.eSTC_GAMESER_MONSTER_EXIT_HOME:
                case NetAPIDef.eSTC_GAMESER_GET_DAILY_BOX:
                case NetAPIDef.eSTC_GAMESER_ACT_TREASURE_BOX:
                case NetAPIDef.eSTC_GAMESER_MONSTER_LAY_DOWN:
                case NetAPIDef.eSTC_GAMESER_DEL_DARK_COORD:
                case NetAPIDef.eSTC_GAMESER_UNLOCK_FOGGY:
                case NetAPIDef.eSTC_GAMESER_UPDATE_TERRAIN_STATE:
                case NetAPIDef.eSTC_GAMESER_AVATAR_EVENT:
                case NetAPIDef.eSTC_GAMESER_ACT_AP:
                case NetAPIDef.eSTC_GAMESER_UPDATE_MATERIAL:
                case NetAPIDef.eSTC_GAMESER_CREATE_NEW_TASK:
                case NetAPIDef.eSTC_GAMESER_UPDATE_TASK:
                case NetAPIDef.eSTC_GAMESER_FINISH_TASK:
                case NetAPIDef.eSTC_GAMESER_OBJECT_MERGE:
                case NetAPIDef.eSTC_GAMESER_GET_VIP_REWARD:
                case NetAPIDef.eSTC_GAMESER_UPDATE_VIP_SHOP:
                case NetAPIDef.eSTC_GAMESER_BUY_VIP_SHOP:
                case NetAPIDef.eSTC_GAMESER_SAVE_TUTORIAL:
                case NetAPIDef.eSTC_GAMESER_FREE_PLUNDER:
                case NetAPIDef.eSTC_GAMESER_RESET_PLUNDER_SHOW:
                case NetAPIDef.eSTC_ALLIANCE_CHAT_EVENT:
                case NetAPIDef.eSTC_MESSAGE_WORLD_CHAT_EVENT:
                case NetAPIDef.eSTC_MESSAGE_STATUS_READ:
                case NetAPIDef.eSTC_MESSAGE_STATUS_NOT_RECEIVED:
                case NetAPIDef.eSTC_MESSAGE_DELETE_MAIL:
                case NetAPIDef.eSTC_MESSAGE_DELETE_ALL:
                    // This large group shares Game_common_response and is the main path to a
                    // disconnect. For example, Status Failed sets replyStatus to Failed and leaves
                    // isSucceed unset here. Unless the flag was already true, the check after the
                    // switch then closes the connection with ErrorText "Failed".
                    Game_common_response commonStatusRes = Game_common_response.Parser.ParseFrom(data);
                    replyStatus = commonStatusRes.Status;
                    if (commonStatusRes.Status == Game_common_status.Success)
                        msgData.isSucceed = true;
                    response = commonStatusRes;
                    break;

                case NetAPIDef.eSTC_MESSAGE_RECEIVED_MAIL:
                    Received_mail_response receivedMail = Received_mail_response.Parser.ParseFrom(data);
                    // This case leaves replyStatus as Nil, so a failed receive is reported only through
                    // isSucceed and never closes the connection.
                    if (receivedMail.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = receivedMail;
                    break;

                case NetAPIDef.eSTC_MESSAGE_RECEIVED_ALL:
                    // Uses the same rule as the single mail receive: success comes only from
                    // Success, and replyStatus stays Nil.
                    Received_all_mail_response receivedAllMail = Received_all_mail_response.Parser.ParseFrom(data);
                    if (receivedAllMail.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = receivedAllMail;
                    break;

                case (int)Msg_ID.MsgIDMailListResponse:
                    // The mail list and notice replies also leave replyStatus Nil, so their
                    // failures show only in isSucceed.
                    Get_mail_list_response mailsGetListRes = Get_mail_list_response.Parser.ParseFrom(data);
                    if (mailsGetListRes.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = mailsGetListRes;
                    break;

                case (int)Msg_ID.MsgIDNoticeDataResponse:
                    Notice_data_response gameNoticeRes = Notice_data_response.Parser.ParseFrom(data);
                    if (gameNoticeRes.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = gameNoticeRes;
                    break;

                case (int)Msg_ID.MsgIDGetIsShowActivityResponse:
                    Response_get_check_activity response_GetIsShowActivity = Response_get_check_activity.Parser.ParseFrom(data);
                    // These activity queries record their status, so a non-success reply closes
                    // the connection unless isSucceed was already true.
                    replyStatus = response_GetIsShowActivity.Status;
                    if (response_GetIsShowActivity.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = response_GetIsShowActivity;
                    break;

                case (int)Msg_ID.MsgIDCheckRewardResponse:
                    Response_check_reward response_GetCheckReward = Response_check_reward.Parser.ParseFrom(data);
                    replyStatus = response_GetCheckReward.Status;
                    if (response_GetCheckReward.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    response = response_GetCheckReward;
                    break;

                case (int)Msg_ID.MsgIDSynServerTimeResponse:
                    msgData.isSucceed = true;
                    if (Event_GetServerTime != null)
                    {
                        // The payload is plain text rather than protobuf and is decoded with
                        // Encoding.Default. Subscribers run inside the try, so an exception they
                        // throw is caught below and dumps this payload to disk. The caller then
                        // gets a null response.
                        Event_GetServerTime(Encoding.Default.GetString(data));
                    }
                    break;

                case (int)Msg_ID.MsgIdRankResponse:
                    Rank_response response_Get_rank = Rank_response.Parser.ParseFrom(data);
                    replyStatus = response_Get_rank.Status;
                    if (response_Get_rank.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    if (response_Get_rank.Status == Game_common_status.RankEmpty)//如果是Empty的话，表示往下翻超出当前界面数据，不需要在界面给出错误提示
                    {
                        // Clearing the flag means that a RankEmpty reply, which records a status
                        // and leaves isSucceed unset, returns its message without closing the
                        // connection.
                        s_back = false;
                    }
                    response = response_Get_rank;
                    break;

                case (int)Msg_ID.MsgIdGetPlunderRankResponse:
                    // Plunder rank replies are returned without any status or success handling.
                    Plunder_rank_response response_GetPlunderRank = Plunder_rank_response.Parser.ParseFrom(data);
                    response = response_GetPlunderRank;
                    break;
                case (int)Msg_ID.MsgIdAllActivityResponse:
                    Get_all_activity_data_response response_GetAllActivity = Get_all_activity_data_response.Parser.ParseFrom(data);
                    if (response_GetAllActivity.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    else
                    {
                        // The explicit false overrides any earlier flag, but with replyStatus left Nil
                        // the failure does not disconnect.
                        msgData.isSucceed = false;
                    }
                    response = response_GetAllActivity;
                    break;

                case NetAPIDef.eSTC_UPDATE_ACTIVITY_INFO:
                case NetAPIDef.eSTC_GET_ACTIVITY_REWARD:
                    Act_activity_data_response response_GetActivityData = Act_activity_data_response.Parser.ParseFrom(data);
                    // Success comes from the Type field rather than a Status field, and any other
                    // type sets the flag false. Because replyStatus stays Nil, a failed activity
                    // reward never disconnects.
                    if (response_GetActivityData.Type == ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseSuccess)
                    {
                        msgData.isSucceed = true;
                    }
                    else
                    {
                        msgData.isSucceed = false;
                    }
                    response = response_GetActivityData;
                    break;

                case (int)Msg_ID.MsgIdGetActivityDataResponse:
                    Get_single_activity_data_response response_GetSingleActivityData = Get_single_activity_data_response.Parser.ParseFrom(data);
                    // As with the other activity replies, failure sets the flag false explicitly,
                    // but the replyStatus left Nil keeps the connection open.
                    if (response_GetSingleActivityData.Status == Game_common_status.Success)
                    {
                        msgData.isSucceed = true;
                    }
                    else
                    {
                        msgData.isSucceed = false;
                    }
                    response = response_GetSingleActivityData;
                    break;

                case NetAPIDef.sSTC_GAMESER_LINK_ERROR:
                case NetAPIDef.eSTC_ACCESS_SEND_LOGIN_ERROR:
                    // These commands only record AccountAlreadyInGame as the disconnect reason.
                    // They return null and close nothing here.
                    LoginUIModel.StatusWhenDisconnected = DisconnectStatus.AccountAlreadyInGame;
                    break;

                case (int)Msg_ID.MsgIdResSignError:
                    // The sign error is recorded only during normal play. A reason recorded
                    // earlier, such as AccountAlreadyInGame, is kept.
                    if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.NormalPlayGaming)
                    {
                        LoginUIModel.StatusWhenDisconnected = DisconnectStatus.ErrorFlow;
                    }
                    break;

                default:
                    // The error window is UI work, so it is queued to the main thread. The command
                    // is shown in base 16, so 4097 prints as 1001. The caller gets null and no
                    // disconnect follows.
                    ThreadUtil.QueueActionToMainThread(() =>
                    {
                        NetErrorUICtrl ui = (NetErrorUICtrl)UIMgr.ShowUI(UIInfo.NetErrorUI);
                        ui.SetDetail(L10NMgr.GetText(30700001),
                        L10NMgr.GetText(30700002) + '\n' + L10NMgr.GetText(30700003)
                        + '\n' + "Unknow CMD:" + Convert.ToString(cmd, 16), null);
                    });
                    break;
            }
        }
        catch (Exception)
        {
            // Any exception inside the switch, including a parse failure or a throwing event
            // subscriber, is swallowed, and the raw bytes are saved for inspection. User id 12,
            // flow 7 and cmd 500 give a name starting 12_7_1F4_ followed by the local timestamp.
            // The response keeps whatever was assigned before the throw.
            string fileName = string.Format("{0}_{1}_{2:X}_{3}", PlayerModel.Data.UserID, msgData.flow, msgData.cmd, DateTime.Now.ToString("yyyyMMddhhssmm"));
            string filePath = Path.Combine(persistentDataPath, fileName);
            File.WriteAllBytes(filePath, data);
        }

        // A connection is closed only when a status was recorded, the reply was not flagged as
        // succeeded and the rank-empty exemption did not apply. Cases that never set replyStatus, such
        // as the mail receive replies, the activity replies and the login replies, cannot trigger
        // it even when they fail.
        if (replyStatus != Game_common_status.Nil && !msgData.isSucceed && s_back == true)
        {
            // The enum name, such as Failed, becomes the shown error text. Rollback replaces any
            // disconnect reason set earlier in this call. Both are in place before CloseConnect
            // runs.
            ErrorText = replyStatus.ToString();
            LoginUIModel.StatusWhenDisconnected = DisconnectStatus.Rollback;
            NetMgr.CloseConnect("服务端回复逻辑错误");
        }

        // The result is the parsed message, or null for commands without a parser, for unknown
        // commands and for parses that threw.
        return response;
    }
}

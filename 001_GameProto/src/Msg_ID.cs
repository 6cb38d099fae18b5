/// <summary>
/// The ids NetAPI.OnReceiveData switches on, named after the replies and pushes it parses. Each
/// member is the NetAPIDef reply whose message that case parses.
/// </summary>
public enum Msg_ID
{
    MsgIdGetGemInfoTotalResponse = NetAPIDef.eSTC_GAMESER_COST_DIAMOND_TOTAL,
    MsgIdJoinAllianceResponse = NetAPIDef.eSTC_ALLIANCE_JOIN,
    MsgIdRecommendAllianceResponse = NetAPIDef.eSTC_ALLIANCE_RECOMMEND,
    MsgIdSearchAllianceResponse = NetAPIDef.eSTC_ALLIANCE_SEARCH,
    MsgIdCreateAllianceResponse = NetAPIDef.eSTC_ALLIANCE_CREATE,
    MsgIdGetAllianceDataResponse = NetAPIDef.eSTC_ALLIANCE_GET_DATA,
    MsgIdUpdateAllianceDataResponse = NetAPIDef.eSTC_ALLIANCE_UPDATE,
    MsgIdAgreeApplyResponse = NetAPIDef.eSTC_ALLIANCE_AGREE_APPLY,
    MsgIdDeleteApplyResponse = NetAPIDef.eSTC_ALLIANCE_DELETE_APPLY,
    MsgIdAppointLeaderResponse = NetAPIDef.eSTC_ALLIANCE_APPOINT_LEADER,
    MsgIdKickoutUserResponse = NetAPIDef.eSTC_ALLIANCE_KICKOUT,
    MsgIdGuildDonationResponse = NetAPIDef.eSTC_ALLIANCE_DONATE,
    /// <summary>
    /// The shop reply: Shop_event acts on a list of items, Game_common_response_list answers one
    /// status each.
    /// </summary>
    MsgIDBatchGetMail = NetAPIDef.eSTC_GAMESER_ACT_SHOP,
    /// <summary>
    /// The one reply with no payload that no other case takes.
    /// </summary>
    MsgIdSkillResponse = NetAPIDef.eSTC_ACCESS_FIRST_TEST,
    /// <summary>
    /// Plunder_data carries the shield end time that buying protection changes.
    /// </summary>
    MsgIdAutoRaidReportResponse = NetAPIDef.eSTC_GAMESER_BUY_PROTECT_TIME,
    MsgIdAutoRaidReportResponseWithStageID = NetAPIDef.eSTC_PLUNDER_EVENT,
    MsgIdGetFriendsListResponse = NetAPIDef.eSTC_FRIEND_GET_FRIEND_LIST,
    MsgIdActFriendsResponse = NetAPIDef.eSTC_FRIEND_ACT_FRIEND,
    MsgIdActPoResponse = NetAPIDef.eSTC_FRIEND_ACT_AP,
    MsgIdFindFriendWithIdResponse = NetAPIDef.eSTC_FRIEND_FIND_FIRNED,
    MsgIdPurchaseResponse = NetAPIDef.eSTC_GAMESER_ACT_PURCHASE,
    /// <summary>
    /// Login_data for the VIP request (VIPModel sends eCTS_GAMESER_GET_SAVE_INDEX).
    /// </summary>
    MsgIdMailPushUpdate = NetAPIDef.eSTC_GAMESER_GET_SAVE_INDEX,
    /// <summary>
    /// Login_data for the game data request (LoadGameDataMgr sends eCTS_GAMESER_GET_GAME_INFO).
    /// </summary>
    MsgIdMailUpdateResponse = NetAPIDef.eSTC_GAMESER_GET_GAME_INFO,
    MsgIdSendPurchaseRewardPush = NetAPIDef.eSTC_GAMESER_NOTIFY_PURCHASE,
    MsgIdSendWorldChatEvent = NetAPIDef.eSTC_MESSAGE_WORLD_CHAT_MSG,
    MsgIdSendGuildChatEvent = NetAPIDef.eSTC_ALLIANCE_CHAT_MSG,
    /// <summary>
    /// Get_more_info_response, the reply to eCTS_FRIEND_GET_USER_MORE_INFO.
    /// </summary>
    MsgIdCheckVersion = NetAPIDef.eSTC_FRIEND_GET_USER_MORE_INFO,
    MsgIDMailListResponse = NetAPIDef.eSTC_MESSAGE_GET_MAIL_LIST,
    MsgIDNoticeDataResponse = NetAPIDef.eSTC_MESSAGE_NOTICE_DATA_EVENT,
    MsgIDGetIsShowActivityResponse = NetAPIDef.eSTC_GET_SIGNIN_DATA,
    MsgIDCheckRewardResponse = NetAPIDef.eSTC_ACT_SIGNIN_DATA,
    MsgIDSynServerTimeResponse = NetAPIDef.eSTC_ACCESS_GET_TIME,
    MsgIdRankResponse = NetAPIDef.eSTC_RANK_REQUEST_RANK_EVENT,
    MsgIdGetPlunderRankResponse = NetAPIDef.eSTC_PLUNDER_RANK_EVENT,
    MsgIdAllActivityResponse = NetAPIDef.eSTC_GET_ACTIVITY_INFO,
    MsgIdGetActivityDataResponse = NetAPIDef.eSTC_GET_SINGLE_ACTIVITY,
    /// <summary>
    /// The server's notice that a message came with the wrong flow.
    /// </summary>
    MsgIdResSignError = NetAPIDef.eSTC_ERROR_FLOW,
    /// <summary>
    /// Alliance_id_response, pushed when the player's alliance changes.
    /// </summary>
    MsgIdLeagueIdResponse = NetAPIDef.eSTC_GAMESER_UPDATE_ALLIANCE_ID,
}

/*
 * Holds the integer message IDs that the client and server use to tag each network message, as
 * compile-time constants on one class. Most features get a pair: an eCTS value and an eSTC value
 * one higher, so 16385 for the login request pairs with 16386. A few eSTC values have no eCTS
 * partner, such as the error notice, the purchase notice and the chat message notices. Values are
 * grouped into blocks 0x1000 wide, as the `17 * 0x1000 + 1` expressions show, but the class lists
 * them by feature, not by number.
 */
using Google.Protobuf;
using System;

/// <summary>
/// Because every member is a const, C# copies each value into any assembly that uses it when that
/// assembly is compiled. Changing a number here has no effect on those callers until they are
/// rebuilt. Also, a switch that uses two equal constants here as case labels will not compile.
/// </summary>
public class NetAPIDef
{

    //联络器协议
    public const Int32 eCTS_ACCESS_FIRST_TEST = 3;
    /// <summary>
    /// This shows the usual pairing rule: the reply ID is the request ID plus one, 3 to 4.
    /// </summary>
    public const Int32 eSTC_ACCESS_FIRST_TEST = 4;
    /// <summary>
    /// 4097 is 0x1001, the first value in the 0x1000 block, which also holds the get-time pair
    /// 4099/4100 and the login error value 4102.
    /// </summary>
    public const Int32 eCTS_ACCESS_HEART_PACKET = 4097;
    public const Int32 eSTC_ACCESS_HEART_PACKET = 4098;
    //通用错误提示
    public const Int32 eSTC_ERROR_FLOW = 16384;
    //登录协议
    public const Int32 eCTS_LOGIN_LOGIN = 16385;
    /// <summary>
    /// The login pairs run 16385 to 16394, which is 0x4001 to 0x400A. The general error notice just
    /// above is 16384 (0x4000), the base of the same block, and has no request partner.
    /// </summary>
    public const Int32 eSTC_LOGIN_LOGIN = 16386;
    public const Int32 eCTS_LOGIN_CHECK = 16387;
    public const Int32 eSTC_LOGIN_CHECK = 16388;
    public const Int32 eCTS_LOGIN_BIND = 16389;
    public const Int32 eSTC_LOGIN_BIND = 16390;
    public const Int32 eCTS_LOGIN_UPDATE_MAIL = 16391;
    public const Int32 eSTC_LOGIN_UPDATE_MAIL = 16392;
    public const Int32 eCTS_LOGIN_GUEST_REGISTER = 16393;
    public const Int32 eSTC_LOGIN_GUEST_REGISTER = 16394;
    //更新资源量
    public const Int32 eCTS_GAMESER_UPDATE_MATERIAL = 12883;
    public const Int32 eSTC_GAMESER_UPDATE_MATERIAL = 12884;
    //通知内购以及订阅物品列表
    public const Int32 eSTC_GAMESER_NOTIFY_PURCHASE = 13312;
    //社交协议
    public const Int32 eCTS_FRIEND_ACT_FRIEND = 24577;
    /// <summary>
    /// The social block starts at 24577 (0x6001), and the player-detail pair 24585/24586 later in
    /// the class continues it. The FIRNED spelling is part of the constant name, so callers must
    /// use it exactly as written.
    /// </summary>
    public const Int32 eSTC_FRIEND_ACT_FRIEND = 24578;
    public const Int32 eCTS_FRIEND_GET_FRIEND_LIST = 24579;
    public const Int32 eSTC_FRIEND_GET_FRIEND_LIST = 24580;
    public const Int32 eCTS_FRIEND_ACT_AP = 24581;
    public const Int32 eSTC_FRIEND_ACT_AP = 24582;
    public const Int32 eCTS_FRIEND_FIND_FIRNED = 24583;
    public const Int32 eSTC_FRIEND_FIND_FIRNED = 24584;
    //商店购买
    public const Int32 eCTS_GAMESER_ACT_PURCHASE = 12855;
    public const Int32 eSTC_GAMESER_ACT_PURCHASE = 12856;
    //AP商店数据
    public const Int32 eCTS_GAMESER_ACT_AP = 12881;
    public const Int32 eSTC_GAMESER_ACT_AP = 12882;
    //签到
    public const Int32 eCTS_GAMESER_UPDATE_SIGN = 12803;
    public const Int32 eSTC_GAMESER_UPDATE_SIGN = 12804;
    //小怪物操作
    public const Int32 eCTS_GAMESER_AVATAR_EVENT = 12869;
    public const Int32 eSTC_GAMESER_AVATAR_EVENT = 12870;
    //赚取CC--新增任务
    public const Int32 eCTS_GAMESER_CREATE_NEW_TASK = 13057;
    public const Int32 eSTC_GAMESER_CREATE_NEW_TASK = 13058;
    //赚取CC--更新任务
    public const Int32 eCTS_GAMESER_UPDATE_TASK = 13059;
    public const Int32 eSTC_GAMESER_UPDATE_TASK = 13060;
    //赚取CC--完成任务
    public const Int32 eCTS_GAMESER_FINISH_TASK = 13061;
    public const Int32 eSTC_GAMESER_FINISH_TASK = 13062;
    //Monster分发（一条通知报文）
    public const Int32 eCTS_GAMESER_MONSTER_BUILT = 12827;
    public const Int32 eSTC_GAMESER_MONSTER_BUILT = 12828;
    //Monster入住（一条通知报文）
    public const Int32 eCTS_GAMESER_MONSTER_ENTER_HOME = 12829;
    public const Int32 eSTC_GAMESER_MONSTER_ENTER_HOME = 12830;
    //Monster离开房屋（一条通知报文）
    public const Int32 eCTS_GAMESER_MONSTER_EXIT_HOME = 12831;
    public const Int32 eSTC_GAMESER_MONSTER_EXIT_HOME = 12832;
    //签到数据
    public const Int32 eCTS_GET_SIGNIN_DATA = 65537;
    /// <summary>
    /// 65537 is 0x10001, which does not fit in 16 bits. A 16-bit field holding these IDs would
    /// truncate it to 1, so the 32-bit Int32 type is required.
    /// </summary>
    public const Int32 eSTC_GET_SIGNIN_DATA = 65538;
    public const Int32 eCTS_ACT_SIGNIN_DATA = 65539;
    public const Int32 eSTC_ACT_SIGNIN_DATA = 65540;
    //游戏数据保存
    public const Int32 eCTS_GAMESER_GET_SAVE_INDEX = 12291;
    public const Int32 eSTC_GAMESER_GET_SAVE_INDEX = 12292;
    //游戏数据获取
    public const Int32 eCTS_GAMESER_GET_GAME_INFO = 12289;
    public const Int32 eSTC_GAMESER_GET_GAME_INFO = 12290;
    //更新基础属性
    public const Int32 eCTS_GAMESER_MODIFY_BASE_INFO = 12545;
    public const Int32 eSTC_GAMESER_MODIFY_BASE_INFO = 12546;
    //更新部队信息
    public const Int32 eCTS_GAMESER_UPDATE_ARMY_INFO = 12801;
    public const Int32 eSTC_GAMESER_UPDATE_ARMY_INFO = 12802;
    //PVP掠夺
    public const Int32 eCTS_PLUNDER_EVENT = 28673;
    public const Int32 eSTC_PLUNDER_EVENT = 28674;
    //免费掠夺
    public const Int32 eCTS_GAMESER_FREE_PLUNDER = 13123;
    public const Int32 eSTC_GAMESER_FREE_PLUNDER = 13124;
    //购买原始坐标保护时长
    public const Int32 eCTS_GAMESER_BUY_PROTECT_TIME = 12851;
    public const Int32 eSTC_GAMESER_BUY_PROTECT_TIME = 12852;
    //删除小黑屋
    public const Int32 eCTS_GAMESER_DEL_DARK_COORD = 12849;
    public const Int32 eSTC_GAMESER_DEL_DARK_COORD = 12850;
    //世界聊天
    public const Int32 eCTS_MESSAGE_WORLD_CHAT_EVENT = 0x8001;
    /// <summary>
    /// The world chat IDs are written in hex. 0x8001/0x8002 are the request and reply, and 0x8004
    /// (32772) is a separate message with no request partner.
    /// </summary>
    public const Int32 eSTC_MESSAGE_WORLD_CHAT_EVENT = 0x8002;
    public const Int32 eSTC_MESSAGE_WORLD_CHAT_MSG = 0x8004;
    //公会聊天
    public const Int32 eCTS_ALLIANCE_CHAT_EVENT = 0x5001;
    /// <summary>
    /// The alliance chat uses 0x5001 to 0x5004 (20481 to 20484). The alliance management pairs
    /// later in the class start at 20497 (0x5011), so both groups share the 0x5000 block without
    /// overlapping.
    /// </summary>
    public const Int32 eSTC_ALLIANCE_CHAT_EVENT = 0x5002;
    public const Int32 eSTC_ALLIANCE_CHAT_MSG = 0x5004;
    //玩家详细信息
    public const Int32 eCTS_FRIEND_GET_USER_MORE_INFO = 24585;
    public const Int32 eSTC_FRIEND_GET_USER_MORE_INFO = 24586;
    //获取每日宝箱
    public const Int32 eCTS_GAMESER_GET_DAILY_BOX = 12833;
    public const Int32 eSTC_GAMESER_GET_DAILY_BOX = 12834;
    //解锁迷雾
    public const Int32 eCTS_GAMESER_UNLOCK_FOGGY = 12865;
    public const Int32 eSTC_GAMESER_UNLOCK_FOGGY = 12866;
    //进出关卡
    public const Int32 eCTS_GAMESER_ENTER_LEVEL = 12805;
    public const Int32 eSTC_GAMESER_ENTER_LEVEL = 12806;
    public const Int32 eCTS_GAMESER_FINISH_LEVEL = 12807;
    public const Int32 eSTC_GAMESER_FINISH_LEVEL = 12808;
    //添加关卡资源
    public const Int32 eCTS_GAMESER_LEVEL_ADD_DATA = 12809;
    /// <summary>
    /// As the request value is 12809, this reply is 12810 under the plus-one rule.
    /// </summary>
    public const Int32 eSTC_GAMESER_LEVEL_ADD_DATA= 12810;
    //汇报关卡操作
    public const Int32 eCTS_GAMESER_REPORT_LEVEL_ACTION = 12811;
    public const Int32 eSTC_GAMESER_REPORT_LEVEL_ACTION = 12812;
    //更新地形状态
    public const Int32 eCTS_GAMESER_UPDATE_TERRAIN_STATE = 12867;
    //地形状态变化通知
    public const Int32 eSTC_GAMESER_UPDATE_TERRAIN_STATE = 12868;
    //房屋升级
    public const Int32 eCTS_GAMESER_UPDATE_OBJECT = 12817;
    public const Int32 eSTC_GAMESER_UPDATE_OBJECT = 12818;
    //房间升级--飘字变化
    public const Int32 eCTS_GAMESER_UPDATE_FLOATING = 12819;
    public const Int32 eSTC_GAMESER_UPDATE_FLOATING = 12820;
    //操作宝箱
    public const Int32 eCTS_GAMESER_ACT_TREASURE_BOX = 12835;
    public const Int32 eSTC_GAMESER_ACT_TREASURE_BOX = 12836;
    //联络器
    public const Int32 eCTS_ACCESS_GET_TIME = 4099;
    public const Int32 eSTC_ACCESS_GET_TIME = 4100;
    //商店数据
    public const Int32 eCTS_GAMESER_ACT_SHOP = 12853;
    public const Int32 eSTC_GAMESER_ACT_SHOP = 12854;
    //升级小怪物
    public const Int32 eCTS_GAMESER_UPDATE_MONSTER = 12821;
    public const Int32 eSTC_GAMESER_UPDATE_MONSTER = 12822;
    //重命名小怪物
    public const Int32 eCTS_GAMESER_RENAME_MONSTER_NAME = 12823;
    public const Int32 eSTC_GAMESER_RENAME_MONSTER_NAME = 12824;
    //小怪物收获
    public const Int32 eCTS_GAMESER_MONSTER_COLLECT = 12825;
    public const Int32 eSTC_GAMESER_MONSTER_COLLECT = 12826;
    //小怪物强行下班
    public const Int32 eCTS_GAMESER_MONSTER_LAY_DOWN = 12837;
    public const Int32 eSTC_GAMESER_MONSTER_LAY_DOWN = 12838;

    //申请入会
    public const Int32 eCTS_ALLIANCE_APPLY = 20497;
    public const Int32 eSTC_ALLIANCE_APPLY = 20498;
    //加入基地
    public const Int32 eCTS_ALLIANCE_JOIN = 20499;
    public const Int32 eSTC_ALLIANCE_JOIN = 20500;
    //推荐基地
    public const Int32 eCTS_ALLIANCE_RECOMMEND = 20501;
    public const Int32 eSTC_ALLIANCE_RECOMMEND = 20502;
    //基地搜索
    public const Int32 eCTS_ALLIANCE_SEARCH = 20503;
    public const Int32 eSTC_ALLIANCE_SEARCH = 20504;
    //创建基地
    public const Int32 eCTS_ALLIANCE_CREATE = 20505;
    public const Int32 eSTC_ALLIANCE_CREATE = 20506;
    //查看基地
    public const Int32 eCTS_ALLIANCE_GET_DATA = 20507;
    public const Int32 eSTC_ALLIANCE_GET_DATA = 20508;
    //修改入会宣言（参数类型）
    public const Int32 eCTS_ALLIANCE_UPDATE = 20509;
    public const Int32 eSTC_ALLIANCE_UPDATE = 20510;
    //通过入会申请(阵营延用之前的)
    public const Int32 eCTS_ALLIANCE_AGREE_APPLY = 20511;
    public const Int32 eSTC_ALLIANCE_AGREE_APPLY = 20512;
    //拒绝入会申请
    public const Int32 eCTS_ALLIANCE_DELETE_APPLY = 20513;
    public const Int32 eSTC_ALLIANCE_DELETE_APPLY = 20514;
    //委任职务
    public const Int32 eCTS_ALLIANCE_APPOINT_LEADER = 20515;
    public const Int32 eSTC_ALLIANCE_APPOINT_LEADER = 20516;
    //踢出基地
    public const Int32 eCTS_ALLIANCE_KICKOUT = 20517;
    public const Int32 eSTC_ALLIANCE_KICKOUT = 20518;
    //退出部队
    public const Int32 eCTS_ALLIANCE_QUIT = 20519;
    public const Int32 eSTC_ALLIANCE_QUIT = 20520;
    //捐献
    public const Int32 eCTS_ALLIANCE_DONATE = 20521;
    public const Int32 eSTC_ALLIANCE_DONATE = 20522;
    //通知可见的基地ID变化
    public const Int32 eSTC_GAMESER_UPDATE_ALLIANCE_ID = 12548;
    //物品合并
    public const Int32 eCTS_GAMESER_OBJECT_MERGE = 13073;
    /// <summary>
    /// Here the reply ID is 13090, which is 17 above the request 13073, not one above it. Code that
    /// finds a reply by adding one to a request would not reach this value.
    /// </summary>
    public const Int32 eSTC_GAMESER_OBJECT_MERGE = 13090;

    //排行信息接口
    public const Int32 eCTS_RANK_REQUEST_RANK_EVENT = 17 * 0x1000 + 1;
    /// <summary>
    /// 17 * 0x1000 + 1 evaluates to 69633 and + 2 to 69634. Both are above 65535, like the sign-in
    /// and activity IDs.
    /// </summary>
    public const Int32 eSTC_RANK_REQUEST_RANK_EVENT = 17 * 0x1000 + 2;

    //排行信息接口
    public const Int32 eCTS_PLUNDER_RANK_EVENT = 7 * 0x1000 + 5;
    /// <summary>
    /// 7 * 0x1000 + 5 is 28677 and + 6 is 28678. These fall in the same 0x7000 block as the plunder
    /// event pair 28673/28674 defined earlier.
    /// </summary>
    public const Int32 eSTC_PLUNDER_RANK_EVENT = 7 * 0x1000 + 6;

    //vip奖励
    public const Int32 eCTS_GAMESER_GET_VIP_REWARD = 13105;
    public const Int32 eSTC_GAMESER_GET_VIP_REWARD = 13106;
    //vip商店数据
    public const Int32 eCTS_GAMESER_UPDATE_VIP_SHOP = 13107;
    public const Int32 eSTC_GAMESER_UPDATE_VIP_SHOP = 13108;
    //购买vip特权商店个数
    public const Int32 eCTS_GAMESER_BUY_VIP_SHOP = 13109;
    public const Int32 eSTC_GAMESER_BUY_VIP_SHOP = 13110;

    //消息系统--取邮箱内的所有消息
    public const Int32 eCTS_MESSAGE_GET_MAIL_LIST = 33281;
    /// <summary>
    /// 33281 is 0x8201, so the mail pairs from 33281 to 33294 sit in the 0x8000 block with world
    /// chat. The notice pair 33027/33028 (0x8103/0x8104) is in the same block.
    /// </summary>
    public const Int32 eSTC_MESSAGE_GET_MAIL_LIST = 33282;
    //消息系统--设置状态--已读
    public const Int32 eCTS_MESSAGE_STATUS_READ = 33283;
    public const Int32 eSTC_MESSAGE_STATUS_READ = 33284;
    //消息系统--设置状态--未读
    public const Int32 eCTS_MESSAGE_STATUS_NOT_RECEIVED = 33285;
    public const Int32 eSTC_MESSAGE_STATUS_NOT_RECEIVED = 33286;
    //消息系统--设置状态--领取附件
    public const Int32 eCTS_MESSAGE_RECEIVED_MAIL = 33287;
    public const Int32 eSTC_MESSAGE_RECEIVED_MAIL = 33288;
    //消息系统--删除邮件
    public const Int32 eCTS_MESSAGE_DELETE_MAIL = 33289;
    public const Int32 eSTC_MESSAGE_DELETE_MAIL = 33290;
    //消息系统--一键领取
    public const Int32 eCTS_MESSAGE_RECEIVED_ALL = 33291;
    public const Int32 eSTC_MESSAGE_RECEIVED_ALL = 33292;
    //消息系统--一键删除邮件
    public const Int32 eCTS_MESSAGE_DELETE_ALL = 33293;
    public const Int32 eSTC_MESSAGE_DELETE_ALL = 33294;
    //消息系统--公告信息接口
    public const Int32 eCTS_MESSAGE_NOTICE_DATA_EVENT = 33027;
    public const Int32 eSTC_MESSAGE_NOTICE_DATA_EVENT = 33028;

    //活动系统--获取活动数据
    public const Int32 eCTS_GET_ACTIVITY_INFO = 65553;
    /// <summary>
    /// 65553 is 0x10011. The activity pairs 65553 to 65560 share the 0x10000 block with the sign-in
    /// pairs 65537 to 65540 without overlapping.
    /// </summary>
    public const Int32 eSTC_GET_ACTIVITY_INFO = 65554;
    //活动系统--充值活动
    public const Int32 eCTS_UPDATE_ACTIVITY_INFO = 65555;
    public const Int32 eSTC_UPDATE_ACTIVITY_INFO = 65556;
    //活动系统--领取奖励活动
    public const Int32 eCTS_GET_ACTIVITY_REWARD = 65557;
    public const Int32 eSTC_GET_ACTIVITY_REWARD = 65558;
    //活动系统--获取单个活动
    public const Int32 eCTS_GET_SINGLE_ACTIVITY = 65559;
    public const Int32 eSTC_GET_SINGLE_ACTIVITY = 65560;

    /// <summary>
    /// 联络器content错误定义
    /// </summary>
    public const Int32 eSTC_ACCESS_SEND_LOGIN_ERROR = 4102;

    /// <summary>
    /// 网关
    /// </summary>
    public const Int32 sSTC_GAMESER_LINK_ERROR = 16382;

    /// <summary>
    /// 引导
    /// </summary>
    public const Int32 eCTS_GAMESER_SAVE_TUTORIAL = 13121;
    /// <summary>
    /// The tutorial pair 13121/13122 sits right before the free plunder pair 13123/13124, so each
    /// neighbouring number in this range is already taken.
    /// </summary>
    public const Int32 eSTC_GAMESER_SAVE_TUTORIAL = 13122;

    //消耗点券总数量变化
    public const Int32 eCTS_GAMESER_COST_DIAMOND_TOTAL = 13331;
    public const Int32 eSTC_GAMESER_COST_DIAMOND_TOTAL = 13332;

    //重置掠夺展示信息
    public const Int32 eCTS_GAMESER_RESET_PLUNDER_SHOW = 13333;
    /// <summary>
    /// 13331 to 13334 follow the purchase notice at 13312 (0x3400). Any new ID in this range must
    /// avoid the values already used around it.
    /// </summary>
    public const Int32 eSTC_GAMESER_RESET_PLUNDER_SHOW = 13334; 
}

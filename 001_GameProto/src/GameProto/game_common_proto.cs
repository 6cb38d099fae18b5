using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612
#region Designer generated code

namespace GameProto {

  /// <summary>


  /// 物体操作类型


  /// </summary>

  public enum Object_act_type {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_NIL")] Nil = 0,

    /// <summary>

    /// 添加（id, oid, x, y, type, value）


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_ADD")] Add = 1,

    /// <summary>

    /// 属性变化


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_UPDATE")] Update = 2,

    /// <summary>

    /// 移除（包括区域清空）, （id, oid, type, value）


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_DELETE")] Delete = 3,

    /// <summary>

    /// 合并(from_id from_type from_value，to_id to_type to_value）


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_MERGE")] Merge = 4,

    /// <summary>

    /// 移动（from_id，to_id，from_x,from_y,to_x,to_y）


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_MOVE")] Move = 5,

    /// <summary>

    /// TAP操作


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_TAP")] Tap = 6,

    /// <summary>

    /// 添加可拖拽怪物


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_SURVIVAL")] Survival = 7,

    /// <summary>

    /// 衍生奖励


    /// </summary>

    [pbr::OriginalName("OBJECT_ACT_TYPE_DERIVATIVE")] Derivative = 8,
  }

  /// <summary>

  /// 怪物操作类型


  /// </summary>

  public enum Monster_act_type {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("MONSTER_ACT_TYPE_NIL")] Nil = 0,

    /// <summary>

    /// 触发生成怪物 （id，x，y）


    /// </summary>

    [pbr::OriginalName("MONSTER_ACT_TYPE_ADD")] Add = 1,

    /// <summary>

    /// 触发删除怪物 （id，x，y）


    /// </summary>

    [pbr::OriginalName("MONSTER_ACT_TYPE_DELETE")] Delete = 2,

    /// <summary>

    /// 触发合并怪物（from_id，from_x,from_y to_id，to_x,to_y）


    /// </summary>

    [pbr::OriginalName("MONSTER_ACT_TYPE_MERGE")] Merge = 3,
  }

  /// <summary>

  /// 登录平台类型


  /// </summary>

  public enum Platform_type {
    /// <summary>
    /// Protobuf writes only the number. Renaming a member here or in the proto is safe, but
    /// renumbering breaks messages already stored or sent by older builds. Zero is the proto3
    /// default, so a login message with no platform field set reads back as this guest value.
    /// </summary>
    [pbr::OriginalName("PLATFORM_TYPE_GUEST_ANDRIOD")] GuestAndriod = 0,
    /// <summary>
    /// Guest device types take the consecutive block 0 to 3. Any new guest kind needs a number that
    /// no build has used for another platform.
    /// </summary>
    [pbr::OriginalName("PLATFORM_TYPE_GUEST_PAD")] GuestPad = 1,
    [pbr::OriginalName("PLATFORM_TYPE_GUEST_IPHONE")] GuestIphone = 2,
    [pbr::OriginalName("PLATFORM_TYPE_GUEST_IPAD")] GuestIpad = 3,
    /// <summary>
    /// Third-party platforms start at 20, leaving 4 to 19 unassigned. A number from that gap, or
    /// from 25 to 49, still parses as a raw enum value that matches no named member, so switches
    /// over this type need a default branch.
    /// </summary>
    [pbr::OriginalName("PLATFORM_TYPE_FACEBOOK")] Facebook = 20,
    [pbr::OriginalName("PLATFORM_TYPE_TWITTER")] Twitter = 21,
    [pbr::OriginalName("PLATFORM_TYPE_WECHAT")] Wechat = 22,
    [pbr::OriginalName("PLATFORM_TYPE_WEIBO")] Weibo = 23,
    [pbr::OriginalName("PLATFORM_TYPE_QQ")] Qq = 24,
    /// <summary>
    /// Account login sits apart at 50. Code that checks for guest logins by range (value below 20)
    /// depends on every guest value staying under 20 and every other value staying at 20 or above.
    /// </summary>
    [pbr::OriginalName("PLATFORM_TYPE_ACCOUNT")] Account = 50,
  }

  /// <summary>

  /// 登陆请求返回


  /// </summary>

  public enum Login_status {
    /// <summary>

    /// 登陆成功


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_LOGIN_SUCCESS")] LoginSuccess = 0,

    /// <summary>

    /// 注册成功


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_REGISTER_SUCCESS")] RegisterSuccess = 1,

    /// <summary>

    /// 绑定成功


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_BIND_SUCCESS")] BindSuccess = 2,

    /// <summary>

    /// 账户更新成功


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_UPDATE_SUCCESS")] UpdateSuccess = 3,

    /// <summary>

    /// 登陆失败


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_FAILED")] Failed = 4,

    /// <summary>

    /// 版本限制


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_VERSION_LIMIT")] VersionLimit = 5,

    /// <summary>

    /// 账户密码错误


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_ACCOUNT_PASSWROD_ERR")] AccountPasswrodErr = 6,

    /// <summary>

    /// 绑定失败


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_BIND_ERR")] BindErr = 7,

    /// <summary>

    /// 字符串过长


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_STRING_ERR")] StringErr = 8,

    /// <summary>

    /// 游客登陆


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_LOGIN_WITH_GUEST")] LoginWithGuest = 9,

    /// <summary>

    /// 服务器超时


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_SERVER_TIMER_OUT")] ServerTimerOut = 10,

    /// <summary>

    /// 平台类型错误


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_ERROR_PLATFORM")] ErrorPlatform = 11,

    /// <summary>

    /// 操作错误


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_ERROR_STATUS")] ErrorStatus = 12,

    /// <summary>

    /// 已经三方登陆


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_ALREADY_THIRD_PART")] AlreadyThirdPart = 13,

    /// <summary>

    /// 三方信息错误


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_BIND_IMFORMATION_ERR")] BindImformationErr = 14,

    /// <summary>

    /// 账户错误


    /// </summary>

    [pbr::OriginalName("LOGIN_STATUS_ERROR_ACCOUNT")] ErrorAccount = 15,
  }

  /// <summary>

  /// 游戏操作返回


  /// </summary>

  public enum Game_common_status {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NIL")] Nil = 0,

    /// <summary>

    /// 成功


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SUCCESS")] Success = 1,

    /// <summary>

    /// 签名未发现


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SIGN_NOT_FOUND")] SignNotFound = 2,

    /// <summary>

    /// 协议格式出错


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_PROTOBUF_ERROR")] ProtobufError = 3,

    /// <summary>

    /// 钻石不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_LESS_DIAMOND")] LessDiamond = 4,

    /// <summary>

    /// 数据出错


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_DATA_ERROR")] DataError = 5,

    /// <summary>

    /// from 没有对象


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SOURCE_OBJ_EMPTY")] SourceObjEmpty = 6,

    /// <summary>

    /// to 格子上有物体


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_DEST_OBJ_NOT_EMPTY")] DestObjNotEmpty = 7,

    /// <summary>

    /// 悬浮区没有对象


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SOURCE_FLOATING_EMPTY")] SourceFloatingEmpty = 8,

    /// <summary>

    /// index是不存在的


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_INDEX_NOT_FOUND")] IndexNotFound = 9,

    /// <summary>

    /// 宝箱时间错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TREASURE_BOX_TIMER_ERR")] TreasureBoxTimerErr = 10,

    /// <summary>

    /// 宝箱索引错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TREASURE_BOX_INDEX_ERR")] TreasureBoxIndexErr = 11,

    /// <summary>

    /// 宝箱ID错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TREASURE_BOX_ID_ERR")] TreasureBoxIdErr = 12,

    /// <summary>

    /// 宝箱格子不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NOT_ENOUGH_BOX_GRID")] NotEnoughBoxGrid = 13,

    /// <summary>

    /// 状态错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_STATUS_ERROR")] StatusError = 14,

    /// <summary>

    /// 金币需求不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_LESS_MONEY")] LessMoney = 15,

    /// <summary>

    /// 购买次数错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_BUY_COUNT_ERROR")] BuyCountError = 16,

    /// <summary>

    /// 配置错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_CONFIG_ERROR")] ConfigError = 17,

    /// <summary>

    /// 源怪物为空


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SOURCE_MONSTER_EMPTY")] SourceMonsterEmpty = 18,

    /// <summary>

    /// 目的地怪物不为空


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_DEST_MONSTER_NOT_EMPTY")] DestMonsterNotEmpty = 19,

    /// <summary>

    /// 格子 onlyid 未找到 


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ONLYID_NOT_FOUND")] OnlyidNotFound = 20,

    /// <summary>

    /// 解锁状态改变，客户端显示问题


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_GRID_STATE_ERROR")] GridStateError = 21,

    /// <summary>

    /// index 与数据库上的不一致


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_INDEX_ERROR")] IndexError = 22,

    /// <summary>

    /// 体力不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_LESS_AP")] LessAp = 23,

    /// <summary>

    /// 前任务未完成


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_PRE_TASK_MUST_COMPLETE")] PreTaskMustComplete = 24,

    /// <summary>

    /// taskid不匹配


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TASK_ID_NOT_MATCH")] TaskIdNotMatch = 25,

    /// <summary>

    /// deduct的钻石不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_DEDUCT_DIAMOND_NOT_MATCH")] DeductDiamondNotMatch = 26,

    /// <summary>

    /// 材料不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_LESS_MATERIAL")] LessMaterial = 27,

    /// <summary>

    /// 超出当前最大体力值


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ADD_AP_MORE_THAN_MAX")] AddApMoreThanMax = 28,

    /// <summary>

    /// 多处登录


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MULTI_LOGIN")] MultiLogin = 29,

    /// <summary>

    /// 任务ID不存在


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TASK_ID_NOT_EXIST")] TaskIdNotExist = 30,

    /// <summary>

    /// 怪物AP 不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MONSTER_AP_NOT_ENOUGH")] MonsterApNotEnough = 31,

    /// <summary>

    /// 任务已完成


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TASK_COMPLETED")] TaskCompleted = 32,

    /// <summary>

    /// 怪物物体不存在


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MONSTER_NOT_EXIST")] MonsterNotExist = 33,

    /// <summary>

    /// 建筑内怪物物体不存在


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_BUILDING_MONSTER_NOT_EXIST")] BuildingMonsterNotExist = 34,

    /// <summary>

    /// building Id 不匹配


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_BUILDING_ID_NOT_MATCH")] BuildingIdNotMatch = 35,

    /// <summary>

    /// 三消没有坐骑


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MOUNT_EMPTY")] MountEmpty = 36,

    /// <summary>

    /// 三消有坐骑


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MOUNT_NOT_EMPTY")] MountNotEmpty = 37,

    /// <summary>

    /// 漂浮区的超过限定值


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_FLOATING_COUNT_ERROR")] FloatingCountError = 38,

    /// <summary>

    /// 不存在的id


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ID_NOT_EXIST")] IdNotExist = 39,

    /// <summary>

    /// 奖励错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_REWARD_ERROR")] RewardError = 40,

    /// <summary>

    /// monsterid 错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MONSTER_ID_ERROR")] MonsterIdError = 41,

    /// <summary>

    /// 100,失败


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_FAILED")] Failed = 100,

    /// <summary>

    /// 101,ID错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ID_ERROR")] IdError = 101,

    /// <summary>

    /// 102,已经是好友


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_FRIEND_EXIST")] FriendExist = 102,

    /// <summary>

    /// 103,目标玩家不存在


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_FRIEND_NOT_EXIST")] FriendNotExist = 103,

    /// <summary>

    /// 104,记录不存在


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NOT_EXIST_APPLY_LIST")] NotExistApplyList = 104,

    /// <summary>

    /// 105,发送体力超过最大值


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ADD_MORE_THAN_MAX_SRC")] AddMoreThanMaxSrc = 105,

    /// <summary>

    /// 106,对方体力超过最大上限


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ADD_MORE_THAN_MAX_DST")] AddMoreThanMaxDst = 106,

    /// <summary>

    /// 107,体力已赠送


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SEND_AP_ALREADY")] SendApAlready = 107,

    /// <summary>

    /// 108,超过每日赠送上限


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_SEND_AP_MORE_THAN_MAX")] SendApMoreThanMax = 108,

    /// <summary>

    /// 109,体力已经领取


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_GET_AP_ALREADY")] GetApAlready = 109,

    /// <summary>

    /// 110,时间错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_TIME_ERROR")] TimeError = 110,

    /// <summary>

    /// 120,消息内容为空


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_CONTENT_MSG_EMPTY")] ContentMsgEmpty = 120,

    /// <summary>

    /// 121,文本内容长度超过最大值


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_CONTENT_MORE_THAN_MAX")] ContentMoreThanMax = 121,

    /// <summary>

    /// 122,玩家没有加入联盟


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NOT_IN_ALLIANCE")] NotInAlliance = 122,

    /// <summary>

    /// 123,玩家已加入联盟


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ALREADY_IN_ALLIANCE")] AlreadyInAlliance = 123,

    /// <summary>

    /// 124,权限不足


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NOT_HAVE_POWER")] NotHavePower = 124,

    /// <summary>

    /// 125,超过联盟成员上限


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MORE_THAN_MAX_MEMBER")] MoreThanMaxMember = 125,

    /// <summary>

    /// 126,名称不合法


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NAME_ERROR")] NameError = 126,

    /// <summary>

    /// 127,联盟名已占用


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ALLIANCE_NAME_EXIST")] AllianceNameExist = 127,

    /// <summary>

    /// 128,联盟语言不合法


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ALLIANCE_LANGUAGE_ERROR")] AllianceLanguageError = 128,

    /// <summary>

    /// 129,联盟宣言不合法


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ALLIANCE_NOTICE_ERROR")] AllianceNoticeError = 129,

    /// <summary>

    /// 130,数据库错误


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_DB_ERROR")] DbError = 130,

    /// <summary>

    /// 131,用户状态为离线


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_ALLIANCE_USER_NOT_ACTIVE")] AllianceUserNotActive = 131,

    /// <summary>

    /// 132 没有记录


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_NOT_EXIST")] NotExist = 132,

    /// <summary>

    /// 150,排行榜为空


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_RANK_EMPTY")] RankEmpty = 150,

    /// <summary>

    /// 200,未发现相应邮件


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MAIL_NOT_EXIST")] MailNotExist = 200,

    /// <summary>

    /// 201,邮件状态出错


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MAIL_STATUS_ERROR")] MailStatusError = 201,

    /// <summary>

    /// 202,已领取附件


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MAIL_HAS_REWARD")] MailHasReward = 202,

    /// <summary>

    /// 203,没有附件


    /// </summary>

    [pbr::OriginalName("GAME_COMMON_STATUS_MAIL_NOT_REWARD")] MailNotReward = 203,
  }

  /// <summary>

  /// 操作类型：任务开启类型


  /// </summary>

  public enum Level_action_type {
    /// <summary>

    /// 任务开启


    /// </summary>

    [pbr::OriginalName("LEVEL_ACTION_TYPE_MISSION")] Mission = 0,

    /// <summary>

    /// 杀死怪物数量


    /// </summary>

    [pbr::OriginalName("LEVEL_ACTION_TYPE_KILL_MONSTER")] KillMonster = 1,

    /// <summary>

    /// 拯救生命图腾数量


    /// </summary>

    [pbr::OriginalName("LEVEL_ACTION_TYPE_SAVE_TOTEM")] SaveTotem = 2,

    /// <summary>

    /// 点击乌云数量


    /// </summary>

    [pbr::OriginalName("LEVEL_ACTION_TYPE_CLICK_CLOUD")] ClickCloud = 3,
  }

  /// <summary>

  /// 随机触发操作


  /// </summary>

  public enum Random_action {
    /// <summary>

    /// 合成标准物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_NORMAL")] MergeNormal = 0,

    /// <summary>

    /// 合成特殊物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_SPECIAL")] MergeSpecial = 1,

    /// <summary>

    /// 合成额外特殊物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_EXTRA_SPECIAL")] MergeExtraSpecial = 2,

    /// <summary>

    /// 合成其他物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER")] MergeOther = 3,

    /// <summary>

    /// 合成其他物体内容 1


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM1")] MergeOtherItem1 = 4,

    /// <summary>

    /// 合成其他物体内容1个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM1_COUNT")] MergeOtherItem1Count = 5,

    /// <summary>

    /// 合成其他物体内容2


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM2")] MergeOtherItem2 = 6,

    /// <summary>

    /// 合成其他物体内容2个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM2_COUNT")] MergeOtherItem2Count = 7,

    /// <summary>

    /// 合成其他物体内容3


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM3")] MergeOtherItem3 = 8,

    /// <summary>

    /// 合成其他物体内容3个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM3_COUNT")] MergeOtherItem3Count = 9,

    /// <summary>

    /// 合成其他物体内容4


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM4")] MergeOtherItem4 = 10,

    /// <summary>

    /// 合成其他物体内容4个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_MERGE_OTHER_ITEM4_COUNT")] MergeOtherItem4Count = 11,

    /// <summary>

    /// 随机触发标准物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_NORMAL")] ClickNormal = 12,

    /// <summary>

    /// 随机触发标准物体 个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_NORMAL_COUNT")] ClickNormalCount = 13,

    /// <summary>

    /// 随机触发其他物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_OTHER")] ClickOther = 14,

    /// <summary>

    /// 随机触发其他物体 个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_OTHER_COUNT")] ClickOtherCount = 15,

    /// <summary>

    /// 随机触发额外生成物体类型


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_EXTRA_EXIST")] ClickExtraExist = 16,

    /// <summary>

    /// 额外


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_CLICK_EXTRA")] ClickExtra = 17,

    /// <summary>

    /// 收集


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_COLLECT")] Collect = 18,

    /// <summary>

    /// 收集普通不同id


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_DESTORY_NORMAL")] DestoryNormal = 19,

    /// <summary>

    /// 收集个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_DESTORY_NORMAL_COUNT")] DestoryNormalCount = 20,

    /// <summary>

    /// 收集额外类型物体


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_DESTORY_EXTRA")] DestoryExtra = 21,

    /// <summary>

    /// 收集额外类型物体个数


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_DESTORY_EXTRA_COUNT")] DestoryExtraCount = 22,

    /// <summary>

    /// 产出风车


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_WIND_PRODUCT")] WindProduct = 23,

    /// <summary>

    /// 每日交易掉落


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_DAILY_TRANSACTION")] DailyTransaction = 24,

    /// <summary>

    /// 限时抢购掉落


    /// </summary>

    [pbr::OriginalName("RANDOM_ACTION_LIMIT_TIME_SHOP")] LimitTimeShop = 25,
  }

  /// <summary>

  /// 随机后结果


  /// </summary>

  public enum Random_result {
    /// <summary>

    /// 生成物体对应ID


    /// </summary>

    [pbr::OriginalName("RANDOM_RESULT_OBJECT_ID")] ObjectId = 0,

    /// <summary>

    /// 生成物体对应个数


    /// </summary>

    [pbr::OriginalName("RANDOM_RESULT_OBJECT_COUNT")] ObjectCount = 1,

    /// <summary>

    /// 生成物体随机掉落


    /// </summary>

    [pbr::OriginalName("RANDOM_RESULT_LOOT_ID")] LootId = 2,

    /// <summary>

    /// 物体生成时间


    /// </summary>

    [pbr::OriginalName("RANDOM_RESULT_TIME")] Time = 3,

    /// <summary>

    /// 生成额外特殊物体是否存在


    /// </summary>

    [pbr::OriginalName("RANDOM_RESULT_EXIST")] Exist = 4,
  }

  /// <summary>

  /// 物体地图对象状态


  /// </summary>

  public enum MAP_OBJECT_STATUS {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("MAP_OBJECT_STATUS_NULL")] Null = 0,

    /// <summary>

    /// 正常


    /// </summary>

    [pbr::OriginalName("MAP_OBJECT_STATUS_NORMAl")] Normal = 1,

    /// <summary>

    /// 锁住


    /// </summary>

    [pbr::OriginalName("MAP_OBJECT_STATUS_LOCK")] Lock = 2,
  }

  /// <summary>

  /// 格子状态


  /// </summary>

  public enum Grid_state {
    /// <summary>

    /// 锁定状态


    /// </summary>

    [pbr::OriginalName("GRID_STATE_LOCKED")] Locked = 0,

    /// <summary>

    /// 解锁死亡状态


    /// </summary>

    [pbr::OriginalName("GRID_STATE_UNLOCK_AND_DEAD")] UnlockAndDead = 1,

    /// <summary>

    /// 解锁净化状态


    /// </summary>

    [pbr::OriginalName("GRID_STATE_UNLOCK_AND_CURED")] UnlockAndCured = 2,

    /// <summary>

    /// 付费解锁


    /// </summary>

    [pbr::OriginalName("GRID_STATE_PAID_UNLOCK")] PaidUnlock = 3,
  }

  /// <summary>

  /// 游戏物体迷雾状态


  /// </summary>

  public enum Monster_state {
    /// <summary>

    /// 休眠状态


    /// </summary>

    [pbr::OriginalName("MONSTER_STATE_SLEEPPING")] Sleepping = 0,

    /// <summary>

    /// 迷雾清除状态


    /// </summary>

    [pbr::OriginalName("MONSTER_STATE_WAKING")] Waking = 1,

    /// <summary>

    /// 迷雾清除后物体不可合成状态


    /// </summary>

    [pbr::OriginalName("MONSTER_STATE_WAKED")] Waked = 2,
  }

  /// <summary>

  /// 邮件等级


  /// </summary>

  public enum MAIL_LEVEL {
    /// <summary>

    /// 普通奖励


    /// </summary>

    [pbr::OriginalName("MAIL_LEVEL_COMMON")] Common = 0,

    /// <summary>

    /// 特殊奖励


    /// </summary>

    [pbr::OriginalName("MAIL_LEVEL_SPECIAL")] Special = 1,
  }

  /// <summary>

  /// 邮件状态


  /// </summary>

  public enum MAIL_STATUS {
    /// <summary>

    /// 未读


    /// </summary>

    [pbr::OriginalName("MAIL_STATUS_NOT_READ")] NotRead = 0,

    /// <summary>

    /// 已读


    /// </summary>

    [pbr::OriginalName("MAIL_STATUS_READ")] Read = 1,

    /// <summary>

    /// 未领取附件


    /// </summary>

    [pbr::OriginalName("MAIL_STATUS_NOT_RECEIVED")] NotReceived = 2,

    /// <summary>

    /// 已领取附件


    /// </summary>

    [pbr::OriginalName("MAIL_STATUS_RECEIVED")] Received = 3,

    /// <summary>

    /// 删除


    /// </summary>

    [pbr::OriginalName("MAIL_STATUS_DELETE")] Delete = 4,
  }

  /// <summary>

  /// 邮件类型


  /// </summary>

  public enum MAIL_TYPE {
    /// <summary>

    /// 通用


    /// </summary>

    [pbr::OriginalName("MAIL_TYPE_GENERAL")] General = 0,

    /// <summary>

    /// 月卡


    /// </summary>

    [pbr::OriginalName("MAIL_TYPE_MONTHLYCARD")] Monthlycard = 1,

    /// <summary>

    /// 活动


    /// </summary>

    [pbr::OriginalName("MAIL_TYPE_ACTIVITY")] Activity = 2,
  }

  /// <summary>

  /// 物品材料类型


  /// </summary>

  public enum MATERIAL_TYPE {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("MATERIAL_DEFAULT")] MaterialDefault = 0,

    /// <summary>

    /// 金币


    /// </summary>

    [pbr::OriginalName("MATERIAL_MONEY")] MaterialMoney = 1,

    /// <summary>

    /// 钻粒


    /// </summary>

    [pbr::OriginalName("MATERIAL_STONE")] MaterialStone = 2,

    /// <summary>

    /// 钻石


    /// </summary>

    [pbr::OriginalName("MATERIAL_DIAMOND")] MaterialDiamond = 3,

    /// <summary>

    /// 经验


    /// </summary>

    [pbr::OriginalName("MATERIAL_EXP")] MaterialExp = 4,
  }

  /// <summary>

  /// 排行榜类型


  /// </summary>

  public enum RANK_TYPE {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_NULL")] Null = 0,

    /// <summary>

    /// 怪物数量


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_MONSTER")] Monster = 1,

    /// <summary>

    /// 任务进度


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_TASK")] Task = 2,

    /// <summary>

    /// 签到天数


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_SIGN")] Sign = 3,

    /// <summary>

    /// 等级


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_LEVEL")] Level = 4,

    /// <summary>

    /// 掠夺排行榜


    /// </summary>

    [pbr::OriginalName("RANK_TYPE_PLUNDER")] Plunder = 5,
  }

  /// <summary>

  /// 商店物品当前状态


  /// </summary>

  public enum Shop_item_state {
    /// <summary>

    /// 锁定状态


    /// </summary>

    [pbr::OriginalName("ITEM_STATE_LOCKED")] ItemStateLocked = 0,

    /// <summary>

    /// 解锁但不显示


    /// </summary>

    [pbr::OriginalName("ITEM_STATE_UNLOCK_BUT_NO_DISPLAY")] ItemStateUnlockButNoDisplay = 1,

    /// <summary>

    /// 正常显示


    /// </summary>

    [pbr::OriginalName("ITEM_STATE_DISPLAY")] ItemStateDisplay = 2,

    /// <summary>

    /// 已售罄


    /// </summary>

    [pbr::OriginalName("ITEM_STATE_SOLD_OUT")] ItemStateSoldOut = 3,
  }

  /// <summary>

  /// 掠夺事件状态


  /// </summary>

  public enum Plunder_event_state {
    /// <summary>
    /// Failure is zero, so a reply whose state field was never set reads as a failed plunder rather
    /// than as an empty state. Senders reporting success must set the field explicitly. The JSON
    /// name and reflection name come from OriginalName, not from the C# member.
    /// </summary>
    [pbr::OriginalName("PLUNDER_WAR_STATE_FAILED")] PlunderWarStateFailed = 0,
    /// <summary>
    /// Only this value marks a completed plunder. States 2 to 5 explain why a plunder did not take
    /// place or did not finish.
    /// </summary>
    [pbr::OriginalName("PLUNDER_WAR_STATE_SUCCESS")] PlunderWarStateSuccess = 1,
    /// <summary>
    /// Values 2 and 3 concern the target player's state, and 4 concerns how the match was made. A
    /// handler that treats every value other than 1 as a plain loss merges these cases.
    /// </summary>
    [pbr::OriginalName("PLUNDER_WAR_STATE_ENEMY_ONLINE")] PlunderWarStateEnemyOnline = 2,
    [pbr::OriginalName("PLUNDER_WAR_STATE_ENEMY_PROTECTED")] PlunderWarStateEnemyProtected = 3,
    [pbr::OriginalName("PLUNDER_WAR_STATE_MATCH_AI")] PlunderWarStateMatchAi = 4,
    /// <summary>
    /// This value plays the same role as Game_common_status.LessDiamond (4), but the two enums are
    /// numbered separately, so their numbers cannot be compared or cast between the types.
    /// </summary>
    [pbr::OriginalName("PLUNDER_WAR_STATE_LESS_DIAMOND")] PlunderWarStateLessDiamond = 5,
  }

  /// <summary>

  /// 掠夺操作状态


  /// </summary>

  public enum Plunder_operate {
    /// <summary>

    /// DEFAULT


    /// </summary>

    [pbr::OriginalName("PLUNDER_OPERATE_DEFAULT")] Default = 0,

    /// <summary>

    /// 匹配


    /// </summary>

    [pbr::OriginalName("PLUNDER_OPERATE_MATCH")] Match = 1,

    /// <summary>

    /// 验证


    /// </summary>

    [pbr::OriginalName("PLUNDER_OPERATE_VERIFY")] Verify = 2,

    /// <summary>

    /// 复仇


    /// </summary>

    [pbr::OriginalName("PLUNDER_OPERATE_REVENGE")] Revenge = 3,

    /// <summary>

    /// 创建掠夺初始总值


    /// </summary>

    [pbr::OriginalName("PLUNDER_CREATE_INIT_DATA")] PlunderCreateInitData = 4,
  }

  /// <summary>

  /// 掠夺排行榜状态


  /// </summary>

  public enum PLUNDER_RANK_STATUS {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("PLUNDER_RANK_STATUS_NULL")] Null = 0,

    /// <summary>

    /// 开启


    /// </summary>

    [pbr::OriginalName("PLUNDER_RANK_STATUS_OPEN")] Open = 1,

    /// <summary>

    /// 关闭


    /// </summary>

    [pbr::OriginalName("PLUNDER_RANK_STATUS_CLOSE")] Close = 2,
  }

  /// <summary>

  /// 图标类型


  /// </summary>

  public enum ICON_TYPE {
    /// <summary>

    /// 空


    /// </summary>

    [pbr::OriginalName("ICON_TYPE_NULL")] Null = 0,

    /// <summary>

    /// 头像


    /// </summary>

    [pbr::OriginalName("ICON_TYPE_ICON")] Icon = 1,

    /// <summary>

    /// 相框


    /// </summary>

    [pbr::OriginalName("ICON_TYPE_FRAME")] Frame = 2,
  }

}

#endregion Designer generated code

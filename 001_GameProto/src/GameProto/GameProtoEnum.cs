#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace GameProto {

  #region Enums
  /// <summary>
  /// The OriginalName prefix ACTIVITY_MERGR_MONSTER is not the type name
  /// ACTIVITY_MERGE_MONSTER_TYPE, so every C# member keeps the full prefix, for example
  /// ActivityMergrMonsterAttack.
  /// </summary>
  public enum ACTIVITY_MERGE_MONSTER_TYPE {
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_NULL")] ActivityMergrMonsterNull = 0,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_ALL")] ActivityMergrMonsterAll = 1,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_ATTACK")] ActivityMergrMonsterAttack = 2,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_DEFENSE")] ActivityMergrMonsterDefense = 3,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_COLLECT")] ActivityMergrMonsterCollect = 4,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER_BUILD")] ActivityMergrMonsterBuild = 5,
  }

  /// <summary>
  /// Values 1 to 6 follow the 0 member with no gaps, so casting an int in 0 to 6 lands on a named
  /// member. Casting any other int still succeeds in C# but gives an unnamed value.
  /// </summary>
  public enum ACTIVITY_PLUNDER_TYPE {
    [pbr::OriginalName("ACTIVITY_PLUNDER_NULL")] ActivityPlunderNull = 0,
    [pbr::OriginalName("ACTIVITY_PLUNDER_GET_STAR_MOUNT")] ActivityPlunderGetStarMount = 1,
    [pbr::OriginalName("ACTIVITY_PLUNDER_DESTORY_ARTICLE")] ActivityPlunderDestoryArticle = 2,
    [pbr::OriginalName("ACTIVITY_PLUNDER_SEAL_PLANE")] ActivityPlunderSealPlane = 3,
    [pbr::OriginalName("ACTIVITY_PLUNDER_KILL_MONSTER")] ActivityPlunderKillMonster = 4,
    [pbr::OriginalName("ACTIVITY_PLUNDER_WIN_MOUNT")] ActivityPlunderWinMount = 5,
    [pbr::OriginalName("ACTIVITY_PLUNDER_ARTICLE")] ActivityPlunderArticle = 6,
  }

  /// <summary>
  /// The JSON parser matches these members by the OriginalName text, for example
  /// ACTIVITY_PRIZE_POOL_GET_GEM for ActivityPrizePoolGetGem. Renaming only the C# member therefore
  /// leaves the JSON form unchanged.
  /// </summary>
  public enum ACTIVITY_PRIZE_POOL_TYPE {
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_NULL")] ActivityPrizePoolNull = 0,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_PLUNDER_WIN")] ActivityPrizePoolPlunderWin = 1,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_MERGR_LEVEL")] ActivityPrizePoolMergrLevel = 2,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_MERGR_ID")] ActivityPrizePoolMergrId = 3,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_GET_GEM")] ActivityPrizePoolGetGem = 4,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL_CHALLENGE_SUCCESS")] ActivityPrizePoolChallengeSuccess = 5,
  }

  /// <summary>
  /// The OriginalName strings start with RECEIVE_ACTIVITY_RESPONSE while the type is
  /// ACTIVITY_RESPONSE_TYPE, so the C# members keep the Receive prefix.
  /// </summary>
  public enum ACTIVITY_RESPONSE_TYPE {
    [pbr::OriginalName("RECEIVE_ACTIVITY_RESPONSE_NULL")] ReceiveActivityResponseNull = 0,
    [pbr::OriginalName("RECEIVE_ACTIVITY_RESPONSE_ERROR")] ReceiveActivityResponseError = 1,
    [pbr::OriginalName("RECEIVE_ACTIVITY_RESPONSE_NO_COMPLETE")] ReceiveActivityResponseNoComplete = 2,
    [pbr::OriginalName("RECEIVE_ACTIVITY_RESPONSE_RECEIVE")] ReceiveActivityResponseReceive = 3,
    [pbr::OriginalName("RECEIVE_ACTIVITY_RESPONSE_SUCCESS")] ReceiveActivityResponseSuccess = 4,
  }

  /// <summary>
  /// Values 1 to 13 have no gaps, and ActivityNull at 0 is what default(ACTIVITY_TYPE) yields.
  /// </summary>
  public enum ACTIVITY_TYPE {
    [pbr::OriginalName("ACTIVITY_NULL")] ActivityNull = 0,
    [pbr::OriginalName("ACTIVITY_SHARE")] ActivityShare = 1,
    [pbr::OriginalName("ACTIVITY_MAIL")] ActivityMail = 2,
    [pbr::OriginalName("ACTIVITY_OUTSIDE")] ActivityOutside = 3,
    [pbr::OriginalName("ACTIVITY_PLUNDER")] ActivityPlunder = 4,
    [pbr::OriginalName("ACTIVITY_MERGR_MONSTER")] ActivityMergrMonster = 5,
    [pbr::OriginalName("ACTIVITY_MERGR_ARTICLE")] ActivityMergrArticle = 6,
    [pbr::OriginalName("ACTIVITY_TIME_LIMITED_LEVEL")] ActivityTimeLimitedLevel = 7,
    [pbr::OriginalName("ACTIVITY_BUY_ITEM")] ActivityBuyItem = 8,
    [pbr::OriginalName("ACTIVITY_BUY_MONTHLY_CARD")] ActivityBuyMonthlyCard = 9,
    [pbr::OriginalName("ACTIVITY_BUY_MONSTER")] ActivityBuyMonster = 10,
    [pbr::OriginalName("ACTIVITY_BUY_RECHARGE_AREA")] ActivityBuyRechargeArea = 11,
    [pbr::OriginalName("ACTIVITY_PRIZE_POOL")] ActivityPrizePool = 12,
    [pbr::OriginalName("ACTIVITY_SELL_PACKAGED_MONSTER")] ActivitySellPackagedMonster = 13,
  }

  /// <summary>
  /// Only names that begin with this type's own name lose that prefix: AFFECT_MATERIAL_TYPE_NULL
  /// becomes Null, while ECMT_BUY_LEVEL_TIME stays EcmtBuyLevelTime. The values fall in two bands,
  /// 1001 to 1009 for ECMT members and 2001 to 2024 for ESMT members. Integer division by 1000
  /// therefore tells the bands apart, for example 2005 / 1000 = 2.
  /// </summary>
  public enum AFFECT_MATERIAL_TYPE {
    [pbr::OriginalName("AFFECT_MATERIAL_TYPE_NULL")] Null = 0,
    [pbr::OriginalName("ECMT_BUY_LEVEL_TIME")] EcmtBuyLevelTime = 1001,
    [pbr::OriginalName("ECMT_BUY_LEVEL_SHOP")] EcmtBuyLevelShop = 1002,
    [pbr::OriginalName("ECMT_LEVEL_SKIP_TASK")] EcmtLevelSkipTask = 1003,
    [pbr::OriginalName("ECMT_SYNTHESIS_THINGS")] EcmtSynthesisThings = 1004,
    [pbr::OriginalName("ECMT_PURIFY_THE_DEAD_GROUND")] EcmtPurifyTheDeadGround = 1005,
    [pbr::OriginalName("ECMT_CLICK_THE_BALL_OF_LIFE")] EcmtClickTheBallOfLife = 1006,
    [pbr::OriginalName("ECMT_CLICK_INTEGRAL_PROPS")] EcmtClickIntegralProps = 1007,
    [pbr::OriginalName("ECMT_CLICK_DIAMOND_PROPS")] EcmtClickDiamondProps = 1008,
    [pbr::OriginalName("ECMT_BUY_DRAGON_BOX")] EcmtBuyDragonBox = 1009,
    [pbr::OriginalName("ESMT_BUY_TIMED_SHOP")] EsmtBuyTimedShop = 2001,
    [pbr::OriginalName("ESMT_BUY_EGG_OR_BOX_SHOP")] EsmtBuyEggOrBoxShop = 2002,
    [pbr::OriginalName("ESMT_BUY_LEVEL_SHOP")] EsmtBuyLevelShop = 2003,
    [pbr::OriginalName("ESMT_BUY_BUILDING_SHOP")] EsmtBuyBuildingShop = 2004,
    [pbr::OriginalName("ESMT_BUY_PLUNDER_PROTECT_TIME")] EsmtBuyPlunderProtectTime = 2005,
    [pbr::OriginalName("ESMT_BUY_AP_USE_DIAMOND")] EsmtBuyApUseDiamond = 2006,
    [pbr::OriginalName("ESMT_CHANGE_USER_NAME")] EsmtChangeUserName = 2007,
    [pbr::OriginalName("ESMT_CREATE_ALLIANCE")] EsmtCreateAlliance = 2008,
    [pbr::OriginalName("ESMT_FINISH_LEVEL")] EsmtFinishLevel = 2009,
    [pbr::OriginalName("ESMT_PURCHASE_DIAMOND")] EsmtPurchaseDiamond = 2010,
    [pbr::OriginalName("ESMT_LEVEL_UPDATE")] EsmtLevelUpdate = 2011,
    [pbr::OriginalName("ESMT_BUY_LEVEL_BOX")] EsmtBuyLevelBox = 2012,
    [pbr::OriginalName("ESMT_BUY_PROTECT_TIME")] EsmtBuyProtectTime = 2013,
    [pbr::OriginalName("ESMT_SKIP_MONSTER_REST")] EsmtSkipMonsterRest = 2014,
    [pbr::OriginalName("ESMT_ALLIANCE_TECK_DONATE")] EsmtAllianceTeckDonate = 2015,
    [pbr::OriginalName("ESMT_UPDATE_VIP_SHOP")] EsmtUpdateVipShop = 2016,
    [pbr::OriginalName("ESMT_BUY_VIP_SHOP")] EsmtBuyVipShop = 2017,
    [pbr::OriginalName("ESMT_SIGN_REWARD")] EsmtSignReward = 2018,
    [pbr::OriginalName("ESMT_PLUNDER_MATCH")] EsmtPlunderMatch = 2019,
    [pbr::OriginalName("ESMT_MAIL_REWARD")] EsmtMailReward = 2020,
    [pbr::OriginalName("ESMT_WEB_UPDATE")] EsmtWebUpdate = 2021,
    [pbr::OriginalName("ESMT_NORMAL_ACTIVITY_REWARD")] EsmtNormalActivityReward = 2022,
    [pbr::OriginalName("ESMT_RECHARGE_ACTIVITY_REWARD")] EsmtRechargeActivityReward = 2023,
    [pbr::OriginalName("ESMT_DIAMOND_SKIP_BUILT_TIME")] EsmtDiamondSkipBuiltTime = 2024,
  }

  /// <summary>
  /// The EVSR members sit at 500 to 503 and EVSA_DAILY_REWARD at 600, so Nil at 0 is the only value
  /// outside those two hundreds.
  /// </summary>
  public enum AFFECT_VIP_SCORE_TYPE {
    [pbr::OriginalName("AFFECT_VIP_SCORE_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("EVSR_FIRST_RECHARGE")] EvsrFirstRecharge = 500,
    [pbr::OriginalName("EVSR_MONTH_CARD")] EvsrMonthCard = 501,
    [pbr::OriginalName("EVSR_NORMAL_RECHARGE")] EvsrNormalRecharge = 502,
    [pbr::OriginalName("EVSR_HIGH_AREA_UNLOCK")] EvsrHighAreaUnlock = 503,
    [pbr::OriginalName("EVSA_DAILY_REWARD")] EvsaDailyReward = 600,
  }

  /// <summary>
  /// Each OriginalName begins with AP_ACT_TYPE, so C# drops that prefix and AP_ACT_TYPE_NIL becomes
  /// Nil.
  /// </summary>
  public enum AP_act_type {
    [pbr::OriginalName("AP_ACT_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("AP_ACT_TYPE_ADD")] Add = 1,
    [pbr::OriginalName("AP_ACT_TYPE_DEL")] Del = 2,
    [pbr::OriginalName("AP_ACT_TYPE_FRIEND_ADD")] FriendAdd = 3,
    [pbr::OriginalName("AP_ACT_TYPE_USE_DIAMOND_BUY_AP")] UseDiamondBuyAp = 4,
  }

  /// <summary>
  /// GetAndSend at 3 equals Get (1) OR Send (2). Because 3 has its own member, ToString on it
  /// returns GetAndSend.
  /// </summary>
  public enum Act_ap_type {
    [pbr::OriginalName("ACT_AP_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("ACT_AP_TYPE_GET")] Get = 1,
    [pbr::OriginalName("ACT_AP_TYPE_SEND")] Send = 2,
    [pbr::OriginalName("ACT_AP_TYPE_GET_AND_SEND")] GetAndSend = 3,
  }

  /// <summary>
  /// Values 1 to 4 follow Nil with no gaps.
  /// </summary>
  public enum Act_friend_type {
    [pbr::OriginalName("ACT_FRIEND_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("ACT_FRIEND_TYPE_ADD")] Add = 1,
    [pbr::OriginalName("ACT_FRIEND_TYPE_DELETE")] Delete = 2,
    [pbr::OriginalName("ACT_FRIEND_TYPE_AGREE_APPLY")] AgreeApply = 3,
    [pbr::OriginalName("ACT_FRIEND_TYPE_DELETE_APPLY")] DeleteApply = 4,
  }

  /// <summary>
  /// Create takes 0, so a value that was never set reads as Create rather than a nil case.
  /// </summary>
  public enum Act_sign_type {
    [pbr::OriginalName("ACT_SIGN_TYPE_CREATE")] Create = 0,
    [pbr::OriginalName("ACT_SIGN_TYPE_VIEW")] View = 1,
  }

  /// <summary>
  /// Unlock is 0 and so it is default(Act_treasure_box_type).
  /// </summary>
  public enum Act_treasure_box_type {
    [pbr::OriginalName("ACT_TREASURE_BOX_TYPE_UNLOCK")] Unlock = 0,
    [pbr::OriginalName("ACT_TREASURE_BOX_TYPE_GET")] Get = 1,
  }

  /// <summary>
  /// Attack and Hp are the only non-nil members, at 1 and 2.
  /// </summary>
  public enum Black_tech_type {
    [pbr::OriginalName("BLACK_TECH_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("BLACK_TECH_TYPE_ATTACK")] Attack = 1,
    [pbr::OriginalName("BLACK_TECH_TYPE_HP")] Hp = 2,
  }

  /// <summary>
  /// Camp is 0 and therefore the value a default Box_lay_place holds.
  /// </summary>
  public enum Box_lay_place {
    [pbr::OriginalName("BOX_LAY_PLACE_CAMP")] Camp = 0,
    [pbr::OriginalName("BOX_LAY_PLACE_FLOATING")] Floating = 1,
  }

  /// <summary>
  /// Values 1 to 5 follow Null with no gaps.
  /// </summary>
  public enum CHECK_REWARD_TYPE {
    [pbr::OriginalName("CHECK_REWARD_TYPE_NULL")] Null = 0,
    [pbr::OriginalName("CHECK_REWARD_TYPE_NOVICE_WELFARE")] NoviceWelfare = 1,
    [pbr::OriginalName("CHECK_REWARD_TYPE_DAILY_CHECK")] DailyCheck = 2,
    [pbr::OriginalName("CHECK_REWARD_TYPE_SUPPLEMENT_CHECK")] SupplementCheck = 3,
    [pbr::OriginalName("CHECK_REWARD_TYPE_TIME_STAGE_REWARD")] TimeStageReward = 4,
    [pbr::OriginalName("CHECK_REWARD_TYPE_COUNT_STAGE_REWARD")] CountStageReward = 5,
  }

  /// <summary>
  /// Lock is 0, so a state that was never set reads as Lock. Trying (3) is numbered after Finish
  /// (2), so a test such as state &gt;= Finish also matches Trying.
  /// </summary>
  public enum Chapter_state {
    [pbr::OriginalName("CHAPTER_STATE_LOCK")] Lock = 0,
    [pbr::OriginalName("CHAPTER_STATE_UNLOCK")] Unlock = 1,
    [pbr::OriginalName("CHAPTER_STATE_FINISH")] Finish = 2,
    [pbr::OriginalName("CHAPTER_STATE_TRYING")] Trying = 3,
  }

  /// <summary>
  /// Nil takes 0, with Forbid at 1 and Trophy at 2.
  /// </summary>
  public enum Condition_type {
    [pbr::OriginalName("CONDITION_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("CONDITION_TYPE_FORBID")] Forbid = 1,
    [pbr::OriginalName("CONDITION_TYPE_TROPHY")] Trophy = 2,
  }

  /// <summary>
  /// Values 1 to 4 follow Nil with no gaps.
  /// </summary>
  public enum DATA_TYPE {
    [pbr::OriginalName("DATA_TYPE_NIL")] Nil = 0,
    [pbr::OriginalName("DATA_TYPE_MONEY")] Money = 1,
    [pbr::OriginalName("DATA_TYPE_STONE")] Stone = 2,
    [pbr::OriginalName("DATA_TYPE_DIAMOND")] Diamond = 3,
    [pbr::OriginalName("DATA_TYPE_EXP")] Exp = 4,
  }
  #endregion

}

#endregion Designer generated code

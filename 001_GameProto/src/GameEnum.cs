/// <summary>
/// Global-namespace enums for gameplay task kinds, third-party sign-in and payment switches,
/// purchase and translation progress, tutorial markers and sections, a twist style and terrain
/// update events. TaskType, declared on this line, numbers its members from 1 to 16 with no gaps,
/// so default(TaskType), which is 0, names no member.
/// </summary>
public enum TaskType
{
    Merge = 1,
    Collect = 2,
    FiveMerge = 3,
    Get = 4,
    PlaceMonster = 5,
    Have = 6,
    Click = 7,
    HavePurifiedTerrain = 8,
    PurifyTerrain = 9,
    NaturalDeath = 10,
    PurifyAllTerrain = 11,
    MergeOnDeathTrap = 12,
    GetScore = 13,
    PurifyTerrainWithMerge = 14,
    Destroy = 15,
    Kill = 16,
}

public enum ThirdPartyAuthorizationPurpose
{
    RegisterOrLogin = 0,
    Bind = 1,
}

/// <summary>
/// Open starts at 1, so default(ThirdpartyPayState) is 0, which matches no member.
/// </summary>
public enum ThirdpartyPayState
{
    Open = 1,
    Close = 2,
    Enforce = 3,
}

public enum TransactionState
{
    TransactionInProgress = 0,
    TransactionComplete = 1,
    GetTransactionReward = 2,
}

public enum TranslateState
{
    UnTranslated = 0,
    Translating = 1,
    TranslateSucceed = 2,
    TranslateFailed = 3,
}

public enum TutorialMark
{
    None = 0,
    Dialogue_Schedule_Text = 1,
    Dialogue_Title_Text = 2,
    Dialogue_Msg_Text = 3,
    Dialogue_Icon_Image = 4,
    Dialogue_LeftButton = 5,
    Dialogue_RightButton = 6,
    Dialogue_EndButton = 7,
    DoubleText = 8,
}

/// <summary>
/// Each member carries an EnumLabel attribute holding a display string. The numbering has gaps (1
/// to 4, 9 to 11, 14 to 17, 19, 20, 22 to 24), so code must not walk this enum by numeric range.
/// </summary>
public enum TutorialSection
{
    [EnumLabel("标题：拯救")]
    Save = 1,
    [EnumLabel("标题：新主人")]
    NewOwner = 2,
    [EnumLabel("标题：新任务！（解锁任务系统）")]
    NewTask = 3,
    [EnumLabel("回大本营")]
    BackToCamp = 4,
    [EnumLabel("标题：解救古神！")]
    RescueAncientGod = 9,
    [EnumLabel("标题：古神的指引！")]
    AncientGodGuide = 10,
    [EnumLabel("标题：体力不足！")]
    APNotEnough = 11,
    [EnumLabel("标题：邪恶森林！")]
    Evilforest = 14,
    [EnumLabel("标题：解锁掠夺！")]
    UnlockingPlunder = 15,
    [EnumLabel("标题：小提示 隐藏展示按钮！")]
    Hint_HideShowButton = 16,
    [EnumLabel("标题：小提示  信息条!")]
    Hint_InformationStrip = 17,
    [EnumLabel("标题：小提示 不可移动的物体!")]
    Hint_ImmovableObject = 19,
    [EnumLabel("标题：VIP商店！")]
    VIPStore = 20,
    [EnumLabel("标题：掠夺战斗！")]
    PlunderFighting = 22,
    [EnumLabel("标题：掠夺胜利！")]
    PlunderWin = 23,
    [EnumLabel("标题：掠夺失败！")]
    PlunderFail = 24,
}

public enum TwistMethod
{
    Standard = 0,
    Pivot = 1,
}

/// <summary>
/// The values work as bits, with StatusChange 1, DeadLevelChange 2 and CureCountChange 4. The
/// combined members are ORs of these, for example 2|4 = 6 for DeadLevelAndCureCountChange and 1|2|4
/// = 7 for AllChange. The pair 1|4 = 5 has no member, and the type has no Flags attribute.
/// </summary>
public enum UpdateTerrainEventType
{
    None = 0,
    StatusChange = 1,
    DeadLevelChange = 2,
    StatusAndDeadLevelChange = 3,
    CureCountChange = 4,
    DeadLevelAndCureCountChange = 6,
    AllChange = 7,
}

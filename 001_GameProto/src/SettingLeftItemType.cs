/// <summary>
/// Setting entries numbered 1 to 10, so 0 names no setting here.
/// </summary>
public enum SettingLeftItemType
{
    Music = 1,
    Sound = 2,
    ConfirmClick = 3,
    MultifyMerge = 4,
    ConstantlyMerge = 5,
    AutomaticalyCollection = 6,
    LevelBox = 7,
    DailyBox = 8,
    ProtectionTime = 9,
    Activities = 10
}

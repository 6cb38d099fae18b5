/*
 * Wraps PlayerPrefs under fixed keys with typed load and save pairs. Each load returns a default
 * (0, false or empty) when nothing has been saved. SaveInt and SaveString follow every write with
 * PlayerPrefs.Save. The account is kept as nine keys under one prefix, and whether it exists is
 * judged by userID alone. The daily epic reward count is stored together with the date it belongs
 * to, so on a new day it reads as zero without any reset call.
 */
using GameProto;
using UnityEngine;

/// <summary>
/// Settings and markers kept on the device (PlayerPrefs): the saved account, sound and language
/// choices, league and leaderboard preferences, and the "Frist*" markers of what the player has
/// already seen (0 = not yet; the callers move them on to 1, 2...). Every save is written to disk
/// at once, so it outlives a restart.
/// </summary>
public static class PlayerProfile
{
    /// <summary>
    /// Public, unlike most keys here, so that other code can pass it to HasKey.
    /// </summary>
    public const string KeyGameLanguageType = "GameLanguageType";

    public const string KeyLeaderboardRefreshStamp = "LeaderboardRefreshStamp";

    public const string KeyLeagueLanguageType = "LeagueLanguageType";

    public const string KeyLeagueSort = "LeagueSort";

    private const string KeyMusicMute = "MusicMute";

    private const string KeyGameCameraOrthographicSize = "GameCameraOrthographicSize";

    private const string KeyVersionCache = "VersionCache";

    private const string KeyPrivacyProtectionAgreement = "PrivacyProtectionAgreement";

    private const string KeyChapterGetDiamondBuyRewaredCount = "ChapterGetDiamondBuyRewaredCount";

    /// <summary>
    /// Holds the yyyy-MM-dd date string of the day that KeyEpicRewardsCount belongs to.
    /// </summary>
    private const string KeyEpicRewardsDate = "ChapterEpicRewardsDate";

    private const string KeyEpicRewardsCount = "ChapterEpicRewardsCount";

    /// <summary>
    /// Epic (rarity 4) rewards from diamond draws allowed per day.
    /// </summary>
    private const int EPIC_REWARDS_PER_DAY = 1;

    /// <summary>
    /// Prefix for the account fields, which are stored as "GuestAccount.userID",
    /// "GuestAccount.type" and so on.
    /// </summary>
    private const string KeyGuestAccount = "GuestAccount.";

    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    /// <summary>
    /// Writes and then flushes to disk straight away, so the value survives even if the app closes
    /// right after.
    /// </summary>
    private static void SaveInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    private static void SaveString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    #region 账号

    /// <summary>
    /// The saved account, or null when none is saved.
    /// </summary>
    public static AccountData LoadGuestAccountData()
    {
        // Only userID is checked. If it exists, every other field is read with its default (0 or
        // empty), even if that field was never saved.
        if (!PlayerPrefs.HasKey(KeyGuestAccount + "userID"))
        {
            return null;
        }
        AccountData accountData = new AccountData();
        accountData.userID = PlayerPrefs.GetInt(KeyGuestAccount + "userID");
        // The stored int is cast back to Platform_type, the reverse of the (int) cast in
        // SaveGuestAccountData.
        accountData.type = (Platform_type)PlayerPrefs.GetInt(KeyGuestAccount + "type");
        accountData.account = PlayerPrefs.GetString(KeyGuestAccount + "account");
        accountData.password = PlayerPrefs.GetString(KeyGuestAccount + "password");
        accountData.platformUID = PlayerPrefs.GetString(KeyGuestAccount + "platformUID");
        accountData.UserName = PlayerPrefs.GetString(KeyGuestAccount + "userName");
        accountData.version = PlayerPrefs.GetString(KeyGuestAccount + "version");
        accountData.remarks = PlayerPrefs.GetString(KeyGuestAccount + "remarks");
        accountData.mailAddress = PlayerPrefs.GetString(KeyGuestAccount + "mailAddress");
        return accountData;
    }

    public static void SaveGuestAccountData(AccountData accountData)
    {
        PlayerPrefs.SetInt(KeyGuestAccount + "userID", accountData.userID);
        PlayerPrefs.SetInt(KeyGuestAccount + "type", (int)accountData.type);
        // Null strings are saved as empty strings, so a later load returns empty, never null, for
        // these fields.
        PlayerPrefs.SetString(KeyGuestAccount + "account", accountData.account ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "password", accountData.password ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "platformUID", accountData.platformUID ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "userName", accountData.UserName ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "version", accountData.version ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "remarks", accountData.remarks ?? string.Empty);
        PlayerPrefs.SetString(KeyGuestAccount + "mailAddress", accountData.mailAddress ?? string.Empty);
        // A single flush after all nine writes.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Forgets the saved account, so the next start asks for a login again.
    /// </summary>
    public static void ClearAccountData()
    {
        // This list must name the same nine fields that the save and load methods use; a field
        // missing from it would survive the clear.
        foreach (string field in new string[] { "userID", "type", "account", "password", "platformUID", "userName", "version", "remarks", "mailAddress" })
        {
            PlayerPrefs.DeleteKey(KeyGuestAccount + field);
        }
        PlayerPrefs.Save();
    }

    #endregion

    #region 设置

    public static bool LoadMusicMuteBoolValue()
    {
        // Only a stored 1 counts as muted. A missing key reads as 0, which means not muted.
        return PlayerPrefs.GetInt(KeyMusicMute, 0) == 1;
    }

    public static void SaveMusicMuteBoolValue(bool mute)
    {
        SaveInt(KeyMusicMute, mute ? 1 : 0);
    }

    public static int LoadGameLanguageType()
    {
        // Returns the raw int form of LanguageTypeEnum, or 0 when nothing is saved.
        return PlayerPrefs.GetInt(KeyGameLanguageType, 0);
    }

    public static void SaveGameLanguageType(LanguageTypeEnum languageType)
    {
        SaveInt(KeyGameLanguageType, (int)languageType);
    }

    /// <summary>
    /// The camera size in tenths (5.4 is saved as 54).
    /// </summary>
    public static void SaveGameCameraOrthographicSize(int size)
    {
        SaveInt(KeyGameCameraOrthographicSize, size);
    }

    /// <summary>
    /// The app version of the last start; empty before the first.
    /// </summary>
    public static string LoadVersionCache()
    {
        return PlayerPrefs.GetString(KeyVersionCache, string.Empty);
    }

    public static void SaveVersionCache(string version)
    {
        SaveString(KeyVersionCache, version);
    }

    public static bool LoadPrivacyProtectionAgreement()
    {
        // A missing key reads as not agreed.
        return PlayerPrefs.GetInt(KeyPrivacyProtectionAgreement, 0) == 1;
    }

    public static void SavePrivacyProtectionAgreement(bool agree)
    {
        SaveInt(KeyPrivacyProtectionAgreement, agree ? 1 : 0);
    }

    #endregion

    #region 联盟 排行榜

    /// <summary>
    /// JSON of the league language choices.
    /// </summary>
    public static string LoadLeagueLanguageType()
    {
        // Empty when nothing has been saved yet, so callers must handle an empty string in place
        // of JSON.
        return PlayerPrefs.GetString(KeyLeagueLanguageType, string.Empty);
    }

    public static void SaveLeagueLanguageType(string json)
    {
        SaveString(KeyLeagueLanguageType, json);
    }

    /// <summary>
    /// JSON of the league list sort choices.
    /// </summary>
    public static string LoadLeagueSort()
    {
        return PlayerPrefs.GetString(KeyLeagueSort, string.Empty);
    }

    public static void SaveLeagueSort(string json)
    {
        SaveString(KeyLeagueSort, json);
    }

    /// <summary>
    /// Server time (seconds) of the next leaderboard refresh.
    /// </summary>
    public static int LoadLeaderboardStamp()
    {
        // Returns 0 when nothing has been saved yet.
        return PlayerPrefs.GetInt(KeyLeaderboardRefreshStamp, 0);
    }

    public static void SaveLeaderboardStamp(int stamp)
    {
        SaveInt(KeyLeaderboardRefreshStamp, stamp);
    }

    #endregion

    #region 章节钻石购买奖励

    /// <summary>
    /// How many diamond draws the player has made at the first price.
    /// </summary>
    public static int LoadChapterGetDiamondBuyRewaredCount()
    {
        // Returns 0 when nothing has been saved yet.
        return PlayerPrefs.GetInt(KeyChapterGetDiamondBuyRewaredCount, 0);
    }

    public static void SaveChapterGetDiamondBuyRewaredCount(int count)
    {
        SaveInt(KeyChapterGetDiamondBuyRewaredCount, count);
    }

    /// <summary>
    /// Whether a diamond draw may still give an epic reward today.
    /// </summary>
    public static bool CanGetEicpRewards()
    {
        // With EPIC_REWARDS_PER_DAY at 1: no epic reward yet today gives 0 < 1, which is true;
        // after one it gives 1 < 1, which is false until the date changes.
        return LoadEpicRewardsCountToday() < EPIC_REWARDS_PER_DAY;
    }

    /// <summary>
    /// Counts one epic reward for today.
    /// </summary>
    public static void AddChapterGetDiamondBuyRawaredCount()
    {
        // Reads today's count first, so if the stored date is from an earlier day the count
        // restarts at 0 + 1 = 1 instead of adding to that day's total.
        int count = LoadEpicRewardsCountToday() + 1;
        // The date is set without its own flush; SaveInt on the next line flushes both the date
        // and the count.
        PlayerPrefs.SetString(KeyEpicRewardsDate, Today());
        SaveInt(KeyEpicRewardsCount, count);
    }

    private static int LoadEpicRewardsCountToday()
    {
        // Any stored date other than today, including the empty default, means no epic reward has
        // been counted today.
        if (PlayerPrefs.GetString(KeyEpicRewardsDate, string.Empty) != Today())
        {
            return 0;
        }
        return PlayerPrefs.GetInt(KeyEpicRewardsCount, 0);
    }

    private static string Today()
    {
        // The day comes from TimerMgr's current seconds turned into a date. It uses the fixed
        // yyyy-MM-dd format so that the plain string comparison above works.
        return TimerMgr.GetDateTime(TimerMgr.GetSeconds()).ToString("yyyy-MM-dd");
    }

    #endregion

    #region 首次标记

    /// <summary>
    /// Each marker below is a load/save pair keyed by its own name. Each defaults to 0 when unset.
    /// </summary>
    public static int LoadFristLoadInterface() { return PlayerPrefs.GetInt("FristLoadInterface", 0); }

    public static void SaveFristLoadInterface(int value) { SaveInt("FristLoadInterface", value); }

    public static int LoadFristPlayStartupComics() { return PlayerPrefs.GetInt("FristPlayStartupComics", 0); }

    public static void SaveFristPlayStartupComics(int value) { SaveInt("FristPlayStartupComics", value); }

    public static int LoadFristPlunderExit() { return PlayerPrefs.GetInt("FristPlunderExit", 0); }

    public static void SaveFristPlunderExit(int value) { SaveInt("FristPlunderExit", value); }

    public static int LoadFristTutorialOver() { return PlayerPrefs.GetInt("FristTutorialOver", 0); }

    public static void SaveFristTutorialOver(int value) { SaveInt("FristTutorialOver", value); }

    public static int LoadFristEnterLoginIn() { return PlayerPrefs.GetInt("FristEnterLoginIn", 0); }

    public static void SaveFristEnterLoginIn(int value) { SaveInt("FristEnterLoginIn", value); }

    public static int LoadFristRegisterInterface() { return PlayerPrefs.GetInt("FristRegisterInterface", 0); }

    public static void SaveFristRegisterInterface(int value) { SaveInt("FristRegisterInterface", value); }

    public static int LoadFristReviceDailyChest() { return PlayerPrefs.GetInt("FristReviceDailyChest", 0); }

    public static void SaveFristReviceDailyChest(int value) { SaveInt("FristReviceDailyChest", value); }

    public static int LoadFristBattleNumber() { return PlayerPrefs.GetInt("FristBattleNumber", 0); }

    public static void SaveFristBattleNumber(int value) { SaveInt("FristBattleNumber", value); }

    public static int LoadFristGetTrophyBall() { return PlayerPrefs.GetInt("FristGetTrophyBall", 0); }

    public static void SaveFristGetTrophyBall(int value) { SaveInt("FristGetTrophyBall", value); }

    public static int LoadFristTutorial() { return PlayerPrefs.GetInt("FristTutorial", 0); }

    public static void SaveFristTutorial(int value) { SaveInt("FristTutorial", value); }

    #endregion
}

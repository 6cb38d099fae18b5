/*
 * Schedules local reminders when the app goes to the background and clears them when it comes
 * back. On pause, if the device grants notification permission and the game is not in the login
 * state, five checks each read one settings toggle and a model's remaining time, then pass a
 * localized message and a delay in seconds to the platform layer. Any other pause change,
 * including resume or a pause without permission, calls the iOS cleanup.
 */
using System;
using UnityEngine;

/// <summary>
/// 通知管理
/// </summary>
public class NotificationMgr : MonoBehaviour
{
    public static Action<NotificationMgr> Event_ApplicationPause;

    private void Awake()
    {
        // Clears reminders left from an earlier session as soon as the component wakes.
        IOSNotificationMessage.CleanNotification();
    }

    public void OneTime()
    {
    }

    public void OneTimeBigIcon()
    {
    }

    public void Repeating()
    {
    }

    private void OnApplicationPause(bool paused)
    {
        //锁屏和解锁屏幕
        if (paused && U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification))
        {
            // During login no reminder is scheduled, and because the else branch is not taken
            // either, nothing is cleared on this pause.
            if (GlobalVariable.GameState != GameState.LoginModel)
            {
                ChapterBoxIsOpenNotification();
                DailyChestCanGetNotification();
                ShieldTimeRemaining15MinNotification();
                ShieldTimeIsGoneNotification();
                ActivityIsComingToAnEndNotification();
            }
        }
        else
        {
            IOSNotificationMessage.CleanNotification();
        }
    }

    /// <summary>
    /// 章节宝箱打开后提醒
    /// </summary>
    private void ChapterBoxIsOpenNotification()
    {
        if (SettingModel.settingItemDict[SettingLeftItemType.LevelBox].isOn)
        {
            int chapterIdTime = 0;
            // If several chapter chests are unlocking, the last one met while enumerating the
            // dictionary sets the delay, not the soonest one.
            foreach (ChestData chestData in ChestModel.ChapterChestDic.Values)
            {
                if (chestData.state == ChestState.Unlocking)
                {
                    chapterIdTime = chestData.TimeLeft;
                }
            }
            // Delays of ten minutes (600 s) or less are not scheduled; for example, a chest with
            // 540 s left gets no reminder.
            if (chapterIdTime > 10 * 60)
            {
                U3DToPlatform.AddLocalNotication(L10NMgr.GetText(28000001), chapterIdTime);
            }
        }
    }

    /// <summary>
    /// 每日宝箱可领取后提醒
    /// </summary>
    private void DailyChestCanGetNotification()
    {
        if (SettingModel.settingItemDict[SettingLeftItemType.DailyBox].isOn && DailyTreasureChestModel.data.status == 2)
        {
            // Runs only when the daily chest status is 2; the delay is the chest's finish time
            // minus TimerMgr's current seconds.
            int time = DailyTreasureChestModel.data.finishTime - TimerMgr.GetSeconds();
            if (time > 10 * 60)
            {
                U3DToPlatform.AddLocalNotication(L10NMgr.GetText(28000002), time);
            }
        }
    }

    /// <summary>
    /// 庇护时间剩15分钟提醒
    /// </summary>
    private void ShieldTimeRemaining15MinNotification()
    {
        if (SettingModel.settingItemDict[SettingLeftItemType.ProtectionTime].isOn)
        {
            // Aims 15 minutes before the shield ends: with 3600 s left the delay is 3600 - 900 =
            // 2700 s, which passes the 600 s check.
            int timeLeft = (int)PlunderInitialPromptUIModel.ShieldTimeLeft - 15 * 60;
            if (timeLeft > 10 * 60)
            {
                U3DToPlatform.AddLocalNotication(L10NMgr.GetText(28000003), timeLeft);
            }
        }
    }

    /// <summary>
    /// 庇护时间已结束提醒
    /// </summary>
    private void ShieldTimeIsGoneNotification()
    {
        if (SettingModel.settingItemDict[SettingLeftItemType.ProtectionTime].isOn)
        {
            int timeLeft = (int)PlunderInitialPromptUIModel.ShieldTimeLeft;
            if (timeLeft > 0)
            {
                U3DToPlatform.AddLocalNotication(L10NMgr.GetText(28000004), timeLeft);
            }
        }
    }

    /// <summary>
    /// 活动剩余3小时结束
    /// </summary>
    private void ActivityIsComingToAnEndNotification()
    {
        if (SettingModel.settingItemDict[SettingLeftItemType.Activities].isOn)
        {
            // Aims three hours before the nearest activity end: with 14400 s left the delay is
            // 14400 - 10800 = 3600 s, and any positive delay is kept.
            int timeLeft = ActivityTaskUIModel.NearEndTime - 3 * 60 * 60;
            if (timeLeft > 0)
            {
                U3DToPlatform.AddLocalNotication(L10NMgr.GetText(28000005), timeLeft);
            }
        }
    }
}

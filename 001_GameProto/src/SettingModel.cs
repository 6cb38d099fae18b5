/*
 * Holds the player's settings items in a static dictionary keyed by SettingLeftItemType, filled
 * from the local cache table named by Setting_Table_Name. LoadGameDataFromLocaCache clears the
 * dictionary and then takes one of two paths. If cached rows exist, it reads one
 * SettingLeftItemData per row. If the table is missing or empty, it builds a default entry for
 * each enum value. Both paths push each item's on/off state into shared flags on GlobalVariable,
 * MergeMgr and SoundMgr, so those systems see the settings as soon as loading finishes.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Data;
public class SettingModel
{
    /// <summary>
    /// 玩家Key （通知表）
    /// </summary>
    public static string Setting_Table_Name = "notification_setting";
    /// <summary>
    /// 通知设置信息
    /// </summary>
    public static Dictionary<SettingLeftItemType, SettingLeftItemData> settingItemDict =
        new Dictionary<SettingLeftItemType, SettingLeftItemData>();
    
    /// <summary>    
    /// 加载本地信息 (需要的信息)
    /// </summary>
    public static void LoadGameDataFromLocaCache()
    {
        // Clearing first lets the method run again without Add throwing on keys left from an
        // earlier load.
        settingItemDict.Clear();
        DataTable dtLocalSetting = LocalCache.LoadTable(Setting_Table_Name);
        // A null table and a table with zero rows are treated the same way: both fall through to
        // the default branch.
        if (dtLocalSetting != null && dtLocalSetting.Rows.Count > 0)//该玩家在本地有数据
        {
            foreach (DataRow item in dtLocalSetting.Rows)
            {
                SettingLeftItemData data = new SettingLeftItemData();
                // Each column goes through Convert, so a value that cannot convert throws mid-loop
                // and leaves the dictionary holding only the rows read so far.
                data.helpContext = Convert.ToInt32(item["help_context_id"]);
                data.isHelp = Convert.ToBoolean(item["isHelp"]);
                // The on/off state is read from the column named isNo.
                data.isOn = Convert.ToBoolean(item["isNo"]);
                data.offNameContex = Convert.ToInt32(item["off_context_id"]);
                data.onNameContex = Convert.ToInt32(item["on_context_id"]);
                data.titleContext = Convert.ToInt32(item["title_context_id"]);
                // The index column is cast straight to the enum, so a row with index 5 becomes the
                // member whose value is 5. Add throws if two rows carry the same index.
                SettingLeftItemType typeByStr = (SettingLeftItemType)Convert.ToInt32(item["index"]);
                settingItemDict.Add(typeByStr, data);
                // Six types push their state into global flags here. The notification types
                // (LevelBox, DailyBox, ProtectionTime, Activities) are only stored.
                switch (typeByStr)
                {
                    case SettingLeftItemType.ConfirmClick:
                        GlobalVariable.isConfirmClick = data.isOn;
                        break;
                    case SettingLeftItemType.MultifyMerge:
                        MergeMgr.IsOverlappingMerge = data.isOn;
                        break;
                    case SettingLeftItemType.ConstantlyMerge:
                        MergeMgr.IsContinuousMerge = data.isOn;
                        break;
                    case SettingLeftItemType.AutomaticalyCollection:
                        GlobalVariable.AutoCollect = data.isOn;
                        break;
                    case SettingLeftItemType.Music:
                        // For Music and Sound, on means audible, so the mute flags take the
                        // inverse value; only the music value is also saved to PlayerProfile.
                        SoundMgr.MusicMute = !data.isOn;
                        PlayerProfile.SaveMusicMuteBoolValue(!data.isOn);
                        break;
                    case SettingLeftItemType.Sound:
                        SoundMgr.SoundMute = !data.isOn;
                        break;
                }
            }
        }
        else//该玩家在本地没有数据  需要初始化
        {
            // The loop runs i from 1 to count and casts i to the enum, so it expects members
            // numbered 1 through the number of names; with 10 names, i takes 1 to 10.
            int count = Enum.GetNames(typeof(SettingLeftItemType)).Length;
            for (int i = 1; i <= count; i++)
            {
                SettingLeftItemData data = new SettingLeftItemData();
                SettingLeftItemType typeByStr = (SettingLeftItemType)i;
                // Every default item shares the same on and off label ids; the switch below sets
                // the per-type title, help and state.
                data.onNameContex = 27800004;
                data.offNameContex = 27800005;
          
                // A value of i with no matching case keeps the shared label ids and the
                // constructor's field values, and is still added.
                switch (typeByStr)
                {
                    case SettingLeftItemType.Music:
                        data.titleContext = 27800002;
                        data.helpContext = 0;
                        data.isHelp = false;
                        // Audio defaults to on, so both mute flags are cleared and the music
                        // choice is saved.
                        data.isOn = true;
                        SoundMgr.MusicMute = false;
                        PlayerProfile.SaveMusicMuteBoolValue(false);
                        break;
                    case SettingLeftItemType.Sound:
                        data.titleContext = 27800003;
                        data.helpContext = 0;
                        data.isHelp = false;
                        data.isOn = true;
                        SoundMgr.SoundMute = false;
                        break;
                    case SettingLeftItemType.ConfirmClick:
                        data.titleContext = 27800007;
                        data.helpContext = 0;
                        data.isHelp = false;
                        data.isOn = false;
                        break;
                    case SettingLeftItemType.MultifyMerge:
                        data.titleContext = 27800008;
                        data.helpContext = 27800009;
                        // Items with isHelp true also get a helpContext, which SettingUICtrl looks
                        // up with L10NMgr.GetText when that item's tip is shown.
                        data.isHelp = true;
                        data.isOn = false;
                        MergeMgr.IsOverlappingMerge = data.isOn;
                        break;
                    case SettingLeftItemType.ConstantlyMerge:
                        data.titleContext = 27800010;
                        data.helpContext = 27800011;
                        data.isHelp = true;
                        data.isOn = true;
                        MergeMgr.IsContinuousMerge = data.isOn;
                        break;
                    case SettingLeftItemType.AutomaticalyCollection:
                        data.titleContext = 27800012;
                        data.helpContext = 27800013;
                        data.isHelp = true;
                        data.isOn = true;
                        GlobalVariable.AutoCollect = data.isOn;
                        break;
                    case SettingLeftItemType.LevelBox:
                        data.titleContext = 27900002;
                        data.helpContext = 0;
                        data.isHelp = false;
                        // The four notification types default to on only when the platform reports
                        // notification permission; each case asks U3DToPlatform separately.
                        if (U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification))
                        {
                            data.isOn = true;
                        }
                        else
                        {
                            data.isOn = false;
                        }
                        break;
                    case SettingLeftItemType.DailyBox:
                        data.titleContext = 27900003;
                        data.helpContext = 0;
                        data.isHelp = false;
                        if (U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification))
                        {
                            data.isOn = true;
                        }
                        else
                        {
                            data.isOn = false;
                        }
                        break;
                    case SettingLeftItemType.ProtectionTime:
                        data.titleContext = 27900004;
                        data.helpContext = 0;
                        data.isHelp = false;
                        if (U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification))
                        {
                            data.isOn = true;
                        }
                        else
                        {
                            data.isOn = false;
                        }
                        break;
                    case SettingLeftItemType.Activities:
                        data.titleContext = 27900005;
                        data.helpContext = 0;
                        if (U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification))
                        {
                            data.isOn = true;
                        }
                        else
                        {
                            data.isOn = false;
                        }
                        data.isHelp = false;
                        break;
                }
                // Keyed by the cast of i, the same value as typeByStr.
                settingItemDict.Add((SettingLeftItemType)i, data);
            }
        }//本地没有数据
    }
}

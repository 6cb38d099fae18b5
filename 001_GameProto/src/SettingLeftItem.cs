/*
 * One toggle row of the settings list, bound through itemType to a shared SettingLeftItemData
 * entry in SettingModel. Awake fills localized texts from the entry's text IDs and shows a help
 * button only when isHelp is set. OnEnable re-reads the entry and redraws the switch. A click
 * first applies type-specific effects: a permission check for reminder rows, the merge,
 * auto-collect, confirm-click and audio flags, and analytics events. It then flips isOn and
 * redraws. The help button only raises a static event carrying this row.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
/// <summary>
/// 左侧 设置栏ITEM
/// </summary>
public class SettingLeftItem : MonoBehaviour
{
    /// <summary>
    /// 关闭时显示图片
    /// </summary>
    private static Color OFF_NAME_COLOR = new Color(179.0f / 255.0f, 221 / 255.0f, 90 / 255.0f);
    /// <summary>
    /// 开启时显示图片
    /// </summary>
    private static Color ON_NAME_COLOR = new Color(222 / 255.0f, 207 / 255.0f, 184 / 255.0f);

    /// <summary>
    /// 关闭时按钮背景色
    /// </summary>
    private static Color OFF_SWICH_BACKGROUND_COLOR = new Color(59.0f / 255.0f, 75.0f / 255.0f, 34 / 255.0f);
    /// <summary>
    /// 开启时按钮背景色
    /// </summary>
    private static Color ON_SWICH_BACKGROUND_COLOR = new Color(125 / 255.0f, 87 / 255.0f, 40 / 255.0f);

    /// <summary>
    /// 关闭时按钮颜色
    /// </summary>
    private static Color OFF_SWICH_BUTTON_COLOR = new Color(134 / 255.0f, 161 / 255.0f, 92 / 255.0f);

    /// <summary>
    /// 开启时按钮颜色
    /// </summary>
    private static Color ON_SWICH_BUTTON_COLOR = new Color(188 / 255.0f, 164 / 255.0f, 133 / 255.0f);

    /// <summary>
    /// 开关位置
    /// </summary>
    private static Vector3 SWICH_VALUE_OFF_POS = new Vector3(-27.5f, -1.7f, 0);
    /// <summary>
    /// The knob sits 27.5 units left or right of centre, at the same height in both states.
    /// </summary>
    private static Vector3 SWICH_VALUE_ON_POS = new Vector3(27.5f, -1.7f, 0);
    /// <summary>
    /// 显示设置文字提示
    /// </summary>
    public static Action<SettingLeftItem> Event_ShowSettingItemTip;
    /// <summary>
    /// 标题文字
    /// </summary>
    public TextMeshProUGUI itemTitleText;
    /// <summary>
    /// 开关开启时文字
    /// </summary>
    public TextMeshProUGUI itemONText;
    /// <summary>
    /// 开关关闭时文字
    /// </summary>
    public TextMeshProUGUI itemOFFText;
    /// <summary>
    /// ?号文字
    /// </summary>
    public TextMeshProUGUI itemHelpButtonText;
    /// <summary>
    /// 开关背景图
    /// </summary>
    public Image swichButtonBackGroundImage;
    /// <summary>
    /// 开关按钮背景图
    /// </summary>
    public Image swichButtonValueImage;
    /// <summary>
    /// 开关按钮
    /// </summary>
    public Button swichButton;
    /// <summary>
    /// 开关帮助 按钮
    /// </summary>
    public Button helpButton;
    /// <summary>
    /// ITEM枚举类型
    /// </summary>
    public SettingLeftItemType itemType;
    /// <summary>
    /// ITEM持有数据
    /// </summary>
    public SettingLeftItemData itemData;
    void Awake()
    {
        swichButton.onClick.AddListener(OnSwichButtonClick);
        // The dictionary is indexed by itemType, so itemType must be set to a key present in
        // settingItemDict before Awake runs.
        itemData = SettingModel.settingItemDict[itemType];
        itemTitleText.text = L10NMgr.GetText(itemData.titleContext);
        itemONText.text = L10NMgr.GetText(itemData.onNameContex);
        itemOFFText.text = L10NMgr.GetText(itemData.offNameContex);
        if (itemData.isHelp)
        {
            // The help label is the literal question mark, not a localized string.
            itemHelpButtonText.text = "?";
            helpButton.gameObject.SetActive(true);
            helpButton.onClick.AddListener(OnHelpButtonClick);
        }
        else
        {
            helpButton.gameObject.SetActive(false);
        }
    }

    private void OnEnable()
    {
        // Re-read each time the row is shown, so the switch reflects changes made elsewhere to the
        // same dictionary entry.
        itemData = SettingModel.settingItemDict[itemType];
        RefshSwichButtonColor();
    }

    /// <summary>
    /// ?号按钮点击事件
    /// </summary>
    private void OnHelpButtonClick()
    {
        // The event is static, so one listener handles help taps from every row; with no listener
        // the tap does nothing.
        if (Event_ShowSettingItemTip != null)
        {
            Event_ShowSettingItemTip(this);
        }
    }
    /// <summary>
    /// 开关按钮点击事件
    /// </summary>
    private void OnSwichButtonClick()
    {
        SoundMgr.PlayClickButton();
        // Auto-collect needs VIP level 1 or higher: at level 0 a tip formatted with 1 is shown and
        // the method returns before isOn flips.
        if (PlayerModel.Data.VipLevel == 0 && itemType == SettingLeftItemType.AutomaticalyCollection)
        {
            AnimMgr.PlayThirdLevelTip(string.Format(L10NMgr.GetText(27800014), 1));
            return;
        }
        if (itemType == SettingLeftItemType.ProtectionTime || itemType == SettingLeftItemType.Activities ||
            itemType == SettingLeftItemType.DailyBox || itemType == SettingLeftItemType.LevelBox)
        {
            // Without notification permission, the four reminder rows show a system prompt and
            // return early, so the switch stays as it was.
            if (U3DToPlatform.CheckDeviceAuthority(CheckDeviceAuthorityType.Notification) == false)
            {
                U3DToPlatform.ShowPromptBox(CheckDeviceAuthorityType.Notification, "开启通知权限", "去设置开启通知权限","确定","取消");
                return;
            }
            if (itemType == SettingLeftItemType.Activities)
            {//活动剩余3小时提示
                // Events here are chosen from the value before the flip: a row that is on logs the
                // OFF event.
                if (itemData.isOn)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_ACTIVITY_OFF);
                }
                else
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_ACTIVITY_ON);
                }
            }
            else if (itemType == SettingLeftItemType.DailyBox)
            {//每日宝箱提示
                if (itemData.isOn)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_DAILY_CHEST_OFF);
                }
                else
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_DAILY_CHEST_ON);
                }
            }
            else if (itemType == SettingLeftItemType.LevelBox)
            {//章节宝箱提示
                if (itemData.isOn)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_STAGE_CHESTS_OFF);
                }
                else
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_STAGE_CHESTS_ON);
                }
            }
            else if (itemType == SettingLeftItemType.ProtectionTime)
            {//庇护时间提示
                if (itemData.isOn)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_SHEID_TIME_OFF);
                }
                else
                {
                    TDGAModel.UserDefineEvent(SelfEvent.SET_SHEID_TIME_ON);
                }
            }
        }
        else if (itemType == SettingLeftItemType.MultifyMerge)
        {
            // The merge, auto-collect and confirm-click flags take the new value, which is the
            // inverse of isOn before the flip at the end.
            MergeMgr.IsOverlappingMerge = !itemData.isOn;
            if (MergeMgr.IsOverlappingMerge == true)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_OVERLAPPING_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_OVERLAPPING_OFF);
            }
        }
        else if (itemType == SettingLeftItemType.ConstantlyMerge)
        {
            MergeMgr.IsContinuousMerge = !itemData.isOn;
            if (MergeMgr.IsContinuousMerge == true)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_CONTINUE_MERGE_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_CONTINUE_MERGE_OFF);
            }
        }
        else if (itemType == SettingLeftItemType.AutomaticalyCollection)
        {
            GlobalVariable.AutoCollect = !itemData.isOn;
            if (GlobalVariable.AutoCollect == true)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_AUTO_COLLECT_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_AUTO_COLLECT_OFF);
            }
        }
        else if (itemType == SettingLeftItemType.Music)
        {
            // Mute takes the old isOn: switching the row from on to off sets MusicMute to true,
            // saves true to PlayerProfile, and logs SET_MUSIC_ON.
            SoundMgr.MusicMute = itemData.isOn;
            PlayerProfile.SaveMusicMuteBoolValue(itemData.isOn);
            if (SoundMgr.MusicMute == true)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_MUSIC_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_MUSIC_OFF);
            }
        }
        else if (itemType == SettingLeftItemType.Sound)
        {
            // Works like music, but only the music flag is passed to PlayerProfile in this method.
            SoundMgr.SoundMute = itemData.isOn;
            if (SoundMgr.SoundMute == true)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_SFX_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_SFX_OFF);
            }
        }
        else if (itemType == SettingLeftItemType.ConfirmClick)
        {
            GlobalVariable.isConfirmClick = !itemData.isOn;
            if (GlobalVariable.isConfirmClick)
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_ENSURE_CLICK_ON);
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.SET_ENSURE_CLICK_OFF);
            }
        }
        // Every path that reaches here flips the value; since SettingLeftItemData is a class read
        // from the dictionary, the write-back also covers an entry replaced after OnEnable.
        itemData.isOn = !itemData.isOn;
        SettingModel.settingItemDict[itemType].isOn = itemData.isOn;
        RefshSwichButtonColor();
    }

    /// <summary>
    /// 根据开关刷新按钮颜色
    /// </summary>
    private void RefshSwichButtonColor()
    {
        // When isOn is false the ON colours and right-hand knob position are used, and when it is
        // true the OFF set and left position; only itemONText changes colour.
        if (!itemData.isOn)
        {
            swichButtonBackGroundImage.color = ON_SWICH_BACKGROUND_COLOR;
            swichButtonValueImage.color = ON_SWICH_BUTTON_COLOR;
            itemONText.color = ON_NAME_COLOR;
            swichButtonValueImage.transform.localPosition = SWICH_VALUE_ON_POS;
        }
        else
        {
            swichButtonBackGroundImage.color = OFF_SWICH_BACKGROUND_COLOR;
            swichButtonValueImage.color = OFF_SWICH_BUTTON_COLOR;
            itemONText.color = OFF_NAME_COLOR;
            swichButtonValueImage.transform.localPosition = SWICH_VALUE_OFF_POS;
        }
    }
}

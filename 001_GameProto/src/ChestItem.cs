/*
 * One slot row in the chest scroll list. Assigning Data redraws it: locked slots get a lock
 * background and tip text, while unlocked slots show the chest plus a time, price and button that
 * depend on its state. Update rewrites the countdown every frame while the chest is unlocking and
 * its timer is open. The button advances the chest through ChestModel.ChangeState: it starts an
 * unlock, pays gems to finish one, or collects a finished chest. If another chest is already
 * unlocking, it raises Event_ShowEnsurePanel instead.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using GameProto;

public class ChestItem : APWrapContentItem
{
    enum ChestType
    {
        Copper = 1,
        Sliver = 2,
        Golden = 3,
    }

    /// <summary>
    /// Assigned by ChestUICtrl when the scroll list creates this item.
    /// </summary>
    public Action<ChestData> Event_ShowEnsurePanel;

    private ChestData data;
    public ChestData Data
    {
        get { return data; }
        set
        {
            data = value;
            // Assigning null stores it but leaves the previous display in place.
            if (data != null)
            {
                RefreshItem();
            }
        }
    }

    /// <summary>
    /// Filled with the 1-based slot number computed in RefreshItem.
    /// </summary>
    string unlockImageFormat = "slot_{0}_unlocked";
    string lockImageFormat = "slot_{0}_locked";

    public TextMeshProUGUI des;
    public TextMeshProUGUI time;
    public Button multiFunctionBtn;
    public Image multiFunctionImage;
    public TextMeshProUGUI btnText;
    public Image bg;
    public Image chestImage;
    public GameObject tip;
    public TextMeshProUGUI tipText;
    public TextMeshProUGUI gemText;
    public TextMeshProUGUI gemDes;
    public TextMeshProUGUI lockText;
    public TextMeshProUGUI emptySlot;
    public TextMeshProUGUI prgress;
    public GameObject emptyImage;

    void Start()
    {
        multiFunctionBtn.onClick.AddListener(BtnFunction);

        lockText.text = L10NMgr.GetText(23000007);
        emptySlot.text = L10NMgr.GetText(23000005);
        prgress.text = L10NMgr.GetText(23000012);
    }

    void Update()
    {
        if (data != null && TimerMgr.IsTimerOpen(data.delayTimer) && data.state == ChestState.Unlocking)
        {
            // The countdown comes from the running timer's remaining time, not from
            // data.timeStamp.
            string t = TimeUtil.ConvertSecondsToDateTimeString(TimerMgr.GetRemainTimeToInt(data.delayTimer));
            time.text = "<color=#914477FF>" + t + "</color>";
        }
    }

    public void RefreshItem()
    {
        // pos is zero-based, so it is shifted and clamped into 1..5: pos 0 gives slot_1 and pos 7
        // gives slot_5.
        int pos = Mathf.Clamp(Data.pos + 1, 1, 5);
        gemText.gameObject.SetActive(false);
        emptyImage.SetActive(false);

        if (Data.SlotState == ChapterChestSlotState.Lock)
        {
            chestImage.gameObject.SetActive(false);
            lockText.gameObject.SetActive(true);
            time.enabled = false;
            prgress.enabled = false;
            bg.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(lockImageFormat, pos), "Chest");

            // Only positions 3 and 4 set tip text; other locked slots leave tipText as it was.
            if (Data.pos == 3)
            {
                tipText.text = ComUtil.Expression_Warning + " " + L10NMgr.GetText(23000008);
            }
            else if (Data.pos == 4)
            {
                tipText.text = ComUtil.Expression_Warning + " " + L10NMgr.GetText(23000009);
            }
        }
        else
        {
            chestImage.gameObject.SetActive(true);
            lockText.gameObject.SetActive(false);
            bg.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(unlockImageFormat, pos));

            // Empty slots skip the table lookups for name and icon.
            if (Data.state != ChestState.Empty)
            {
                des.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(Data.Data.outputIndex).name);
                chestImage.sprite = UGUISpriteAtlasMgr.LoadSprite(Data.Data.outputIndex.ToString());
            }
            else
            {
                des.text = string.Empty;
            }

            // Time and progress are hidden by default and re-enabled only by the states that need
            // them.
            time.enabled = false;
            prgress.enabled = false;

            if (Data.state == ChestState.Lock)
            {
                time.enabled = true;
                // A locked chest shows its full table unlock time; the VIP reduction is applied
                // only when ChangeState starts the unlock.
                TimeSpan totalTime = new TimeSpan(0, 0, Data.Data.unlockTime);
                time.text = "<color=#7D5526FF>" + (totalTime.Days * 24 + totalTime.Hours).ToString("00") + ":" + totalTime.Minutes.ToString("00") + ":"
                            + totalTime.Seconds.ToString("00") + "</color>";

                btnText.text = L10NMgr.GetText(23000003);
                multiFunctionImage.color = new Color(0.23137255F, 0.32941177F, 0.5372549F);
            }
            else if (Data.state == ChestState.Unlocking)
            {
                // The time text itself is written by Update, and the button shows the gem price
                // instead of a label.
                time.enabled = true;
                prgress.enabled = true;
                gemText.gameObject.SetActive(true);
                gemText.text = ComUtil.Expression_Gem + " " + Data.Data.skipNeedDiamond;
                gemDes.text = L10NMgr.GetText(23000006);
                btnText.text = string.Empty;
                multiFunctionImage.color = new Color(0.5254902F, 0.6313726F, 0.36078432F);
            }
            else if (Data.state == ChestState.Unlock)
            {
                btnText.text = L10NMgr.GetText(23000004);
                multiFunctionImage.color = new Color(0.5254902F, 0.6313726F, 0.36078432F);
            }
            else if (Data.state == ChestState.Empty)
            {
                chestImage.gameObject.SetActive(false);
                emptyImage.SetActive(true);
            }
        }
    }

    public void BtnFunction()
    {
        if (Data.state == ChestState.Lock)
        {
            // Only one chest may be unlocking at a time; otherwise the gem-skip confirmation is
            // shown.
            if (ChestModel.CanUnlocking())
            {
                ChestModel.ChangeState(ChestState.Unlocking, Data.pos, 0);
            }
            else
            {
                if (Event_ShowEnsurePanel != null)
                    Event_ShowEnsurePanel(Data);
            }
        }
        else if (Data.state == ChestState.Unlocking)
        {
            if (PlayerModel.Data.CurrentGem >= Data.Data.skipNeedDiamond)
            {
                // Finishing early costs the chest's skipNeedDiamond and goes straight to Empty,
                // which collects the reward.
                ChestModel.ChangeState(ChestState.Empty, Data.pos, Data.Data.skipNeedDiamond);
            }
            else
            {
                UIMgr.ShowUI("CurrencyNotEnoughUI",PlayerDataType.CurrentGem);
            }
        }
        else if (Data.state == ChestState.Unlock)
        {
            // A finished chest is collected for free.
            ChestModel.ChangeState(ChestState.Empty, Data.pos, 0);
        }
    }
}

/*
 * Controller for the chest window. OnCreate wires the scroll list and subscribes to ChestModel
 * events. OnShow refreshes the VIP slot locks and sizes the list to the slot count, and each list
 * item receives the ChestData at the same enumeration position in ChapterChestDic. Item buttons
 * open the ensure panel, state changes redraw the list, and collections outside main scene play a
 * fly-to-icon animation.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using Universal.UIAnimation;

public class ChestUICtrl : UIBase
{
    public Button closeBtn;
    public TextMeshProUGUI title;
    public TextMeshProUGUI des;
    public APWrapContent scrollComponent;
    public ChestEnsurePanel ensurePanel;
    public Transform animBg;
    public Transform flyPos;

    public override void OnCreate()
    {
        closeBtn.onClick.AddListener(ClosePanel);
        title.text = L10NMgr.GetText(23000001);
        des.text = L10NMgr.GetText(23000002);
        this.scrollComponent.Event_OnRefreshWrapContentItem += this.Event_OnRefreshWrapContentItem;
        // Newly created items get the ensure-panel callback.
        this.scrollComponent.Event_OnCreateWrapContentItem += this.OnRefreshWrapContentItem;
        ChestModel.Event_StateChange += RefreshContent;
        ChestModel.Event_ShowUnlockAnim += this.ShowAnim;
    }

    private void OnRefreshWrapContentItem(GameObject obj)
    {
        obj.GetComponent<ChestItem>().Event_ShowEnsurePanel = ShowEnsurePanel;
    }

    public override void OnShow()
    {
        // While LockedChaterStartIndex is below 4, the window shows a tip and hides itself instead
        // of opening.
        if (ChapterModel.LockedChaterStartIndex < 4)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30300111));
            Hide();
            return;
        }
        

        // PlayVipLevelUp runs after the appear animation completes.
        this.animBg.PlayUIAnimation(UIAnimationEnum.Appear).SetMaskEnable(false).OnUIComplete(PlayVipLevelUp);
        ChestModel.CheckVipLevel();
        this.scrollComponent
            .RefreshWrapContent(ChestModel.ChapterChestDic.Keys.Count);
    }

    public override void OnHide()
    {
        ensurePanel.OnHide();
    }

    public void PlayVipLevelUp()
    {
        // For VIP 3 and above, the list scrolls to item 3 once per user. A PlayerPrefs key of
        // "ChestModel" plus the user ID marks it as done.
        if (PlayerModel.Data.VipLevel >= 3 && !PlayerPrefs.HasKey(nameof(ChestModel) + PlayerModel.Data.UserID))
        {
            PlayerPrefs.SetString(nameof(ChestModel) + PlayerModel.Data.UserID, string.Empty);
            scrollComponent.MoveToTargetPositionAnimated(3);
        }
    }

    public void ClosePanel()
    {
        base.Hide();
    }

    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // arg2 is matched to the arg2-th value in the dictionary's enumeration order.
        int index = 0;
        foreach (var item in ChestModel.ChapterChestDic.Values)
        {
            if (index == arg2)
            {
                arg1.GetComponent<ChestItem>().Data = item;
                break;
            }

            index++;
        }
    }

    public void RefreshContent()
    {
        this.scrollComponent
            .RefreshWrapContent(ChestModel.ChapterChestDic.Keys.Count);
    }

    public void ShowEnsurePanel(ChestData data)
    {
        ensurePanel.OnShow(data);
    }

    public void ShowAnim(int id, int pos)
    {
        // The reward id doubles as the icon name; pos is not used.
        AnimMgr.PlayTipFlyAnimation(new TipFlyMessage
        {
            iconName = id.ToString(),
            startFromMap = true,
            callback = this.TipFlyCallback,
            endPos = this.flyPos.position,
        });
    }

    public void TipFlyCallback(TipFly tipFly)
    {
        // On arrival, the trail is removed and the pickup sound and effect play at flyPos.
        VFXMgr.RemoveTrailVFX(tipFly.transform);
        SoundMgr.PlayGetResource();
        VFXMgr.PlayGetResourceVFX(flyPos.position);
    }
}

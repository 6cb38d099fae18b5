/*
 * Confirmation popup that ChestItem opens when a locked chest is tapped while another chest is
 * already unlocking. OnShow stores the ChestData and fills in the chest's full unlock time, gem
 * price, icon and name from its table row. Buy hides the panel and then either spends the gems
 * through ChestModel.ChangeState, emptying the slot, or opens the not-enough-currency UI.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using GameProto;

public class ChestEnsurePanel : MonoBehaviour
{
    ChestData chestData;

    public TextMeshProUGUI title;
    public TextMeshProUGUI tip;
    public TextMeshProUGUI time;
    public TextMeshProUGUI needGemCount;
    public TextMeshProUGUI gemDes;
    public Button buyBtn;
    public Button closeBtn;
    public Image chestImage;

    private void Awake()
    {
        closeBtn.onClick.AddListener(OnHide);
        buyBtn.onClick.AddListener(Buy);

        tip.text = L10NMgr.GetText(23100002);
        gemDes.text = L10NMgr.GetText(23100001);
    }

    public void OnShow(ChestData data)
    {
        chestData = data;
        gameObject.SetActive(true);
        TimeSpan totalTime = new TimeSpan(0, 0, data.Data.unlockTime);
        // Days are folded into the hour field, so 90000 seconds shows as 25:00:00.
        time.text = (totalTime.Days * 24 + totalTime.Hours).ToString("00") + ":" + totalTime.Minutes.ToString("00") + ":"
                    + totalTime.Seconds.ToString("00");
        needGemCount.text = data.Data.skipNeedDiamond.ToString();

        chestImage.sprite = UGUISpriteAtlasMgr.LoadSprite(data.Data.outputIndex.ToString());
        title.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(data.Data.outputIndex).name);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    public void Buy()
    {
        // Buy relies on OnShow having set chestData beforehand.
        OnHide();
        if (PlayerModel.Data.CurrentGem >= chestData.Data.skipNeedDiamond)
        {
            ChestModel.ChangeState(ChestState.Empty, chestData.pos, chestData.Data.skipNeedDiamond);
        }
        else
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI",PlayerDataType.CurrentGem);
        }
    }
}

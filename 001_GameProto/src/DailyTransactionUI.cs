/*
 * Shows the daily trade panel: the product the trade asks for, how many of it stand on the map,
 * the reward and any extra reward, and a countdown. Everything shown is read from
 * DailyTransactionModel.DailyTransaction, and the panel never edits that object directly. The
 * finish and reward buttons call the model and then redraw through Refresh. OnCreate sets fixed
 * labels and wires the buttons, OnShow redraws, and Update rewrites only the countdown text each
 * frame. The transaction's state decides which action button, the countdown and the progress bar
 * are visible.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DailyTransactionUI : UIBase
{
    /// <summary>
    /// Holds the count of needed products found on the map at the last Refresh; FinishTrade
    /// compares against this cached value, so it is only as fresh as the last redraw.
    /// </summary>
    private int currentCount;
    public int CurrentCount
    {
        get { return currentCount; }
        set { currentCount = value; }
    }

    public TextMeshProUGUI title;
    public TextMeshProUGUI describe;
    public Button closeBtn;
    public TextMeshProUGUI need;

    public TextMeshProUGUI needItemName;
    public Image needImage;
    public TextMeshProUGUI needCount;
    public Button finishBtn;
    public TextMeshProUGUI finish;

    public Scrollbar needItemScroll;
    public TextMeshProUGUI needProgress;

    public TextMeshProUGUI countdownTime;
    public TextMeshProUGUI helpCount;

    public TextMeshProUGUI reward;
    public TextMeshProUGUI rewardItemName;
    public Image rewardImage;
    public TextMeshProUGUI rewardCount;

    public Image extraRewardImage;
    public TextMeshProUGUI extraRewardDes;

    public Button getRewardBtn;
    public TextMeshProUGUI getRewardText;

    private void Update()
    {
        // Runs every frame whatever the state; disabling the label in Refresh hides it but does
        // not stop these writes.
        countdownTime.text = DailyTransactionModel.GetRemainingTime();
    }

    public override void OnCreate()
    {
        title.text = "karo's daily shop......";
        describe.text = "I want sth to eat......";
        need.text = "I need";
        finish.text = "finish";
        reward.text = "reward";
        getRewardText.text = "get reward";
        // Buttons are wired here, not in Refresh, so the redraws after each trade step add no
        // further handlers.
        finishBtn.onClick.AddListener(FinishTrade);
        closeBtn.onClick.AddListener(CloseUI);
        getRewardBtn.onClick.AddListener(GetReward);
    }

    public override void OnShow()
    {
        Refresh();
    }

    public void Refresh()
    {
        // Counts map entities carrying the needed product's ID; this map count is what the trade
        // measures.
        CurrentCount = MapMgr.GetMapObjectEntityCountByID(DailyTransactionModel.DailyTransaction.needProductID);
        needItemName.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(DailyTransactionModel.DailyTransaction.needProductID).name);
        needImage.sprite = UGUISpriteAtlasMgr.LoadSprite(DailyTransactionModel.DailyTransaction.needProductID.ToString());
        needCount.text = "X" + DailyTransactionModel.DailyTransaction.needCount;
        // Fill ratio, e.g. 3 on the map of 5 needed gives 0.6; counts above the need give a ratio
        // over 1, which Unity's Scrollbar clamps to a full bar.
        needItemScroll.size = CurrentCount /(float)DailyTransactionModel.DailyTransaction.needCount;
        needProgress.text = CurrentCount.ToString() + "/" + DailyTransactionModel.DailyTransaction.needCount;

        helpCount.text = "total help count: " + DailyTransactionModel.DailyTransaction.totalHelpCount;

        rewardItemName.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(DailyTransactionModel.DailyTransaction.rewardID).name);
        rewardImage.sprite = UGUISpriteAtlasMgr.LoadSprite(DailyTransactionModel.DailyTransaction.rewardID.ToString());
        rewardCount.text = "X" + DailyTransactionModel.DailyTransaction.rewardCount;

        // When there is no extra reward, the image is hidden and the text cleared so an earlier
        // extra reward does not linger.
        if (DailyTransactionModel.DailyTransaction.HaveExtraReward)
        {
            extraRewardDes.text = "get reward rate" + DailyTransactionModel.DailyTransaction.ToString();
            extraRewardImage.sprite = UGUISpriteAtlasMgr.LoadSprite(DailyTransactionModel.DailyTransaction.extraRewardID.ToString());
            extraRewardImage.enabled = true;
        }
        else
        {
            extraRewardImage.enabled = false;
            extraRewardDes.text = null;
        }

        // Each branch sets all four visibilities together: completed shows only the reward button,
        // in progress shows the finish button, countdown and bar, and after the reward is taken
        // none of them; any other state leaves them as they were.
        if (DailyTransactionModel.DailyTransaction.state == TransactionState.TransactionComplete)
        {
            finishBtn.gameObject.SetActive(false);
            getRewardBtn.gameObject.SetActive(true);
            countdownTime.enabled = false;
            needItemScroll.gameObject.SetActive(false);
        }
        else if (DailyTransactionModel.DailyTransaction.state == TransactionState.TransactionInProgress)
        {
            finishBtn.gameObject.SetActive(true);
            getRewardBtn.gameObject.SetActive(false);
            countdownTime.enabled = true;
            needItemScroll.gameObject.SetActive(true);
        }
        else if (DailyTransactionModel.DailyTransaction.state == TransactionState.GetTransactionReward)
        {
            finishBtn.gameObject.SetActive(false);
            getRewardBtn.gameObject.SetActive(false);
            countdownTime.enabled = false;
            needItemScroll.gameObject.SetActive(false);
        }
    }

    public void CloseUI()
    {
        Hide();
    }

    public void FinishTrade()
    {
        // Finishes only when the cached count covers the need, e.g. 5 of 5; with 4 of 5 the click
        // does nothing and gives no feedback.
        if (CurrentCount >= DailyTransactionModel.DailyTransaction.needCount)
        {
            DailyTransactionModel.FinishTrade();
            // Redraw so the buttons follow the state the model now reports.
            Refresh();
        }
    }

    public void GetReward()
    {
        // No state check here; the reward button is visible only in the completed state, which is
        // what limits when this runs.
        DailyTransactionModel.GetTransactionReward();
        Refresh();
    }
}

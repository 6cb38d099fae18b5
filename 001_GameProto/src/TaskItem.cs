/*
 * Displays one task card and keeps it in step with its TaskGameData. Assigning Data moves the
 * event subscriptions to the new task and redraws the card. The count-change and completion events
 * then update the progress bar and the skip/refresh state. When a chained task completes while the
 * card is active, the card asks its owner to replace it, on the next Update rather than inside the
 * event. Skip and help clicks are forwarded as events, and the diamond price text is recoloured
 * whenever the player's gem count changes.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TaskItem : MonoBehaviour
{
    public Material grayMaterial;

    public CanvasGroup top;

    public RectTransform topRect;

    public TextMeshProUGUI taskName;

    public Button helpButton;

    public Image helpButtonImage;

    public Image taskImage;

    public TextMeshProUGUI taskdescribe;

    public APSlider progressSlider;

    public TextMeshProUGUI progressText;

    public Image rewardImage;

    public TextMeshProUGUI rewardText;

    public CanvasGroup bottom;

    public GameObject canotSkip;

    public TextMeshProUGUI canotSkipText;

    public Button skipButton;

    public TextMeshProUGUI skipText;

    public GameObject canotRefresh;

    public TextMeshProUGUI canotRefreshText;

    public TextMeshProUGUI diamondCount;

    /// <summary>
    /// Seconds the slider needs to animate from the recorded to the current progress; set by
    /// RefreshCount.
    /// </summary>
    [HideInInspector]
    public float progreeTime;

    private TaskGameData data;

    /// <summary>
    /// Set on completion of a chained task; Update consumes it once and raises Event_OnRefreshItem.
    /// </summary>
    private bool canRefresh;

    public event Action<TaskItem> Event_OnRefreshItem;

    public event Action<TaskItem> Event_OnTaskItemHelpButtonClick;

    public event Action<TaskItem> Event_OnTaskItemSkipButtonClick;

    public TaskGameData Data
    {
        get
        {
            return this.data;
        }
        set
        {
            // Unsubscribing first keeps an old task from updating this card after it is replaced.
            if (this.data != null)
            {
                this.data.Event_OnCompleteTask -= this.Response_OnCompleteTask;
                this.data.Event_OnChangeTaskCount -= this.Response_TaskCountChanged;
            }
            // Assigning the same task again cancels a pending replace request.
            if (this.data == value)
            {
                this.canRefresh = false;
            }
            this.data = value;
            if (this.data != null)
            {
                this.data.Event_OnCompleteTask += this.Response_OnCompleteTask;
                this.data.Event_OnChangeTaskCount += this.Response_TaskCountChanged;
            }
            this.RefreshUI();
        }
    }

    private void Response_TaskCountChanged(TaskGameData arg1, int arg2)
    {
        this.RefreshCount();
    }

    private void Awake()
    {
        this.rewardText.text = L10NMgr.GetText(27200022);
        this.canotSkipText.text = L10NMgr.GetText(27200024);
        this.skipText.text = L10NMgr.GetText(27200023);
        this.canotRefreshText.text = L10NMgr.GetText(27200025);
        this.skipButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnSkipButtonClick));
        this.helpButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnHelpButtonClick));
        // This subscription is made once per card, in Awake, and the handler reads the card's
        // current task.
        PlayerModel.Data.Event_DiamondChange += this.Response_DiamondCountChanged;
    }

    private void Update()
    {
        if (this.canRefresh)
        {
            this.canRefresh = false;
            if (this.Event_OnRefreshItem != null)
            {
                this.Event_OnRefreshItem(this);
            }
        }
    }

    private void RefreshUI()
    {
        this.ResetMember();
        this.taskName.text = L10NMgr.GetText(this.data.TableData.name);
        this.helpButton.gameObject.SetActive(this.data.TableData.helpText != 0);
        Material material = null;
        // Only the last task of a chain (nextTask 0), once completed, has a grayed icon.
        if (this.data.TableData.nextTask == 0 && this.data.IsCompleted)
        {
            material = this.grayMaterial;
        }
        UIUtil.SetSpritePreserveAspectAndSize(this.taskImage, this.data.TargetSprite, Vector2.one * 120f);
        this.taskdescribe.text = this.data.TaskDes;
        this.taskImage.material = material;
        Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(this.data.RewardID.ToString(), string.Empty);
        UIUtil.SetSpritePreserveAspectAndSize(this.rewardImage, sprite, Vector2.one * 50f);
        this.RefreshStatus();
        this.RefreshCount();
    }

    private void Response_OnCompleteTask(TaskGameData obj)
    {
        this.RefreshStatus();
        // A completed task with a follow-up, on an active card, queues a replace request for the
        // next Update.
        if (this.data.IsCompleted && base.isActiveAndEnabled && this.data.TableData.nextTask != 0)
        {
            this.canRefresh = true;
        }
    }

    private void RefreshStatus()
    {
        if (this.data.IsCompleted)
        {
            this.canotRefresh.SetActive(true);
            this.canotSkip.SetActive(false);
            this.skipButton.gameObject.SetActive(false);
        }
        else
        {
            this.canotRefresh.SetActive(false);
            // The price text is set first and then passed to ComUtil.SetCurrencyCount with the gem
            // type and cost.
            this.diamondCount.text = ComUtil.Expression_Gem + ComUtil.Text_Space + this.data.TableData.skipNeed;
            ComUtil.SetCurrencyCount(PlayerDataType.CurrentGem, this.data.TableData.skipNeed, this.diamondCount);
            // A skip cost of 0 shows the cannot-skip label in place of the button.
            this.canotSkip.SetActive(this.data.TableData.skipNeed == 0);
            this.skipButton.gameObject.SetActive(this.data.TableData.skipNeed != 0);
        }
    }

    public void RefreshCount()
    {
        // Inactive cards skip the update, so their slider and progreeTime keep older values.
        if (base.isActiveAndEnabled)
        {
            // The bar jumps without animation to the last recorded progress and then animates to
            // the current one, so only new progress is shown moving.
            float recordProgress = Mathf.Clamp((float)this.data.RecordCount / (float)this.data.TotalCount, 0f, 1f);
            this.progressSlider.SetValueWithOutAnimation(recordProgress);
            float currentProgress = Mathf.Clamp((float)this.data.CurrentCount / (float)this.data.TotalCount, 0f, 1f);
            this.progressSlider.Value = currentProgress;
            this.progressText.text = this.data.CurrentCount + "/" + this.data.TotalCount;
            // Hands the task to TaskModel.RefreshRecordCount after the recorded value has been
            // used for the bar's start point.
            TaskModel.RefreshRecordCount(this.data);
            // With a total of 10, a record of 4, a current count of 7 and totalTime 1, the
            // animation time is 0.3.
            this.progreeTime = this.progressSlider.totalTime * (currentProgress - recordProgress);
        }
    }

    private void OnHelpButtonClick()
    {
        if (this.Event_OnTaskItemHelpButtonClick != null)
        {
            this.Event_OnTaskItemHelpButtonClick(this);
        }
    }

    private void OnSkipButtonClick()
    {
        if (this.Event_OnTaskItemSkipButtonClick != null)
        {
            this.Event_OnTaskItemSkipButtonClick(this);
        }
    }

    private void ResetMember()
    {
        // Restores the animated parts of the card to their rest layout before it is redrawn.
        this.topRect.anchoredPosition = new Vector2(0f, -185f);
        this.top.alpha = 1f;
        this.bottom.transform.localScale = Vector3.one;
        this.bottom.alpha = 1f;
        this.helpButton.transform.localScale = Vector3.one;
        this.helpButtonImage.color = Color.white;
    }

    private void Response_DiamondCountChanged(int count)
    {
        // One of two fixed colours is chosen depending on whether the player's gems are below the
        // skip cost.
        this.diamondCount.color = ((PlayerModel.Data.CurrentGem < this.data.TableData.skipNeed) ? ColorExtend.ParseHexString("ED4671FF") : ColorExtend.ParseHexString("F2F3E4FF"));
    }
}

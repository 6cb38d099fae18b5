/*
 * A window with three tabs: activity overview, activity tasks and a monthly card. OnCreate builds
 * each panel once under contentParent and wires the buttons. RefreshUI then switches tabs by
 * restyling the three tab images and showing only the chosen panel. Every OnShow reopens the
 * overview tab and sets the task red dot from ActivityTaskUIModel.HaveActivity.
 */
using Google.Protobuf;
using Universal;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Universal.UIAnimation;
using GameProto;

public class AllActivityUICtrl : UIBase
{
    /// <summary>
    /// Each value picks one of the three panels, and RefreshUI maps it to one flag pattern for
    /// RefreshContent.
    /// </summary>
    private enum ContentType
    {
        CheckActivity,
        ActivityTask,
        MonthCard
    }
    private const string Tab_Active_Name = "tab_button_active";
    private const string Tab_Inactive_Name = "tab_button_inactive";

    private Sprite activeLabelSprite;
    private Sprite inactiveLabelSprite;

    public Transform backGround;
    public Transform contentParent;

    public Button closeButton;

    public Button checkActivityButton;//查看活动
    public Image checkActivityImage;
    public TextMeshProUGUI checkActivityText;

    public Button activityTaskButton;//活动任务
    public Image activityTaskImage;
    public TextMeshProUGUI activityTaskText;
    public GameObject activityTaskRedPoint;

    public Button monthCardButton;
    public Image monthCardImage;
    public TextMeshProUGUI monthCardText;

    CheckActivityPanel checkActivityContent;
    ActivityTaskUI activityTaskContent;
    MonthCardPanel monthCardContent;

    public override void OnCreate()
    {
        // Each panel is created once per window and kept. Switching tabs only toggles which panel
        // is active.
        checkActivityContent = Instantiate(ResMgr.Load<CheckActivityPanel>("CheckActivityPanel"));
        checkActivityContent.transform.SetParent(contentParent);
        checkActivityContent.transform.localPosition = Vector3.zero;

        activityTaskContent = Instantiate(ResMgr.Load<ActivityTaskUI>("ActivityTaskUI"));
        activityTaskContent.transform.SetParent(contentParent);
        activityTaskContent.transform.localPosition = Vector3.zero;

        monthCardContent = Instantiate(ResMgr.Load<MonthCardPanel>("MonthCardPanel"));
        monthCardContent.transform.SetParent(contentParent);
        monthCardContent.transform.localPosition = Vector3.zero;

        closeButton.onClick.AddListener(OnCloseButtonClick);
        checkActivityButton.onClick.AddListener(OnCheckActivityButtonClick);
        activityTaskButton.onClick.AddListener(OnActivityTaskButtonClick);
        monthCardButton.onClick.AddListener(OnMonthCardButtonClick);

        activeLabelSprite = UGUISpriteAtlasMgr.LoadSprite(Tab_Active_Name, AtlasDef.AllActivity);
        inactiveLabelSprite = UGUISpriteAtlasMgr.LoadSprite(Tab_Inactive_Name, AtlasDef.AllActivity);

        checkActivityText.text = L10NMgr.GetText(28600001);
        activityTaskText.text = L10NMgr.GetText(28600003);
        // The month-card label is a fixed literal, unlike the other two tab labels, which come
        // from L10NMgr.
        monthCardText.text = "无文本:月卡";
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);

        // Opening the overview tab here always happens first. The red dot is then set afresh from
        // HaveActivity, so it shows again on every open while activities exist.
        RefreshUI(ContentType.CheckActivity);
        activityTaskRedPoint.gameObject.SetActive(false);
        if (ActivityTaskUIModel.HaveActivity)
        {
            activityTaskRedPoint.gameObject.SetActive(true);
        }
        else
        {
            activityTaskRedPoint.gameObject.SetActive(false);
        }
    }

    void OnCloseButtonClick()
    {
        backGround.HideUIAnimation();
        Hide();
    }

    void OnCheckActivityButtonClick()
    {
        RefreshUI(ContentType.CheckActivity);
    }

    void OnActivityTaskButtonClick()
    {
        RefreshUI(ContentType.ActivityTask);
    }

    void OnMonthCardButtonClick()
    {
        RefreshUI(ContentType.MonthCard);
    }

    void RefreshUI(ContentType type)
    {
        switch (type)
        {
            case ContentType.CheckActivity:
                RefreshContent(true, false, false);

                checkActivityContent.ShowUI();
                break;
            case ContentType.ActivityTask:
                // Choosing the task tab hides its red dot until the window is shown again. Init
                // refreshes the task panel each time this tab is picked.
                activityTaskRedPoint.gameObject.SetActive(false);

                RefreshContent(false, true, false);

                activityTaskContent.Init();
                break;
            case ContentType.MonthCard:
                // The month-card tab only shows its panel; no refresh method is called on it.
                RefreshContent(false, false, true);
                break;
            default:
                break;
        }
    }
    void RefreshContent(bool checkActivity, bool activityTask, bool monthCard)
    {
        // The active tab uses the 226×76 sprite at offset zero. An inactive tab is 226×71 and
        // raised by 1, so the chosen tab looks taller and attached to the content below.
        checkActivityImage.sprite = checkActivity ? activeLabelSprite : inactiveLabelSprite;
        checkActivityImage.rectTransform.sizeDelta = checkActivity ? new Vector2(226f, 76f) : new Vector2(226f, 71f);
        checkActivityImage.rectTransform.anchoredPosition = checkActivity ? Vector2.zero : new Vector2(0, 1f);

        activityTaskImage.sprite = activityTask ? activeLabelSprite : inactiveLabelSprite;
        activityTaskImage.rectTransform.sizeDelta = activityTask ? new Vector2(226f, 76f) : new Vector2(226f, 71f);
        activityTaskImage.rectTransform.anchoredPosition = activityTask ? Vector2.zero : new Vector2(0, 1f);

        monthCardImage.sprite = monthCard ? activeLabelSprite : inactiveLabelSprite;
        monthCardImage.rectTransform.sizeDelta = monthCard ? new Vector2(226f, 76f) : new Vector2(226f, 71f);
        monthCardImage.rectTransform.anchoredPosition = monthCard ? Vector2.zero : new Vector2(0, 1f);

        checkActivityContent.gameObject.SetActive(checkActivity);
        activityTaskContent.gameObject.SetActive(activityTask);
        monthCardContent.gameObject.SetActive(monthCard);
    }
}

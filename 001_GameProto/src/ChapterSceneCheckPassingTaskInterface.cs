/*
 * Popup showing the current level's pass goal: the target object's icon, its name and level, and
 * how many are needed. In challenge chapters it also shows the total time limit. Fixed texts and
 * the ray effect are set once in Awake. The goal data is read again from ChapterModel each time
 * the panel is enabled, so it follows the current level.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Universal.UIAnimation;

public class ChapterSceneCheckPassingTaskInterface : MonoBehaviour
{

    public Action Event_HideUI;


    public GameObject timeGameObject;
    public Image iconImage;
    public TMPro.TextMeshProUGUI titleText;
    public TMPro.TextMeshProUGUI timeTilteText;

    public TMPro.TextMeshProUGUI needCountText;

    public TMPro.TextMeshProUGUI desText;
    public TMPro.TextMeshProUGUI closeText;

    public TMPro.TextMeshProUGUI timeText;

    public Transform backGround;
    public Transform light1;
    public Transform light3;
    public ParticleSystem particle;
    public Button closeButton;

    void Awake()
    {
        titleText.text = L10NMgr.GetText(27100001);
        closeText.text = L10NMgr.GetText(27100003);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        // Passes null for the second light because this popup only has two ray transforms.
        AnimMgr.PlayRayRotationAnimation(light1, null, light3, iconImage.transform, particle, "ChapterSceneUI");
    }

    private void OnEnable()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        // With no current level data, the goal texts and icon keep whatever they showed before.
        if (ChapterModel.CurrentLevelData != null)
        {
            // finishCondition is a map object id; it is used both to look up the name and level
            // and as the sprite name.
            var data = TableDataMgr.GetSingleMapObjectData(ChapterModel.CurrentLevelData.finishCondition);
            desText.text = string.Format(L10NMgr.GetText(27100002), L10NMgr.GetText(data.name), data.level);
            iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("" + ChapterModel.CurrentLevelData.finishCondition);
            needCountText.text = ComUtil.GetStringAdd(ComUtil.Text_x, ChapterModel.CurrentLevelData.needCount);

            if (ChapterModel.IsChallengeChaper)
            {
                timeTilteText.text = L10NMgr.GetText(21700002);
                timeGameObject.SetActive(true);
                timeText.enabled = true;
                // TotalTimeCount is formatted as seconds into a time string.
                timeText.text = TimeUtil.ConvertSecondsToDateTimeString(ChapterModel.TotalTimeCount);
            }
        }
    }

    /// <summary>
    /// Raises the hide event, then deactivates the popup.
    /// </summary>
    private void OnCloseButtonClick()
    {
        if (Event_HideUI != null)
        {
            Event_HideUI.Invoke();
        }
        gameObject.SetActive(false);
    }
}

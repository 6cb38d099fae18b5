/*
 * List row for one activity. Setting Data writes its name, and setting IsSelect shows or hides the
 * highlight. A click raises Event_ActivityTaskChoiceButtonClick with this item, and the listener
 * decides the selection.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One activity in the activity list: its name, highlighted while chosen. A click hands the item
/// to the activity panel.
/// </summary>
public class ActivityTaskItem : APWrapContentItem
{
    public Button choiceButton;
    public TextMeshProUGUI nameText;
    public GameObject selectImage;

    public Action<ActivityTaskItem> Event_ActivityTaskChoiceButtonClick;

    private ActivityTaskData data;
    private bool isSelect;

    public ActivityTaskData Data
    {
        get { return data; }
        set
        {
            data = value;
            // The shown name is the first string ActivityTaskUIModel returns for the data.
            nameText.text = ActivityTaskUIModel.GetString(data)[0];
        }
    }

    public bool IsSelect
    {
        get { return isSelect; }
        set
        {
            isSelect = value;
            selectImage.SetActive(isSelect);
        }
    }

    private void Awake()
    {
        // Added once in Awake, so the listener survives reuse of the row object by the list.
        choiceButton.onClick.AddListener(OnChoiceButtonClick);
    }

    public void PlayCollectAnimation()
    {
        AnimMgr.PlayClickAnimation(transform);
    }

    private void OnChoiceButtonClick()
    {
        if (Event_ActivityTaskChoiceButtonClick != null)
        {
            Event_ActivityTaskChoiceButtonClick(this);
        }
    }
}

/*
 * Pop-up list of CONDITION_TOTAL_COUNT (nine) join conditions. The caller assigns the static
 * Del_ChooseCondition and calls OnShow with the current index. Picking a row stores the index,
 * passes it to the delegate and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

public class LeagueConditionPanel : MonoBehaviour
{

    /// <summary>
    /// Static, so it is shared by every instance and holds one pending callback at a time.
    /// </summary>
    public static Del_ChooseCondition Del_ChooseCondition;
    public Button closeBtn;
    public TextMeshProUGUI title;
    public APWrapContent scrollComponent;

    public int currentConditionIndex;

    public const int CONDITION_TOTAL_COUNT = 9;

    void Awake()
    {
        closeBtn.onClick.AddListener(OnHide);
        title.text = L10NMgr.GetText(25800012);
        InitWrapContent();
    }

    public void OnShow(int index)
    {
        Universal.UIAnimation.TransformExpansion.SetMaskEnable(Universal.UIAnimation.TransformExpansion.PlayUIAnimation(transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
        currentConditionIndex = index;
        gameObject.SetActive(true);
        RefreshContent();
    }

    public void OnHide()
    {
        if (Del_ChooseCondition != null)
        {
            // Hiding always clears the delegate, so a caller must assign it again before every
            // show.
            Del_ChooseCondition = null;
        }
        gameObject.SetActive(false);
    }

    public void ChooseCondition(int chooseIndex)
    {
        currentConditionIndex = chooseIndex;
        if (Del_ChooseCondition != null)
        {
            // Invoked before OnHide clears it.
            Del_ChooseCondition(chooseIndex);
        }
        RefreshContent();
        OnHide();
    }


    public void RefreshContent()
    {
        scrollComponent.RefreshWrapContent(CONDITION_TOTAL_COUNT);
    }

    public void InitWrapContent()
    {
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnCreateWrapContentItem += OnCreateWrapContentItem;
        scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
    }

    public void OnCreateWrapContentItem(GameObject obj)
    {
        obj.GetComponent<ConditionItem>().Event_ChooseCondition += ChooseCondition;
    }

    public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // Tells each row which index to highlight.
        arg1.GetComponent<ConditionItem>().currentChooseIndex = currentConditionIndex;
    }
}

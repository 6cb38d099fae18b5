using TMPro;
using UnityEngine;

/// <summary>
/// Month-card tab of the activity window: whether the player's month card is running, and the days
/// left on it, read each time the tab is shown.
/// </summary>
public class MonthCardPanel : MonoBehaviour
{
    public GameObject activeContent;
    public GameObject inactiveContent;
    public TextMeshProUGUI remainingDayText;

    private void OnEnable()
    {
        int endTime = 0;
        foreach (MonthCardData card in PlayerModel.Data.MonthCardDic.Values)
        {
            endTime = Mathf.Max(endTime, card.EndTime);
        }

        bool active = PlayerModel.Data.IsMonthCardUser;
        activeContent.SetActive(active);
        inactiveContent.SetActive(!active);
        // Whole days left, counting a started day as one.
        remainingDayText.text = active ? Mathf.CeilToInt((endTime - TimerMgr.GetSeconds()) / 86400f).ToString() : string.Empty;
    }
}

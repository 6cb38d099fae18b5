/*
 * Popup panel that lists reward probabilities by grade. Awake builds a fixed table of percentage
 * strings, sets the localized headings, wraps each RewardProbabilityDesList transform in an item
 * and hides the panel. InitData then plays the appear animation, hands the table and value to
 * every item, and shows the panel.
 */
using System.Collections.Generic;
using Universal;
using Universal.UIAnimation;

using TMPro;

using UnityEngine;
using UnityEngine.UI;

public class ChapterSelectRewardProbabilityDesInterface : MonoBehaviour
{
    public TextMeshProUGUI tilteText;

    public TextMeshProUGUI gradeText;

    public TextMeshProUGUI presentText;

    public TextMeshProUGUI nextPeriodText;

    public Button closeButton;

    public Transform backGround;

    /// <summary>
    /// Keyed by grade 1 to 5; each array holds four percentage strings.
    /// </summary>
    private readonly Dictionary<int, string[]> dict = new Dictionary<int, string[]>();

    public List<Transform> RewardProbabilityDesList = new List<Transform>();

    private readonly List<RewardProbabilityDesItem> rewardProbabilityDesItems = new List<RewardProbabilityDesItem>();

    //-------------------------------------------------------------------------------------------------------

    private void Awake()
    {
        dict.Add(1, new string[] { "60%", "10%", "0%", "0%" });
        dict.Add(2, new string[] { "25%", "60%", "20%", "0%" });
        dict.Add(3, new string[] { "10%", "20%", "60%", "50%" });
        dict.Add(4, new string[] { "5%", "10%", "20%", "50%" });
        dict.Add(5, new string[] { "0%", "0%", "0%", "0%" });

        tilteText.text = L10NMgr.GetText(21500010);
        gradeText.text = L10NMgr.GetText(21500011);
        presentText.text = L10NMgr.GetText(21500012);
        nextPeriodText.text = L10NMgr.GetText(21500013);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        // Grades count from 1 in list order, so the first transform matches key 1, the second key
        // 2.
        int grade = 0;
        foreach (var item in RewardProbabilityDesList)
        {
            grade++;
            rewardProbabilityDesItems.Add(new RewardProbabilityDesItem(item, grade));
        }
        // The panel stays hidden until InitData is called.
        gameObject.SetActive(false);
    }

    public void InitData(int value)
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        foreach (var item in rewardProbabilityDesItems)
        {
            item.InitData(dict, value);
        }
        gameObject.SetActive(true);
    }

    //-------------------------------------------------------------------------------------------------------
    //按鈕回掉

    private void OnCloseButtonClick()
    {
        // Closing only hides the panel, so items and table are reused on the next InitData.
        gameObject.SetActive(false);
    }
}

/*
 * Wraps three child texts of a rarity row, found by name, and fills them from a table of strings
 * per rarity.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;

public class RewardProbabilityDesItem {

    public TextMeshProUGUI gradeText;

    public TextMeshProUGUI presentText;

    public TextMeshProUGUI nextPeriodText;

    public int type;

    public RewardProbabilityDesItem (Transform tran, int type) {
        this.type = type;
        gradeText = tran.Find ("ordinaryText").GetComponent<TextMeshProUGUI> ();
        presentText = tran.Find ("ordinaryProbabilityText").GetComponent<TextMeshProUGUI> ();
        nextPeriodText = tran.Find ("ordinaryProbabilityText1").GetComponent<TextMeshProUGUI> ();
    }

    /// <summary>
    /// dict[type][value] is the current column and value + 1 the next; value 3 or more shows "--"
    /// as next, while value 2 shows columns 2 and 3.
    /// </summary>
    public void InitData (Dictionary<int, string[]> dict, int value) {
        gradeText.text = GlobalVariable.RarityToString (type);
        gradeText.color = GlobalVariable.RarityToColor (type);
        presentText.text = dict[type][value];
        if (value + 1 < 4) {
            nextPeriodText.text = dict[type][value + 1];
        } else {
            nextPeriodText.text = "--";
        }
    }
}

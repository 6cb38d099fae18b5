/*
 * One selectable row of the join-condition list, drawn from its Index; clicking it raises
 * Event_ChooseCondition with that index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

public class ConditionItem : APWrapContentItem
{
    public Button chooseCondition;
    public GameObject mask;
    public TextMeshProUGUI conditonText;
    public TextMeshProUGUI conditonTrophyText;
    public Image trophyIcon;

    public int currentChooseIndex;

    public event Action<int> Event_ChooseCondition;

    public override int Index
    {
        get { return index; }
        set
        {
            index = value;
            // A negative index is stored without redrawing.
            if(index >= 0)
            {
                RefreshUI();
            }
        }
    }

    void Awake()
    {
        chooseCondition.onClick.AddListener(ChooseCondition);
    }

    public void RefreshUI()
    {
        conditonText.text = string.Empty;
        conditonTrophyText.text = string.Empty;

        // Indexes above 1 put their description beside the trophy icon; 0 and 1 use the plain text
        // field and hide the icon.
        if (Index > 1)
        {
            conditonTrophyText.text = LeagueModel.GetTrophyDes(index);
            trophyIcon.gameObject.SetActive(true);
        }
        else
        {
            conditonText.text = LeagueModel.GetTrophyDes(index);
            trophyIcon.gameObject.SetActive(false);
        }

        // The mask marks the row whose index matches currentChooseIndex, which the owning panel
        // sets.
        if(currentChooseIndex == Index)
        {
            mask.SetActive(true);
        }
        else
        {
            mask.SetActive(false);
        }
    }

    public void ChooseCondition()
    {
        if (Event_ChooseCondition != null)
        {
            Event_ChooseCondition(Index);
        }
    }
}

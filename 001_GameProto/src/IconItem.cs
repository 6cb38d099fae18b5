/*
 * A row in the icon picker's recycled list: it draws the league icon for its index, shows a mask
 * when that index is the current choice, and reports a click through Event_ChooseIcon.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class IconItem : APWrapContentItem {

	public Button chooseIcon;
	public GameObject mask;

	public int currentChooseIndex = 0;

	public event System.Action<int> Event_ChooseIcon;
	
	public override int Index
	{
		get
		{
			return index;
		}
		set
		{
			index = value;
			// A negative index skips the redraw.
			if (index >= 0)
			{
				RefreshUI();
			}
		}
	}

	private void Awake()
	{
		chooseIcon.onClick.AddListener(ChooseIcon);
	}

	public void RefreshUI()
	{
		chooseIcon.image.sprite = LeagueModel.GetLeagueIcon(Index);

		if (Index == currentChooseIndex)
		{
			mask.SetActive(true);

		}
		else
		{
			mask.SetActive(false);
		}
	}

	public void ChooseIcon()
	{
		if (Event_ChooseIcon!= null)
		{
			Event_ChooseIcon(Index);
		}
	}



}

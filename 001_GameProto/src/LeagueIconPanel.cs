/*
 * Icon picker panel that shows ICON_TOTAL_COUNT recycled IconItem rows. A form sets the static
 * Del_ChooseLeagueIcon callback, then calls OnShow with its current index. Clicking a row runs
 * ChooseLeagueIcon, which reports the pick to the callback, redraws and hides the panel. Hiding
 * clears the callback, so no later pick reaches an earlier form.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;

public delegate void Del_ChooseLeagueIcon(int index);

public class LeagueIconPanel : MonoBehaviour {

	public const int ICON_TOTAL_COUNT = 15;

	/// <summary>
	/// Static, so it serves one owner at a time and the last assignment wins.
	/// </summary>
	public static Del_ChooseLeagueIcon Del_ChooseLeagueIcon;

	public Button closeBtn;
	public TextMeshProUGUI title;
	public APWrapContent scrollComponent;

	public int currentIconIndex = 0;


	private void Awake()
	{
		closeBtn.onClick.AddListener(OnHide);
		title.text = L10NMgr.GetText(25800010);
		InitWrapContent();


	}

	public void OnShow(int index)
	{
		Universal.UIAnimation.TransformExpansion.SetMaskEnable(Universal.UIAnimation.TransformExpansion.PlayUIAnimation(this.transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
		currentIconIndex = index;
		gameObject.SetActive(true);
		RefreshContent();
	}

	public void OnHide()
	{
		if (Del_ChooseLeagueIcon!= null)
		{
			Del_ChooseLeagueIcon = null;
		}
		gameObject.SetActive(false);
	}

	public void ChooseLeagueIcon(int chooseIndex)
	{
		currentIconIndex = chooseIndex;
		if (Del_ChooseLeagueIcon!= null)
		{
			Del_ChooseLeagueIcon.Invoke(chooseIndex);
		}
		RefreshContent();
		OnHide();

	}

	public void RefreshContent()
	{

		scrollComponent.RefreshWrapContent(ICON_TOTAL_COUNT,true);
	}

	public void InitWrapContent()
	{
		scrollComponent.InitializeWrapContent();

		scrollComponent.Event_OnCreateWrapContentItem+= OnCreateWrapContentItem;
		scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
	}

	public void OnCreateWrapContentItem(GameObject obj)
	{
		// Subscribed once for each created row, so every click reaches ChooseLeagueIcon.
		obj.GetComponent<IconItem>().Event_ChooseIcon += ChooseLeagueIcon;
	}

	public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
	{
		// Passes the current choice so the row can mark it with its mask.
		arg1.GetComponent<IconItem>().currentChooseIndex = currentIconIndex;
	}
}

/*
 * Shows a league's details and its member list in a recycled scroll view, with four sort buttons
 * above the members. OnShow converts the server response into a LeagueAllData, fills in the
 * header, then applies the current sort state. RefreshContent sorts userList and tells the scroll
 * view how many rows exist, and OnRefreshWrapContentItem gives each visible row its member. The
 * direction for each sort key lives in LeagueModel.SortDic and is saved on every toggle, while the
 * active key, selectTag, is held only by this panel. Init must run before OnShow so the scroll
 * view is initialized and its refresh event is hooked.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProto;
using TMPro;
using System.Linq;

public class DetailInfoPanel : MonoBehaviour {

	public APWrapContent scrollComponent;
	public Button closeBtn;

	public Image[] leagueIcons;

	public GameObject cup;
	public TextMeshProUGUI markText;
	public TextMeshProUGUI conditionDes;
	public Text leagueName;
	public TextMeshProUGUI memberCount;
	public Image countryIcon;
	public TextMeshProUGUI announcementText;
	public Text announcementInfo;
	public Button levelBtn;
	public TextMeshProUGUI levelText;
	public Button cupBtn;
	public TextMeshProUGUI cuplText;
	public Button contributionBtn;
	public TextMeshProUGUI contributionlText;
	public Button timeLenthBtn;
	public TextMeshProUGUI timeLenthText;
	public Transform levelTag;
	public Transform cupTag;
	public Transform contributionTag;
	public Transform timeLenthTag;

	/// <summary>
	/// Tint for the active sort button's first child image; unChooseColor tints the other three.
	/// </summary>
	public Color chooseColor = new Color(145f / 255f, 68f / 255f, 119f / 255f, 255f / 255f);
	public Color unChooseColor = new Color(134f / 255f, 161f / 255f, 92f / 255f, 255f / 255f);
	/// <summary>
	/// Assigned only in the click handlers, so it starts at the SortTag default and keeps its value
	/// across OnShow calls.
	/// </summary>
	private SortTag selectTag;
	/// <summary>
	/// Replaced on every OnShow. RefreshContent either reorders its userList in place or swaps in a
	/// sorted copy.
	/// </summary>
	private LeagueAllData leagueData;

    public void Init()
	{
		scrollComponent.InitializeWrapContent();
		scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
		closeBtn.onClick.AddListener(OnHide);

		levelText.text = L10NMgr.GetText(25500008);
		cuplText.text = L10NMgr.GetText(25500009);
		contributionlText.text = L10NMgr.GetText(25500010);
		timeLenthText.text = L10NMgr.GetText(25500011);
		announcementText.text = L10NMgr.GetText(25600005);

		levelBtn.onClick.AddListener(OnLevelBtnClick);
		cupBtn.onClick.AddListener(OnCupBtnClick);
		contributionBtn.onClick.AddListener(OnContributionBtnClick);
		timeLenthBtn.onClick.AddListener(OnTimelenthBtnClick);


	}

	public void OnShow(GameProto.Alliance_data_response data)
	{
		Universal.UIAnimation.TransformExpansion.SetMaskEnable(Universal.UIAnimation.TransformExpansion.PlayUIAnimation(this.transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
		leagueData = DataConvert.ConverLeagueData(data);
		for (int i = 0; i < leagueIcons.Length; i++)
		{
			// Every image in leagueIcons gets the same league icon.
			leagueIcons[i].sprite = LeagueModel.GetLeagueIcon((int)leagueData.baseData.AllianceIcon);
		}
		cup.SetActive(false);
		conditionDes.text = string.Empty;
		// Nil and Trophy both show the cup with a threshold, while Forbid hides the cup and shows
		// only a text. Any other type leaves both cleared.
		if (leagueData.baseData.Condition.Type == Condition_type.Nil)
		{
			cup.SetActive(true);
			// A zero threshold shows a localized text; otherwise a Value of 300, for example,
			// shows ">300".
			if (leagueData.baseData.Condition.Value == 0)
			{
				markText.text = L10NMgr.GetText(25800001);
			}
			else
			{
				markText.text = ">"+leagueData.baseData.Condition.Value;
			}
		}
		else if (leagueData.baseData.Condition.Type == Condition_type.Forbid)
		{
			conditionDes.text = L10NMgr.GetText(25800002);
		}
		else if (leagueData.baseData.Condition.Type == Condition_type.Trophy)
		{
			cup.SetActive(true);
			if (leagueData.baseData.Condition.Value == 0)
			{
				markText.text = L10NMgr.GetText(25800001);
			}
			else
			{
				markText.text = ">"+leagueData.baseData.Condition.Value;
			}
		}


		leagueName.text = leagueData.baseData.AllianceName;
		memberCount.text = leagueData.baseData.MemberCount+"/"+LeagueModel.MaxMember;
		// The flag sprite is looked up using the language string itself as the sprite name.
		countryIcon.sprite =UGUISpriteAtlasMgr.LoadSprite(leagueData.baseData.Language.ToString(),string.Empty);
		if (string.IsNullOrEmpty(leagueData.baseData.Notice))
		{
			announcementInfo.text = L10NMgr.GetText(25500021);
		}
		else
		{
			announcementInfo.text = leagueData.baseData.Notice;
		}
		gameObject.SetActive(true);
		RefreshTagRotate();
		RefreshButtonColor();
		RefreshContent();
	}


	/// <summary>
	/// Resets all four buttons to unChooseColor, then tints the one matching selectTag. A tag
	/// outside the four cases leaves every button unselected.
	/// </summary>
	public void RefreshButtonColor()
	{
		levelBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;
		cupBtn.transform.GetChild(0).GetComponent<Image>().color= unChooseColor;
		contributionBtn.transform.GetChild(0).GetComponent<Image>().color= unChooseColor;
		timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color= unChooseColor;
		switch (selectTag)
		{
			case SortTag.Level:
				levelBtn.transform.GetChild(0).GetComponent<Image>().color= chooseColor;
				break;
			case SortTag.Cup:
				cupBtn.transform.GetChild(0).GetComponent<Image>().color= chooseColor;
				break;
			case SortTag.Contribution:
				contributionBtn.transform.GetChild(0).GetComponent<Image>().color= chooseColor;
				break;
			case SortTag.Timelenth:
				timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color= chooseColor;
				break;	
		}

	}

	/// <summary>
	/// Each arrow's z rotation is (1 - stored value) * 180: a stored 0 turns it 180 degrees and a
	/// stored 1 leaves it at 0. All four arrows are set, whether their key is selected or not.
	/// </summary>
	public void RefreshTagRotate()
	{
		levelTag.transform.eulerAngles = Vector3.forward * (1-(int)LeagueModel.SortDic[SortTag.Level])*180;
		cupTag.transform.eulerAngles = Vector3.forward *  (1-(int)LeagueModel.SortDic[SortTag.Cup])*180;
		contributionTag.transform.eulerAngles = Vector3.forward *  (1-(int)LeagueModel.SortDic[SortTag.Contribution])*180;
		timeLenthTag.transform.eulerAngles = Vector3.forward *  (1-(int)LeagueModel.SortDic[SortTag.Timelenth])*180;

	}

	public void OnHide()
	{
		gameObject.SetActive(false);
	}

	public void RefreshContent()
	{
		// Cup and Level use LINQ OrderBy, a stable sort that builds a new list, so ties keep their
		// previous order. Contribution and Timelenth sort in place with List.Sort and their
		// comparers, which does not promise to keep ties in order.
		if (LeagueModel.SortDic[selectTag] == SortType.Descending)
		{
			switch (selectTag)
			{
				case SortTag.Contribution:
					leagueData.userList.Sort(new ItemDescendingDonateComparer());
					break;
				case SortTag.Cup:
					leagueData.userList = leagueData.userList.OrderByDescending(u => u.Essential.Trophy).ToList();
					break;
				case SortTag.Level:
					leagueData.userList = leagueData.userList.OrderByDescending(u => u.Essential.Level).ToList();
					break;
				case SortTag.Timelenth:
					leagueData.userList.Sort(new ItemDescendingTimeComparer());
					break;			
			}
		}
		else
		{
			switch (selectTag)
			{
				case SortTag.Contribution:
					leagueData.userList.Sort(new ItemAscendingDonateComparer());
					break;
				case SortTag.Cup:
					leagueData.userList = leagueData.userList.OrderBy(u => u.Essential.Trophy).ToList();
					break;
				case SortTag.Level:
					leagueData.userList = leagueData.userList.OrderBy(u => u.Essential.Level).ToList();
					break;
				case SortTag.Timelenth:
					leagueData.userList.Sort(new ItemAscendingTimeComparer());
					break;			
			}			
		}

		// Passes the member count so the scroll view knows how many rows it can request.
		scrollComponent.RefreshWrapContent(leagueData.userList.Count,true);
	}

	public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
	{
		// Rows outside userList are left as they were.
		if (arg2>=0 && arg2 < leagueData.userList.Count)
		{
			// Each row gets the league's base data alongside its member entry.
			arg1.GetComponent<UserInfoItem>().BaseData = leagueData.baseData;
			arg1.GetComponent<UserInfoItem>().UserData = leagueData.userList[arg2];
		}

	}

	public void OnLevelBtnClick()
	{
		if (selectTag == SortTag.Level)
		{
			// Clicking the active key flips its direction: (v + 1) % 2 maps 0 to 1 and 1 to 0. The
			// new direction is saved and shown on the arrow. Clicking another key only changes
			// selectTag and keeps that key's stored direction.
			LeagueModel.SortDic[selectTag] = (SortType)(((int)LeagueModel.SortDic[selectTag]+1)%2);
			LeagueModel.SaveSortValue();
			RefreshTagRotate();
		}
		else
		{
			selectTag = SortTag.Level;
			RefreshButtonColor();
		}
		// The list is re-sorted on both paths.
		RefreshContent();
	}

	public void OnCupBtnClick()
	{
		if (selectTag == SortTag.Cup)
		{
			// Same flow as OnLevelBtnClick, for the Cup key.
			LeagueModel.SortDic[selectTag] = (SortType)(((int)LeagueModel.SortDic[selectTag]+1)%2);
			LeagueModel.SaveSortValue();
			RefreshTagRotate();
		}
		else
		{
			selectTag = SortTag.Cup;
			RefreshButtonColor();
		}
		RefreshContent();
	}

	public void OnContributionBtnClick()
	{
		if (selectTag == SortTag.Contribution)
		{
			// Same flow as OnLevelBtnClick, for the Contribution key.
			LeagueModel.SortDic[selectTag] = (SortType)(((int)LeagueModel.SortDic[selectTag]+1)%2);
			LeagueModel.SaveSortValue();
			RefreshTagRotate();
		}
		else
		{
			selectTag = SortTag.Contribution;
			RefreshButtonColor();
		}	
		RefreshContent();
	}

	public void OnTimelenthBtnClick()
	{
		if (selectTag == SortTag.Timelenth)
		{
			// Same flow as OnLevelBtnClick, for the Timelenth key.
			LeagueModel.SortDic[selectTag] = (SortType)(((int)LeagueModel.SortDic[selectTag]+1)%2);
			LeagueModel.SaveSortValue();
			RefreshTagRotate();
		}
		else
		{
			selectTag = SortTag.Timelenth;
			RefreshButtonColor();
		}
		RefreshContent();
	}

}

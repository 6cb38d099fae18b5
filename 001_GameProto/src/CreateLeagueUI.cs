/*
 * Drives the league-creation form: Init wires the buttons, fills in the localized labels and shows
 * the starting icon, condition and language. After that, the user edits the fields through the
 * shared icon and condition panels and the language picker. Each pick comes back through a
 * callback that stores it in this component's fields: IconChanged, ConditonChange, or
 * LanguageChange on the model's language event. CreateLeague checks the name and the gem balance,
 * then builds an Alliance_base_data request from those fields and passes it to LeagueModel.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProto;
using TMPro;
public class CreateLeagueUI : MonoBehaviour {

	public InputField inputLeagueName;
	public InputField inputLeagueAnnouncement;
	//选择的语言
	public Button languageBtn;
	public Image languageImage;
	public TextMeshProUGUI languageText;
	//徽章选择
	public Button selectIconBtn;
	public TextMeshProUGUI selectText;
	//条件选择
	public Button selectConditionBtn;
	public TextMeshProUGUI conditionSelectText;
	public TextMeshProUGUI conditionText;


	public Button applyBtn;
	public TextMeshProUGUI applyText;
	public TextMeshProUGUI createText;
	public TextMeshProUGUI needDiamondCount;
	public Button createButton;

	/// <summary>
	/// Toggled by ChangeApplyState. Together with conditionIndex, it picks the join-condition type
	/// that CreateLeague sends.
	/// </summary>
	public bool needApply;

	public LeagueIconPanel iconPanel;
	public LeagueConditionPanel conditionPanel;

	public Image leagueIcon;
	public int currentIconIndex = 0;
	/// <summary>
	/// Index 1 is treated as the forbid case in CreateLeague and overrides needApply.
	/// </summary>
	public int conditionIndex = 1;

	public Button clearButton;

    public void Init()
	{
		LeagueModel.Event_LeagueLangeTypeChange += LanguageChange; 

		languageBtn.onClick.AddListener(SelectLanguageButtonClick);
		selectIconBtn.onClick.AddListener(ShowIconPanel);
		selectConditionBtn.onClick.AddListener(ShowConditionPanel);
		applyBtn.onClick.AddListener(ChangeApplyState);
		createButton.onClick.AddListener(CreateLeague);
		clearButton.onClick.AddListener(ClearInputText);

		inputLeagueName.placeholder.GetComponent<UnityEngine.UI.Text>().text = L10NMgr.GetText(26400001);
		inputLeagueAnnouncement.placeholder.GetComponent<UnityEngine.UI.Text>().text = L10NMgr.GetText(26400001);
		// Only the name field gets the shared character filter; the announcement field accepts any
		// input.
		inputLeagueName.onValidateInput += GlobalVariable.OnValidateInput;

		selectText.text = L10NMgr.GetText(25600002);
		conditionSelectText.text = L10NMgr.GetText(25600002);
		createText.text = L10NMgr.GetText(25900006);
		

		needDiamondCount.text = LeagueModel.CreateExpend.ToString();
		
		// Flips needApply once, so a starting value of false leaves the form at true with the
		// matching label shown.
		ChangeApplyState();

		LanguageChange();

		IconChanged(currentIconIndex);
		ConditonChange(conditionIndex);
	}

	public void OnShow()
	{
		gameObject.SetActive(true);
	}

	public void OnHide()
	{
		gameObject.SetActive(false);
		iconPanel.OnHide();
		conditionPanel.OnHide();
	}


	public void SelectLanguageButtonClick()
	{
		UIMgr.ShowUI("ChooseLanguageUI", LanguageChoose.CreateLeague);
	}

	public void ShowIconPanel()
	{
		// The panel holds a single static callback, so pointing it here makes the next pick land
		// in this form and not in another form that used the panel.
		LeagueIconPanel.Del_ChooseLeagueIcon = IconChanged;
		iconPanel.OnShow(currentIconIndex);
	}

	public void ShowConditionPanel()
	{
		LeagueConditionPanel.Del_ChooseCondition = ConditonChange;
		conditionPanel.OnShow(conditionIndex);
	}



	public void ChangeApplyState()
	{
		needApply = !needApply;

		if (needApply)
		{
			applyText.text = L10NMgr.GetText(25600003);
		}
		else
		{
			applyText.text = L10NMgr.GetText(25600004);
		}
		
	}

	public void CreateLeague()
	{
		var namestr = inputLeagueName.text;
		// Every space is removed, not just leading and trailing ones, so " a b " is sent as "ab"
		// and an all-space name counts as empty.
		namestr = namestr.Replace(" ",string.Empty); //Remove space
		if (string.IsNullOrEmpty(namestr))
		{
			AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400003));
			return;
		}

		// Stops before any request is built when the gem balance is below the cost shown in
		// needDiamondCount.
		if (PlayerModel.Data.CurrentGem<LeagueModel.CreateExpend)
		{
			UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
			return;
		}

		Alliance_base_data data = new Alliance_base_data();
		data.AllianceName = namestr;
		data.Language = LeagueModel.LeagueLanguageDic[LanguageChoose.CreateLeague].ToString();
		data.AllianceIcon =System.Convert.ToUInt32(currentIconIndex);
		Join_condition condition = new Join_condition();
		if (needApply)
		{
			condition.Type = Condition_type.Trophy;
		}
		else
		{
			condition.Type = Condition_type.Nil;
		}
		// Runs after the needApply choice, so conditionIndex 1 gives Forbid whatever needApply
		// holds. Any other index keeps Trophy or Nil.
		if (conditionIndex == 1)
		{
			condition.Type = Condition_type.Forbid;
		}
		// The threshold for the selected index is sent with every condition type, including
		// Forbid.
		condition.Value = System.Convert.ToUInt32(LeagueModel.GetNeedTrophyByIndex(conditionIndex));
		data.Condition = condition;
		data.Notice = inputLeagueAnnouncement.text;

		LeagueModel.RequestCreateTheLeague(data);

	}

	public void LanguageChange()
	{
		languageText.text = L10NMgr.GetCountryName(LeagueModel.LeagueLanguageDic[LanguageChoose.CreateLeague]);
		languageImage.sprite =L10NMgr.GetCountryIcon(LeagueModel.LeagueLanguageDic[LanguageChoose.CreateLeague]);
	}

	public void IconChanged(int index)
	{
		currentIconIndex = index;
		leagueIcon.sprite = LeagueModel.GetLeagueIcon(index);
	}

	public void ConditonChange(int index)
	{
		conditionIndex = index;
		conditionText.text = LeagueModel.GetTrophyDes(index);
	}

	public void ClearInputText()
	{
		inputLeagueName.text = string.Empty;
	}



}

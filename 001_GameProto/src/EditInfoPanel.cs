/*
 * Edits the player's own league. OnShow loads LeagueModel.MyLeagueAllData.baseData into the icon,
 * join-condition, language and announcement controls. The user then changes those values through
 * the shared icon and condition panels and the language picker. The chosen language lives in the
 * model's ModifyLeague entry, which LanguageChange redraws when the model raises its language
 * event. ModifyLeague rebuilds a full Alliance_base_data from the edited fields plus the unchanged
 * id, name, leader and member count, then sends it to LeagueModel. Init subscribes to the event
 * and wires the buttons, and must run before the panel is used.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProto;
using TMPro;

public class EditInfoPanel : MonoBehaviour {


	public Button closeBtn;
	//选择的语言
	public Button languageBtn;
	//徽章选择
	public Button selectIconBtn;
	//条件选择
	public Button selectConditionBtn;

	public Button applyBtn;
	public Button modifyButton;

	public InputField inputLeagueAnnouncement;

	public Text title;

	public TextMeshProUGUI selectText;
	public TextMeshProUGUI languageText;
	public TextMeshProUGUI conditionSelectText;
	public TextMeshProUGUI conditionText;
	public TextMeshProUGUI applyText;
	public TextMeshProUGUI modifyText;

	public Image leagueIcon;
	public Image languageImage;
	/// <summary>
	/// Set from the stored condition in OnShow and flipped by the apply button. ModifyLeague maps
	/// it to Trophy or Nil.
	/// </summary>
	public bool needApply;

	public int currentIconIndex= 0;
	/// <summary>
	/// Value 1 stands for the forbid condition, both when loading and when sending.
	/// </summary>
	public int conditionIndex = 1;
	public LeagueIconPanel iconPanel;
	public LeagueConditionPanel conditionPanel;

	public void Init()
	{
		LeagueModel.Event_LeagueLangeTypeChange += LanguageChange; 

		closeBtn.onClick.AddListener(OnHide);
		languageBtn.onClick.AddListener(SelectLanguageButtonClick);
		selectIconBtn.onClick.AddListener(ShowIconPanel);
		selectConditionBtn.onClick.AddListener(ShowConditionPanel);
		applyBtn.onClick.AddListener(ChangeApplyState);
		modifyButton.onClick.AddListener(ModifyLeague);

		inputLeagueAnnouncement.placeholder.GetComponent<UnityEngine.UI.Text>().text = L10NMgr.GetText(23700001);

		selectText.text = L10NMgr.GetText(25600002);
		conditionSelectText.text = L10NMgr.GetText(25600002);
		modifyText.text = L10NMgr.GetText(25600006)  ;

	}

	public void OnShow()
	{
		Universal.UIAnimation.TransformExpansion.SetMaskEnable(Universal.UIAnimation.TransformExpansion.PlayUIAnimation(this.transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
		Alliance_base_data baseData = LeagueModel.MyLeagueAllData.baseData;
		//组徽
		currentIconIndex = (int)baseData.AllianceIcon;
		IconChanged(currentIconIndex);

		//条件
		needApply = false;
		// Trophy sets needApply and looks up the index of the stored threshold. Nil keeps
		// needApply false but still restores the threshold index. Any other type, such as Forbid,
		// uses index 1.
		if (baseData.Condition.Type == Condition_type.Trophy)
		{
			needApply = true;
			conditionIndex = LeagueModel.GetNeedTrophyIndexByValue((int)baseData.Condition.Value);
			conditionText.text = LeagueModel.GetTrophyDes(conditionIndex);
		}
		else if (baseData.Condition.Type ==  Condition_type.Nil)
		{
			conditionIndex = LeagueModel.GetNeedTrophyIndexByValue((int)baseData.Condition.Value);
			ConditonChange(conditionIndex);
		}
		else
		{
			conditionIndex = 1;
			ConditonChange(conditionIndex);
		}

		ShowApplyText();

		//语言
		LeagueModel.LeagueLanguageDic[LanguageChoose.ModifyLeague] = (LanguageTypeEnum)System.Enum.Parse(typeof(LanguageTypeEnum), baseData.Language);
		languageText.text = L10NMgr.GetCountryName(((LanguageTypeEnum)System.Enum.Parse(typeof(LanguageTypeEnum), baseData.Language)));
		languageImage.sprite = L10NMgr.GetCountryIcon(((LanguageTypeEnum)System.Enum.Parse(typeof(LanguageTypeEnum), baseData.Language)));
		//公告
		inputLeagueAnnouncement.text = baseData.Notice;

		// The league name is followed by a smaller, brown rich-text suffix.
		title.text = baseData.AllianceName +"<color=#7D5526><size=15>"+L10NMgr.GetText(25600001)+"</size></color>";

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
		UIMgr.ShowUI("ChooseLanguageUI", LanguageChoose.ModifyLeague);
	}

	public void ShowIconPanel()
	{
		LeagueIconPanel.Del_ChooseLeagueIcon = IconChanged;
		iconPanel.OnShow(currentIconIndex);
	}

	public void ShowConditionPanel()
	{
		LeagueConditionPanel.Del_ChooseCondition = ConditonChange;
		conditionPanel.OnShow(conditionIndex);
	}



	/// <summary>
	/// ShowApplyText is a separate method so OnShow can display the loaded state without toggling
	/// it.
	/// </summary>
	public void ChangeApplyState()
	{
		needApply = !needApply;
		ShowApplyText();
	}

	public void ShowApplyText()
	{
		if (needApply)
		{
			applyText.text = L10NMgr.GetText(25600003);
		}
		else
		{
			applyText.text = L10NMgr.GetText(25600004);
		}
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

	public void LanguageChange()
	{
		// Reads the ModifyLeague entry of the language dictionary, which OnShow seeds from the
		// stored alliance data and the language picker changes.
		languageText.text = L10NMgr.GetCountryName(LeagueModel.LeagueLanguageDic[LanguageChoose.ModifyLeague]);
		languageImage.sprite =L10NMgr.GetCountryIcon(LeagueModel.LeagueLanguageDic[LanguageChoose.ModifyLeague]);
	}


	/// <summary>
	/// Fields that cannot be edited here are copied from the stored data, so the request carries
	/// the full record.
	/// </summary>
	public void ModifyLeague()
	{
		Alliance_base_data data = new Alliance_base_data();
		data.AllianceId = LeagueModel.MyLeagueAllData.baseData.AllianceId;
		data.AllianceName = LeagueModel.MyLeagueAllData.baseData.AllianceName;
		data.Language = LeagueModel.LeagueLanguageDic[LanguageChoose.ModifyLeague].ToString();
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
		// As in creation, index 1 overrides needApply and sends Forbid.
		if (conditionIndex == 1)
		{
			condition.Type = Condition_type.Forbid;
		}
		condition.Value = System.Convert.ToUInt32(LeagueModel.GetNeedTrophyByIndex(conditionIndex));
		data.Condition = condition;
		data.Notice = inputLeagueAnnouncement.text;
		data.LeaderId = LeagueModel.MyLeagueAllData.baseData.LeaderId;
		data.MemberCount = LeagueModel.MyLeagueAllData.baseData.MemberCount;
		LeagueModel.RequestModifyLeagueInfo(data);
	}
}

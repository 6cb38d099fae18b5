/*
 * Language picker in the settings screen with Chinese and English buttons. Each button sets the
 * game language through L10NMgr and shows a tip. The selection marks and the current-language
 * label are redrawn on enable and whenever L10NMgr raises its language-change event. That
 * subscription is added in Awake and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
/// <summary>
/// 设置界面语言选择
/// </summary>
public class SettingLanguageSelect : MonoBehaviour
{
    public Button chinaButton;
    public Button englishButton;
    public TextMeshProUGUI languageDesText;
    public TextMeshProUGUI currentLanguageText;
    public GameObject chinaSelectObject;
    public GameObject englishSelectObject;

    void Awake()
    {
        languageDesText.text = L10NMgr.GetText(27800067);
        chinaButton.onClick.AddListener(OnChinaButtonClick);
        englishButton.onClick.AddListener(OnEnglishButtonClick);
        L10NMgr.Event_GameLangeTypeChange += EventGameLangeTypeChange;
    }

    private void OnDestroy()
    {
        // Removing the handler stops the static event from calling into a destroyed component.
        L10NMgr.Event_GameLangeTypeChange -= EventGameLangeTypeChange;
    }

    private void EventGameLangeTypeChange()
    {
        RefreshLanguageSelect();
    }

    private void OnEnglishButtonClick()
    {
        L10NMgr.SetGameLanguageType(LanguageTypeEnum.English);
        MapSceneMgr.ShowTip(L10NMgr.GetText(27800073));
    }

    private void OnChinaButtonClick()
    {
        L10NMgr.SetGameLanguageType(LanguageTypeEnum.Chinese);
        MapSceneMgr.ShowTip(L10NMgr.GetText(27800073));
    }

    private void OnEnable()
    {
        RefreshLanguageSelect();
    }

    private void RefreshLanguageSelect()
    {
        currentLanguageText.text= L10NMgr.GetCountryName(L10NMgr.GetGameLanguageType());
        // A language other than these two leaves both selection marks as they were, though the
        // label above still updates.
        switch (L10NMgr.GetGameLanguageType())
        {
            case LanguageTypeEnum.Chinese:
                chinaSelectObject.SetActive(true);
                englishSelectObject.SetActive(false);
                break;
            case LanguageTypeEnum.English:
                chinaSelectObject.SetActive(false);
                englishSelectObject.SetActive(true);
                break;
        }

    }
}

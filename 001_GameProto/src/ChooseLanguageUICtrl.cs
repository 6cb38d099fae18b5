using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Language list, opened with a boxed LanguageChoose saying what the language is for. For the game
/// (Chinese or English) a choice switches the game's texts; for a league search, creation or edit
/// it is kept as that league language. The current one is marked; a choice closes the list.
/// </summary>
public class ChooseLanguageUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public Button closeButton;
    public APWrapContent languageContent;

    private LanguageChoose chooseType;
    private List<LanguageTypeEnum> languageList = new List<LanguageTypeEnum>();
    private Dictionary<GameObject, LanguageItem> itemDic = new Dictionary<GameObject, LanguageItem>();

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(27800067);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        languageContent.InitializeWrapContent();
        languageContent.Event_OnCreateWrapContentItem += EventCreateLanguageItem;
        languageContent.Event_OnRefreshWrapContentItem += EventRefreshLanguageItem;
    }

    public override void OnShow(object param1)
    {
        chooseType = (LanguageChoose)param1;
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);

        languageList.Clear();
        if (chooseType == LanguageChoose.Game)
        {
            // The game's texts exist in these two languages only.
            languageList.Add(LanguageTypeEnum.Chinese);
            languageList.Add(LanguageTypeEnum.English);
        }
        else
        {
            languageList.AddRange((LanguageTypeEnum[])Enum.GetValues(typeof(LanguageTypeEnum)));
        }
        languageContent.RefreshWrapContent(languageList.Count, false);
    }

    private LanguageTypeEnum CurrentLanguage()
    {
        LanguageTypeEnum type;
        if (chooseType != LanguageChoose.Game && LeagueModel.LeagueLanguageDic.TryGetValue(chooseType, out type))
        {
            return type;
        }
        return L10NMgr.GetGameLanguageType();
    }

    private void EventCreateLanguageItem(GameObject obj)
    {
        LanguageItem item = new LanguageItem(obj.transform);
        item.button.onClick.AddListener(() => OnLanguageClick(item.language));
        itemDic.Add(obj, item);
    }

    private void EventRefreshLanguageItem(GameObject obj, int index)
    {
        itemDic[obj].SetLanguage(languageList[index], languageList[index] == CurrentLanguage());
    }

    private void OnLanguageClick(LanguageTypeEnum type)
    {
        Hide();
        if (chooseType == LanguageChoose.Game)
        {
            L10NMgr.SetGameLanguageType(type);
            MapSceneMgr.ShowTip(L10NMgr.GetText(27800073));
        }
        else
        {
            LeagueModel.SaveLeagueLanguageType(type, chooseType);
        }
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }

    /// <summary>
    /// One row: the country's flag and name, a mark on the current language.
    /// </summary>
    class LanguageItem
    {
        public Button button;
        public LanguageTypeEnum language;
        private Image icon;
        private TextMeshProUGUI nameText;
        private GameObject selectObject;

        public LanguageItem(Transform tran)
        {
            button = tran.GetComponent<Button>();
            icon = tran.Find("Icon").GetComponent<Image>();
            nameText = tran.Find("NameText").GetComponent<TextMeshProUGUI>();
            selectObject = tran.Find("Select").gameObject;
        }

        public void SetLanguage(LanguageTypeEnum type, bool isSelect)
        {
            language = type;
            icon.sprite = L10NMgr.GetCountryIcon(type);
            nameText.text = L10NMgr.GetCountryName(type);
            selectObject.SetActive(isSelect);
        }
    }
}

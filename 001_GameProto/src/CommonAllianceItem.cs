/*
 * Draws one alliance in a list from an Alliance_base_data and turns its three buttons into events
 * that carry that data. Setting Data redraws the row. RefreshUI uses the member count and the join
 * condition to choose whether the refuse icon, the join button or the apply button is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GameProto;
using TMPro;

public class CommonAllianceItem : APWrapContentItem
{

    public Button allianceIconButton;
    public Image allianceIcon;
    public Text allianceName;
    public TextMeshProUGUI memberCount;
    public Image languageIcon;
    public TextMeshProUGUI languageName;
    public GameObject trophyIcon;
    public TextMeshProUGUI trophyCondition;
    public Button applyButton;
    public Image applyButtonImage;
    public TextMeshProUGUI applyButtonText;
    public Button joinButton;
    public TextMeshProUGUI joinButtonText;
    public GameObject refuseJoinIcon;
    public TextMeshProUGUI refuseJoinText;

    private Alliance_base_data data;
    /// <summary>
    /// Apply button tints: the first when an application can still be sent, the second when one is
    /// already pending.
    /// </summary>
    private Color Can_Apply_Color = ColorExtend.ParseHexString("86A15CFF");
    private Color Canot_Apply_Color = ColorExtend.ParseHexString("726E6CFF");

    public event Action<Alliance_base_data> Event_OnAllianceIconClick;
    public event Action<Alliance_base_data> Event_OnApplyButtonClick;
    public event Action<Alliance_base_data> Event_OnJoinButtonClick;

    public Alliance_base_data Data
    {
        get
        {
            return data;
        }
        set
        {
            data = value;
            if (data != null)
            {
                RefreshUI();
            }
        }
    }

    void Awake()
    {
        allianceIconButton.onClick.AddListener(OnAllianceIconButtonClick);
        applyButton.onClick.AddListener(OnApplyButtonClick);
        joinButton.onClick.AddListener(OnJoinButtonClick);
        refuseJoinText.text = L10NMgr.GetText(25800002);
        joinButtonText.text = L10NMgr.GetText(26300004);
        applyButtonText.text = L10NMgr.GetText(26300001);
    }

    public void RefreshUI()
    {
        // Language must be the name of a LanguageTypeEnum member, otherwise Enum.Parse throws and
        // the rest of the row is not drawn.
        LanguageTypeEnum type = (LanguageTypeEnum)Enum.Parse(typeof(LanguageTypeEnum), data.Language);

        // Every optional widget is hidden first so a recycled row carries nothing over from its
        // previous alliance.
        trophyIcon.SetActive(false);
        applyButton.gameObject.SetActive(false);
        joinButton.gameObject.SetActive(false);
        refuseJoinIcon.SetActive(false);
        allianceIcon.sprite = LeagueModel.GetLeagueIcon((int)data.AllianceIcon);
        allianceName.text = data.AllianceName;
        memberCount.text = data.MemberCount + "/" + LeagueModel.MaxMember;
        languageIcon.sprite = L10NMgr.GetCountryIcon(type);
        languageName.text = L10NMgr.GetCountryName(type);
        
        // Only a MemberCount exactly equal to MaxMember counts as full, and a full alliance shows
        // just the refuse icon.
        if (data.MemberCount == LeagueModel.MaxMember)
        {
            refuseJoinIcon.SetActive(true);
        }
        else
        {
            trophyIcon.SetActive(true);
            // A positive value shows as, for example, '>500'; otherwise localised text is shown.
            trophyCondition.text = data.Condition.Value > 0 ? ">" + data.Condition.Value : L10NMgr.GetText(25800001);
            // Forbid shows the refuse icon, Nil a direct join button, and any other type the apply
            // button.
            if (data.Condition.Type == Condition_type.Forbid)
            {
                refuseJoinIcon.SetActive(true);
            }
            else if (data.Condition.Type == Condition_type.Nil)
            {
                joinButton.gameObject.SetActive(true);
            }
            else
            {
                applyButton.gameObject.SetActive(true);

                // Both branches set the text and the colour because a reused row may still show
                // the other state.
                if (LeagueModel.AlreadyApplyAlliance(data.AllianceId))
                {
                    applyButtonText.text = L10NMgr.GetText(26300007);
                    applyButtonImage.color = Canot_Apply_Color;
                }
                else
                {
                    applyButtonImage.color = Can_Apply_Color;
                    applyButtonText.text = L10NMgr.GetText(26300001);
                }
            }
        }
    }

    public void OnAllianceIconButtonClick()
    {
        if (Event_OnAllianceIconClick != null)
        {
            Event_OnAllianceIconClick(data);
        }
    }

    public void OnApplyButtonClick()
    {
        if (Event_OnApplyButtonClick != null)
        {
            Event_OnApplyButtonClick(data);
        }
    }

    void OnJoinButtonClick()
    {
        if (Event_OnJoinButtonClick != null)
        {
            Event_OnJoinButtonClick(data);
        }
    }
}

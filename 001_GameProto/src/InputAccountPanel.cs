/*
 * Collects an account and password for account login. Pressing login checks that both fields are
 * filled and contain no spaces. If they pass, the account is stored with Platform_type.Account,
 * the after-connect action is set to guest-account login, the server connection starts and the
 * panel hides. Otherwise a tip is shown: one for a missing field and another for a field
 * containing a space. The back button runs the callback handed to ShowUI once, then hides the
 * panel.
 */
using GameProto;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class InputAccountPanel : MonoBehaviour
{
    public ShowPreviousPanelDelegate Event_ShowPreviousPanel;

    public Button loginBtn;
    public Button backBtn;

    public TextMeshProUGUI titleText;
    public TextMeshProUGUI loginText;

    public InputField accountField;
    public InputField passwordField;

    void Awake()
    {
        titleText.text = L10NMgr.GetText(20300004);
        loginText.text = L10NMgr.GetText(20400003);
        accountField.placeholder.GetComponent<Text>().text = L10NMgr.GetText(20400001);
        passwordField.placeholder.GetComponent<Text>().text = L10NMgr.GetText(20400002);

        loginBtn.onClick.AddListener(OnLoginButtonClick);
        backBtn.onClick.AddListener(OnBackwardButtonClick);
    }

    void OnBackwardButtonClick()
    {
        if (Event_ShowPreviousPanel != null)
        {
            Event_ShowPreviousPanel();
            Event_ShowPreviousPanel = null;
        }
        HideUI();
    }

    void OnLoginButtonClick()
    {
        if(CheckInputValid())
        {
            LoginUIModel.SetUserAccount(accountField.text, passwordField.text , Platform_type.Account);
            LoginUIModel.ActionAfterConnectedType = ActionAfterConnected.GuestAccountLogin;
            GameMgr.Instance.ConnectGameServer();
            HideUI();
        }
        else
        {
            // Reached only when validation failed; if neither field is empty, the failure came
            // from a space.
            if (string.IsNullOrEmpty(accountField.text) || string.IsNullOrEmpty(passwordField.text))
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(20400011));
            }
            else
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(20400012));
            }
        }

    }

    bool CheckInputValid()
    {
        if(string.IsNullOrEmpty(accountField.text) ||string.IsNullOrEmpty(passwordField.text) ||
            passwordField.text.Contains(" ") || accountField.text.Contains(" "))
        {
            return false;
        }
        return true;
    }
    public void ShowUI(ShowPreviousPanelDelegate eventShow)
    {
        // Fields are cleared on every show, so earlier entries never carry over.
        accountField.text = string.Empty;
        passwordField.text = string.Empty;
        Event_ShowPreviousPanel = null;
        Event_ShowPreviousPanel = eventShow;

        gameObject.SetActive(true);
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
        Event_ShowPreviousPanel = null;
    }
}

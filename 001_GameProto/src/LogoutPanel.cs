using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Login screen panel shown after logging out: logs the saved account in again.
/// </summary>
public class LogoutPanel : MonoBehaviour
{
    public Button loginBtn;
    public TextMeshProUGUI loginText;

    private void Awake()
    {
        loginText.text = L10NMgr.GetText(20400003);
        loginBtn.onClick.AddListener(OnLoginButtonClick);
    }

    private void OnLoginButtonClick()
    {
        HideUI();
        LoginUIModel.Initialize();
    }

    public void ShowUI()
    {
        gameObject.SetActive(true);
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
    }
}

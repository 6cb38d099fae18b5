/*
 * Shows a closable popup that asks the player to bind Facebook or Twitter. Unlike the other login
 * panels, it always uses these two platforms without checking GameConfig.InternationalVersion, and
 * it sends no analytics event. It only asks U3DToPlatform for Bind authorization and handles no
 * bind result itself.
 */
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BindTipPanel : MonoBehaviour
{

    public TextMeshProUGUI titleText;
    public TextMeshProUGUI desText;
    public Button facebookButton;
    public Button twitterButton;
    public Button closeButton;

    public TextMeshProUGUI facebookButtonText;
    public TextMeshProUGUI twitterButtonText;

    public Transform backGround;
    private void Awake()
    {
        facebookButtonText.text = L10NMgr.GetText(27800065);
        twitterButtonText.text = L10NMgr.GetText(27800066);

        facebookButton.onClick.AddListener(OnFacebookButtonClick);
        twitterButton.onClick.AddListener(OnTwitterButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        titleText.text = L10NMgr.GetText(20500015);
        desText.text = L10NMgr.GetText(20500001);
    }

    private void OnCloseButtonClick()
    {
        // Closing only deactivates the object, and any authorization already requested is left to
        // proceed.
        gameObject.SetActive(false);
    }

    private void OnTwitterButtonClick()
    {
        U3DToPlatform.ThirdpartyAuthorization( ThirdPartyAuthorizationPurpose.Bind,Platform_type.Twitter);
    }

    private void OnFacebookButtonClick()
    {
        U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Facebook);
    }
}

/*
 * Confirmation popup for deleting all mail; Awake sets its localized texts and button handlers.
 * Cancel only hides the popup. Delete raises Event_DeleteAllMail and leaves both the deletion and
 * the hiding to the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DeleteAllMailTipInterface : MonoBehaviour
{

    public System.Action Event_DeleteAllMail;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI desText;
    public TextMeshProUGUI deleteButtonText;
    public TextMeshProUGUI cancelButtonText;
    public Button deleteButton;
    public Button cancelButton;

    void Awake()
    {
        titleText.text = L10NMgr.GetText(28500001);
        desText.text = ComUtil.Expression_Warning + L10NMgr.GetText(28500002);
        deleteButtonText.text = L10NMgr.GetText(28500003);
        cancelButtonText.text = L10NMgr.GetText(28500004);

        deleteButton.onClick.AddListener(OnDeleteButtonClick);
        cancelButton.onClick.AddListener(OnCancelButtonClick);
    }

    void OnCancelButtonClick()
    {
        gameObject.SetActive(false);
    }

    void OnDeleteButtonClick()
    {
        if (Event_DeleteAllMail != null)
        {

            Event_DeleteAllMail();
        }
    }


}

/*
 * Reports which expression was chosen: a click on the button raises Event_ButtonClick with the
 * name of the sprite on this object's own Image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChatExpressionItem : MonoBehaviour
{
    #region Inspector methods

    public Button clickButton;
    #endregion

    #region Public properties
    public  Action<string> Event_ButtonClick;
    #endregion

    private void Start()
    {
        clickButton.onClick.AddListener(OnClickButton);
    }

    void OnClickButton()
    {
        Event_ButtonClick?.Invoke(transform.GetComponent<Image>().sprite.name);
    }
}

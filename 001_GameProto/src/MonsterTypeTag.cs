/*
 * A tab button for one MonsterType. Awake sets the label from type and sends clicks to
 * Event_OnTagButtonClick, passing the tag itself. The IsClick setter only changes looks: active or
 * inactive sprite, height 80 or 76, and full or half alpha. The owner of the tags decides which
 * one is selected.
 */
using System;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class MonsterTypeTag : MonoBehaviour
{
    public Action<MonsterTypeTag> Event_OnTagButtonClick;
    public Button tagButton;
    public Image buttonAnimation;
    public TMPro.TextMeshProUGUI tagText;
    public Image tagImage;
    public MonsterType type;
    private bool isClick = false;

    public bool IsClick
    {
        get { return isClick; }
        set
        {
            isClick = value;
            if (isClick)
            {
                buttonAnimation.GetComponent<RectTransform>().sizeDelta = new Vector2(176, 80);
                buttonAnimation.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", AtlasDef.Invade);
                // The width of 176 set just above is replaced here, so the final width always
                // follows tagButton's current width.
                buttonAnimation.GetComponent<RectTransform>().sizeDelta = new Vector2(tagButton.GetComponent<RectTransform>().sizeDelta.x, 80);
                tagImage.color = new Color(1, 1, 1, 1);
                tagText.color = new Color(1, 1, 1, 1);
            }
            else
            {
                buttonAnimation.GetComponent<RectTransform>().sizeDelta = new Vector2(176, 76);
                buttonAnimation.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", AtlasDef.Invade);
                buttonAnimation.GetComponent<RectTransform>().sizeDelta = new Vector2(tagButton.GetComponent<RectTransform>().sizeDelta.x, 76);
                tagImage.color = new Color(1, 1, 1, 0.5f);
                tagText.color = new Color(1, 1, 1, 0.5f);
            }
        }
    }

    private void Awake()
    {
        tagText.text = GlobalVariable.MonsterTypeString((int)type);
        // The listener is added in Awake, so it exists before any Start and is added once per
        // component.
        tagButton.onClick.AddListener(OnTagButtonClick);
    }

    private void OnTagButtonClick()
    {
        if (Event_OnTagButtonClick != null)
        {
            Event_OnTagButtonClick.Invoke(this);
        }
    }

    public void Init()
    {
    }
}

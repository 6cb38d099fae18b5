/*
 * One row of the plunder line-up picker. Assigning Data fills the icon, rarity colour, name and
 * combat power from GlobalVariable, and shows the in-line-up mark from PlunderUIModel. Clicking a
 * creature that is not yet in the current line-up plays the click sound, may advance the tutorial,
 * and passes the row's data to the Event_ClickItem subscriber.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 阵容面板生物列表中的一项：点击把生物加入当前编辑的阵容，已在阵容中的显示上阵标记。
/// </summary>
public class PlunderllineUpItem : MonoBehaviour
{
    /// <summary>
    /// Set by the owning panel and invoked with this row's data. When it is null, a valid click
    /// still plays the sound and the tutorial step but reaches no handler.
    /// </summary>
    public Action<PlunderLineUpData> Event_ClickItem;

    public Button itemButton;
    public Image iconImage;
    public Image backgroundImage;
    public Text nameText;
    public TextMeshProUGUI powerText;
    public GameObject inLineUpObject;

    private PlunderLineUpData data;
    public PlunderLineUpData Data
    {
        get { return data; }
        set
        {
            // Setting null only clears the field: the widgets keep showing the previous creature,
            // and clicks are ignored until new data arrives.
            data = value;
            if (data != null)
            {
                iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.objectdata.id.ToString());
                backgroundImage.color = GlobalVariable.RarityToColor(data.objectdata.rarity);
                nameText.text = data.monsterName;
                powerText.text = GlobalVariable.GetSelfMonsterCombatPowerMessage(data.objectdata.id).fightingValue.ToString();
                // The mark reflects the line-up at the moment Data was assigned; assign Data again
                // to refresh it after the line-up changes.
                inLineUpObject.SetActive(PlunderUIModel.IsInCurrentLineUp(data));
            }
        }
    }

    void Awake()
    {
        // Registered once in Awake, so the listener is not doubled when the row is reused with new
        // Data.
        itemButton.onClick.AddListener(OnItemButtonClick);
    }

    void OnItemButtonClick()
    {
        // A creature already in the line-up being edited stays where it is.
        if (data == null || PlunderUIModel.IsInCurrentLineUp(data))
        {
            return;
        }
        SoundMgr.PlayClickButton();
        // The tutorial moves on only when a tutorial manager exists and FindLineUpPostion returns
        // something other than -1.
        if (TutorialMgr.Instance != null && PlunderUIModel.FindLineUpPostion() != -1)
        {
            TutorialMgr.Instance.SwitchPlunderLineUpTutorialIndex(true);
        }
        if (Event_ClickItem != null)
        {
            Event_ClickItem(data);
        }
    }
}

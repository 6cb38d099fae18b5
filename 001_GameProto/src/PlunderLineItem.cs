/*
 * Draws one slot of the line-up being edited, with its background coloured by rarity. A click
 * removes the creature from PlunderUIModel's current line-up, empties the slot and reports the
 * removed data through Event_CancelLineUp. Setting Data to null shows the empty look.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 阵容面板上的一个位置（在位置按钮上）：显示阵容中的生物，点击把它撤下阵容。
/// </summary>
public class PlunderLineItem : MonoBehaviour
{
    public Action<PlunderLineUpData> Event_CancelLineUp;

    public Image iconImage;
    public Image backgroundImage;
    public TextMeshProUGUI powerText;
    public GameObject emptyObject;

    private PlunderLineUpData data;
    public PlunderLineUpData Data
    {
        get { return data; }
        set
        {
            data = value;
            iconImage.gameObject.SetActive(data != null);
            powerText.gameObject.SetActive(data != null);
            emptyObject.SetActive(data == null);
            if (data != null)
            {
                iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.objectdata.id.ToString());
                backgroundImage.color = GlobalVariable.RarityToColor(data.objectdata.rarity);
                powerText.text = GlobalVariable.GetSelfMonsterCombatPowerMessage(data.objectdata.id).fightingValue.ToString();
            }
        }
    }

    void Awake()
    {
        // Expects a Button on the same GameObject.
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void OnClick()
    {
        if (data == null)
        {
            return;
        }
        SoundMgr.PlayClickButton();
        // Keeps the data before Data is cleared, because both CancelLineUp and the event need the
        // removed creature.
        PlunderLineUpData old = data;
        PlunderUIModel.CancelLineUp(old);
        Data = null;
        if (Event_CancelLineUp != null)
        {
            Event_CancelLineUp(old);
        }
    }
}

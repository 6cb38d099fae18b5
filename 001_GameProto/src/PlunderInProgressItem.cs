/*
 * Shows one of the player's creatures during a plunder battle: an empty slot, or the creature's
 * icon and combat power with marks for deployed and dead. Setting Data redraws the item and always
 * clears the selection. A click on a live creature raises Event_OnClickChoiceButton with this
 * item. Selection is shown only through IsChioce, which toggles choiceObject.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 掠夺战斗界面下方的一只己方生物：点击选中后点地图让它出战；已出战、已阵亡的置灰。
/// </summary>
public class PlunderInProgressItem : MonoBehaviour
{
    public Action<PlunderInProgressItem> Event_OnClickChoiceButton;

    public Button choiceButton;
    public Image iconImage;
    public TextMeshProUGUI powerText;
    public GameObject choiceObject;
    public GameObject battleObject;
    public GameObject dieObject;
    public GameObject emptyObject;

    public int index;

    private PlunderLineUpData data;
    public PlunderLineUpData Data
    {
        get { return data; }
        set
        {
            data = value;
            InitUI();
        }
    }

    private bool isChioce;
    public bool IsChioce
    {
        get { return isChioce; }
        set
        {
            isChioce = value;
            // Only the highlight changes; nothing else reacts to the selection here.
            choiceObject.SetActive(value);
        }
    }

    void Awake()
    {
        choiceButton.onClick.AddListener(OnChoiceButtonClick);
    }

    /// <summary>
    /// 按数据刷新显示并取消选中
    /// </summary>
    public void InitUI()
    {
        IsChioce = false;
        emptyObject.SetActive(data == null);
        iconImage.gameObject.SetActive(data != null);
        powerText.gameObject.SetActive(data != null);
        // The deployed mark shows only for a creature that is still alive. A dead creature shows
        // the die mark instead, even if it went to battle.
        battleObject.SetActive(data != null && data.GoToBattle && !data.IsDie);
        dieObject.SetActive(data != null && data.IsDie);
        if (data != null)
        {
            iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.objectdata.id.ToString());
            powerText.text = GlobalVariable.GetSelfMonsterCombatPowerMessage(data.objectdata.id).fightingValue.ToString();
        }
    }

    void OnChoiceButtonClick()
    {
        // Clicks on an empty or dead slot are ignored: no sound plays and no event is raised.
        if (data == null || data.IsDie)
        {
            return;
        }
        SoundMgr.PlayClickButton();
        if (Event_OnClickChoiceButton != null)
        {
            Event_OnClickChoiceButton(this);
        }
    }
}

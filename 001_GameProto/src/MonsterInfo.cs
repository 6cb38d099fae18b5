/*
 * Shows one monster slot on the online map screen: either a monster button with icon, fighting
 * value and rarity-colored background, or a placeholder when there is no monster. Two refresh
 * methods fill the same widgets from either a Monster_data or a PlunderLineUpData, each storing
 * its argument and returning the fighting value, or 0 when empty. A click forwards the stored
 * values to whichever of the two events have subscribers.
 */
using System;
using UnityEngine.UI;
using GameProto;
using TMPro;
using UnityEngine;

/// <summary>
/// 在线地图主界面怪物数据
/// </summary>
public class MonsterInfo : MonoBehaviour
{
    /// <summary>
    /// 怪物按钮
    /// </summary>
    public Button haveMonster;
    /// <summary>
    /// 背景框
    /// </summary>
    public Image background;
    public PolyImage monsterIcon;
    public TextMeshProUGUI powerText;

    /// <summary>
    /// 没有怪物显示图片
    /// </summary>
    public GameObject noMonster;

    public event Action<Monster_data> Event_OnOtherMonsterClick;
    public event Action<PlunderLineUpData> Event_OnSelfMonsterClick;

    private Monster_data otherMonsterData;
    private PlunderLineUpData selfMonsterData;

    public void Awake()
    {
        haveMonster.onClick.AddListener(OnMonsterButtonClick);
    }

    #region 刷新UI

    //刷新UI
    public int RefreshSlefUI(Monster_data data)
    {
        // Looks up the map object and monster attribute tables by the identity's monster id; the
        // same id also names the icon sprite.
        otherMonsterData = data;
        if (data != null)
        {
            SetMonsterShow(true);
            int mapID = (int)data.Identity.MonsterId;
            MapObjectData MapObjectData = TableDataMgr.GetSingleMapObjectData(mapID);
            MonsterAttributesData monsterAttributesData = TableDataMgr.GetSingleMonsterAttributesData(mapID);
            monsterIcon.sprite = GlobalVariable.GetMapObejctSprite(mapID.ToString());
            powerText.text = monsterAttributesData.fightingValue.ToString();
            background.color = GlobalVariable.RarityToColor(MapObjectData.rarity);
            // Returns the table fighting value, the same number written into powerText.
            return monsterAttributesData.fightingValue;
        }
        else
        {
            SetMonsterShow(false);
            return 0;
        }
    }

    /// <summary>
    /// 刷新怪物信息
    /// </summary>
    /// <param name="data"></param>
    public int RefreshOtherUI(PlunderLineUpData data)
    {
        // Same lookup keyed by objectdata.id; the argument goes into selfMonsterData, independent
        // of the value stored by RefreshSlefUI.
        selfMonsterData = data;
        if (data != null)
        {
            SetMonsterShow(true);
            int mapID = data.objectdata.id;
            MapObjectData MapObjectData = TableDataMgr.GetSingleMapObjectData(mapID);
            MonsterAttributesData monsterAttributesData = TableDataMgr.GetSingleMonsterAttributesData(mapID);
            monsterIcon.sprite = GlobalVariable.GetMapObejctSprite(mapID.ToString());
            powerText.text = monsterAttributesData.fightingValue.ToString();
            background.color = GlobalVariable.RarityToColor(MapObjectData.rarity);
            return monsterAttributesData.fightingValue;
        }
        else
        {
            SetMonsterShow(false);
            return 0;
        }
    }

    //显示隐藏
    void SetMonsterShow(bool have)
    {
        // Exactly one of the button and the placeholder is active.
        haveMonster.gameObject.SetActive(have);
        noMonster.SetActive(!have);
    }

    #endregion

    #region 点击事件回调

    //通过逻辑层发出点击事件
    void OnMonsterButtonClick()
    {
        // Both events are raised, each with its own stored value, which may be null or left over
        // from an earlier refresh.
        if (Event_OnOtherMonsterClick != null)
        {
            Event_OnOtherMonsterClick(otherMonsterData);
        }
        if (Event_OnSelfMonsterClick != null)
        {
            Event_OnSelfMonsterClick(selfMonsterData);
        }
    }
    #endregion
}

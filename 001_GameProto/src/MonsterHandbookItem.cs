/*
 * Shows one monster entry in the handbook list. Assigning MapObject with a non-null value runs
 * Init, which sets the rarity colours, name, level, image and power values. Init also fetches the
 * monster's merge candidates. When candidates exist, the merge button replaces the power texts,
 * and its label and colour depend on whether there are exactly three. Taps on the entry and on the
 * merge button are passed to listeners through the two Action fields.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MonsterHandbookItem : BindableMonoBehaviour
{
    /// <summary>
    /// Receives the current merge list itself, the one the last Init fetched.
    /// </summary>
    public Action<List<MapObject>> Event_OnMergeButtonClick;
    public Action<MapObject> Event_OnItemButtonClick;

    public Button itemButton;
    public Image rarityImage;
    public Image bgImage;
    public TextMeshProUGUI rarityText;
    public Text nameText;
    public TextMeshProUGUI levelText;

    public TextMeshProUGUI fightingPowerValueText;
    public TextMeshProUGUI fightingPower;
    public TextMeshProUGUI dragonPowerValueText;
    public TextMeshProUGUI dragonPowerText;

    public Image monsterImage;

    public Button mergeButton;
    public Image mergeButtonImage;
    public TextMeshProUGUI mergeButtonText;

    /// <summary>
    /// Indexed by rarity minus one, so rarity 1 uses entry 0; the seven entries cover rarities 1 to
    /// 7.
    /// </summary>
    Color[] nameTextColor = new Color[] {
        ColorExtend.ParseHexString("786952"),ColorExtend.ParseHexString("275a33"),ColorExtend.ParseHexString("364e80"),
        ColorExtend.ParseHexString("9b6c1b"),ColorExtend.ParseHexString("854612"),ColorExtend.ParseHexString("3d2c66"),
        ColorExtend.ParseHexString("541950")
    };

    List<MapObject> mergeList = new List<MapObject>();
    MapObject mapObject;
    public MapObject MapObject
    {
        get
        {
            return mapObject;
        }
        // Setting null only clears the reference; the visible contents keep the previous monster's
        // data.
        set
        {
            mapObject = value;
            if (mapObject != null)
            {
                Init();
            }
        }
    }

    void Awake()
    {
        mergeButton.onClick.AddListener(OnMergeButtonClick);
        itemButton.onClick.AddListener(OnItemButtonClick);
    }

    void OnItemButtonClick()
    {
        // The click sound plays only when a listener is attached.
        if(Event_OnItemButtonClick != null)
        {
            SoundMgr.PlayClickButton();
            Event_OnItemButtonClick(mapObject);
        }
    }

    void OnMergeButtonClick()
    {
        // Unlike the item click, the merge sound plays even with no listener.
        SoundMgr.PlayMerge();
        if (Event_OnMergeButtonClick != null)
        {
            Event_OnMergeButtonClick(mergeList);
        }
    }

    void Init()
    {
        mergeList.Clear();
        rarityText.text = GlobalVariable.RarityToString(mapObject.BasicData.rarity);
        rarityImage.color = GlobalVariable.RarityToColor(mapObject.BasicData.rarity);
        bgImage.color = GlobalVariable.RarityToColor(mapObject.BasicData.rarity);

        nameText.text = GlobalVariable.GetMonsterName(mapObject);
        nameText.color = nameTextColor[mapObject.BasicData.rarity - 1];

        levelText.text = string.Format("LV.{0}", mapObject.BasicData.level);
        // The sprite is looked up by the monster's id in the Creature atlas and given a 110 by 110
        // size.
        UIUtil.SetSpritePreserveAspectAndSize(monsterImage, UGUISpriteAtlasMgr.LoadSprite(mapObject.BasicData.id.ToString(), "Creature"), new Vector2(110, 110));

        MonsterAttributesData attributesdata = TableDataMgr.GetSingleMonsterAttributesData(mapObject.BasicData.id);

        // The combat-power message is requested with the attributes table id here.
        fightingPowerValueText.text = GlobalVariable.GetSelfMonsterCombatPowerMessage(attributesdata.id).fightingValue.ToString();

        dragonPowerValueText.text = attributesdata.dragonPower.ToString();

        fightingPower.text = L10NMgr.GetText(23500005);
        dragonPowerText.text = L10NMgr.GetText(23500006);

        // Replaces the list cleared at the start of Init, so the merge button always sends this
        // monster's current candidates.
        mergeList = MonsterIllustrationMsgModel.GetOneMonsterMergeList(mapObject);

        if (mergeList.Count > 0)
        {
            mergeButton.gameObject.SetActive(true);
            fightingPowerValueText.gameObject.SetActive(false);
            dragonPowerValueText.gameObject.SetActive(false);
            fightingPower.gameObject.SetActive(false);
            dragonPowerText.gameObject.SetActive(false);
            // Exactly three candidates selects one label and colour; any other non-zero count
            // selects the other.
            if (mergeList.Count == 3)
            {
                mergeButtonText.text = L10NMgr.GetText(23500018);
                mergeButtonImage.color = new Color(145f / 255f, 68f / 255f, 119f / 255f, 1);
            }
            else
            {
                mergeButtonText.text = L10NMgr.GetText(23500019);
                mergeButtonImage.color = new Color(59f / 255f, 84f / 255f, 137f / 255f, 1);
            }

          
        }
        else
        {
            // With no candidates the power values return, so reused entries do not keep a stale
            // merge button.
            mergeButton.gameObject.SetActive(false);
            fightingPowerValueText.gameObject.SetActive(true);
            dragonPowerValueText.gameObject.SetActive(true);
            fightingPower.gameObject.SetActive(true);
            dragonPowerText.gameObject.SetActive(true);
        }
    }
}

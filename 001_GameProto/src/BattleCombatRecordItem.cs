/*
 * Shows plunder battle records in list rows and keeps the record lists those rows draw from as
 * static shared state. PlunderBattleCombatRecordModel fills its attack list from server history
 * plus locally cached rows, its defence list from server plunder data, and a separate one-entry
 * list for a battle that ended by abnormal exit. ChangeBattleCombatRecordType sets currentState
 * and points operationList at the attack or defence list. Each BattleCombatRecordItem receives one
 * Plunder_history through Data, and Init reads currentState to choose which army of the record to
 * draw, so the state must be set before items are bound. A won battle passed to UpdateAttackList
 * marks earlier records against the same enemy as won, which greys their rematch buttons and
 * blocks their clicks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DG.Tweening;
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row in the battle record list: it fills its widgets from a Plunder_history and raises
/// Event_OnAttackAgainButtonClick when the rematch button is pressed on a record that is not yet
/// won.
/// </summary>
public class BattleCombatRecordItem : BindableMonoBehaviour
{
    /// <summary>
    /// 查看记录时使用的按钮对应的事件回调(可基于次重新战斗)
    /// </summary>
    public Action<Plunder_history> Event_OnAttackAgainButtonClick;

    public Image peopleIcomImage;

    public Image avatarFrameImage;

    public TextMeshProUGUI peopleLevelText;

    public TextMeshProUGUI plunderScoreText;

    public Text platerNameText;

    /// <summary>
    /// Init indexes this list and the two below it with slots 0 to 4, so each needs at least five
    /// entries, in the same slot order as monsterNullmageList.
    /// </summary>
    public List<Image> monsterIconImageList;

    public List<Image> monsterGradeImageList;

    public List<Text> monsterLeveTextList;

    /// <summary>
    /// 用于判断是否有妖灵英灵部件
    /// </summary>
    public List<Image> monsterNullmageList;

    public Button attackAgainButton;

    /// <summary>
    /// 按钮上的文字用来判断是否是攻击还是防御战报
    /// </summary>
    public TextMeshProUGUI attackAgainText;
    
    public TextMeshProUGUI addPlunderScoreText;

    public Image winOrFailImage;

    public TextMeshProUGUI winOrFailText;
    
    /// <summary>
    /// Record currently shown; set only through the Data property, which also refreshes the
    /// widgets.
    /// </summary>
    private Plunder_history data;

    /// <summary>
    /// Button tint for records already won (WinFlag true); the rematch click is ignored for these.
    /// </summary>
    public static Color Grey = new Color(0.41568628f, 0.41568628f, 0.41568628f, 1);
    /// <summary>
    /// Button tint for records not yet won, where a rematch is still offered.
    /// </summary>
    public static Color Nromol = new Color(145 / 255f, 68 / 255f, 119 / 255f, 1);

    private void Awake()
    {
        // Registered once in Awake, so a row reused for another record keeps one listener, and the
        // handler reads whatever data holds at click time.
        attackAgainButton.onClick.AddListener(OnAttackAgainButtonClick);
    }

    private void OnAttackAgainButtonClick()
    {
        // All three checks must pass: no record bound, no subscriber, or an already won record
        // each make the click do nothing, matching the grey tint set at the end of Init.
        if (data != null && Event_OnAttackAgainButtonClick!=null && !data.WinFlag)
        {
            Event_OnAttackAgainButtonClick.Invoke(data);
        }
    }
    
    public Plunder_history Data
    {
        get { return data; }
        // Assigning a record redraws the whole row; assigning null only shows the empty
        // placeholders and leaves the other texts and sprites as the last record set them.
        set
        {
            data = value;
            if (data != null)
            {
                Init();
            }
            else
            {
                for (int i = 0; i < monsterNullmageList.Count; i++)
                {
                    monsterNullmageList[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Requires data to be non-null, since every field is read without checks; the Data setter only
    /// calls it in that case.
    /// </summary>
    public void Init()
    {
        peopleLevelText.text = data.Level.ToString();
        plunderScoreText.text = data.Trophy.ToString();
        platerNameText.text = data.PlayerData.Name;
        // The single Icon number carries both the avatar and its frame; the helper splits it into
        // a key/value pair used to build the two sprite names.
        var pair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.PlayerData.Icon);
        int avatar = pair.Key;
        int avatarFram = pair.Value;
          
        peopleIcomImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", avatar), string.Empty);
        peopleIcomImage.SetNativeSize();
        avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", avatarFram), string.Empty);
        avatarFrameImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);

        // In the Attack view the row shows the enemy's defending army; in the Defence view it
        // shows the army that attacked the player. Both branches apply the same slot rules.
        if (PlunderBattleCombatRecordModel.currentState == BattleCombatRecordEnum.Attack)
        {
            // Always five slots: armies shorter than five leave the rest as empty placeholders,
            // and units beyond the fifth are not shown.
            for (int i = 0; i < 5; i++)
            {
                if (i < data.ArmyData.DefenseArmy.Count)
                {
                    // A slot counts as filled only when the unit has an Identity and a non-zero
                    // MonsterId; otherwise it is drawn the same way as a slot past the end of the
                    // army.
                    if (data.ArmyData.DefenseArmy[i].Identity != null && data.ArmyData.DefenseArmy[i].Identity.MonsterId != 0)
                    {
                        monsterIconImageList[i].gameObject.SetActive(true);
                        monsterLeveTextList[i].transform.parent.gameObject.SetActive(true);
                        monsterGradeImageList[i].gameObject.SetActive(true);
                        monsterNullmageList[i].gameObject.SetActive(false);
                        monsterIconImageList[i].transform.parent.gameObject.SetActive(true);
                        monsterIconImageList[i].sprite = UGUISpriteAtlasMgr.LoadSprite(data.ArmyData.DefenseArmy[i].Identity.MonsterId.ToString(), "Creature");
                        
                        // Fits the sprite inside an 87 by 103 box while keeping its aspect ratio,
                        // so icons of different sizes line up.
                        UIUtil.SetSpritePreserveAspectAndSize(monsterIconImageList[i], monsterIconImageList[i].sprite, new Vector2(87,103));
                        // Rarity colour and the displayed level come from the static table entry
                        // for the monster type, not from the unit stored in the record.
                        MapObjectData tempData = TableDataMgr.GetSingleMapObjectData((int)data.ArmyData.DefenseArmy[i].Identity.MonsterId);
                        monsterGradeImageList[i].color = GlobalVariable.RarityToColor(tempData.rarity);
                        monsterLeveTextList[i].text = tempData.level.ToString();
                    }
                    else
                    {
                        monsterIconImageList[i].gameObject.SetActive(false);
                        monsterLeveTextList[i].transform.parent.gameObject.SetActive(false);
                        monsterGradeImageList[i].gameObject.SetActive(false);
                        monsterNullmageList[i].gameObject.SetActive(true);
                        monsterIconImageList[i].transform.parent.gameObject.SetActive(false);
                    }
                }
                else
                {
                    monsterIconImageList[i].gameObject.SetActive(false);
                    monsterLeveTextList[i].transform.parent.gameObject.SetActive(false);
                    monsterGradeImageList[i].gameObject.SetActive(false);
                    monsterNullmageList[i].gameObject.SetActive(true);
                    monsterIconImageList[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Same slot logic as above, reading AttackArmy instead of DefenseArmy.
            for (int i = 0; i < 5; i++)
            {
                if (i < data.ArmyData.AttackArmy.Count)
                {
                    if (data.ArmyData.AttackArmy[i].Identity!=null && data.ArmyData.AttackArmy[i].Identity.MonsterId != 0)
                    {
                        monsterIconImageList[i].gameObject.SetActive(true);
                        monsterLeveTextList[i].transform.parent.gameObject.SetActive(true);
                        monsterGradeImageList[i].gameObject.SetActive(true);
                        monsterNullmageList[i].gameObject.SetActive(false);
                       monsterIconImageList[i].transform.parent.gameObject.SetActive(true);
                        monsterIconImageList[i].sprite = UGUISpriteAtlasMgr.LoadSprite(data.ArmyData.AttackArmy[i].Identity.MonsterId.ToString(), "Creature");
                        UIUtil.SetSpritePreserveAspectAndSize(monsterIconImageList[i], monsterIconImageList[i].sprite, new Vector2(87,103));
                    
                        MapObjectData tempData = TableDataMgr.GetSingleMapObjectData((int)data.ArmyData.AttackArmy[i].Identity.MonsterId);
                        monsterGradeImageList[i].color = GlobalVariable.RarityToColor(tempData.rarity);
                        monsterLeveTextList[i].text = tempData.level.ToString();
                    }
                    else
                    {
                        monsterIconImageList[i].gameObject.SetActive(false);
                        monsterGradeImageList[i].gameObject.SetActive(false);
                        monsterLeveTextList[i].transform.parent.gameObject.SetActive(false);
                        monsterNullmageList[i].gameObject.SetActive(true);
                        monsterIconImageList[i].transform.parent.gameObject.SetActive(false);
                    }
                }
                else
                {
                    monsterIconImageList[i].gameObject.SetActive(false);
                    monsterGradeImageList[i].gameObject.SetActive(false);
                    monsterLeveTextList[i].transform.parent.gameObject.SetActive(false);
                    monsterNullmageList[i].gameObject.SetActive(true);
                    monsterIconImageList[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }
        
        addPlunderScoreText.text = data.TrophyChange.ToString();
        // The win/fail look follows the sign of TrophyChange, not WinFlag: a change of 0 is shown
        // as a win, and -5 shows "-5" in red with the failure background.
        if (data.TrophyChange < 0)
        {
            // The button label depends only on the current view, so it is set the same way in both
            // result branches.
            if(PlunderBattleCombatRecordModel.currentState == BattleCombatRecordEnum.Attack){
                attackAgainText.text = L10NMgr.GetText(30000006);
            }
            else{
                attackAgainText.text = L10NMgr.GetText(30000005);
            }
            addPlunderScoreText.text = data.TrophyChange.ToString();
            addPlunderScoreText.color = new Color(254 / 255f, 94 / 255f, 94 / 255f);
            winOrFailText.text = L10NMgr.GetText(30000004);
            winOrFailImage.sprite = UGUISpriteAtlasMgr.LoadSprite("battle_failed_bg",AtlasDef.Invade);
        }
        else
        {
            if(PlunderBattleCombatRecordModel.currentState == BattleCombatRecordEnum.Attack){
                attackAgainText.text = L10NMgr.GetText(30000006);
            }
            else{
                attackAgainText.text = L10NMgr.GetText(30000005);
            }
            addPlunderScoreText.color = new Color(242 / 255f, 243 / 255f, 228 / 255f);
            addPlunderScoreText.text = data.TrophyChange.ToString();
            winOrFailText.text = L10NMgr.GetText(30000003);
            winOrFailImage.sprite = UGUISpriteAtlasMgr.LoadSprite("battle_win_bg",AtlasDef.Invade);
        }

        // The button tint follows WinFlag, which CheckBattleCombatRecord may set later, so the
        // tint and the result shown above can differ for the same record.
        if (!data.WinFlag)
        {
            attackAgainButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = Nromol;
        }
        else
        {
            attackAgainButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = Grey;
        }
    }
}


/// <summary>
/// Holds the battle record lists for the whole game in static fields; every BattleCombatRecordItem
/// and caller shares this state.
/// </summary>
public static class PlunderBattleCombatRecordModel
{
    /// <summary>
    /// Read by BattleCombatRecordItem.Init to pick which army to draw; changed only through
    /// ChangeBattleCombatRecordType here.
    /// </summary>
    public static BattleCombatRecordEnum currentState = BattleCombatRecordEnum.Attack;

    /// <summary>
    /// Last Plunder_data passed to LoadPlunderBattleCombatDefenceData, kept as given.
    /// </summary>
    public static Plunder_data fightingMsgData;

    /// <summary>
    /// Newest record first; loads through LoadDataFromServer and UpdateAttackList keep it to at
    /// most 10 entries.
    /// </summary>
    public static List<Plunder_history> PlunderHistoryAttackList = new List<Plunder_history>();

    /// <summary>
    /// Holds at most the single record from the latest UpdateAbnormalExitAttackList call, and is
    /// emptied by both attack list loads.
    /// </summary>
    public static List<Plunder_history> PlunderHistoryAbnormalDataAttackList = new List<Plunder_history>();

    public static List<Plunder_history> PlunderHistoryDefenceList = new List<Plunder_history>();

    /// <summary>
    /// Refers to the attack or defence list itself, not a copy; the loaders clear and refill those
    /// same list objects, so this reference sees their new contents.
    /// </summary>
    public static List<Plunder_history> operationList = new List<Plunder_history>();

    /// <summary>
    /// A type other than Attack or Defence still changes currentState but leaves operationList
    /// pointing at the previous list.
    /// </summary>
    public static void ChangeBattleCombatRecordType(BattleCombatRecordEnum type)
    {
        currentState = type;
        if (type == BattleCombatRecordEnum.Attack)
        {
            operationList = PlunderHistoryAttackList;
        }
        else if (type == BattleCombatRecordEnum.Defence)
        {
            operationList = PlunderHistoryDefenceList;
        }
    }


    /// <summary>
    /// Rebuilds the attack list; with null data both attack lists are left empty and the local
    /// cache is not read.
    /// </summary>
    public static void LoadDataFromServer(Plunder_history_list data)
    {
        PlunderHistoryAbnormalDataAttackList.Clear();
        PlunderHistoryAttackList.Clear();
        if (data == null) {
            return;
        }
        int count = 0;
        if (data.HistoryInfo != null)
        {
            // Walks the server list from its last element backwards and stops after 10, so the
            // last 10 server entries are kept with the final one first.
            for (int i = data.HistoryInfo.Count - 1; i >= 0; i--)
            {
                PlunderHistoryAttackList.Add(data.HistoryInfo[i]);
                count++;
                if (count == 10)
                {
                    break;
                }
            }
        }    

        // Cached rows are merged into the server list; only rows whose id column is -1 are taken.
        DataTable table = LocalCache.LoadTable("plunder_history_army_data");
        if (table.Rows.Count > 0)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                if (Convert.ToInt32(row["id"]) == -1)
                {
                    Plunder_history newPlunderHistory = new Plunder_history();
                    newPlunderHistory.EnemyId = Convert.ToUInt32(row["enemy_id"]);
                    newPlunderHistory.Trophy = Convert.ToUInt32(row["trophy"]);
                    // Flags are stored as integers, where 1 means true and any other value false.
                    newPlunderHistory.WinFlag = Convert.ToInt32(row["win_flag"]) == 1 ? true : false;
                    newPlunderHistory.TrophyChange = Convert.ToInt32(row["trophy_change"]);
                    newPlunderHistory.StartTime = (ulong)Convert.ToInt64(row["start_time"]);
                    newPlunderHistory.AIFlag = Convert.ToInt32(row["AI_flag"]) == 1 ? true : false;
                    newPlunderHistory.Level = Convert.ToUInt32(row["level"]);
                    newPlunderHistory.PlayerData = new Player_data();
                    newPlunderHistory.PlayerData.Name = row["name"].ToString();
                    newPlunderHistory.PlayerData.UrlIcon = row["url_icon"].ToString();
                    newPlunderHistory.PlayerData.Icon = Convert.ToUInt32(row["icon"]);
                    newPlunderHistory.PlayerData.VipLevel = Convert.ToUInt32(row["vip_level"]);
                    newPlunderHistory.PlayerData.AllianceId = Convert.ToUInt32(row["alliance_id"]);
                    // army_data holds a JSON array of MonsterData objects; each becomes a
                    // Monster_data in DefenseArmy with only its identity ids and name filled.
                    List<MonsterData> monsterList = SimpleJson.SimpleJson.DeserializeObject<List<MonsterData>>(row["army_data"].ToString());
                    newPlunderHistory.ArmyData = new Plunder_army_data();
                    for (int j = 0; j < monsterList.Count; j++)
                    {
                        Monster_data monsterData = new Monster_data();
                        Monster_identity_data monsterIdenty = new Monster_identity_data();
                        monsterData.Identity = monsterIdenty;
                        monsterData.Identity.OnlyId = (uint)monsterList[j].onlyId;
                        monsterData.Identity.MonsterId = (uint)monsterList[j].typeId;
                        monsterData.Name = monsterList[j].name;
                        newPlunderHistory.ArmyData.DefenseArmy.Add(monsterData);
                    }
                    // Each cached row goes to the front and the list is trimmed after every
                    // insert; with 10 server entries and one cached row the list briefly reaches
                    // 11 and index 10 is dropped.
                    PlunderHistoryAttackList.Insert(0, newPlunderHistory);

                    if (PlunderHistoryAttackList.Count > 10)
                    {
                        PlunderHistoryAttackList.RemoveAt(10);
                    }
                }
            }
        }


    }

    /// <summary>
    /// Rebuilds the attack list from the local cache alone: every row is taken whatever its id, in
    /// table order, and no 10-entry limit is applied.
    /// </summary>
    public static void LoadPlunderBattleCombatFromLocalCache()
    {
        PlunderHistoryAbnormalDataAttackList.Clear();
        PlunderHistoryAttackList.Clear();
        DataTable table = LocalCache.LoadTable("plunder_history_army_data");


        if (table.Rows.Count > 0)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                {
                    Plunder_history newPlunderHistory = new Plunder_history();
                    newPlunderHistory.EnemyId = Convert.ToUInt32(row["enemy_id"]);
                    newPlunderHistory.Trophy = Convert.ToUInt32(row["trophy"]);
                    newPlunderHistory.WinFlag = Convert.ToInt32(row["win_flag"]) == 1 ? true : false;
                    newPlunderHistory.TrophyChange = Convert.ToInt32(row["trophy_change"]);
                    newPlunderHistory.StartTime = (ulong)Convert.ToInt64(row["start_time"]);
                    newPlunderHistory.AIFlag = Convert.ToInt32(row["AI_flag"]) == 1 ? true : false;
                    newPlunderHistory.Level = Convert.ToUInt32(row["level"]);
                    newPlunderHistory.PlayerData = new Player_data();
                    newPlunderHistory.PlayerData.Name = row["name"].ToString();
                    newPlunderHistory.PlayerData.UrlIcon = row["url_icon"].ToString();
                    newPlunderHistory.PlayerData.Icon = Convert.ToUInt32(row["icon"]);
                    newPlunderHistory.PlayerData.VipLevel = Convert.ToUInt32(row["vip_level"]);
                    newPlunderHistory.PlayerData.AllianceId = Convert.ToUInt32(row["alliance_id"]);
                    List<MonsterData> monsterList = SimpleJson.SimpleJson.DeserializeObject<List<MonsterData>>(row["army_data"].ToString());
                    newPlunderHistory.ArmyData = new Plunder_army_data();
                    for (int j = 0; j < monsterList.Count; j++)
                    {
                        Monster_data monsterData = new Monster_data();
                        Monster_identity_data monsterIdenty = new Monster_identity_data();
                        monsterData.Identity = monsterIdenty;
                        monsterData.Identity.OnlyId = (uint)monsterList[j].onlyId;
                        monsterData.Identity.MonsterId = (uint)monsterList[j].typeId;
                        monsterData.Name = monsterList[j].name;
                        newPlunderHistory.ArmyData.DefenseArmy.Add(monsterData);
                    }
                    PlunderHistoryAttackList.Add(newPlunderHistory);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the defence list from the given plunder data and keeps the data in fightingMsgData,
    /// even when it holds no history.
    /// </summary>
    public static void LoadPlunderBattleCombatDefenceData(Plunder_data data)
    {
        PlunderHistoryDefenceList.Clear();
        // Stored before the history checks, so it is kept even when HistoryList or HistoryInfo is
        // null.
        fightingMsgData = data;
        int count = 0;
        if (data.HistoryList != null && fightingMsgData.HistoryList.HistoryInfo != null)
        {
            for (int i = fightingMsgData.HistoryList.HistoryInfo.Count - 1; i >= 0; i--)
            {
                PlunderHistoryDefenceList.Add(fightingMsgData.HistoryList.HistoryInfo[i]);
                count++;
                if (count == 10)
                {
                    break;
                }
            }

        }

    }

    /// <summary>
    /// Records a finished attack at the front of the attack list, keeping at most 10 entries, and
    /// on a win marks older records against the same enemy as won.
    /// </summary>
    public static void UpdateAttackList(Player_data data, int id, int trophyMount, bool winOrFail, bool aiFlag, int trophyChangeMount, Google.Protobuf.Collections.RepeatedField<Monster_data> monster,int level)
    {
        Plunder_history newPlunderHistory = new Plunder_history();
        newPlunderHistory.EnemyId = (uint)id;
        newPlunderHistory.Level = (uint)level;
        // Only the name and both icon fields are copied into a new Player_data; VIP level and
        // alliance id stay unset.
        Player_data newData = new Player_data();
        newData.Name = data.Name;
        newData.UrlIcon = data.UrlIcon;
        newData.Icon = data.Icon;
        newPlunderHistory.PlayerData = newData;
        newPlunderHistory.Trophy = (uint)trophyMount;
        newPlunderHistory.WinFlag = winOrFail;
        newPlunderHistory.AIFlag = aiFlag;
        newPlunderHistory.TrophyChange = trophyChangeMount;
        newPlunderHistory.StartTime = (ulong)TimerMgr.GetSeconds();
        newPlunderHistory.ArmyData = new Plunder_army_data();
        // The given monster objects are added to DefenseArmy as they are, the same as the enemy's
        // defending army shown in the Attack view.
        for (int i = 0; i < monster.Count; i++)
        {
            newPlunderHistory.ArmyData.DefenseArmy.Add(monster[i]);
        }
        PlunderHistoryAttackList.Insert(0,newPlunderHistory);
        if (PlunderHistoryAttackList.Count > 10)
        {
            PlunderHistoryAttackList.RemoveAt(10);
        }

        // Runs after the insert, so the new record is scanned as well; its WinFlag is already true
        // and stays so.
        if (winOrFail)
        {
            CheckBattleCombatRecord(id);
        }

    }

    /// <summary>
    /// Builds a record the same way as UpdateAttackList but keeps it only in the abnormal-exit
    /// list, replacing any earlier one; the attack list is not changed and no wins are marked.
    /// </summary>
    public static void UpdateAbnormalExitAttackList(Player_data data, int id, int trophyMount, bool winOrFail, bool aiFlag, int trophyChangeMount, Google.Protobuf.Collections.RepeatedField<Monster_data> monster,int level)
    {
        PlunderHistoryAbnormalDataAttackList.Clear();
        Plunder_history newPlunderHistory = new Plunder_history();
        newPlunderHistory.EnemyId = (uint)id;
        newPlunderHistory.Level = (uint)level;
        Player_data newData = new Player_data();
        newData.Name = data.Name;
        newData.UrlIcon = data.UrlIcon;
        newData.Icon = data.Icon;
        newPlunderHistory.PlayerData = newData;
        newPlunderHistory.Trophy = (uint)trophyMount;
        newPlunderHistory.WinFlag = winOrFail;
        newPlunderHistory.AIFlag = aiFlag;
        newPlunderHistory.TrophyChange = trophyChangeMount;
        newPlunderHistory.StartTime = (ulong)TimerMgr.GetSeconds();
        newPlunderHistory.ArmyData = new Plunder_army_data();
        for (int i = 0; i < monster.Count; i++)
        {
            newPlunderHistory.ArmyData.DefenseArmy.Add(monster[i]);
        }
        PlunderHistoryAbnormalDataAttackList.Add(newPlunderHistory);


    }

    /// <summary>
    /// Sets WinFlag on every record in both lists whose EnemyId equals userId; records already won
    /// are left as they are. EnemyId is unsigned, so a negative userId matches nothing.
    /// </summary>
    public static void CheckBattleCombatRecord(int userId)
    {
        for (int i = 0; i < PlunderHistoryAttackList.Count; i++)
        {
            if (PlunderHistoryAttackList[i].EnemyId == userId && !PlunderHistoryAttackList[i].WinFlag)
            {
                PlunderHistoryAttackList[i].WinFlag = true;                
            }
        }

        for (int i = 0; i < PlunderHistoryDefenceList.Count; i++)
        {
            if (PlunderHistoryDefenceList[i].EnemyId == userId && !PlunderHistoryDefenceList[i].WinFlag)
            {
                PlunderHistoryDefenceList[i].WinFlag = true;
            }
        }
    }
}

/// <summary>
/// Shape of one entry in the cached army_data JSON array; its fields map to OnlyId, MonsterId and
/// Name when a cached row is turned into a Plunder_history.
/// </summary>
public class MonsterData
{
    public int onlyId;
    public int typeId;
    public string name;
}

/*
 * Debug panel that wires its buttons and dropdowns to game systems and exposes static helpers
 * other code can call. Awake registers the click listeners, fills the dropdown options and
 * subscribes to game-state, account and UI-hide events, and OnDestroy removes those same three
 * subscriptions. Start restores the saved server choices from PlayerPrefs. The static map helpers
 * queue coordinates in DataConvert.removeList and objects in DataConvert.addList, then send a
 * single update to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Events = UnityEngine.Events;
using GameProto;
using Universal.Tutorial;
using System.Text;

/// <summary>
/// Debug菜单
/// 用这个菜单调试游戏过
/// </summary>
public class DebugUI : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. ShowObjectDebugInfo returns early while it is null.
    /// </summary>
    private static DebugUI instance;

    // User ID
    public TextMeshProUGUI uidText;

    // 用于包含免费布局内容的的gameobject
    public GameObject freeLayoutContainer;

    // 切换按钮
    public Button toggleButton;

    // 按钮容器
    public GameObject buttonsAnchor;
    // 清除用户数据按钮
    public Button clearAccount;

    // 游戏服务器选择下拉框
    public Dropdown gameServerDropdown;

    // 数据服务器选择下拉框
    public Dropdown dataServerDropdown;

    // 解锁所有关卡按钮
    public Button unlockAllChapterButton;

    // 添加物品按钮
    public Button addItemButton;

    /// <summary>
    /// Panel toggled by addItemButton, hidden at the end of Awake.
    /// </summary>
    public GameObject addItemGameObject;

    // 解锁 瘴气教程 和 草药教程 按钮
    public Button skipTutorialButton;

    // 跳过开机播片的按钮
    public Button skipStartupButton;

    // 游戏设置中 断网测试的 按钮
    public Dropdown breakNetworkDropdown;

    /// <summary>
    /// Shows the text built by ShowObjectDebugInfo, and stays disabled until a non-null object is
    /// passed.
    /// </summary>
    public Text objectDebugInfoText;

    /// <summary>
    /// 老的游戏服枚举
    /// </summary>
    private int oldGameSeverIndex;

    /// <summary>
    /// Reused buffer for ShowObjectDebugInfo, emptied at the start of each call.
    /// </summary>
    StringBuilder sb = new StringBuilder(50);

    // Use this for initialization
    private void Awake()
    {
        // Only the last DebugUI to run Awake is kept as the static instance.
        instance = this;

        toggleButton.onClick.AddListener(OnToggleButtonClick);
        unlockAllChapterButton.onClick.AddListener(OnUnlockAllChapterButtonClick);
        clearAccount.onClick.AddListener(OnClearAccountClick);

        // 添加游戏服务器选项
        gameServerDropdown.ClearOptions();
        // The position of each option is the index saved as gameServerIndex, so reordering them
        // changes what a saved index means.
        gameServerDropdown.AddOptions(new List<string>
        {
            "香港测试服",
            "正式服",
            "内网测试服",
            "甲服",
            "乙服",
            "丙服",
        });

        // 添加数据服务器选项
        dataServerDropdown.ClearOptions();
        // Index 0 is the default restored in Start, and the chosen index is copied into
        // GameMgr.dataServerIndex.
        dataServerDropdown.AddOptions(new List<string>
        {
            "丁服",
            "香港测试服",
            "正式服",
            "戊服",
            "己服",
        });

        // 添加断网测试
        breakNetworkDropdown.ClearOptions();
        // Index 0 is only a label and does nothing when picked. OnBreakNetworkValueChanged acts on
        // indices 1 to 4.
        breakNetworkDropdown.AddOptions(new List<string>
        {
            "断网测试(别乱点)",
            "普通断网",
            "逻辑错误",
            "Flow错误",
            "切换网络"
        });

        addItemButton.onClick.AddListener(OnAddItemButtonClick);
        skipTutorialButton.onClick.AddListener(OnSkipAllTutorialButtonClick);

        skipStartupButton.onClick.AddListener(OnSkipStartupButtonClick);

        // These three subscriptions are undone in OnDestroy, so any new one needs a matching
        // removal there.
        GlobalVariable.Event_GameStateChange += EventGameStateChange;
        LoginUIModel.Event_GetAccountData += GetAccountDataHandler;
        UIMgr.Event_UIHide += UIMgr_Event_UIHide;

        addItemGameObject.SetActive(false);

        objectDebugInfoText.enabled = false;
    }

    private void Start()
    {
        // Values are set before the listeners are attached, so restoring them does not call
        // OnGameServerValueChanged or OnDataServerValueChanged.
        int oldGameServerIndex = PlayerPrefs.GetInt("gameServerIndex", 0);
        gameServerDropdown.value = oldGameServerIndex;
        gameServerDropdown.onValueChanged.AddListener(OnGameServerValueChanged);
        // Baseline for deciding whether a later selection really changes the game server.
        this.oldGameSeverIndex = oldGameServerIndex;

        var savedDataServerIndex = PlayerPrefs.GetInt("dataServerIndex", 0);
        // Copied directly because the dropdown listener is not yet attached and would not do it.
        GameMgr.dataServerIndex = savedDataServerIndex;
        dataServerDropdown.value = savedDataServerIndex;
        dataServerDropdown.onValueChanged.AddListener(OnDataServerValueChanged);

        breakNetworkDropdown.onValueChanged.AddListener(OnBreakNetworkValueChanged);
    }

    private void OnDestroy()
    {
        GlobalVariable.Event_GameStateChange -= EventGameStateChange;
        LoginUIModel.Event_GetAccountData -= GetAccountDataHandler;
        UIMgr.Event_UIHide -= UIMgr_Event_UIHide;
    }

    private void GetAccountDataHandler(AccountData accountData)
    {
        uidText.text = string.Format("UID:{0}", accountData.userID);
    }

    void EventGameStateChange(GameState state)
    {
        // Hidden on every state change, and shown again only in level selection while some chapter
        // is still locked.
        unlockAllChapterButton.gameObject.SetActive(false);
        if (state == GameState.ChooseLevelMode)
        {
            if (ChapterModel.IsAllUnlock == false)
            {
                unlockAllChapterButton.gameObject.SetActive(true);
            }
        }
    }

    void OnUnlockAllChapterButtonClick()
    {
        // Hidden right away. EventGameStateChange also keeps it hidden once every chapter is
        // unlocked.
        ChapterModel.UnlockAllChapter();
        unlockAllChapterButton.gameObject.SetActive(false);
    }

    void OnToggleButtonClick()
    {
        // Each container flips from its own current state, so the two are toggled independently.
        buttonsAnchor.SetActive(!buttonsAnchor.activeSelf);
        freeLayoutContainer.SetActive(!freeLayoutContainer.activeSelf);
    }

    void OnClearAccountClick()
    {
        // Clears stored account data and leaves both server choices as they are.
        PlayerProfile.ClearAccountData();
    }

    void OnGameServerValueChanged(int selectedIndex)
    {
        // Saved immediately, before any clearing, so the choice survives a restart.
        PlayerPrefs.SetInt("gameServerIndex", selectedIndex);
        PlayerPrefs.Save();

        // 如果服务器实际连接改变了，清空账号信息
        if (selectedIndex != this.oldGameSeverIndex)
        {
            // Compared with the index read in Start, not with the previous pick. For example,
            // starting on 0, picking 1 clears the account, but picking 0 again clears nothing.
            PlayerProfile.ClearAccountData();
        }
    }

    /// <summary>
    /// 选择数据服务器
    /// </summary>
    /// <param name="selectedIndex"></param>
    void OnDataServerValueChanged(int selectedIndex)
    {
        PlayerPrefs.SetInt("dataServerIndex", selectedIndex);
        PlayerPrefs.Save();

        // Unlike the game server, this change keeps account data and only updates
        // GameMgr.dataServerIndex.
        GameMgr.dataServerIndex = selectedIndex;
    }

    /// <summary>
    /// 断网测试
    /// </summary>
    /// <param name="selectedIndex"></param>
    void OnBreakNetworkValueChanged(int selectedIndex)
    {
        // 普通断网
        if (selectedIndex == 1)
        {
            // Index 1 only closes the connection. Indices 2 and 3 first set
            // LoginUIModel.StatusWhenDisconnected to Rollback or ErrorFlow, and index 2 also sets
            // NetAPI.ErrorText.
            NetMgr.CloseConnect("DebugUI 强制断开连接");
        }
        else if (selectedIndex == 2)
        {
            LoginUIModel.StatusWhenDisconnected = DisconnectStatus.Rollback;
            NetAPI.ErrorText = "DebugUI 断网测试";
            NetMgr.CloseConnect("DebugUI 逻辑错误");
        }
        else if (selectedIndex == 3)
        {
            LoginUIModel.StatusWhenDisconnected = DisconnectStatus.ErrorFlow;
            NetMgr.CloseConnect("DebugUI 模拟Flow错误");
        }
        else if (selectedIndex == 4) //切换网络
        {
            // Index 4 closes the connection like index 1, with its own reason text.
            NetMgr.CloseConnect("DebugUI 切换网络");
        }
    }

    void OnTutorialSectionChanged(int selectedIndex)
    {
        if (GameMgr.IsGameAssetsReady == false)
        {
            return;
        }
        TutorialModel.HideAllSteps();
        TutorialModel.InitTutorialData(TutorialModel.LoadCacheData());
        TutorialModel.ShowCurrentStep((TutorialSection)(selectedIndex + 1));
    }

    void OnAddItemButtonClick()
    {
        addItemGameObject.SetActive(!addItemGameObject.activeSelf);
    }
    /// <summary>
    /// 跳过瘴气教程 草药教程
    /// </summary>
    public void OnSkipAllTutorialButtonClick()
    {
        // Marks the tutorials as skipped, then has TutorialMgr check again which tutorial UI to
        // show.
        TutorialModel.SkipAllTutorial();
        TutorialMgr.Instance.CheckToShowTutorialUI();
    }

    /// <summary>
    /// 清除解锁物体
    /// </summary>
    public void OnClearAllUnlockMapObject()
    {
        MapGrid mapGrid;
        var temMapGrid = MapMgr.Instance.MapGrids;
        var row = temMapGrid.GetLength(0);
        var column = temMapGrid.GetLength(1);
        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < column; j++)
            {
                mapGrid = temMapGrid[i, j];
                if (mapGrid.Entity != null)
                {
                    if (mapGrid.Entity.IsPurified)
                    {
                        // Purified entities are removed except those with the two ids tested here.
                        // Each removal queues its coordinate in DataConvert.removeList, and one
                        // Delete update is sent after the full scan.
                        if ((mapGrid.Entity.Id != 70023) && (mapGrid.Entity.Id != 70020))
                        {
                            DataConvert.removeList.Add(DataConvert.GetCoord(mapGrid.Entity.StaticPos));
                            MapMgr.Instance.RemoveMapObjectEntity(mapGrid.Entity);
                        }
                    }
                }
            }
        }
        // Sent once after the scan, even if nothing was removed.
        DataConvert.ConverUpdateObjectToSendServer(GameProto.Object_act_type.Delete);
    }

    private void OnSkipStartupButtonClick()
    {
        StartupComicsUICtrl startupComicsUICtrl = UIMgr.GetUI<StartupComicsUICtrl>("StartupComicsUI");
        startupComicsUICtrl.Skip();
    }

    private void UIMgr_Event_UIHide(UIBase obj)
    {
        // The skip button is hidden once the startup comic UI is hidden.
        if (obj is StartupComicsUICtrl)
        {
            skipStartupButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示地图物体调试信息
    /// </summary>
    /// <param name="mapObject"></param>
    public static void ShowObjectDebugInfo(MapObject mapObject)
    {
        if (instance == null)
        {
            return;
        }
        // Passing null hides the text and leaves its contents unchanged. Any object shows it and
        // rebuilds the text from scratch.
        instance.objectDebugInfoText.enabled = mapObject != null;
        if (mapObject != null)
        {
            // Each section below is appended only when the object's flags call for it. For
            // example, a clickable monster whose tap row has a cooldown shows remaining AP, then
            // click counts, then the recharge time.
            instance.sb.Remove(0, instance.sb.Length);
            if (mapObject.IsMonster)
            {
                instance.sb.AppendFormat("剩余体力:{0} ", mapObject.CurrentAP);
            }
            if (mapObject.BasicData.canClick)
            {
                instance.sb.AppendFormat("剩余点击次数:{0} 最大点击次数:{1} ", mapObject.ClickOutPutCurrentMount, mapObject.ClickOutPutMaxMount);
                var data = TableDataMgr.GetSingleTapEventData(mapObject.Id);
                if (data != null)
                {
                    // The recharge time appears only when the tap-event row exists and its
                    // cooldown is positive, and it is truncated to a whole number.
                    if (data.cooldown > 0)
                    {
                        instance.sb.AppendFormat("下次充能时间:{0} ", (int)mapObject.ClickOutPutCooldownCurrentTime);
                    }
                }
            }
            if (mapObject.BasicData.canHarvest)
            {
                HarvestEventData data = TableDataMgr.GetSingleHarvestEventData(mapObject.BasicData.id);
                var str = string.Empty;
                // In MainSceneMode, an object whose harvest data has foundationCanHarvest set
                // shows a message instead of its harvest counts. In every other state the counts
                // are shown.
                if (GlobalVariable.GameState == GameState.MainSceneMode)
                {
                    if (data.foundationCanHarvest)
                    {
                        str = "该物体在主场景中不能被采集 ";
                    }
                }
                if (str == string.Empty)
                {
                    instance.sb.AppendFormat("剩余采集次数:{0} 最大采集次数:{1} ", mapObject.CurrentCollectMount, mapObject.CurrentMaxCollectMount);
                }
                else
                {
                    instance.sb.Append(str);
                }
            }
            if (mapObject.BasicData.canSpawn)
            {
                instance.sb.AppendFormat("衍生剩余次数:{0} 下次衍生时间:{1} ", mapObject.DerivativeCurrentMount, mapObject.DerivativeTimeLeft);
            }
            // liveTime must be non-null here because its Length is read.
            if (mapObject.BasicData.liveTime.Length >0)
            {
                instance.sb.AppendFormat("死亡剩余时间:{0} ", mapObject.SurvivalTime);
            }
            // These two ids both show Remain_amount, each under its own label.
            if (mapObject.BasicData.id == 70024)
            {
                instance.sb.AppendFormat("溢出金币数量:{0} ", mapObject.Remain_amount);
            }
            if(mapObject.BasicData.id == 70017)
            {
                instance.sb.AppendFormat("溢出石头数量:{0} ", mapObject.Remain_amount);
            }
            // Lock text is added only for objects that start locked, and only for the Normal and
            // Lock statuses.
            if (mapObject.BasicData.initLock)
            {
                if (mapObject.MapObjectStatus == MAP_OBJECT_STATUS.Normal)
                {
                    instance.sb.Append("物品已经解锁 ");
                }
                else if (mapObject.MapObjectStatus == MAP_OBJECT_STATUS.Lock)
                {
                    instance.sb.Append("物品还未解锁 ");
                }
            }
            instance.objectDebugInfoText.text = instance.sb.ToString();
        }
    }

    /// <summary>
    /// 移动物品
    /// </summary>
    /// <param name="startPoint"></param>
    /// <param name="endPoint"></param>
    public static void MoveMapobjectPos(Point startPoint, Point endPoint)
    {
        // The old cell goes into removeList and the moved object into addList, and one Move update
        // sends both. startPoint must hold an entity.
        Coord coord = new Coord();
        // Point coordinates are cast to uint, so they must be non-negative to keep their value.
        coord.X = (uint)startPoint.x;
        coord.Y = (uint)startPoint.y;
        DataConvert.removeList.Add(coord);

        // The entity is read before the move, so the same object is queued in addList afterwards.
        var mapObject = MapMgr.Instance.GetMapGridData(startPoint).Entity;
        MapMgr.Instance.MoveMapObject(endPoint, mapObject);
        DataConvert.addList.Add(mapObject);

        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Move);
    }

    /// <summary>
    /// 一键拔除 相同物品
    /// </summary>
    /// <param name="obj"></param>
    public static void OneClickPull(MapObject obj)
    {
        // Collects every other unlocked-and-cured copy of obj's type, then tries to re-place each
        // one on a grid found from obj's position.
        List<MapObject> mapObjects = new List<MapObject>();
        MapGrid mapGrid;
        var temMapGrid = MapMgr.Instance.MapGrids;
        var row = temMapGrid.GetLength(0);
        var column = temMapGrid.GetLength(1);
        for (int i = 0; i < row; i++)
        {
            for (int j = 0; j < column; j++)
            {
                mapGrid = temMapGrid[i, j];
                // obj itself is skipped by its anchor point. Contains keeps an entity seen on
                // several grids from being collected twice.
                if (mapGrid.point != obj.StaticPos)
                {
                    if (mapGrid.Entity != null)
                    {
                        if (mapGrid.Entity.BasicData.id == obj.BasicData.id)
                        {
                            if (mapGrid.Status == MapGridState.UnlockAndCured && !mapObjects.Contains(mapGrid.Entity))
                            {
                                DataConvert.removeList.Add(DataConvert.GetCoord(mapGrid.Entity.StaticPos));
                                mapObjects.Add(mapGrid.Entity);
                            }
                        }
                    }
                }
            }
        }
        List<MapGrid> placableMapgrid = new List<MapGrid>();
        for (int i = 0; i < mapObjects.Count; i++)
        {
            placableMapgrid.Clear();
            // 逐个拿起，别的物体占不到它的原位，放不下时可放回原位
            MapMgr.Instance.TakeOutMapObjectEntity(mapObjects[i].StaticMapGridList[0]);
            // The first candidate grid returned is used whenever the search succeeds.
            if (MapMgr.Instance.GetPlacableGrids(obj.StaticPos, mapObjects[i].BasicData, null, ref placableMapgrid))
            {
                MapMgr.Instance.SetMapObjectEntity(placableMapgrid[0].point, mapObjects[i]);
                // Removing a placed object shifts the rest down, so i-- makes the next pass read
                // the same index. With [A, B], placing A leaves [B] and i returns to 0.
                mapObjects.Remove(mapObjects[i]);
                DataConvert.addList.Add(placableMapgrid[0].Entity);
                i--;
            }
            else
            {
                // 没有可放置的位置时放回原位
                MapMgr.Instance.SetMapObjectEntity(mapObjects[i].StaticPos, mapObjects[i]);
                // Every object ends up in addList, whether moved or put back, so the Move update
                // covers all of them along with their queued removeList coordinates.
                DataConvert.addList.Add(mapObjects[i]);
            }
        }
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Move);
    }
}

/*
 * Drives the daily chest button on the map: a greyed, timed look while the chest cools down, and a
 * lit, clickable look with light column and fire effects when a reward waits. It reads and writes
 * DailyTreasureChestModel.data directly: Refresh and Update apply its status, and Update turns the
 * status to reward once the finish time passes. A click places the box on the map, advances the
 * record to the next config row with a fresh cooldown and reports the claim through
 * GetChestSendServer. Plunder mode and the terrain editor switch most of this off.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
using GameProto;

public class DailyTreasureChestUICtrl : MonoBehaviour
{
    /// <summary>
    /// Last second value acted on, so Update does its countdown work once per change of
    /// TimerMgr.GetSeconds rather than every frame.
    /// </summary>
    int tmpSeconds;

    public Button chestButton;
    public Image chestButtonIcon;

    public Image sliderValue;
    public TextMeshProUGUI desText;

    public GameObject sliderGameObject;

    public GameObject[] fireArray;

    public Transform lightColumnPos;

    public MapObject dailyChestMapObject;

    public void Awake()
    {
        // In the terrain editor no listeners are attached, so clicks and map object events are
        // ignored there.
        if (TerrainEditorUICtrl.Instance)
        {
            return;
        }

        chestButton.onClick.AddListener(OnChestButtonClick);
        // When the map object goes back to its pool its light column effect is removed; static
        // position refreshes redraw the button.
        dailyChestMapObject.Event_DailyChestBackPool += EventDailyChestBackPool;
        dailyChestMapObject.Event_StaticPosRefresh += Refresh;
    }

    private void EventDailyChestBackPool()
    {
        VFXMgr.RemoveLightColumnVFX(dailyChestMapObject);
    }

    void OnEnable()
    {
        // Plunder mode greys the button and hides the bar and fires without touching the chest's
        // status.
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            chestButton.interactable = false;
            chestButtonIcon.material = GlobalVariable.GetGreyMaterial();
            sliderGameObject.gameObject.SetActive(false);
            foreach (var var in fireArray)
            {
                var.gameObject.SetActive(false);
            }
        }
        else if (ChapterModel.LockedChaterStartIndex>2)
        {
            // The chest appears only once LockedChaterStartIndex exceeds 2; otherwise its map
            // object is hidden.
            dailyChestMapObject.gameObject.SetActive(true);
           Refresh();
        }      
        else
        {
            dailyChestMapObject.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    void Refresh()
    {
        // Applies the stored status to the button; statuses other than cooldown and reward change
        // only the icon sprite.
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            return;
        }

        if (EditorTerrainModel.TerrainEditorModel.IsRunMapEditor)
        {
            return;
        }

        // The icon sprite is looked up by the box ID as its name.
        chestButtonIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(DailyTreasureChestModel.data.boxId.ToString());
        if ((BoxStatusType)DailyTreasureChestModel.data.status == BoxStatusType.Cd)
        {
            chestButton.interactable = false;
            chestButtonIcon.material = GlobalVariable.GetGreyMaterial();
            sliderGameObject.gameObject.SetActive(true);
            foreach (var var in fireArray)
            {
                var.gameObject.SetActive(false);
            }
        }
        else if ((BoxStatusType)DailyTreasureChestModel.data.status == BoxStatusType.Reward)
        {
            chestButton.interactable = true;
            chestButtonIcon.material = null;
            sliderGameObject.gameObject.SetActive(false);
            if (GlobalVariable.GameState != GameState.PlunderMode)
            {
                VFXMgr.PlayLightColumnVFX(dailyChestMapObject);
            }
            foreach (var var in fireArray)
            {
                var.gameObject.SetActive(true);
            }
        }
    }

    private void Update()
    {
        // Nothing counts down in the terrain editor or in plunder mode.
        if (TerrainEditorUICtrl.Instance || GlobalVariable.GameState == GameState.PlunderMode)
        {
            return;
        }

        // Runs at most once per change of the second value and only while cooling down.
        if (TimerMgr.GetSeconds() != tmpSeconds && DailyTreasureChestModel.data.status ==(int) BoxStatusType.Cd)
        {
            tmpSeconds = TimerMgr.GetSeconds();
            int restSec = DailyTreasureChestModel.data.finishTime - TimerMgr.GetSeconds();
            // Fill grows as the cooldown runs out, using the same 82800 length that a claim adds
            // to the clock; e.g. 41400 seconds left gives 0.5 and 0 left gives 1.
            sliderValue.fillAmount = 1 - restSec / 82800f;
            desText.text = TimeUtil.ConvertSecondsToDateTimeString(restSec);
            // Once the finish time is reached the status becomes reward locally, with no server
            // call, and the button takes the same look as Refresh's reward branch.
            if (restSec <= 0)
            {
                DailyTreasureChestModel.data.status = (int)BoxStatusType.Reward;
                chestButton.interactable = true;
                chestButtonIcon.material = null;
                chestButtonIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(DailyTreasureChestModel.data.boxId.ToString());
                sliderGameObject.gameObject.SetActive(false);
                if (GlobalVariable.GameState != GameState.PlunderMode)
                {
                    VFXMgr.PlayLightColumnVFX(dailyChestMapObject);
                }
                foreach (var var in fireArray)
                {
                    var.gameObject.SetActive(true);
                }
            }
        }
    }

    private void OnChestButtonClick()
    {
        // Claims work only in the main scene.
        if (GlobalVariable.GameState != GameState.MainSceneMode)
        {
            return;
        }

        // The click is logged as an analytics event even while the chest is cooling down.
        TDGAModel.UserDefineEvent(SelfEvent.BASECAMP_DAILY_CHEST_BUTTON_CLICK, string.Empty);

        if ((BoxStatusType)DailyTreasureChestModel.data.status == BoxStatusType.Reward)
        {
            // A stored flag makes the first claim's player level be logged only once.
            if (PlayerProfile.LoadFristReviceDailyChest() == 0)
            {
                TDGAModel.UserDefineEvent(SelfEvent.FRIST_RECIVE_DIDAY_CHEST_LEVEL, PlayerModel.Data.Level.ToString());
                PlayerProfile.SaveFristReviceDailyChest(1);
            }

            // The button switches to its cooldown look at once, before any placement is tried.
            sliderGameObject.gameObject.SetActive(true);
            VFXMgr.RemoveLightColumnVFX(dailyChestMapObject);

            foreach (var var in fireArray)
            {
                var.gameObject.SetActive(false);
            }

            chestButton.interactable = false;
            chestButtonIcon.material = GlobalVariable.GetGreyMaterial();
           
            MapObjectData objData = TableDataMgr.GetSingleMapObjectData(DailyTreasureChestModel.data.boxId);
            List<MapGrid> placableGridList = new List<MapGrid>();
            // Looks for free grids for the chest's map object from a default point; with room the
            // box is placed on the first grid, otherwise it becomes a trophy ball and is reported
            // as floating.
            if (MapMgr.Instance.GetPlacableGrids(new Point(), objData, null, ref placableGridList))
            {
                MapMgr.Instance.AddMapObjectEntity(placableGridList[0].point, objData.id);
                // Advances to the next config row but never past the row count, e.g. with 7 rows a
                // table_id of 7 stays 7, so the last row repeats for every later claim.
                if (DailyTreasureChestModel.data.table_id < TableDataMgr.GetAllDailyChestsDatas(false).Count)
                {
                    DailyTreasureChestModel.data.table_id += 1;
                }
                DailyTreasureChestModel.data.data = TableDataMgr.GetSingleDailyChestsData(DailyTreasureChestModel.data.table_id);
                
                DailyTreasureChestModel.data.boxId = DailyTreasureChestModel.data.data.index;
                DailyTreasureChestModel.data.status =(int)BoxStatusType.Cd;
                // The new cooldown ends 82800 seconds from now on the TimerMgr clock.
                DailyTreasureChestModel.data.finishTime = TimerMgr.GetSeconds() + 82800;
                // Sent after the record is advanced, because GetChestSendServer sends its current
                // values as the next chest; the ball ID is 0 on this path.
                DailyTreasureChestModel.GetChestSendServer(Box_lay_place.Camp, placableGridList[0], 0, objData.id);
            }
            else
            {
                MapObject mapObject = MapMgr.Instance.AddTrophyBall(new Point(), objData.id);
                if (DailyTreasureChestModel.data.table_id < TableDataMgr.GetAllDailyChestsDatas(false).Count)
                {
                    DailyTreasureChestModel.data.table_id += 1;
                }
                DailyTreasureChestModel.data.data = TableDataMgr.GetSingleDailyChestsData(DailyTreasureChestModel.data.table_id);
       
                DailyTreasureChestModel.data.boxId = DailyTreasureChestModel.data.data.index;
                DailyTreasureChestModel.data.status =(int) BoxStatusType.Cd;
                DailyTreasureChestModel.data.finishTime = TimerMgr.GetSeconds() + 82800;

                // The floating path passes the new ball's ID and a null grid.
                DailyTreasureChestModel.GetChestSendServer(Box_lay_place.Floating, null, mapObject.Id, objData.id);
            }

            // Shows the countdown label until Update's next tick writes the remaining time.
            desText.text = L10NMgr.GetText((int)MapTextType.CountdownText);
        }
    }
}

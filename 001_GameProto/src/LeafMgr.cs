/*
 * Schedules recurring gusts that spawn floating map objects for the current chapter. Per-level
 * WindOutput records are loaded from a local cache table into WindOutputDic. When map loading
 * finishes, StartProduceLeaves either rolls a new random record and waits its windInterval on a
 * TimerMgr timer, or resumes a pending one. GenetateItems then starts a coroutine that waits
 * itemOutputInterval, spawns one object and decrements outputCount, repeating until no drops
 * remain; it then calls StartProduceLeaves to schedule the next gust. On a game state change, the
 * seconds left on a pending wait are saved into the record so the wait can resume later; a
 * separate one-off gust on chapter entry never touches the stored records.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GameProto;

public class LeafMgr : MonoBehaviour
    {
    
        /// <summary>
        /// Assigned in Awake; LoadGameDataMgr reaches this component through Instance.
        /// </summary>
        private static LeafMgr instance;
        public static LeafMgr Instance { get { return instance; } set { instance=value;}}
        /// <summary>
        /// Keyed by levelIndex (the chapter index). windInterval holds the seconds left before the
        /// next gust and outputCount the drops still due; when both are zero, the gust is finished
        /// and a new one must be rolled.
        /// </summary>
        private Dictionary<int,WindOutput> windOutputDic=new Dictionary<int, WindOutput>();
        public Dictionary<int,WindOutput> WindOutputDic { get { return windOutputDic; } set { windOutputDic=value; } }
        private int currentLevel;
        public int CurrentLevel { get { return currentLevel; } set { currentLevel=value; } }
        private bool isInitData=false;
        public bool IsInitData { get{ return isInitData; } set { isInitData=value; } }
        private bool pause=false;
        public bool Pause { get{ return pause; } set { pause=value; } }
        /// <summary>
        /// Handle of the TimerMgr timer counting down to the next gust; GameStateChanged and
        /// SaveCurrentLevelTimerData read it.
        /// </summary>
        private int delayTimer;
        /// <summary>
        /// Kept so StartProduceLeaves can stop a running drop loop before resuming the same record.
        /// </summary>
        private Coroutine gustRoutine;
        private void Awake()
        {
                instance=this;
                GlobalVariable.Event_GameStateChange+=GameStateChanged;
                // Both handlers run on each map load finish: one drives the regular cycle, the
                // other fires an extra one-off gust.
                MapMgr.Event_MapInitialzeLoadFinish+= StartProduceLeaves;
                MapMgr.Event_MapInitialzeLoadFinish+= GenetateItemWhenEnterChapter;
        }
        public void InitLeafDataFromCache()
        {
                // A row whose index repeats an earlier one overwrites it, so the last row for each
                // level wins.
                var cahceTable=LocalCache.LoadTable("wind_output_data");
                foreach (System.Data.DataRow row in cahceTable.Rows)
                {
                        var windOutput=new WindOutput();
                        windOutput.levelIndex = Convert.ToInt32(row["index"]);
                        windOutput.itemID = Convert.ToInt32(row["item_id"]);
                        windOutput.speed = float.Parse(row["speed"].ToString());
                        windOutput.itemOutputInterval = Convert.ToInt32(row["item_output_interval"]);
                        windOutput.outputCount = Convert.ToInt32(row["output_count"]);
                        windOutput.windInterval = Convert.ToInt32(row["wind_interval"]);
                        if(!WindOutputDic.ContainsKey(windOutput.levelIndex))
                        WindOutputDic.Add(windOutput.levelIndex,windOutput);
                        else WindOutputDic[windOutput.levelIndex]=windOutput;

                }
                // IsInitData gates GameStateChanged; clearing Pause lets drops spawn.
                IsInitData=true;
                Pause=false;
        }
        public void GameStateChanged(GameState state)
        {
                if(!isInitData) return;
                        // Only a pending wait is saved: its remaining seconds go into windInterval
                        // before the timer is closed, and the next StartProduceLeaves restarts the
                        // wait from that remainder.
                        if(TimerMgr.IsTimerOpen(delayTimer))
                        {
                               SaveCurrentLevelTimerData();
                               TimerMgr.CloseOneTimer(delayTimer);
                        }
        }
        public void StartProduceLeaves()
        {
                // Nothing is scheduled in a non-playable state or while the map is loading.
                if(CheckStateValid(GlobalVariable.GameState)&&!MapMgr.isMapInitialzeLoading)
                {
                        var data=TableDataMgr.GetSingleLevelData(ChapterModel.CurrentChapterIndex);
                        // The roll happens even when an existing record is resumed, but its result
                        // is used only for a new record; a null result stops the cycle until the
                        // next call.
                        var mapObjData=data.windItems.GetRandOutputResult(Random_action.WindProduct);
                        if(mapObjData==null)
                        {
                                return;
                        }
                        CurrentLevel=ChapterModel.CurrentChapterIndex;
                        if(WindOutputDic.ContainsKey(CurrentLevel))
                        {
                                // Both zero means the last gust ended, so a new record is rolled.
                                // windInterval zero with drops left means the gust was cut off
                                // mid-drop and resumes at once. Otherwise a saved wait remains and
                                // the timer restarts with it; for example, windInterval=7 waits 7
                                // more seconds.
                                if(WindOutputDic[CurrentLevel].windInterval<=0&&WindOutputDic[CurrentLevel].outputCount==0)
                                {
                                        var wind=GenerateNewData(mapObjData,data);
                                        delayTimer=TimerMgr.OpenOneTimerWithSecond(wind.windInterval,GenetateItems,wind,false);
                                        WindOutputDic[CurrentLevel]=wind;
                                }
                                else if(WindOutputDic[CurrentLevel].windInterval<=0)
                                {
                                        // Without this, two drop loops could decrement the same
                                        // record.
                                        if(gustRoutine!=null) StopCoroutine(gustRoutine);
                                        GenetateItems(WindOutputDic[CurrentLevel]);
                                }
                                else
                                {
                                        delayTimer=TimerMgr.OpenOneTimerWithSecond(WindOutputDic[CurrentLevel].windInterval,GenetateItems,WindOutputDic[CurrentLevel],false);
                                }
                        }
                        else 
                        {
                                var wind=GenerateNewData(mapObjData,data);
                                delayTimer=TimerMgr.OpenOneTimerWithSecond(wind.windInterval,GenetateItems,wind,false);
                                WindOutputDic.Add(wind.levelIndex,wind);
                        }
                }
        }
        public WindOutput GenerateNewData(MapObjectData mapObjData,LevelData data)
        {
                
                // levelIndex comes from the current chapter, not from data; each other value is
                // drawn between the level's [0] and [1] bounds.
                var wind=new WindOutput(){levelIndex=ChapterModel.CurrentChapterIndex,itemID=mapObjData.id,speed=UnityEngine.Random.Range(data.windOutputSpeed[0],data.windOutputSpeed[1]),itemOutputInterval=UnityEngine.Random.Range(data.windOutputInterval[0],data.windOutputInterval[1]),outputCount=RandomMgr.RandomRange(data.windOutputCount[0],data.windOutputCount[1],Random_action.WindProduct,Random_result.Exist),windInterval=UnityEngine.Random.Range(data.windInterval[0],data.windInterval[1])};
                return wind;
        }
        public void GenetateItems(object output)
        {
                // output is the payload given to the timer and must be a WindOutput.
                var wind = (WindOutput)output;
                gustRoutine=StartCoroutine(GenetateItem(wind));
        }
        public IEnumerator GenetateItem(WindOutput wind)
        {
                // The first drop also waits, so with windInterval 10, itemOutputInterval 2 and
                // outputCount 3, drops fall at 12, 14 and 16 seconds.
                yield return new WaitForSeconds(wind.itemOutputInterval);
                if(CheckStateValid(GlobalVariable.GameState))
                {

                                // While paused or loading, the drop is skipped but still counted.
                                if(!pause&&!MapMgr.isMapInitialzeLoading)
                                MapMgr.GetEntityMapObject(wind.itemID,-1).InitFloatLeaves(wind.speed);
                        wind.outputCount--;
                        if(wind.outputCount>0)
                        {
                                // Progress is written into the stored record so an interrupted
                                // gust can resume; windInterval 0 marks its wait as over.
                                WindOutputDic[wind.levelIndex].windInterval=0;
                                WindOutputDic[wind.levelIndex].outputCount=wind.outputCount;
                                gustRoutine=StartCoroutine(GenetateItem(wind));
                        }
                        else 
                        {
                                WindOutputDic[wind.levelIndex].windInterval=0;
                                WindOutputDic[wind.levelIndex].outputCount=0;
                                StartProduceLeaves();
                        }
                }
                else 
                {
                                // In a non-playable state the gust is abandoned and marked
                                // finished; StartProduceLeaves then schedules nothing until the
                                // state is valid.
                                WindOutputDic[wind.levelIndex].windInterval=0;
                                WindOutputDic[wind.levelIndex].outputCount=0;
                                StartProduceLeaves();
                }
        }
        public void GenetateItemWhenEnterChapter()
        {
                // CurrentLevel is nonzero only after the regular cycle has run at least once.
                if(CurrentLevel!=0 && GlobalVariable.GameState==GameState.LevelModel)
                {
                        var data=TableDataMgr.GetSingleLevelData(ChapterModel.CurrentChapterIndex);
                         var mapObjData=data.windItems.GetRandOutputResult(Random_action.WindProduct);
                        if(mapObjData==null)
                        {
                                return;
                        }
                        // This record is never stored in WindOutputDic.
                        var wind=GenerateNewData(mapObjData,data);
                        StartCoroutine(GenetateItemWhenEnterChapter(wind));
                }
        }
         public IEnumerator GenetateItemWhenEnterChapter(WindOutput wind)
        {
                yield return new WaitForSeconds(wind.itemOutputInterval);
                // In a non-playable state the one-off gust ends without further drops.
                if(CheckStateValid(GlobalVariable.GameState))
                {

                                if(!pause&&!MapMgr.isMapInitialzeLoading)
                                MapMgr.GetEntityMapObject(wind.itemID,-1).InitFloatLeaves(wind.speed);
                        wind.outputCount--;
                        if(wind.outputCount>0)
                        {
                                // Leftover drops continue in this coroutine. The one-off gust
                                // keeps its own state and schedules no further gust.
                                StartCoroutine(GenetateItemWhenEnterChapter(wind));
                        }
                        else 
                        {
                                // The chapter's stored state is left to the regular gust cycle.
                        }     
        }
        }
        public bool CheckStateValid(GameState state)
        {
                // Every state other than these three counts as playable.
                if(state==GameState.ChooseLevelMode||state==GameState.PlunderMode||state==GameState.LoginModel) return false;
                return true;
        }
        public void SaveCurrentLevelTimerData()
        {
                // Does nothing unless a wait is still pending for the current level.
                if(WindOutputDic.ContainsKey(CurrentLevel)&&TimerMgr.IsTimerOpen(delayTimer))
                WindOutputDic[CurrentLevel].windInterval=TimerMgr.GetRemainTimeToInt(delayTimer);
        }
  public static Vector3 GetCreatePos()
        {
            Vector3 left = CameraGestureMgr.Instance.ReturnLeftUpPos();
            // x comes from the camera's upper-left position and z is fixed at -5. The integer
            // Random.Range excludes its maximum, so the y offset is -3 to 2.
            left =  new Vector3(left.x, CameraGestureMgr.Instance.gameCamera.transform.position.y + UnityEngine.Random.Range(-3,3), -5);
            return left;
        }
}

/*
 * Runs one plunder raid: a MonoBehaviour's Update drives a per-frame clock through the
 * observation, safety, probability-trigger, battle and post-battle states, while static fields
 * hold the lineup, the enemy, collection tallies, scores and the request data for the server.
 * ParseFromProtobuffData loads the opponent and creates serverNeedData, InitData(list) fills the
 * lineup, RefreshData resets everything, and Update does nothing until StartTiming is set true.
 * Deployed monsters report collections through Event_CollectSuccess into CollectedAnItem, which
 * raises the score and can start the battle early. At the end, the star level and trophy changes
 * feed the verify request, the server check and the combat record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProto;

public class PlunderInProgressModel : MonoBehaviour
{
    /// <summary>
    /// Raised by UpdateBattleCombatRecordModelAttackList with the final StarMount.
    /// </summary>
    public static Action<int> Event_PlunderResult;
    /// <summary>
    /// Raised by UpdateBattleCombatRecordModelAttackList with AllCollectData, keyed by item id with
    /// the total count collected.
    /// </summary>
    public static Action<Dictionary<int, int>> Event_PlunderItemInformation;

    /// <summary>
    /// 检测间隔时间
    /// </summary>
    public const int CHECK_TIME = 1;

    /// <summary>
    /// 得奖杯基础分数
    /// </summary>
    public const int PLUNDER_BASE_SCORE = 0;

    /// <summary>
    /// Star thresholds; GetStar compares against literal values equal to these rather than reading
    /// the constants.
    /// </summary>
    public const int STAR_MOUNT_ONE = 1000;
    public const int STAR_MOUNT_TWO = 1400;
    public const int STAR_MOUNT_THREE = 2000;

    public static Action Event_AllMonsterDie;

    /// <summary>
    /// Raised by Event_FingerDown with the monster's position before it is moved to the tapped
    /// point; summoning only happens while this has a subscriber.
    /// </summary>
    public static Action<Vector2, PlunderLineUpData> Event_OneMonsterEnter;

    /// <summary>
    /// 战斗细节更新
    /// </summary>
    public static Action<PlunderInProgressUIState, PlunderInProgressUIState> Event_PlunderProgressChange;

    /// <summary>
    /// 观测时间内
    /// </summary>
    public const float OBSERVATION_TIME = 30;

    /// <summary>
    /// Raid length in seconds, measured by TimeLeft against ProgressTimer, which is reset when the
    /// safety period begins, so the 120 seconds count from safety entry rather than from the
    /// observation start.
    /// </summary>
    private const float ALL_TIME = 120;

    /// <summary>
    /// Receives the time to show and a progress fraction; during observation the time is the
    /// observation countdown and the fraction is 0.
    /// </summary>
    public static Action<float, float> Event_UpdatePlunderInProgressUITime;

    /// <summary>
    /// Receives the live score divided by 2000 and the star level held before this frame's update.
    /// </summary>
    public static Action<float, int> Event_UpdateScore;

    public static Action Event_PlunderTimeOver;

    //战斗结束
    public static Action Event_PlunderGameOver;

    //双方阵容数量
    private static int MaxMonsterMount = 0;

    /// <summary>
    /// Instance handlers, so the end-of-fighting result only reaches this model while a component
    /// is alive and Start has run.
    /// </summary>
    private void Start()
    {
        CollectMgr.Event_OneMonsterStartToCollect += Event_OneMonsterStartToCollect;
        PlunderFightingMgr.Instance.Event_OnEndOfFighting += Event_OnEndOfFighting;
    }

    /// <summary>
    /// Can go negative: ProgressTimer 125 gives -5, which the battle and post-battle checks treat
    /// as time over.
    /// </summary>
    public static float TimeLeft()
    {
        return ALL_TIME - ProgressTimer;
    }

    /// <summary>
    /// 战斗状态
    /// </summary>
    public static PlunderInProgressUIState plunderProgressState = PlunderInProgressUIState.ObservationPeriod;

    public static PlunderInProgressUIState PlunderProgressState
    {
        get
        {
            return plunderProgressState;
        }
        set
        {
            // The old state is kept for the abnormal-exit check below.
            var tempInfo = plunderProgressState;
            plunderProgressState = value;
            if (Event_PlunderProgressChange != null)
            {
                // Both arguments receive the new state, because the field is assigned before the
                // call.
                Event_PlunderProgressChange(PlunderProgressState, value);
                if (PlunderProgressState == PlunderInProgressUIState.BattleOverPeriod)
                {
                    // In BattleOverPeriod, Update adds frame time and checks against CHECK_TIME
                    // (1), so starting at -3 delays the first "anything left to collect" check by
                    // about four seconds. This, like the tutorial call, only runs while
                    // Event_PlunderProgressChange has a subscriber.
                    PostWarPlunderTime = -3;
                }
                TutorialMgr.Instance.SwitchingPlunderState(PlunderProgressState);
            }
            // Leaving observation for any other state means the raid is committed, so a snapshot
            // of start time, enemy and both trophy counts is stored. The list is cleared first, so
            // it holds at most one entry; moving into observation never adds one.
            if (tempInfo == PlunderInProgressUIState.ObservationPeriod && plunderProgressState!= PlunderInProgressUIState.ObservationPeriod)
            {
                //异常点击开始战斗
                abnormalExitList.Clear();
                AbnormalExit tempDate = new AbnormalExit();
                tempDate.startTime = TimerMgr.GetSeconds();
                tempDate.enemyId = enemyId;
                tempDate.myTrophy = PlayerModel.Data.TrophyCount;
                tempDate.enemyTrophy = OtherPlayerTrophyMount;
                abnormalExitList.Add(tempDate);
            }
        }
    }

    /// <summary>
    /// 单个怪物的信息
    /// </summary>
    public static PlunderLineUpData[] MonsterList = new PlunderLineUpData[5];
    /// <summary>
    /// 敌方怪物
    /// </summary>
    public static PlunderLineUpData[] EnemyList = new PlunderLineUpData[5];

    /// <summary>
    /// 收集的物品数据
    /// </summary>
    public static Dictionary<int, int> AllCollectData = new Dictionary<int, int>();

    /// <summary>
    /// None until a fight ends; PlayerCamp turns on the survivor bonus in ScoreFormula, and Update
    /// sets EnemyCamp when battle time runs out.
    /// </summary>
    public static PlunderFightingMgr.FightingCamp fightingCamp = PlunderFightingMgr.FightingCamp.None;

    /// <summary>
    /// 是否计时
    /// </summary>
    private static bool startTiming = false;

    public static bool StartTiming
    {
        get { return startTiming; }
        set{
            startTiming = value;
        }
    }

    /// <summary>
    /// 进度计时器
    /// </summary>
    public static float TotalProgressTimer = 0;

    /// <summary>
    /// 进度计时器
    /// </summary>
    public static float ProgressTimer = 0;

    /// <summary>
    /// 战斗后掠夺计时器
    /// </summary>
    public static float PostWarPlunderTime = 0;

    /// <summary>
    /// 收集的物品数量
    /// </summary>
    private static int CollectionMount = 0;

    /// <summary>
    /// 进入安全状态的进度
    /// </summary>
    private static float safeTime = 0;

    /// <summary>
    /// Sum of harvestScore times count over all collections; LiveNumber starts at 5 and loses one
    /// per player monster death, feeding the survivor bonus.
    /// </summary>
    private static int CollectionScore = 0;
    private static int LiveNumber = 5;
    private static int EnemyNumber = 5;
    private static float LiveTime = 0;

    /// <summary>
    /// Null entries are copied as null; live entries get their deployed and dead flags cleared.
    /// Slots at or past list.Length keep whatever they held before.
    /// </summary>
    public static void InitData(PlunderLineUpData[] list)
    {

        for (int i = 0; i < list.Length; i++)
        {
            if (list[i] == null)
            {
                MonsterList[i] = null;
            }
            else
            {
                MaxMonsterMount++;
                list[i].GoToBattle = false;
                list[i].IsDie = false;
                MonsterList[i] = list[i];
            }
        }
    }

    /// <summary>
    /// 初始化静态数据
    /// </summary>
    public static void InitData()
    {
        // Same reset as RefreshData.
        RefreshData();
    }
    /// <summary>
    /// Stops the clock and, if the battle had begun, records the raid as an abnormal exit.
    /// </summary>
    public static void RefreshDataOnDropped()
    {
        StartTiming = false;
        UpdateBattleCombatRecordModelAttackListAbnormal();
    }
    /// <summary>
    /// Writes the backing field directly, so no change event fires and no abnormal-exit entry is
    /// created.
    /// </summary>
    public static void ClearOnDroppedMsg()
    {
        plunderProgressState = PlunderInProgressUIState.ObservationPeriod;
        abnormalExitList.Clear();
        enemyPlayerData = null;
    }
    public static void RefreshData()
    {
        // Clearing before the state change matters: the setter adds an entry only when leaving
        // observation, and moving into observation adds none, so the list ends up empty.
        abnormalExitList.Clear();
        AllCollectData.Clear();
        PlunderProgressState = PlunderInProgressUIState.ObservationPeriod;
        StartTiming = false;
        TotalProgressTimer = 0;
        ProgressTimer = 0;
        // Positive start so the first post-battle check is not delayed the way the -3 set by the
        // state setter delays it.
        PostWarPlunderTime = 1;
        CollectionMount = 0;
        safeTime = 0;
        readyEnterSence = false;
        goToBattleData = null;
        //等级在本模块保存
        StarMount = 0;
        //掠夺结果在本模块保存
        PlunderResult = false;
        TrophyMount = 0;
        CollectionScore = 0;
        LiveNumber = 5;
        EnemyNumber = 5;
        LiveTime = 0;
        fightingCamp = PlunderFightingMgr.FightingCamp.None;
        // Requires PlunderFightingMgr.Instance and PlunderMgr.Instance to exist; a missing manager
        // throws here and stops the reset partway.
        PlunderFightingMgr.Instance.ClearCombatUnit();
        PlunderMgr.Instance.plunderfinghtingMask.enabled = false;
        PlunderMgr.Instance.plunderTimingPause = false;
        PlunderMgr.Instance.theEnemyRemainingAmount = 0;
        PlunderMgr.Instance.theRemainingAmount = 0;
        AllMonsterEnterPool();
    }


    /// <summary>
    /// 进入安全状态
    /// </summary>
    public static void EnterSafetyPeriod()
    {
        // The timer reset makes the 120-second raid clock start from here; Event_FingerDown calls
        // this on the first deploy tap during observation, cutting the observation countdown
        // short.
        PlunderProgressState = PlunderInProgressUIState.SafetyPeriod;
        ProgressTimer = 0;
    }

    /// <summary>
    /// 进入战斗状态
    /// </summary>
    public static void EnterBattlePeriod()
    {
        PlunderProgressState = PlunderInProgressUIState.BattlePeriod;
        PlunderMgr.Instance.PlayFinghtAnimation();
    }

    /// <summary>
    /// 用于更新模拟或者真实战场，玩家的士兵和移动战法
    /// </summary>
    private void Update()
    {
        // Each state has its own if-block in sequence, so a state entered in one block is
        // processed by the next block in the same frame; for example, ending observation runs the
        // safety check at once with ProgressTimer 0.
        if (StartTiming && !PlunderMgr.Instance.plunderTimingPause)
        {
            ProgressTimer += Time.deltaTime;
            TotalProgressTimer += Time.deltaTime;
            //当处于观察状态的时候，不进行任何项目的关联，专心
            if (PlunderProgressState == PlunderInProgressUIState.ObservationPeriod)
            {
                if (Event_UpdatePlunderInProgressUITime != null)
                {
                    // The int cast truncates: ProgressTimer 12.7 shows 17.
                    Event_UpdatePlunderInProgressUITime((int)(OBSERVATION_TIME - ProgressTimer), 0);
                }
                //当观察到一定的时间之后开始进入安全状态
                if (ProgressTimer > OBSERVATION_TIME)
                {
                    if (PlunderProgressState != PlunderInProgressUIState.SafetyPeriod)
                    {
                        PlunderProgressState = PlunderInProgressUIState.SafetyPeriod;
                    }
                    // Any time past 30 seconds is discarded; the safety period starts from 0.
                    ProgressTimer = 0;
                }
            }
            else
            {
                // Every state after observation refreshes the score each frame. StarMount only
                // updates while Event_UpdateScore has a subscriber. For example, a score of 1500
                // sends 0.75 and the previous star level.
                LiveTime += Time.deltaTime;
                if (Event_UpdateScore != null)
                {
                    var tempStar = StarMount;
                    StarMount = GetStar(ScoreFormula());
                    Event_UpdateScore(ScoreFormula() / 2000, tempStar);
                }
            }
            if (PlunderProgressState == PlunderInProgressUIState.SafetyPeriod)
            {
                if (Event_UpdatePlunderInProgressUITime != null)
                {
                    Event_UpdatePlunderInProgressUITime(TimeLeft(), SafeFormula());
                }
                // SafeFormula reaches 1 after 25 seconds with no items (25*4 = 100), or after 10
                // seconds with 12 items (40 + 60 = 100).
                var safePercent = SafeFormula();
                if (safePercent >= 1)
                {
                    // Recording the entry time and zeroing the item count gives TriggerFormula a
                    // fresh baseline.
                    safeTime = ProgressTimer;
                    CollectionMount = 0;
                    if (PlunderProgressState != PlunderInProgressUIState.ProbabilityTriggerPeriod)
                    {
                        PlunderProgressState = PlunderInProgressUIState.ProbabilityTriggerPeriod;
                    }
                }
            }
            if (PlunderProgressState == PlunderInProgressUIState.ProbabilityTriggerPeriod)
            {
                if (Event_UpdatePlunderInProgressUITime != null)
                {
                    Event_UpdatePlunderInProgressUITime(TimeLeft(), TriggerFormula());
                }
                // With no collections the trigger value is 0.1 at entry and reaches 1 after 30
                // seconds (0.1 + 0.03*30); each item collected in this period adds 0.02.
                var triggerPercent = TriggerFormula();
                if (triggerPercent >= 1)
                { 
                    if (PlunderProgressState != PlunderInProgressUIState.BattlePeriod)
                    {
                        PlunderProgressState = PlunderInProgressUIState.BattlePeriod;
                        PlunderMgr.Instance.PlayFinghtAnimation();
                    }                  
                }
            }
            if (PlunderProgressState == PlunderInProgressUIState.BattlePeriod)
            {
                if (Event_UpdatePlunderInProgressUITime != null)
                {
                    Event_UpdatePlunderInProgressUITime(TimeLeft(), 0);
                }
                if (TimeLeft() <= 0)
                {
                    // A timeout counts the enemy as the winner, so ScoreFormula gives no survivor
                    // bonus and the score is the collection score alone.
                    fightingCamp = PlunderFightingMgr.FightingCamp.EnemyCamp; 
                    if (Event_PlunderTimeOver != null)
                    {
                        Event_PlunderTimeOver();
                    }
                    PlunderFightingMgr.Instance.ClearCombatUnit();
                    AllMonsterEnterPool();
                    StartTiming = false;
                }
            }
            else if (PlunderProgressState == PlunderInProgressUIState.BattleOverPeriod)
            {
                if (Event_UpdatePlunderInProgressUITime != null)
                {
                    Event_UpdatePlunderInProgressUITime(TimeLeft(), 0);
                }
                if (TimeLeft() <= 0)  
                {
                    if (Event_PlunderTimeOver != null)
                    {
                        Event_PlunderTimeOver();
                    }
                    AllMonsterEnterPool();
                    StartTiming = false;
                }
                PostWarPlunderTime += Time.deltaTime;
                if (PostWarPlunderTime >= CHECK_TIME)
                {
                    PostWarPlunderTime = 0;
                    if (!MapMgr.GetOneMapObjectCanCollect())
                    {
                        if (Event_PlunderTimeOver != null)
                        {
                            Event_PlunderTimeOver();
                        }
                        AllMonsterEnterPool();
                        StartTiming = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Progress toward the end of the safety period: 4 points per second and 5 per item, out of
    /// 100.
    /// </summary>
    public float SafeFormula()
    {
        return (ProgressTimer * 4 + CollectionMount * 5) / 100;
    }

    /// <summary>
    /// Chance, and at 1 the certainty, of the battle starting during the probability period: base
    /// 0.1, plus 0.03 per second since safeTime, plus 0.02 per item since then.
    /// </summary>
    public static float TriggerFormula()
    {
        return 0.1f + 0.03f * (ProgressTimer - safeTime) + CollectionMount * 0.02f;
    }

    /// <summary>
    /// isResult returns only the collection score. Otherwise a player win adds LiveNumber^0.45 *
    /// 1000: 5 survivors give about 2063 (3 stars on their own), 3 about 1639, 2 about 1366, 1
    /// gives 1000, and 0 gives nothing.
    /// </summary>
    public static float ScoreFormula(bool isResult = false)
    {
        if (isResult)
        {
            return CollectionScore;
        }
        if (PlunderFightingMgr.FightingCamp.PlayerCamp == fightingCamp)
        {
            return CollectionScore + Mathf.Pow(LiveNumber, 0.45f) * 1000f;
        }
        else
        {
            return CollectionScore;
        }
    }

    /// <summary>
    /// 1000分是1星，1400分是2星，2000分是3星
    /// </summary>
    /// <param name="score"></param>
    /// <returns></returns>
    public static int GetStar(float score)
    {
        if (score < 1000)
        {
            return 0;
        }
        else if (score < 1400)
        {
            return 1;
        }
        else if (score < 2000)
        {
            return 2;
        }
        else
        {
            return 3;
        }
    }

    /// <summary>
    /// 开始收集一个物品
    /// </summary>
    private void Event_OneMonsterStartToCollect(int bCollect, Point arg2)
    {

    }

    /// <summary>
    /// 收集一个物品成功
    /// </summary>
    /// <param name="itemData"></param>
    public static void CollectedAnItem(MapObjectData itemData, int mount, Point point,MapObjectData bCollect)
    {
        // Restarts the post-battle emptiness timer so that a collection in progress does not end
        // the raid early.
        PostWarPlunderTime = 0;
        for (int i = 0; i < mount; ++i)
        {
            // Each unit is added as a separate id entry, so mount 3 adds the same id three times;
            // serverNeedData must already exist from ParseFromProtobuffData.
            serverNeedData.ColList.Add((uint)itemData.id);
        }
        // The grid cells covered by the harvested object, from point across its two area values,
        // are sealed with an effect; their coordinates also go to the server when the object locks
        // terrain.
        List<MapGrid> freedLands = MapMgr.Instance.GetMapGridDatas(point, new Point(bCollect.area[0], bCollect.area[1]));
        for (int i = 0; i < freedLands.Count; ++i)
        {
            MapMgr.Instance.SealOneLand(freedLands[i].point);
            VFXMgr.PlayPlunderFightingVFX(MapMgr.Instance.GetMapGridData(freedLands[i].point));
            if (bCollect.scrambleLockTerrain)
            {
                Coord coord = new global::GameProto.Coord();
                coord.X = (uint)freedLands[i].point.x;
                coord.Y = (uint)freedLands[i].point.y;
                serverNeedData.CoordList.Add(coord);
            }
        }
        if (AllCollectData.ContainsKey(itemData.id))
        {
            AllCollectData[itemData.id] += mount;
        }
        else
        {
            AllCollectData.Add(itemData.id, mount);
        }

        CollectionMount += mount;
        CollectionScore += bCollect.harvestScore * mount;

        // Each collection in the probability period rolls a uniform value in [0,1] against
        // TriggerFormula; a value of 0.4 gives about a 40% chance to start the battle at once.
        if (PlunderProgressState == PlunderInProgressUIState.ProbabilityTriggerPeriod)
        {
            if (plunderProgressState == PlunderInProgressUIState.ProbabilityTriggerPeriod)
            {
                var ran = UnityEngine.Random.Range(0f, 1f);
                if (ran < TriggerFormula())
                {
                    PlunderProgressState = PlunderInProgressUIState.BattlePeriod;
                    PlunderMgr.Instance.PlayFinghtAnimation();
                }
            }
            else if (!MapMgr.GetOneMapObjectCanCollect())
            {
                PlunderProgressState = PlunderInProgressUIState.BattlePeriod;
                PlunderMgr.Instance.PlayFinghtAnimation();
            }
        }
    }

    /// <summary>
    /// Rarity values outside the listed cases score 0.
    /// </summary>
    static int RarityToScore(int rarity)
    {
        int score = 0;
        switch ((Rarity)rarity)
        {
            case Rarity.Common:
                score = 2;
                break;
            case Rarity.UnCommon:
                score = 4;
                break;
            case Rarity.Rare:
                score = 8;
                break;
            case Rarity.Epic:
                score = 12;
                break;
            case Rarity.Mythic:
                score = 16;
                break;
            case Rarity.Legend:
                score = 20;
                break;
        }
        return score;
    }

    /// <summary>
    /// 怪物死亡
    /// </summary>
    public static void PlunderMonsterDie(PlunderLineUpData data)
    {
        // The argument is not read; each call only lowers the survivor count used by ScoreFormula.
        LiveNumber--;
    }

    public static void PlunderEnemyMonsterDie()
    {
        EnemyNumber--;
    }

    /// <summary>
    /// 双方杯数、是否胜利、是否进攻方
    /// </summary>
    /// <param name="cupMount"></param>
    /// <param name="winOrLose"></param>
    /// <param name="AttackOrDefend"></param>
    /// <returns></returns>
    public static int GetCupNumber(int cupMount,int enemyMount,bool winOrLose, bool AttackOrDefend)
    {
        var twMathd = 1 / (1 + Mathf.Pow(10, (enemyMount - cupMount) / 1000f));
        float fMount = 0;
        if (AttackOrDefend)
        {
            if(StarMount == 0)
            {
                fMount = -0.4f;
            }   
            else if(StarMount == 1)
            {
                fMount = -0.2f;
            } 
            else if (StarMount == 2)
            {
                fMount = 0;
            } 
            else if (StarMount == 3)
            {
                fMount = 0.2f;
            }    
        }
        else
        {
            if (StarMount == 0)
            {
                fMount = -0.5f;
            }
            else if (StarMount == 1)
            {
                fMount = -0.6f;
            }
            else if (StarMount == 2)
            {
                fMount = -0.5f;
            }
            else if (StarMount == 3)
            {
                fMount = -0.4f;
            }
        }

        RankData sceneConfig = GetSingleRankInfoTableDataForScore(cupMount);
        if (winOrLose)
        {
            return (int)Math.Ceiling(sceneConfig.kValue * (1 - twMathd) * (1 + fMount));
        }
        // Math.Ceiling rounds negative losses toward zero: -9.4 becomes -9.
        return (int)Math.Ceiling(sceneConfig.kValue * (0 - twMathd) * (1 + fMount));
    }

    /// <summary>
    /// Expects rows sorted by ascending needScore and returns the last row at or below score. With
    /// needScores 0, 500 and 1000, a score of 700 stops at index 2 and returns the 500 row; scores
    /// below the first row return the first row, and scores at or above the last row return the
    /// last row. An empty table returns null.
    /// </summary>
    public static RankData GetSingleRankInfoTableDataForScore(int score)
    {
        var tableData = TableDataMgr.GetAllRankDatas(false);
        for (int i = 0; i < tableData.Count; i++)
        {
            if (score >= tableData[tableData.Count - 1].needScore)
            {
                return tableData[tableData.Count - 1];
            }
            if (tableData[i].needScore > score)
            {
                if (i == 0)
                {
                    return tableData[0];
                }
                return tableData[i - 1];
            }
        }
        return null;
    }

    /// <summary>
    /// The monster picked by the choice button, held until the next accepted tap deploys it.
    /// </summary>
    static PlunderLineUpData goToBattleData = null;

    public static void Event_OnClickChoiceButton(PlunderLineUpData data)
    {
        if (FingerMgr.Instance != null)
        {
            // Removing before adding keeps repeated button clicks from subscribing the handler
            // twice.
            FingerMgr.Instance.Event_FingerDown -= Event_FingerDown;
            FingerMgr.Instance.Event_FingerDown += Event_FingerDown;
        }
        goToBattleData = data;
        // An already deployed monster is still stored as the pending choice, but no tap will
        // deploy it.
        if (!data.GoToBattle)
        {
            readyEnterSence = true;
        }
    }

    private static bool readyEnterSence = false;
    /// <summary>
    /// Deploys the pending monster on the first tap after a choice. Taps while timing is paused are
    /// ignored, and the handler stays subscribed for later taps.
    /// </summary>
    public static void Event_FingerDown(FingerMgrOperation arg1, FingerDownEvent arg2)
    {
        //玩家在点击怪物准备出战后被屏蔽 
        if (readyEnterSence && !PlunderMgr.Instance.plunderTimingPause)
        {
            if (plunderProgressState == PlunderInProgressUIState.ObservationPeriod)
            {
                EnterSafetyPeriod();
            }
            if (FingerMgr.Instance != null)
            {
                FingerMgr.Instance.Event_FingerDown -= Event_FingerDown;
            }
            if (goToBattleData != null && !goToBattleData.GoToBattle)
            {
                if (Event_OneMonsterEnter != null)
                {
                    // Remove-then-add keeps a redeployed monster object from reporting deaths or
                    // collections twice.
                    goToBattleData.monsterObject.Event_SelfDeadBeforAnimation -= Event_OneMonsterDie;
                    goToBattleData.monsterObject.Event_CollectSuccess -= Event_CollectSuccess;
                    goToBattleData.monsterObject.Event_SelfDeadBeforAnimation += Event_OneMonsterDie;
                    goToBattleData.monsterObject.Event_CollectSuccess += Event_CollectSuccess;
                    Event_OneMonsterEnter(goToBattleData.monsterObject.transform.position, goToBattleData);
                    // The screen tap becomes a world point; z is then set to 0 so the monster sits
                    // on the map plane before it is summoned there.
                    goToBattleData.monsterObject.transform.position = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(arg2.Position);
                    goToBattleData.monsterObject.transform.position = new Vector3(goToBattleData.monsterObject.transform.position.x, goToBattleData.monsterObject.transform.position.y, 0);
                    PlunderFightingMgr.Instance.SummonMonsterToAttack(goToBattleData.monsterObject.transform.position, goToBattleData);
                }
                // The monster is marked as deployed and the choice is cleared even when
                // Event_OneMonsterEnter has no subscriber and nothing was summoned.
                goToBattleData.GoToBattle = true;
                goToBattleData = null;
            }
            if (TutorialMgr.Instance != null)
            {
                TutorialMgr.Instance.ChoiceBattleMonster();
            }
            readyEnterSence = false;
        }
    }

    /// <summary>
    /// Only acts in plunder mode; obj is the table id of the item gained and bCollectId the table
    /// id of the map object harvested.
    /// </summary>
    private static void Event_CollectSuccess(int bCollectId, int obj, int mount, Point point)
    {
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            CollectedAnItem(TableDataMgr.GetSingleMapObjectData(obj), mount, point, TableDataMgr.GetSingleMapObjectData(bCollectId));
        }
    }

    /// <summary>
    /// 当一个怪物死亡的时候
    /// </summary>
    /// <param name="monsterObject"></param>
    public static void Event_OneMonsterDie(MapObject monsterObject)
    {
        for (int i = 0; i < MonsterList.Length; i++)
        {
            if (MonsterList[i] != null && MonsterList[i].monsterObject != null && MonsterList[i].monsterObject == monsterObject)
            {
                MonsterList[i].IsDie = true;
                PlunderMonsterDie(MonsterList[i]);
                MonsterList[i].monsterObject = null;
            }
        }
    }
    /// <summary>
    /// An enemy win ends the raid at once; a player win moves to BattleOverPeriod so the remaining
    /// objects can still be collected.
    /// </summary>
    private void Event_OnEndOfFighting(PlunderFightingMgr.FightingCamp obj)
    {
        fightingCamp = obj;
        if (obj == PlunderFightingMgr.FightingCamp.EnemyCamp)
        {
            
            AllMonsterEnterPool();
            StartTiming = false;
        }
        else if (obj == PlunderFightingMgr.FightingCamp.PlayerCamp)
        {
            PlunderProgressState = PlunderInProgressUIState.BattleOverPeriod;
        }
    }

    /// <summary>
    /// 所有的怪物都放回了池子
    /// </summary>
    public static void AllMonsterEnterPool()
    {
        PlunderMgr.Instance.ClearMonsterInstance();
        for (int i = 0; i < MonsterList.Length; i++)
        {
            if (MonsterList[i] != null && MonsterList[i].monsterObject != null)
            {
                MonsterList[i].monsterObject.Event_SelfDeadBeforAnimation -= Event_OneMonsterDie;
                MonsterList[i].monsterObject.Event_CollectSuccess -= Event_CollectSuccess;
                MonsterList[i].monsterObject = null;
            }
        }
    }

    /// <summary>
    /// Expands counts into one reward entry per unit, appending to the existing list: {7: 3} adds 7
    /// three times.
    /// </summary>
    public static void AddTroplyEnterMainSence()
    {
        foreach (var d in AllCollectData)
        {
            for (int i = 0; i < d.Value; i++)
            {
                PlunderUIModel.rewardDataList.Add(d.Key);
            }
        }
    }

    /// <summary>
    /// 取得敌方怪物总战力
    /// </summary>
    /// <returns></returns>
    public static int GetEnemyMonsterFightingValue()
    {
        // Sums combat power over the opponent's army from ParseFromProtobuffData, skipping entries
        // with no identity or monster id 0; the result depends on the blackTech buffs.
        int enemyNumber = 0;
        for (int i = 0; i < monster.Count; i++)
        {
            if (monster[i].Identity != null && monster[i].Identity.MonsterId != 0)
            {
                enemyNumber += GlobalVariable.GetOtherPlayerMonsterCombatPower((int)monster[i].Identity.MonsterId, blackTech).fightingValue;
            }
        }
        return enemyNumber;
    }

    #region 与服务器的交互

    public static Plunder_event PlunderCheckDataConvertToProtobuffData(int playerTrophyCount)
    {
        // The final star level includes the survivor bonus; one star or more counts as an attacker
        // win in the trophy predictions below.
        StarMount = GetStar(ScoreFormula(false));
        serverNeedData.StarLevel = (uint)StarMount;
        if (StarMount > 0)
        {
            getSelfTrophyMount = GetCupNumber(playerTrophyCount, OtherPlayerTrophyMount, true, true);
            getEnemyTrophyMount = GetCupNumber(OtherPlayerTrophyMount, playerTrophyCount, false, false);
        }
        else
        {
            getSelfTrophyMount = GetCupNumber(playerTrophyCount, OtherPlayerTrophyMount, false, true);
            getEnemyTrophyMount = GetCupNumber(OtherPlayerTrophyMount, playerTrophyCount, true, false);
        }       
        // Start time in milliseconds, as opposed to the seconds used by the abnormal-exit
        // snapshot.
        serverNeedData.StartTime = (UInt64)TimerMgr.GetMillisecond();
        Plunder_event A = new global::GameProto.Plunder_event();
        A.Operate = Plunder_operate.Verify;
        A.CheckData = serverNeedData;
        A.EnemyId = (uint)enemyId;
        A.CheckData.MyTrophy = playerTrophyCount;
        A.CheckData.EnemyTrophy = OtherPlayerTrophyMount;
        return A;
    }

    /// <summary>
    /// Created fresh by ParseFromProtobuffData for each raid; collections append item ids and
    /// coordinates to it until the verify request is sent.
    /// </summary>
    public static GameProto.Plunder_check_data serverNeedData;

    /// <summary>
    /// 黑科技系统需要使用的buff
    /// </summary>
    public static GameProto.Alliance_black_tech blackTech;

    //怪物数据
    public static global::Google.Protobuf.Collections.RepeatedField<global::GameProto.Monster_data> monster;
    //对手怪物
    public static string enemyMsg = string.Empty;

    //对手的等级
    public static int enemyLevel = 0;

    public static int enemyId = 0;

    /// <summary>
    /// Default until ParseFromProtobuffData copies the opponent's trophy count from the rank data.
    /// </summary>
    public static int OtherPlayerTrophyMount = 1000;

    public static int getSelfTrophyMount = 0;

    public static int getEnemyTrophyMount = 0;
    public static List<AbnormalExit> abnormalExitList = new List<AbnormalExit>();
    //编写对手的信息
    public static GameProto.Player_data enemyPlayerData;

    /// <summary>
    /// 最后获得的星级
    /// </summary>
    public static int StarMount = 0;

    public static Plunder_rank_data plunderData;

    /// <summary>
    /// Recomputes both trophy changes from the given counts and passes the player's change to
    /// PlayerModel before the comparison, so that call happens whether or not the check passes.
    /// Returns true only if the server's new trophy counts equal the local ones clamped at 0. For
    /// example, an enemy at 10 with a change of -18 is expected at 0.
    /// </summary>
    public static bool PlunderCheckData(global::GameProto.Plunder_check_result data, int playerTrophyCount, int enemyTrophyMount)
    {
        if (StarMount > 0)
        {
            getSelfTrophyMount = GetCupNumber(playerTrophyCount, enemyTrophyMount, true, true);
            getEnemyTrophyMount = GetCupNumber(enemyTrophyMount, playerTrophyCount, false, false);
        }
        else
        {
            getSelfTrophyMount = GetCupNumber(playerTrophyCount, enemyTrophyMount, false, true);
            getEnemyTrophyMount = GetCupNumber(enemyTrophyMount, playerTrophyCount, true, false);
        }
        
        PlayerModel.ChangePlayerData(PlayerDataType.TrophyMount, getSelfTrophyMount);
        var tempEnemyTrophy = enemyTrophyMount + getEnemyTrophyMount < 0 ? 0 : enemyTrophyMount + getEnemyTrophyMount;
        if (data.MyRank.Trophy == (playerTrophyCount + getSelfTrophyMount> 0? playerTrophyCount + getSelfTrophyMount:0)
           && data.EnemyRank.Trophy == tempEnemyTrophy)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //掠夺战斗的最后掠夺结果

    public static bool PlunderResult = false;
    public static int TrophyMount = 0;

    public static void ParseFromProtobuffData(Plunder_response plunderResponseData)
    {
        // A new check object per raid, so item and coordinate lists from an earlier raid are not
        // carried over.
        serverNeedData = new Plunder_check_data();
        blackTech = plunderResponseData.AllncTech;
        enemyPlayerData = plunderResponseData.PlayerData;
        enemyId = (int)plunderResponseData.DestUserId;
        enemyLevel = (int)plunderResponseData.Level;
        plunderData = plunderResponseData.RankData;
        if (plunderResponseData.State == Plunder_event_state.PlunderWarStateMatchAi)
        {
            serverNeedData.AIFlag = true;
        }
        else
        {
            serverNeedData.AIFlag = false;
        }
        OtherPlayerTrophyMount = (int)plunderResponseData.RankData.Trophy;
        int i = 0;
        monster = plunderResponseData.DefenseArmy;
        // Up to five enemy slots are filled with army entries whose monster id is not 0. Once five
        // are filled, the next army element makes the method return early, leaving enemyMsg empty.
        // With exactly five valid entries and nothing after them, the loop ends normally and the
        // text is still built.
        for (int i2 = 0; i2 < 5; i2++)
        {
            EnemyList[i2] = null;
        }
            //填充对手怪物数据
            List<int> tempMonsterMsg = new List<int>();
        enemyMsg = string.Empty;
        foreach (var data in plunderResponseData.DefenseArmy)
        {
            if (i == 5)
            {
                return;
            }
            if (data.Identity != null)
            {
                if (data.Identity.MonsterId != 0)
                {
                        EnemyList[i] = new PlunderLineUpData();
                        EnemyList[i].monsterName = data.Name;
                        EnemyList[i].objectdata = TableDataMgr.GetSingleMapObjectData((int)data.Identity.MonsterId);
                        i++;
                }
                // Every entry with an identity is listed here, including those with monster id 0.
                tempMonsterMsg.Add((int)data.Identity.MonsterId);
            }                
        }
        string tempMonsterMsg2 = string.Empty;
        for (int k = 0; k < tempMonsterMsg.Count; k++)
        {
            // Each id is followed by "--": ids 3 and 0 give "3--0--".
            tempMonsterMsg2 = tempMonsterMsg2 + tempMonsterMsg[k] + "--";
        }
        enemyMsg += "用户ID："+enemyId+"/n用户名字："+ plunderResponseData.PlayerData.Name + "/n用户阵容：" + tempMonsterMsg2;
    }

    #endregion

    #region 创建阵容和怪物匣子之间的数据交流

    /// <summary>
    /// The outcome is a win when StarMount is above 0. The enemy's recorded trophies are
    /// plunderData.Trophy plus their change, clamped at 0, so plunderData and the trophy changes
    /// must already be set.
    /// </summary>
    public static void UpdateBattleCombatRecordModelAttackList()
    {
        bool winOrLose = false;

        if (Event_PlunderResult != null)
        {
            Event_PlunderResult(StarMount);
        }
        if (Event_PlunderItemInformation != null)
        {
            Event_PlunderItemInformation(AllCollectData);
        }
        if (StarMount > 0)
        {
            winOrLose = true;
            TutorialMgr.PlunderFightingValue = 1;
        }
        else
        {
            winOrLose = false;
            TutorialMgr.PlunderFightingValue = 0;
        }
        int tempTrophy = (int)plunderData.Trophy + getEnemyTrophyMount;
        tempTrophy = tempTrophy >= 0 ? tempTrophy : 0;
        PlunderBattleCombatRecordModel.UpdateAttackList(enemyPlayerData, enemyId, tempTrophy, winOrLose, serverNeedData.AIFlag, getSelfTrophyMount, monster, enemyLevel);
    }
    /// <summary>
    /// Only a raid that left observation and has enemy data is recorded, as a zero-star loss with
    /// trophy changes computed from the player's current count.
    /// </summary>
    public static void UpdateBattleCombatRecordModelAttackListAbnormal()
    {
        if (plunderProgressState != PlunderInProgressUIState.ObservationPeriod && enemyPlayerData!=null)
        {
            StarMount = 0;
            getSelfTrophyMount = GetCupNumber(PlayerModel.Data.TrophyCount, OtherPlayerTrophyMount, false, true);
            getEnemyTrophyMount = GetCupNumber(OtherPlayerTrophyMount, PlayerModel.Data.TrophyCount, true, false);
            int tempTrophy = (int)plunderData.Trophy + getEnemyTrophyMount;
            tempTrophy = tempTrophy >= 0 ? tempTrophy : 0;
            PlunderBattleCombatRecordModel.UpdateAbnormalExitAttackList(enemyPlayerData, enemyId, tempTrophy, false, serverNeedData.AIFlag, getSelfTrophyMount, monster, enemyLevel);

        }
    }

    #endregion
}

/// <summary>
/// Snapshot taken when a raid leaves observation: start time in seconds from TimerMgr, enemy id and
/// both trophy counts.
/// </summary>
public class AbnormalExit
{
    public int starLevel;
    public int startTime;
    public int enemyId;
    public int myTrophy;
    public int enemyTrophy;
}

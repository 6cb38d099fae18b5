/*
 * Holds everything one map object needs: its table rows, counters and timers, and a per-object
 * state machine. InitBasicData must run first, because every other method reads BasicData and the
 * row lookups it makes; Init and InitializeGameData then add the monster id and the saved values.
 * Each frame Update advances the status timer, runs UpdateTimers for recharges, spawning, life
 * time, purifying and waking, and then lets the current status act. Status classes call back into
 * the matching Enter, Quit and Update methods here. Changes that affect the map are sent through
 * DataConvert, usually as one update bracketed by StartAddObjectUpdate and
 * ConverUpdateObjectToSendServer.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameProto;
using UnityEngine;

/// <summary>
/// 地图物体: a placed object, a floating object or a monster. Its row is BasicData (MapObjectData);
/// a grid object stands on StaticMapGridList from StaticPos; a status machine (the IStatus classes)
/// drives it; tap output (TapEventData), spawning (SpawnEventData), collecting (HarvestEventData)
/// and a life time (liveTime) run on their counters and timers.
/// </summary>
public class MapObject : MonoBehaviour, IFingerResponse
{
    public const string ANI_NAME_ATTACK = "attack";
    public const string ANI_NAME_IDLE = "idle";

    /// <summary>怪物空闲多久后去找事做</summary>
    public const float IDLE_THINK_TIME = 2f;
    /// <summary>
    /// Base seconds for one collect; CollectTime divides it by the monster's collectRate when that
    /// rate is positive.
    /// </summary>
    public const float COLLECT_TIME = 3f;
    /// <summary>
    /// Base sleep length, shortened by the VIP reduction in SleepSeconds.
    /// </summary>
    public const float SLEEP_SECONDS = 300f;
    /// <summary>
    /// A purifier with grid cells calls ImmediatelyTriggerPurifier each time purifyTimer reaches
    /// this many seconds.
    /// </summary>
    public const float PURIFY_INTERVAL = 5f;
    /// <summary>
    /// Dying time used when Event_GetDyingAnimationDuration has no handler.
    /// </summary>
    public const float DEAD_ANIMATION_TIME = 1f;
    /// <summary>
    /// Gems per started minute per sleeper in CalculateSkipSleepTimeGem.
    /// </summary>
    public const int SKIP_SLEEP_GEM_PER_MINUTE = 1;

    #region 数据
    public MapObjectData BasicData { get; private set; }
    /// <summary>
    /// Null for anything that is not a monster; IsMonster and every monster stat below test it.
    /// </summary>
    MonsterAttributesData monsterData;
    /// <summary>
    /// tapData, harvestData and spawnData stay null unless the row's canClick, canHarvest or
    /// canSpawn flag is set, and each null turns its whole feature off.
    /// </summary>
    TapEventData tapData;
    HarvestEventData harvestData;
    SpawnEventData spawnData;

    public int Id { get { return BasicData.id; } }
    public int ObjectType { get { return BasicData.objectType; } }
    public int Level { get { return BasicData.level; } }
    public bool IsMonster { get { return monsterData != null; } }
    /// <summary>
    /// Floating objects (detachGrid) are not entities: they never take grid cells, spawn or get
    /// collected.
    /// </summary>
    public bool IsEntity { get { return !BasicData.detachGrid; } }
    public bool IsTrophyBall { get { return TrophyBallMgr.IsTrophyBall(Id); } }
    public bool IsPurifier { get { return ObjectType == MapObjectType.PureFlag; } }

    /// <summary>站在已净化的地上 (the player's own objects; those on dead land belong to the map)</summary>
    public bool IsPurified
    {
        // The cell count is checked first, so an object without cells is never purified and
        // MergeMgr is not asked about it.
        get { return StaticMapGridList.Count > 0 && MergeMgr.IsCoverAreaAllCured(this); }
    }

    public Point Area { get { return GetArea(BasicData); } }

    /// <summary>
    /// Each side is raised to at least 1, and a missing or short area array means one cell; for
    /// example area {0, 2} gives 1 by 2.
    /// </summary>
    public static Point GetArea(MapObjectData data)
    {
        if (data.area != null && data.area.Length >= 2)
        {
            return new Point(Math.Max(data.area[0], 1), Math.Max(data.area[1], 1));
        }
        return new Point(1, 1);
    }

    /// <summary>
    /// Cells the object covers; it is empty while the object floats, drifts or is not yet placed,
    /// and many checks below use that emptiness.
    /// </summary>
    public List<MapGrid> StaticMapGridList = new List<MapGrid>();
    public Point StaticPos;
    /// <summary>
    /// Same as StaticPos; the object has no separate moving grid position.
    /// </summary>
    public Point InstantPos { get { return StaticPos; } }

    public Action Event_StaticPosRefresh;
    public Action Event_DailyChestBackPool;
    public Action<int, int, int, Point> Event_CollectSuccess;
    public Action<MapObject> Event_AttackTargetDead;
    public Action<MapObject> Event_SelfDeadBeforAnimation;
    public Action<MapObject> Event_DeathAnimationFinish;
    public Func<MapObject, float> Event_GetDyingAnimationDuration;

    public MAP_OBJECT_STATUS MapObjectStatus = MAP_OBJECT_STATUS.Normal;
    public MapObejctSourcesType mapObjectSourcesType;
    public bool IsCanBeSelected = true;
    /// <summary>
    /// Only objects in CanMerge can join a merge group; the home animations move monsters out of
    /// that state and back.
    /// </summary>
    public MergeState CurrentMergeState;
    public ItemStatus CurrentItemStatus;
    public MergeOriginData mergeData;
    public int Remain_amount;
    public float SurvivalTime;
    public MapObjectGameData TrophyBallData;
    public List<int> included_objects = new List<int>();
    #endregion

    #region 挂点
    public Transform entityTransform;
    public Transform tipMountPosition;
    public Transform hitPosition;
    public Transform derivativeProgressbar;
    public Transform sleepSlider;
    public ClickToCollectTip chapterTip;
    public ClickToCollectTip clickToCollectTip;
    public MaterialPropertyBlock mpb = new MaterialPropertyBlock();
    public Sequence DyingAnimation;
    #endregion

    #region 怪物
    public int MonsterOnlyId;
    public string MonsterName = string.Empty;
    public int CurrentAP;
    public int CurrentHP;
    public Vector3 TargetPos;
    public MapObject TargetObject;
    public CollectBall CollectArticleMapObject;
    /// <summary>
    /// Percent bonuses from SetLeagueTechIncrease that scale BulletDamage and MaxHP.
    /// </summary>
    int attackIncrease, hpIncrease;

    public int APCeiling { get { return IsMonster ? monsterData.ap : 0; } }
    /// <summary>
    /// Integer percent with truncation: a bloodVolume of 201 and a 15 percent bonus give 201 * 115
    /// / 100 = 231.
    /// </summary>
    public int MaxHP { get { return IsMonster ? monsterData.bloodVolume * (100 + hpIncrease) / 100 : 0; } }
    public int DragonPower { get { return IsMonster ? monsterData.dragonPower : 0; } }
    public int FightingValue { get { return IsMonster ? monsterData.fightingValue : 0; } }
    public MonsterType MonsterEnumType { get { return IsMonster ? (MonsterType)monsterData.type : MonsterType.None; } }
    /// <summary>
    /// A speed of zero or less, or a non-monster, moves at 1 world unit a second.
    /// </summary>
    public float MoveSpeed { get { return IsMonster && monsterData.moveSpeed > 0 ? monsterData.moveSpeed : 1f; } }
    /// <summary>
    /// Scaled like MaxHP; 40 with a 25 percent bonus gives 50.
    /// </summary>
    public int BulletDamage { get { return IsMonster ? monsterData.bulletDamage * (100 + attackIncrease) / 100 : 0; } }
    public float AttackDistance { get { return 1.5f; } }
    #endregion

    #region 点击产出、采集、衍生
    public int ClickOutPutMaxMount;
    public int ClickOutPutCurrentMount;
    public float ClickOutPutCooldownCurrentTime;
    /// <summary>
    /// Only a producer with no recharge time is removed when its taps run out; a recharging one
    /// stays and refills.
    /// </summary>
    public bool ClickOutPutCanDestroy { get { return tapData != null && tapData.cooldown <= 0; } }

    public int currentCollectMount;
    public int CurrentCollectMount { get { return currentCollectMount; } }
    public int CurrentMaxCollectMount;
    public float CollectChargeTime;
    /// <summary>还能被怪物采集</summary>
    public bool CanBeCollected
    {
        // A target must be a grid entity on purified land with a charge left and no monster
        // already holding it. In the main scene, rows marked foundationCanHarvest are also left
        // alone.
        get { return harvestData != null && IsEntity && IsPurified && currentCollectMount > 0 && CurrentItemStatus == ItemStatus.None && !(GlobalVariable.GameState == GameState.MainSceneMode && harvestData.foundationCanHarvest); }
    }

    public int DerivativeCurrentMount;
    public float DerivativeTimeLeft;
    #endregion

    #region 建造、睡眠
    public BuildShopData FoundationData;
    /// <summary>
    /// Seconds of work done so far; GetBuildProgress turns it into a percentage of
    /// TOTAL_BUILDING_TIME.
    /// </summary>
    float buildingTime;
    public List<MapObject> SleeperList = new List<MapObject>();
    /// <summary>
    /// Server time in milliseconds at which the sleepers of this resting building wake; 0 or a past
    /// value means no wake is pending.
    /// </summary>
    public long SleepTimeMillisecond;
    #endregion

    /// <summary>
    /// Seconds spent in the current status; SwitchStatus resets it, and IdleStatusUpdate resets it
    /// after each think.
    /// </summary>
    float statusTimer;
    float purifyTimer;
    /// <summary>
    /// Built once per InitBasicData with one instance of each status bound to this object, and
    /// keyed by each status's Name.
    /// </summary>
    Dictionary<StatusName, IStatus> statusDic;
    public IStatus CurrentStatus { get; private set; }

    #region 初始化
    /// <summary>
    /// Takes the row and the tables' defaults: full tap, collect and spawn counts, full AP and HP.
    /// </summary>
    public void InitBasicData(MapObjectData data)
    {
        BasicData = data;
        // Not a foundation till InitialzieFoundationData: the prefab's serialized field holds a blank row.
        FoundationData = null;
        // The monster row is looked up for every id; only a non-null result makes the object a
        // monster.
        monsterData = TableDataMgr.GetSingleMonsterAttributesData(data.id);
        tapData = data.canClick ? TableDataMgr.GetSingleTapEventData(data.id) : null;
        harvestData = data.canHarvest ? TableDataMgr.GetSingleHarvestEventData(data.id) : null;
        spawnData = data.canSpawn ? TableDataMgr.GetSingleSpawnEventData(data.id) : null;
        // Missing mount points fall back to the object's own transform, so later code can use them
        // without null checks.
        if (entityTransform == null) entityTransform = transform;
        if (tipMountPosition == null) tipMountPosition = transform;
        if (hitPosition == null) hitPosition = transform;
        if (derivativeProgressbar == null) derivativeProgressbar = transform;
        if (sleepSlider == null) sleepSlider = transform;
        // Tap, collect and spawn counters start full, with their timers at one full cooldown;
        // saved data may override them later in InitializeGameData.
        if (tapData != null)
        {
            ClickOutPutMaxMount = tapData.tapCount;
            ClickOutPutCurrentMount = tapData.tapCount;
            ClickOutPutCooldownCurrentTime = tapData.cooldown;
        }
        if (harvestData != null)
        {
            CurrentMaxCollectMount = harvestData.collectCount;
            currentCollectMount = harvestData.collectCount;
            CollectChargeTime = harvestData.cooldown;
        }
        if (spawnData != null)
        {
            DerivativeCurrentMount = spawnData.spawnCount;
            DerivativeTimeLeft = spawnData.spawnTime;
        }
        if (data.liveTime != null && data.liveTime.Length > 0)
        {
            // Only the first liveTime entry is a duration; LifeOver reads the second as the id
            // that replaces the object.
            SurvivalTime = data.liveTime[0];
        }
        MapObjectStatus = data.initLock ? MAP_OBJECT_STATUS.Lock : MAP_OBJECT_STATUS.Normal;
        if (IsMonster)
        {
            // HP uses MaxHP, so a league bonus already set through SetLeagueTechIncrease is
            // counted here.
            CurrentAP = APCeiling;
            CurrentHP = MaxHP;
        }
        statusDic = new Dictionary<StatusName, IStatus>();
        foreach (IStatus status in new IStatus[] {
            new IdleStatus(this), new SelectStatus(this), new DragStatus(this), new MergeAnimationStatus(this),
            new WanderStatus(this), new MoveToCollectStatus(this), new CollectingStatus(this), new TransportStatus(this),
            new MoveToBuildStatus(this), new BuildStatus(this), new MoveToSleepStatus(this), new EnterHomeAnimationStatus(this),
            new SleepingStatus(this), new QuitHomeAnimationStatus(this), new MoveToAttackStatus(this), new AttackFrontStatus(this),
            new AttackAnimationStatus(this), new ShootWaitStatus(this), new AttackRearStatus(this), new MoveToPolluteStatus(this),
            new PolluteStatus(this), new FreezeStatus(this), new DeadAnimationStatus(this), new DeadStatus(this) })
        {
            statusDic[status.Name] = status;
        }
        // Every object starts in Idle, and its enter step runs before any Update.
        CurrentStatus = statusDic[StatusName.Idle];
        CurrentStatus.StatusEnter();
    }

    /// <summary>
    /// 怪物的唯一id (a monster is listed under it in MapMgr).
    /// </summary>
    public void Init(int onlyId)
    {
        MonsterOnlyId = onlyId;
        if (IsMonster)
        {
            // Only monsters are registered; Init on a non-monster just stores the id.
            MapMgr.RegisterMonster(this);
        }
    }

    /// <summary>
    /// 恢复存档: the saved counters, timers, contents and sleepers.
    /// </summary>
    public void InitializeGameData(MapObjectGameData data)
    {
        if (IsMonster)
        {
            // A save carrying a different only id re-runs Init, so the monster is registered under
            // the saved id.
            if (data.only_id != MonsterOnlyId)
            {
                Init(data.only_id);
            }
            CurrentAP = data.actionPoints;
            if (!string.IsNullOrEmpty(data.name))
            {
                MonsterName = data.name;
            }
        }
        // Values of zero or less keep what InitBasicData set: HP stays full, and status 0 keeps
        // the row's initLock choice.
        if (data.current_HP > 0)
        {
            CurrentHP = data.current_HP;
        }
        if (data.status > 0)
        {
            MapObjectStatus = (MAP_OBJECT_STATUS)data.status;
        }
        Remain_amount = data.remain_amount;
        if (tapData != null)
        {
            // Remaining counts are copied as saved even when zero. Maxima and recharge timers use
            // the saved value only when it is positive, otherwise the table value.
            ClickOutPutCurrentMount = data.left_tap_count;
            ClickOutPutMaxMount = data.tap_max_mount > 0 ? data.tap_max_mount : ClickOutPutMaxMount;
            ClickOutPutCooldownCurrentTime = data.tap_recharge_time > 0 ? data.tap_recharge_time : tapData.cooldown;
        }
        if (harvestData != null)
        {
            currentCollectMount = data.left_collect_count;
            CurrentMaxCollectMount = data.current_max_collect_mount > 0 ? data.current_max_collect_mount : CurrentMaxCollectMount;
            CollectChargeTime = data.collect_recharge_time > 0 ? data.collect_recharge_time : harvestData.cooldown;
        }
        if (spawnData != null)
        {
            DerivativeCurrentMount = data.left_spawn_count;
            DerivativeTimeLeft = data.spawn_recharge_time > 0 ? data.spawn_recharge_time : spawnData.spawnTime;
        }
        if (data.dead_time > 0)
        {
            SurvivalTime = data.dead_time;
        }
        if (data.shop_id > 0 && ObjectType == MapObjectType.Foundation)
        {
            InitialzieFoundationData(data.shop_id, data.foundation_progress);
        }
        if (IsTrophyBall || BasicData.detachGrid)
        {
            TrophyBallData = new MapObjectGameData();
            TrophyBallData.id = data.id;
            // The content list is copied into a new list, and included_objects is rebuilt from its
            // ids.
            TrophyBallData.object_list = new List<MapObjectGameData>(data.object_list);
            included_objects.Clear();
            foreach (MapObjectGameData content in data.object_list)
            {
                included_objects.Add(content.id);
            }
        }
        SleepTimeMillisecond = data.sleep_TimeStamp;
        // Sleepers can only be matched to monsters after the map has loaded, so they wait here
        // until UpdateTimers finds MapMgr.isMapInitialzeLoading false.
        pendingSleepers = data.sleeper_List;
    }

    List<MonsterIDData> pendingSleepers;

    /// <summary>
    /// 存档前: timers are kept as they are (they count in seconds while the object lives).
    /// </summary>
    public void TemporarySaveTimerTime()
    {
        // A timer that overshot below zero in the last frame is stored as 0.
        ClickOutPutCooldownCurrentTime = Mathf.Max(0, ClickOutPutCooldownCurrentTime);
        DerivativeTimeLeft = Mathf.Max(0, DerivativeTimeLeft);
        CollectChargeTime = Mathf.Max(0, CollectChargeTime);
        SurvivalTime = Mathf.Max(0, SurvivalTime);
    }

    public void InitialzieFoundationData(int key, float progress)
    {
        FoundationData = TableDataMgr.GetSingleBuildShopData(key);
        // progress is the percentage that GetBuildProgress gives and the save keeps.
        buildingTime = progress / 100f * TOTAL_BUILDING_TIME;
    }

    public void InitEffect()
    {
        // Only objects bought from the shop play the synthesis effect when they appear.
        if (mapObjectSourcesType == MapObejctSourcesType.ShopBuy)
        {
            VFXMgr.PlaySynthesisVFX(MapMgr.GetSpatialPostion(this));
        }
    }

    /// <summary>
    /// 风吹来的叶子: blown in at the view's left edge (LeafMgr.GetCreatePos), it drifts across the view
    /// at speed (units a second) and is gone past its right edge; a tap on its way catches it (Tap).
    /// </summary>
    public void InitFloatLeaves(float speed)
    {
        transform.position = LeafMgr.GetCreatePos();
        // Right edge of the screen in world x; the leaf stops and is removed there.
        float right = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        // Duration is distance over speed: from x = -10 to x = 10 at speed 2 it takes 10 seconds,
        // with linear easing so the speed stays even.
        transform.DOMoveX(right, (right - transform.position.x) / speed).SetEase(Ease.Linear).OnComplete(() => MapMgr.Instance.RemoveMapObjectEntity(this));
    }

    /// <summary>
    /// 物体上方的提示: its name over it until the tip is taken back.
    /// </summary>
    public void ShowMapObjectTip(SenceTipEnum type)
    {
        if (clickToCollectTip == null)
        {
            // The tip is taken from the shared pool once and reused on later calls; ReturnPool
            // gives it back.
            clickToCollectTip = MapMgr.clickToCollectTipPool.GetInstance();
        }
        clickToCollectTip.ShowTip(tipMountPosition.position, L10NMgr.GetText(BasicData.name), type, tipMountPosition);
    }

    public void StaticPosRefresh()
    {
        if (Event_StaticPosRefresh != null)
        {
            Event_StaticPosRefresh();
        }
    }

    /// <summary>
    /// 回池: ends its work and lets go of what it holds.
    /// </summary>
    public void ReturnPool()
    {
        // Associations are released first, so a target held by this monster becomes free before
        // this object leaves.
        ReturnPoolClearAssociation();
        // Stops tweens on this transform, such as a drifting leaf's move or a selection scale, so
        // they do not act on a pooled object.
        DOTween.Kill(transform, false);
        if (Event_DailyChestBackPool != null)
        {
            Event_DailyChestBackPool();
        }
        // Tips go back to the pool only while the pool exists, and the fields are cleared so a
        // reused object does not recycle them twice.
        if (chapterTip != null && MapMgr.clickToCollectTipPool != null)
        {
            MapMgr.clickToCollectTipPool.RecycleInstance(chapterTip);
            chapterTip = null;
        }
        if (clickToCollectTip != null && MapMgr.clickToCollectTipPool != null)
        {
            MapMgr.clickToCollectTipPool.RecycleInstance(clickToCollectTip);
            clickToCollectTip = null;
        }
        RecycleHpSlider();
    }

    public void ReturnPoolClearAssociation()
    {
        // Clears the reservation (being collected, built or attacked) this monster placed on its
        // target, so other monsters can choose it again.
        if (TargetObject != null && TargetObject.CurrentItemStatus != ItemStatus.None)
        {
            TargetObject.CurrentItemStatus = ItemStatus.None;
        }
        TargetObject = null;
        if (CollectArticleMapObject != null)
        {
            // The carried item is a separate scene object and is destroyed with the link.
            Destroy(CollectArticleMapObject.gameObject);
            CollectArticleMapObject = null;
        }
    }
    #endregion

    #region 状态机
    public void SwitchStatus(StatusName name)
    {
        IStatus next;
        // An unknown name, or a call before InitBasicData, is ignored and the current status
        // stays.
        if (statusDic == null || !statusDic.TryGetValue(name, out next))
        {
            return;
        }
        if (CurrentStatus != null)
        {
            // The old status quits before the timer resets and the new one enters, so quit steps
            // still see the old target and timing.
            CurrentStatus.StatusQuit();
        }
        CurrentStatus = next;
        statusTimer = 0;
        CurrentStatus.StatusEnter();
    }

    public void SwitchStatusToIdle()
    {
        SwitchStatus(StatusName.Idle);
    }

    void Update()
    {
        if (BasicData == null)
        {
            return;
        }
        // statusTimer advances before the status acts, so the checks below compare against time
        // that includes this frame.
        float dt = Time.deltaTime;
        statusTimer += dt;
        // Timers run before the status update; LifeOver may remove the object inside them.
        UpdateTimers(dt);
        if (CurrentStatus != null)
        {
            CurrentStatus.StatusUpdate();
        }
        // A status entered during this frame's StatusUpdate has a timer of 0, so these timed exits
        // wait at least one frame after entry.
        if (CurrentStatus != null && statusTimer > 0)
        {
            switch (CurrentStatus.Name)
            {
                case StatusName.Collecting:
                    // Example: at a collectRate of 2, CollectTime is 1.5, so collecting ends once
                    // 1.5 seconds have passed.
                    if (statusTimer >= CollectTime) CollectOver();
                    break;
                case StatusName.EnterHomeAnimation:
                    // The enter and quit home animations last a fixed half second.
                    if (statusTimer >= 0.5f) SwitchStatus(StatusName.Sleeping);
                    break;
                case StatusName.QuitHomeAnimation:
                    if (statusTimer >= 0.5f) SwitchStatus(StatusName.Idle);
                    break;
                case StatusName.Build:
                    BuildStatusUpdate(dt);
                    break;
                case StatusName.DeadAnimationStatus:
                    if (statusTimer >= DyingTime()) SwitchStatus(StatusName.DeadStatus);
                    break;
                case StatusName.MergeAnimationStatus:
                case StatusName.FreezeStatus:
                    break;
            }
        }
    }

    void UpdateTimers(float dt)
    {
        // A tap charge comes back once per cooldown while under the maximum; the timer restarts at
        // a full cooldown, and any overshoot is dropped.
        if (tapData != null && tapData.cooldown > 0 && ClickOutPutCurrentMount < ClickOutPutMaxMount)
        {
            ClickOutPutCooldownCurrentTime -= dt;
            if (ClickOutPutCooldownCurrentTime <= 0)
            {
                ClickOutPutCurrentMount++;
                ClickOutPutCooldownCurrentTime = tapData.cooldown;
            }
        }
        if (harvestData != null && harvestData.cooldown > 0 && currentCollectMount < CurrentMaxCollectMount)
        {
            CollectChargeTime -= dt;
            if (CollectChargeTime <= 0)
            {
                currentCollectMount++;
                CollectChargeTime = harvestData.cooldown;
            }
        }
        // Spawning pauses in plunder mode and for objects without cells.
        if (spawnData != null && DerivativeCurrentMount > 0 && IsEntity && StaticMapGridList.Count > 0 && GlobalVariable.GameState != GameState.PlunderMode)
        {
            DerivativeTimeLeft -= dt;
            if (DerivativeTimeLeft <= 0)
            {
                // The timer restarts even when the spawn finds no room. The count only drops on
                // success, so a blocked spawn tries again after another full spawnTime.
                DerivativeTimeLeft = spawnData.spawnTime;
                if (GenerateNear(spawnData.outputId) != null)
                {
                    DerivativeCurrentMount--;
                }
            }
        }
        if (BasicData.liveTime != null && BasicData.liveTime.Length > 0 && GlobalVariable.GameState != GameState.PlunderMode)
        {
            SurvivalTime -= dt;
            if (SurvivalTime <= 0)
            {
                // Return at once: the object has been removed, so the later steps must not run for
                // it.
                LifeOver();
                return;
            }
        }
        if (IsPurifier && StaticMapGridList.Count > 0)
        {
            purifyTimer += dt;
            // ImmediatelyTriggerPurifier resets purifyTimer, so a purifier fires once per
            // interval.
            if (purifyTimer >= PURIFY_INTERVAL)
            {
                ImmediatelyTriggerPurifier();
            }
        }
        // Server seconds are turned into milliseconds to compare with SleepTimeMillisecond.
        if (ObjectType == MapObjectType.RestingBuilding && SleeperList.Count > 0 && TimerMgr.GetSeconds() * 1000L >= SleepTimeMillisecond)
        {
            WakeUpSleepers();
        }
        if (pendingSleepers != null && pendingSleepers.Count > 0 && !MapMgr.isMapInitialzeLoading)
        {
            // A one-time pass: saved sleepers found by only id go back to sleep with this building
            // as target, those not found are dropped, and the list is cleared.
            foreach (MonsterIDData idData in pendingSleepers)
            {
                MapObject monster = MapMgr.GetAllMonsterFromOnlyId(idData.only_id);
                if (monster != null)
                {
                    monster.TargetObject = this;
                    monster.SwitchStatus(StatusName.Sleeping);
                }
            }
            pendingSleepers = null;
        }
    }

    /// <summary>
    /// 寿命到: the object goes; liveTime[1], when given, takes its place.
    /// </summary>
    void LifeOver()
    {
        // A liveTime with one entry, or a second entry of 0, leaves nothing behind.
        int next = BasicData.liveTime.Length > 1 ? BasicData.liveTime[1] : 0;
        TaskModel.TryCompleteTaskWithTaskTag(TaskType.NaturalDeath, Id);
        Point point = StaticPos;
        // Position and cell state are read before removal, since removing the object is expected
        // to clear its cells.
        bool onGrid = StaticMapGridList.Count > 0;
        DataConvert.StartAddObjectUpdate(this, false);
        MapMgr.Instance.RemoveMapObjectEntity(this);
        // A replacement is placed only where the old object stood on the grid, and it goes into
        // the same update.
        if (next > 0 && onGrid)
        {
            DataConvert.addList.Add(MapMgr.Instance.AddMapObjectEntity(point, next));
        }
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Survival);
    }

    public void PlayIdleAnimation()
    {
        DOTween.Kill(transform, false);
    }

    public void IdleStatusEnter()
    {
        CurrentItemStatus = ItemStatus.None;
    }

    public void IdleStatusQuit()
    {
    }

    /// <summary>
    /// 怪物想做的事: fight its target, sleep when tired, collect, build, or wander.
    /// </summary>
    public void IdleStatusUpdate()
    {
        // A monster thinks only once per IDLE_THINK_TIME seconds of idling, and never during a
        // merge animation; non-monsters do nothing here.
        if (!IsMonster || statusTimer < IDLE_THINK_TIME || CurrentMergeState == MergeState.MergeAnimation)
        {
            return;
        }
        // Resetting the timer sets the next think IDLE_THINK_TIME seconds later when no status
        // change follows.
        statusTimer = 0;
        // In plunder mode a monster with a monster target fights before anything else, whatever
        // its AP.
        if (TargetObject != null && TargetObject.IsMonster && GlobalVariable.GameState == GameState.PlunderMode)
        {
            SwitchStatus(StatusName.MoveToAttack);
            return;
        }
        if (GlobalVariable.GameState != GameState.MainSceneMode && GlobalVariable.GameState != GameState.LevelModel && GlobalVariable.GameState != GameState.PlunderMode)
        {
            return;
        }
        // A tired monster with no home that has room falls through to wandering. With AP left,
        // collecting comes before building.
        if (CurrentAP <= 0)
        {
            MapObject home = FindSleepBuilding();
            if (home != null)
            {
                TargetObject = home;
                SwitchStatus(StatusName.MoveToSleep);
                return;
            }
        }
        else
        {
            MapObject target = FindNearest(o => o.CanBeCollected);
            if (target != null)
            {
                TargetObject = target;
                // The target is reserved at once, so other idle monsters skip it in their own
                // FindNearest (CanBeCollected needs ItemStatus.None).
                target.CurrentItemStatus = ItemStatus.BeCollecting;
                CollectMgr.OneMonsterStartToCollect(target.Id, target.StaticPos);
                SwitchStatus(StatusName.MoveToCollect);
                return;
            }
            target = FindNearest(o => o.FoundationData != null && o.CurrentItemStatus == ItemStatus.None && o.GetBuildProgress() < 100);
            if (target != null)
            {
                TargetObject = target;
                target.CurrentItemStatus = ItemStatus.BeBuilding;
                SwitchStatus(StatusName.MoveToBuild);
                return;
            }
        }
        // Random step of up to 1.5 units sideways and 1 unit up or down; it is taken only when it
        // lands on an unlocked, cured cell, otherwise the monster stays idle until the next think.
        Vector3 offset = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1f, 1f), 0);
        Point point = MapMgr.Instance.GetPointByWorldPos(transform.position + offset);
        MapGrid grid = MapMgr.Instance.GetMapGridData(point);
        if (grid != null && grid.Status == MapGridState.UnlockAndCured)
        {
            TargetPos = transform.position + offset;
            SwitchStatus(StatusName.WanderStatus);
        }
    }

    MapObject FindNearest(Predicate<MapObject> match)
    {
        MapObject best = null;
        float bestDistance = float.MaxValue;
        // Scans every entity on the map except itself; the strict comparison keeps the first found
        // of equal distances.
        foreach (List<MapObject> list in MapMgr.entityMapObjectDic.Values)
        {
            foreach (MapObject obj in list)
            {
                if (obj != this && match(obj))
                {
                    float distance = Vector3.Distance(transform.position, MapMgr.GetSpatialPostion(obj));
                    if (distance < bestDistance)
                    {
                        bestDistance = distance;
                        best = obj;
                    }
                }
            }
        }
        return best;
    }

    MapObject FindSleepBuilding()
    {
        // Takes the first building in list order that has room, not the nearest. Room is one
        // sleeper per covered cell, so a 2 by 2 building holds 4.
        foreach (MapObject building in MapMgr.sleepBuildingList)
        {
            if (building.SleeperList.Count < Math.Max(1, building.Area.x * building.Area.y))
            {
                return building;
            }
        }
        return null;
    }

    /// <summary>
    /// 走向 pos; true on arrival.
    /// </summary>
    bool MoveTowards(Vector3 pos)
    {
        // Keeps its own depth, so only x and y move.
        pos.z = transform.position.z;
        // Moves at most MoveSpeed * deltaTime a frame, never past pos, and counts as arrived
        // within 0.05 units.
        transform.position = Vector3.MoveTowards(transform.position, pos, MoveSpeed * Time.deltaTime);
        return Vector3.Distance(transform.position, pos) < 0.05f;
    }

    public void Wander()
    {
        // The arrival flag is not used here.
        MoveTowards(TargetPos);
    }

    public float CalculateDistance()
    {
        // Uses transform positions, not grid positions; without a target the distance is 0.
        return TargetObject == null ? 0 : Vector3.Distance(transform.position, TargetObject.transform.position);
    }

    public void Move()
    {
        if (TargetObject != null)
        {
            MoveTowards(TargetObject.transform.position);
        }
    }

    public void SelectStatusEnter()
    {
        // Grows the object to MergeMgr.SCALE_RATE while selected; SelectStatusQuit tweens it back
        // to normal size.
        transform.DOScale(Vector3.one * MergeMgr.SCALE_RATE, MergeMgr.BACK_ORIPOS_TIME);
    }

    public void SelectStatusQuit()
    {
        transform.DOScale(Vector3.one, MergeMgr.BACK_ORIPOS_TIME);
    }
    #endregion

    #region 点击
    public void Tap()
    {
        // Objects being dragged (IsCanBeSelected false) and locked objects ignore taps.
        if (!IsCanBeSelected || MapObjectStatus == MAP_OBJECT_STATUS.Lock)
        {
            return;
        }
        // The cases are tried in order, so a trophy ball never gives tap output, and tap output
        // comes before skipping sleep or building.
        if (IsTrophyBall)
        {
            ((TrophyBall)this).Open();
        }
        else if (tapData != null && ClickOutPutCurrentMount > 0)
        {
            ClickOutput();
        }
        else if ((ObjectType == MapObjectType.RestingBuilding && SleeperList.Count > 0) || (ObjectType == MapObjectType.Foundation && FoundationData != null))
        {
            // 跳过睡眠或建造
            UIMgr.ShowUI("SkipTimeUI", this);
        }
        else if (!BasicData.detachGrid && StaticMapGridList.Count == 0)
        {
            // 接住风吹来的叶子: it lands on the free cell nearest to it.
            List<MapGrid> grids = new List<MapGrid>();
            // GetPlacableGrids fills grids with candidate cells and the first one is used; with no
            // room the leaf keeps drifting.
            if (MapMgr.Instance.GetPlacableGrids(transform.position, BasicData, null, ref grids))
            {
                // Stops the drift tween before placing, so the leaf does not keep moving after it
                // lands.
                DOTween.Kill(transform, false);
                MapMgr.Instance.SetMapObjectEntity(grids[0].point, this);
                DataConvert.addList.Add(this);
                DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Add);
            }
        }
    }

    public void DoubleClick()
    {
        Tap();
        VFXMgr.PlayDoubleClickVFX(this);
    }

    public void ClickInPeriodTimeLiftUp()
    {
    }

    /// <summary>
    /// 点击产出: one tap gives the tap row's material (gold, stone, gem, exp) and its object; a
    /// producer without recharge goes when its taps are spent.
    /// </summary>
    void ClickOutput()
    {
        // The charge is spent before any reward, so the destroy check below sees the count after
        // this tap.
        ClickOutPutCurrentMount--;
        TaskModel.TryCompleteTaskWithTaskTag(TaskType.Click, Id);
        if (tapData.materialType > 0 && tapData.count > 0)
        {
            MATERIAL_TYPE type = (MATERIAL_TYPE)tapData.materialType;
            // Diamond rewards are logged under the diamond reason, and every other material under
            // the integral one.
            AFFECT_MATERIAL_TYPE reason = type == MATERIAL_TYPE.MaterialDiamond ? AFFECT_MATERIAL_TYPE.EcmtClickDiamondProps : AFFECT_MATERIAL_TYPE.EcmtClickIntegralProps;
            PlayerModel.ChangePlayerDataSendServer(type, reason, tapData.count);
            // Only money and stone have fly-in bars; other materials change with no animation.
            if (type == MATERIAL_TYPE.MaterialMoney && GlobalVariable.ActiveGoldBar != null)
            {
                GlobalVariable.ActiveGoldBar.PlayFlyInAnimationFromMap(this, tapData.count);
            }
            else if (type == MATERIAL_TYPE.MaterialStone && GlobalVariable.ActiveStoneBar != null)
            {
                GlobalVariable.ActiveStoneBar.PlayFlyInAnimationFromMap(this, tapData.count);
            }
        }
        bool destroy = ClickOutPutCurrentMount <= 0 && ClickOutPutCanDestroy;
        // The update opens before the output is made and the producer is removed, so one Tap
        // message carries all of it.
        DataConvert.StartAddObjectUpdate(this, !destroy);
        if (tapData.outputId > 0)
        {
            // send is false because the Tap message reports the output: grid outputs go into
            // addList, and floating monsters are reported on their own.
            MapObject output = GenerateNear(tapData.outputId, false);
            if (output != null && !output.BasicData.detachGrid)
            {
                DataConvert.addList.Add(output);
            }
            else if (output != null && output.IsMonster)
            {
                DataConvert.AddMonsterToServer(output);
            }
        }
        if (destroy)
        {
            MapMgr.Instance.RemoveMapObjectEntity(this);
        }
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Tap);
    }

    /// <summary>
    /// 在旁边生成 id: on the nearest free cell (floating objects next to it); null when there is no
    /// room. send tells the server of it at once.
    /// </summary>
    public MapObject GenerateNear(int id, bool send = true)
    {
        MapObjectData data = TableDataMgr.GetSingleMapObjectData(id);
        if (data == null)
        {
            return null;
        }
        if (data.detachGrid)
        {
            // Floating results are placed a little right of and below this object (0.3, -0.3), not
            // on a cell.
            MapObject floating = MapMgr.GetEntityMapObject(id);
            floating.transform.position = MapMgr.GetSpatialPostion(this) + new Vector3(0.3f, -0.3f, 0);
            if (floating.IsMonster && send)
            {
                DataConvert.AddMonsterToServer(floating);
            }
            return floating;
        }
        // A placed object searches from its own cell, and an unplaced one from the cell under its
        // world position.
        MapObject obj = GenerateNearPoint(StaticMapGridList.Count > 0 ? StaticPos : MapMgr.Instance.GetPointByWorldPos(transform.position), id);
        if (obj == null)
        {
            return null;
        }
        obj.mapObjectSourcesType = MapObejctSourcesType.NewGeneration;
        if (send)
        {
            Update_object_event msg = new Update_object_event();
            msg.Type = Object_act_type.Derivative;
            // The Derivative message lists the new object first and then this one; it is only sent
            // in the main scene.
            msg.AddObject.Add(DataConvert.GetAddObjData(obj));
            msg.AddObject.Add(DataConvert.GetAddObjData(this));
            if (GlobalVariable.GameState == GameState.MainSceneMode)
            {
                NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_OBJECT, msg);
            }
        }
        return obj;
    }
    #endregion

    #region 拖动与合成
    public void DragStatusEnter()
    {
        // Blocks Tap while dragging; DragStatusEnd allows it again.
        IsCanBeSelected = false;
    }

    public void DragStatusEnd()
    {
        IsCanBeSelected = true;
    }

    /// <summary>
    /// 拖到target放下: merge with the like objects there, or move there, or go back. lastEffectiveArea
    /// is the last cell passed over that would take it; canPutInto says the drop cell takes it.
    /// </summary>
    public void DragEnd(MapGrid tagert, MapGrid lastEffectiveArea, bool canPutInto)
    {
        // Idle is entered first, which ends the drag status before any placing or merging.
        SwitchStatus(StatusName.Idle);
        if (BasicData.detachGrid)
        {
            if (TrophyBallMgr.IsTrophyBall(Id) || IsMonster)
            {
                // Floating objects never merge or take cells; only trophy balls and monsters are
                // nudged back into bounds.
                MapMgr.AdjustTrophyBallPosition(this);
            }
            return;
        }
        bool allowed = tagert != null && (TutorialMgr.Instance == null || TutorialMgr.Instance.LimitDrag(tagert.point));
        if (allowed && tagert.Entity != this && CheckCanMerge(tagert))
        {
            Merge(tagert);
            return;
        }
        // A drop the guide refuses goes back; elsewhere the last cell that took it is used.
        MapGrid place = tagert != null && !allowed ? null : canPutInto ? tagert : lastEffectiveArea;
        // CanPlace is given this object's own cells, so a move that overlaps its old place can
        // still be allowed.
        if (place != null && place.Entity != this && MapMgr.Instance.CanPlace(place.point, Area, StaticMapGridList))
        {
            DataConvert.StartAddObjectUpdate(this);
            MapMgr.Instance.MoveMapObject(place.point, this);
            DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Move);
        }
        else
        {
            BackToStaticPos();
        }
    }

    void BackToStaticPos()
    {
        if (StaticMapGridList.Count > 0)
        {
            transform.position = MapMgr.GetSpatialPostion(this);
            // Resets the draw order for its cell, so the object returning from a drag sorts among
            // its neighbours as before.
            MapMgr.Instance.entityRenderer.ReOrder(StaticPos.x, StaticPos.y, gameObject);
        }
    }

    /// <summary>
    /// 合成伙伴: the like objects linked (side by side) to this object's area put at point.
    /// </summary>
    List<MapObject> FindMergeGroup(Point point)
    {
        List<MapObject> group = new List<MapObject>();
        // Breadth-first flood fill. It starts from every cell the area would cover at point and
        // spreads through the four side neighbours, but only through cells holding a mergeable
        // like object, so the chain breaks at any other cell.
        Queue<MapGrid> open = new Queue<MapGrid>();
        HashSet<MapGrid> seen = new HashSet<MapGrid>();
        foreach (MapGrid grid in MapMgr.Instance.GetMapGridDatas(point, Area))
        {
            open.Enqueue(grid);
            seen.Add(grid);
            // A like object on the cell it is dropped onto merges with it too.
            MapObject under = grid.Entity;
            if (under != null && under != this && under.CurrentMergeState == MergeState.CanMerge && MergeMgr.IsObjectTypeEqual(under, this) && under.IsPurified && !group.Contains(under))
            {
                group.Add(under);
            }
        }
        while (open.Count > 0)
        {
            MapGrid grid = open.Dequeue();
            foreach (Point next in new Point[] { grid.point.Up, grid.point.Down, grid.point.Left, grid.point.Right })
            {
                MapGrid neighbour = MapMgr.Instance.GetMapGridData(next);
                if (neighbour == null || seen.Contains(neighbour))
                {
                    continue;
                }
                seen.Add(neighbour);
                MapObject other = neighbour.Entity;
                if (other != null && other.CurrentMergeState == MergeState.CanMerge && MergeMgr.IsObjectTypeEqual(other, this) && other.IsPurified)
                {
                    // Objects larger than one cell are met from several cells, so each is added
                    // only once while all its cells are still explored.
                    if (!group.Contains(other))
                    {
                        group.Add(other);
                    }
                    open.Enqueue(neighbour);
                }
            }
        }
        return group;
    }

    /// <summary>
    /// Whether a merge happens with this object put on grid: it merges into a next level and
    /// makes a group of MergeMgr.MERGE_NEED_COUNT with the like objects linked to the cell.
    /// </summary>
    public bool CheckCanMerge(MapGrid grid)
    {
        // Needs a mergeable row that is below the top level and has a row for Id + 1, because the
        // merge result is always the next id.
        if (grid == null || !BasicData.canMerge || MergeMgr.IsLevelMax(Id) || TableDataMgr.GetSingleMapObjectData(Id + 1) == null)
        {
            return false;
        }
        // Dropping onto an object of another type never merges.
        if (grid.Entity != null && grid.Entity != this && !MergeMgr.IsObjectTypeEqual(grid.Entity, this))
        {
            return false;
        }
        // The + 1 counts the dragged object itself: with MERGE_NEED_COUNT at 3, two linked like
        // objects are enough.
        return FindMergeGroup(grid.point).Count + 1 >= MergeMgr.MERGE_NEED_COUNT;
    }

    /// <summary>
    /// 合成: every MERGE_NEED_COUNT like objects (this one and the nearest of its group) become one
    /// of the next level (the row after this id), the first on grid; with continuous merge on, a
    /// new object that makes a group again merges on. The server gets one merge update.
    /// </summary>
    public void Merge(MapGrid grid)
    {
        Point point = grid.point;
        DataConvert.StartAddObjectUpdate(this, false);
        MapObject result = MergeOnce(this, point);
        int chain = 1;
        // A continuous merge runs only while the first new object can merge again where it stands,
        // and one message collects the whole chain.
        while (result != null && MergeMgr.IsContinuousMerge && result.CheckCanMerge(result.StaticMapGridList[0]))
        {
            // The intermediate result is merged away in the same message, so its add is replaced
            // by a remove at its cell.
            DataConvert.addList.Remove(result);
            DataConvert.removeList.Add(DataConvert.GetCoord(result.StaticPos));
            result = MergeOnce(result, result.StaticPos);
            chain++;
        }
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Merge);
        // chain counts the merges made: 1 for a single merge, 2 when its result merged once more.
        MergeMgr.ShowContinuousMergeCount(chain, point);
    }

    static MapObject MergeOnce(MapObject self, Point point)
    {
        List<MapObject> group = self.FindMergeGroup(point);
        // Partners nearest to the drop point are used first, so far ones are the leftovers that
        // stay.
        group.Sort((a, b) => Vector3.Distance(a.transform.position, MapMgr.Instance.GetWorldPosByPoint(point)).CompareTo(Vector3.Distance(b.transform.position, MapMgr.Instance.GetWorldPosByPoint(point))));
        // With MERGE_NEED_COUNT at 3 and four partners, 5 / 3 gives 1 result and uses 2 partners
        // plus self. With five partners there are 2 results, using all 5 and self.
        int results = (group.Count + 1) / MergeMgr.MERGE_NEED_COUNT;
        int used = results * MergeMgr.MERGE_NEED_COUNT - 1;
        int nextId = self.Id + 1;
        List<MapGrid> freed = new List<MapGrid>();
        for (int i = 0; i < used; i++)
        {
            freed.AddRange(group[i].StaticMapGridList);
            DataConvert.removeList.Add(DataConvert.GetCoord(group[i].StaticPos));
            MapMgr.Instance.RemoveMapObjectEntity(group[i]);
        }
        // The dragged object is always used, along with the first used partners.
        MapMgr.Instance.RemoveMapObjectEntity(self);
        MapObjectData nextData = TableDataMgr.GetSingleMapObjectData(nextId);
        MapObject first = null;
        for (int i = 0; i < results; i++)
        {
            Point place = point;
            // The first result goes on the drop point when its area fits there; later results, or
            // one that does not fit, take the nearest free cell. When no cell is free the loop
            // stops, so fewer results are made.
            if (i > 0 || !MapMgr.Instance.CanPlace(point, MapObject.GetArea(nextData), null))
            {
                List<MapGrid> grids = new List<MapGrid>();
                if (!MapMgr.Instance.GetPlacableGrids(point, nextData, null, ref grids))
                {
                    break;
                }
                place = grids[0].point;
            }
            MapObject obj = MapMgr.Instance.AddMapObjectEntity(place, nextId);
            obj.mapObjectSourcesType = MapObejctSourcesType.NewGeneration;
            DataConvert.addList.Add(obj);
            if (first == null)
            {
                first = obj;
            }
        }
        VFXMgr.PlaySynthesisVFX(point);
        // Score is the new level (at least 1) times the number of results; two level 3 results
        // give 6.
        MergeMgr.AddScore(Math.Max(1, nextData.level) * results);
        // Groups of five or more, counting self, count as a five-merge task instead of a plain
        // merge.
        TaskModel.TryCompleteTaskWithTaskTag(group.Count + 1 >= 5 ? TaskType.FiveMerge : TaskType.Merge, self.Id);
        TaskModel.TryCompleteTaskWithTaskTag(TaskType.Get, nextId, results);
        TutorialMgr.CheckMergeItem(nextId);
        return first;
    }

    /// <summary>
    /// 怪物合成 (the monster handbook): every three of the list become one of the next level, at
    /// the first one's place.
    /// </summary>
    public void Merge(List<MapObject> list)
    {
        // With MERGE_NEED_COUNT at 3 and a list of 7 monsters, 6 are removed and 2 new ones are
        // made, while the seventh goes back to idle.
        int results = list.Count / MergeMgr.MERGE_NEED_COUNT;
        Vector3 pos = list[0].transform.position;
        for (int i = 0; i < results * MergeMgr.MERGE_NEED_COUNT; i++)
        {
            DataConvert.DelMonsterToServer(list[i]);
            MapMgr.RecycleEntityMapObject(list[i]);
        }
        for (int i = results * MergeMgr.MERGE_NEED_COUNT; i < list.Count; i++)
        {
            list[i].SwitchStatusToIdle();
        }
        for (int i = 0; i < results; i++)
        {
            // The new id is this object's Id + 1, taken from the object the method is called on,
            // not from the list.
            MapObject monster = MapMgr.GetEntityMapObject(Id + 1);
            monster.transform.position = pos;
            DataConvert.AddMonsterToServer(monster);
        }
    }

    public void AnimationOverCheckMerge()
    {
        // Runs after a merge animation, so an object that now stands in a complete group merges
        // from its own first cell.
        if (StaticMapGridList.Count > 0 && CheckCanMerge(StaticMapGridList[0]))
        {
            Merge(StaticMapGridList[0]);
        }
    }
    #endregion

    #region 采集
    float CollectTime
    {
        // A collectRate of zero or less keeps the base COLLECT_TIME of 3 seconds.
        get { return IsMonster && monsterData.collectRate > 0 ? COLLECT_TIME / monsterData.collectRate : COLLECT_TIME; }
    }

    public void MoveToCollectStatusEnter()
    {
    }

    public void MoveToCollectStatusQuit()
    {
    }

    /// <summary>
    /// Arriving at the target's cell position starts collecting; Update ends the collecting once
    /// CollectTime has passed.
    /// </summary>
    public void MoveToCollectStatusUpdate()
    {
        if (TargetObject == null)
        {
            SwitchStatus(StatusName.Idle);
        }
        else if (MoveTowards(MapMgr.GetSpatialPostion(TargetObject)))
        {
            SwitchStatus(StatusName.Collecting);
        }
    }

    public void CollectingStatusEnter()
    {
        if (TargetObject != null)
        {
            VFXMgr.PlayCollectingVFX(TargetObject);
        }
    }

    public void CollectingStatusQuit()
    {
    }

    /// <summary>
    /// 采集完: the collected object loses one collect and gives the harvest row's output next to
    /// it (taking its place when spent); the monster spends one AP.
    /// </summary>
    void CollectOver()
    {
        MapObject target = TargetObject;
        // The target field is cleared first, so the Idle status switched to below starts free.
        TargetObject = null;
        if (target == null || target.harvestData == null)
        {
            SwitchStatus(StatusName.Idle);
            return;
        }
        // The reservation is released before the count drops, so a target with charges left can be
        // chosen again.
        target.CurrentItemStatus = ItemStatus.None;
        target.currentCollectMount--;
        // One AP per collect, never below 0; at 0 the next think sends the monster to sleep.
        CurrentAP = Math.Max(0, CurrentAP - 1);
        HarvestEventData harvest = target.harvestData;
        TaskModel.TryCompleteTaskWithTaskTag(TaskType.Collect, target.Id);
        Point point = target.StaticPos;
        // Only a target with no recharge leaves when its charges run out; a recharging one stays
        // at 0 and refills in UpdateTimers.
        bool spent = target.currentCollectMount <= 0 && harvest.cooldown <= 0;
        if (spent)
        {
            MapMgr.Instance.RemoveMapObjectEntity(target);
        }
        MapObject output = null;
        // harvest.count outputs, at least one. When the target is spent, the first output takes
        // its cell if it fits; the rest go on the nearest free cells. An outputId of 0 or less
        // makes nothing.
        for (int i = 0; i < Math.Max(1, harvest.count); i++)
        {
            MapObject one = spent && i == 0 && harvest.outputId > 0 && MapMgr.Instance.CanPlace(point, GetArea(TableDataMgr.GetSingleMapObjectData(harvest.outputId)), null)
                ? MapMgr.Instance.AddMapObjectEntity(point, harvest.outputId)
                : (harvest.outputId > 0 ? GenerateNearPoint(point, harvest.outputId) : null);
            if (output == null)
            {
                output = one;
            }
        }
        // Reports a grid output when one was made, otherwise the target if it still exists; the
        // freed cell is given only when the target was removed, else (-1, -1).
        DataConvert.MonsterCollectOver(this, output != null && !output.BasicData.detachGrid ? output : (spent ? null : target), spent ? point : new Point(-1, -1), 0);
        if (Event_CollectSuccess != null)
        {
            Event_CollectSuccess(target.Id, harvest.outputId, Math.Max(1, harvest.count), point);
        }
        SwitchStatus(StatusName.Idle);
    }

    static MapObject GenerateNearPoint(Point point, int id)
    {
        MapObjectData data = TableDataMgr.GetSingleMapObjectData(id);
        List<MapGrid> grids = new List<MapGrid>();
        // Null when the id has no row or there is no free cell near point; otherwise the first
        // cell GetPlacableGrids returns is used.
        if (data == null || !MapMgr.Instance.GetPlacableGrids(point, data, null, ref grids))
        {
            return null;
        }
        return MapMgr.Instance.AddMapObjectEntity(grids[0].point, id);
    }

    /// <summary>
    /// 卸下采集物 at pos (the nearest free cell).
    /// </summary>
    public void UnloadingCollectObject(Vector3 pos)
    {
        if (CollectArticleMapObject != null)
        {
            // The id is read before the carried item is destroyed; the new object may be null when
            // no cell is free, and that is what gets reported.
            int id = CollectArticleMapObject.data.id;
            CollectArticleMapObject.UnloadingMapObject();
            Destroy(CollectArticleMapObject.gameObject);
            CollectArticleMapObject = null;
            MapObject obj = GenerateNearPoint(MapMgr.Instance.GetPointByWorldPos(pos), id);
            DataConvert.MonsterLayDown(this, obj, null);
        }
        SwitchStatus(StatusName.Idle);
    }
    #endregion

    #region 建造
    /// <summary>
    /// Seconds of work at build rate 1; a monster with buildRate 2 finishes a foundation in 30
    /// seconds.
    /// </summary>
    public const float TOTAL_BUILDING_TIME = 60f;

    public float GetBuildProgress()
    {
        // Objects that are not foundations report 0; the clamp keeps overshoot at 100.
        return FoundationData == null ? 0 : Mathf.Clamp(buildingTime / TOTAL_BUILDING_TIME * 100f, 0, 100);
    }

    public void MoveToBuildStatusEnter()
    {
    }

    public void MoveToBuildStatusQuit()
    {
    }

    public void MoveToBuildStatusUpdate()
    {
        // The move stops when the foundation has gone or has been built while walking.
        if (TargetObject == null || TargetObject.FoundationData == null)
        {
            SwitchStatus(StatusName.Idle);
        }
        else if (MoveTowards(MapMgr.GetSpatialPostion(TargetObject)))
        {
            SwitchStatus(StatusName.Build);
        }
    }

    public void BuildStatusEnter()
    {
    }

    public void BuildStatusQuit()
    {
        // Frees the foundation for other builders when the work is left unfinished. On completion
        // TargetObject is already null, so nothing is touched here.
        if (TargetObject != null)
        {
            TargetObject.CurrentItemStatus = ItemStatus.None;
        }
    }

    void BuildStatusUpdate(float dt)
    {
        MapObject foundation = TargetObject;
        if (foundation == null || foundation.FoundationData == null)
        {
            SwitchStatus(StatusName.Idle);
            return;
        }
        // Progress is stored on the foundation, not the builder, so work carries over between
        // monsters and into saves.
        foundation.buildingTime += dt * (IsMonster && monsterData.buildRate > 0 ? monsterData.buildRate : 1f);
        if (foundation.GetBuildProgress() >= 100)
        {
            // Only the monster that finishes the build pays one AP, whoever did the earlier work.
            CurrentAP = Math.Max(0, CurrentAP - 1);
            TargetObject = null;
            foundation.BuildSucceed(false);
            SwitchStatus(StatusName.Idle);
        }
    }

    /// <summary>
    /// 建成 (or finished with gems): the foundation becomes its building.
    /// </summary>
    public void BuildSucceed(bool diamond)
    {
        if (FoundationData == null)
        {
            return;
        }
        if (diamond)
        {
            // The gem cost is the shop row's skipNeedDiamond, charged before the building replaces
            // the foundation.
            PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialDiamond, AFFECT_MATERIAL_TYPE.EsmtDiamondSkipBuiltTime, -FoundationData.skipNeedDiamond);
        }
        Point point = StaticPos;
        int buildingId = FoundationData.buildingID;
        DataConvert.StartAddObjectUpdate(this, false);
        MapMgr.Instance.RemoveMapObjectEntity(this);
        // The building takes the foundation's position, and its removal and add go in one Update
        // message.
        DataConvert.addList.Add(MapMgr.Instance.AddMapObjectEntity(point, buildingId));
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Update);
    }
    #endregion

    #region 睡眠
    public void MoveToSleepStatusEnter()
    {
    }

    public void MoveToSleepStatusQuit()
    {
    }

    /// <summary>
    /// On arrival the monster plays the enter-home animation, and Update moves it to Sleeping after
    /// half a second.
    /// </summary>
    public void MoveToSleepStatusUpdate()
    {
        if (TargetObject == null)
        {
            SwitchStatus(StatusName.Idle);
        }
        else if (MoveTowards(MapMgr.GetSpatialPostion(TargetObject)))
        {
            SwitchStatus(StatusName.EnterHomeAnimation);
        }
    }

    public void EnterHomeAnimationStatusEnter()
    {
        CurrentMergeState = MergeState.EnterHomeAnimation;
    }

    public void EnterHomeAnimationStatusQuit()
    {
        CurrentMergeState = MergeState.CanMerge;
    }

    public void SleepingStatusEnter()
    {
        MapObject home = TargetObject;
        if (home != null && !home.SleeperList.Contains(this))
        {
            home.SleeperList.Add(this);
            // A wake time is set only when none is pending, so monsters that join later wake with
            // the first sleeper.
            if (home.SleepTimeMillisecond <= TimerMgr.GetSeconds() * 1000L)
            {
                home.SleepTimeMillisecond = TimerMgr.GetSeconds() * 1000L + (long)(SleepSeconds() * 1000);
            }
        }
        // Only a separate body child is hidden; a monster whose body is its own transform stays
        // visible.
        if (entityTransform != transform)
        {
            entityTransform.gameObject.SetActive(false);
        }
    }

    public void SleepingStatusQuit()
    {
        if (entityTransform != transform)
        {
            entityTransform.gameObject.SetActive(true);
        }
    }

    static float SleepSeconds()
    {
        // Example: a VIP sleepTimeReduceRate of 20 gives 300 * 0.8 = 240 seconds; with no VIP row
        // it is the full 300.
        VIPData vip = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
        float rate = vip != null ? vip.sleepTimeReduceRate : 0;
        return SLEEP_SECONDS * (1 - rate / 100f);
    }

    public void QuitHomeAnimationStatusEnter()
    {
        CurrentMergeState = MergeState.QuitHomeAnimation;
    }

    public void QuitHomeAnimationStatusQuit()
    {
        CurrentMergeState = MergeState.CanMerge;
    }

    void WakeUpSleepers()
    {
        // Iterates a copy, since SwitchStatus runs status code while this list is still being
        // walked.
        foreach (MapObject monster in SleeperList.ToArray())
        {
            if (monster != null)
            {
                // Waking fully restores AP, which is what sleeping is for.
                monster.CurrentAP = monster.APCeiling;
                monster.TargetObject = null;
                monster.SwitchStatus(StatusName.QuitHomeAnimation);
            }
        }
        SleeperList.Clear();
        SleepTimeMillisecond = 0;
    }

    public List<MapObject> GetSkipTimeRecoverMonsters()
    {
        // A copy, so callers can use it after WakeUpSleepers clears the list.
        return new List<MapObject>(SleeperList);
    }

    public int CalculateSkipSleepTimeGem(int monsterCount)
    {
        long left = SleepTimeMillisecond - TimerMgr.GetSeconds() * 1000L;
        // Started minutes count whole: 150000 ms left gives 3 minutes, and 2 sleepers make 6 gems.
        // Nothing left still costs 1 gem.
        int minutes = (int)Math.Ceiling(Math.Max(0, left) / 60000.0);
        return Math.Max(1, minutes * SKIP_SLEEP_GEM_PER_MINUTE * Math.Max(1, monsterCount));
    }

    /// <summary>
    /// 花宝石跳过睡眠: the gems go and the sleepers wake now.
    /// </summary>
    public void RequestServer_SkipSleepTime()
    {
        // The price is taken before waking, because WakeUpSleepers clears the list and the wake
        // time.
        int gem = CalculateSkipSleepTimeGem(SleeperList.Count);
        PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialDiamond, AFFECT_MATERIAL_TYPE.EsmtSkipMonsterRest, -gem);
        WakeUpSleepers();
        DataConvert.StartAddObjectUpdate(this);
        DataConvert.ConverUpdateObjectToSendServer(Object_act_type.Update);
    }

    public void RemoveSleeperForMerge(List<MapObject> sleepers)
    {
        foreach (MapObject monster in sleepers)
        {
            // Only the given monsters leave, and the building keeps its wake time for anyone still
            // asleep.
            SleeperList.Remove(monster);
            monster.TargetObject = null;
            monster.SwitchStatus(StatusName.Idle);
        }
    }
    #endregion

    #region 战斗
    public void SetLeagueTechIncrease(Alliance_black_tech tech)
    {
        // Bonuses reset each call; a null tech returns with both at 0 and HP left as it was.
        attackIncrease = 0;
        hpIncrease = 0;
        if (tech == null)
        {
            return;
        }
        foreach (Black_tech_data data in tech.List)
        {
            AllianceScienceData science = LeagueModel.GetTechnologyData(data.Type, (int)data.Level);
            if (science == null)
            {
                continue;
            }
            // A later entry of the same type overwrites an earlier one; the values are not added.
            if (data.Type == Black_tech_type.Attack)
            {
                attackIncrease = (int)science.attackIncrease;
            }
            else if (data.Type == Black_tech_type.Hp)
            {
                hpIncrease = (int)science.hpIncrease;
            }
        }
        // HP refills to the new maximum, so a fighter starts a fight at full strength.
        CurrentHP = MaxHP;
    }

    public void MountingMonsterTip(int tipIndex = 1)
    {
        if (MapMgr.MonsterTipPool == null)
        {
            return;
        }
        MonsterTip tip = MapMgr.MonsterTipPool.GetInstance();
        // Passing false keeps the tip's local placement relative to the mount point.
        tip.transform.SetParent(tipMountPosition, false);
        tip.Init(tipIndex, this);
    }

    HPSlider hpSlider;

    /// <summary>
    /// 战斗血条: a bar of the pool in the camp's colour over the fighter, recycled when the fight ends or it dies.
    /// </summary>
    public void PlunderBindHpSlider(Color color)
    {
        // An HP of 0 or less counts as full before the bar is drawn.
        CurrentHP = CurrentHP > 0 ? CurrentHP : MaxHP;
        if (hpSlider == null)
        {
            hpSlider = MapMgr.hpSliderPool.GetInstance();
            hpSlider.transform.SetParent(tipMountPosition, false);
        }
        hpSlider.slider.foreground.color = color;
        hpSlider.InitializeHpSlider(CurrentHP, MaxHP);
    }

    public void RecycleHpSlider()
    {
        if (hpSlider != null)
        {
            MapMgr.hpSliderPool.RecycleInstance(hpSlider);
            hpSlider = null;
        }
    }

    public void MoveToAttackStatusEnter()
    {
        if (TargetObject != null)
        {
            TargetObject.CurrentItemStatus = ItemStatus.AttackTarget;
        }
    }

    public void MoveToAttackStatusQuit()
    {
    }

    public void MoveToAttackStatusUpdate()
    {
        if (TargetObject == null || TargetObject.CurrentHP <= 0)
        {
            SwitchStatus(StatusName.Idle);
        }
        else if (CalculateDistance() <= AttackDistance || MoveTowards(TargetObject.transform.position))
        {
            SwitchStatus(StatusName.AttackFront);
        }
    }

    public void AttackFrontStatusEnter()
    {
    }

    public void AttackFrontStatusQuit()
    {
    }

    public void AttackFrontStatusUpdate()
    {
        if (statusTimer >= monsterData.frontTime)
        {
            SwitchStatus(StatusName.AttackAnimation);
        }
    }

    public void AttackAnimationStatusEnter()
    {
        if (TargetObject != null && TargetObject.CurrentHP > 0)
        {
            TargetObject.CurrentItemStatus = ItemStatus.BeAttacking;
            // The whole volley lands when the animation starts: 40 damage with bulletCount 3 deals
            // 120. A bulletCount of zero or less counts as 1.
            TargetObject.TakeDamage(BulletDamage * Math.Max(1, monsterData.bulletCount), this);
        }
    }

    public void AttackAnimationStatusQuit()
    {
    }

    public void AttackAnimationStatusUpdate()
    {
        // Moves on after one frame; the wait between shots is timed in ShootWait.
        SwitchStatus(StatusName.ShootWait);
    }

    public void ShootWaitStatusEnter()
    {
    }

    public void ShootWaitStatusQuit()
    {
    }

    public void ShootWaitStatusUpdate()
    {
        if (statusTimer >= monsterData.bulletInterval)
        {
            SwitchStatus(StatusName.AttackRear);
        }
    }

    public void AttackRearStatusEnter()
    {
    }

    public void AttackRearStatusQuit()
    {
    }

    public void AttackRearStatusUpdate()
    {
        if (statusTimer >= monsterData.rearTime)
        {
            // After the rear time the monster goes after the same target again while it lives,
            // otherwise it goes idle.
            SwitchStatus(TargetObject != null && TargetObject.CurrentHP > 0 ? StatusName.MoveToAttack : StatusName.Idle);
        }
    }

    public void Destruct(BulletBase bullet)
    {
        // Bullet hits have no attacker, so no monster is told of the kill.
        TakeDamage(bullet.Data.Damage, null);
    }

    void TakeDamage(int damage, MapObject attacker)
    {
        // Damage to an already dead object is ignored, so death handling runs only once.
        if (CurrentHP <= 0)
        {
            return;
        }
        CurrentHP = Math.Max(0, CurrentHP - damage);
        if (hpSlider != null)
        {
            hpSlider.SetValueWithAniamtion(CurrentHP, MaxHP);
        }
        if (CurrentHP > 0)
        {
            return;
        }
        // On death, in this order: the bar is returned, listeners are told before the animation,
        // the dying status starts, and the attacker drops its target and gets its own event.
        RecycleHpSlider();
        if (Event_SelfDeadBeforAnimation != null)
        {
            Event_SelfDeadBeforAnimation(this);
        }
        SwitchStatus(StatusName.DeadAnimationStatus);
        if (attacker != null)
        {
            attacker.TargetObject = null;
            if (attacker.Event_AttackTargetDead != null)
            {
                attacker.Event_AttackTargetDead(attacker);
            }
        }
    }

    float DyingTime()
    {
        // A handler can set the dying time per object; DeadAnimationStatus moves to DeadStatus
        // once it has passed.
        return Event_GetDyingAnimationDuration != null ? Event_GetDyingAnimationDuration(this) : DEAD_ANIMATION_TIME;
    }

    public void DeadAnimationStatusEnter()
    {
        CurrentItemStatus = ItemStatus.None;
    }

    public void PauseDyingAnimation()
    {
        if (DyingAnimation != null)
        {
            DyingAnimation.Pause();
        }
    }

    public void ResumeDyingAnimation()
    {
        if (DyingAnimation != null)
        {
            DyingAnimation.Play();
        }
    }

    public void DeadStatusEnter()
    {
        if (Event_DeathAnimationFinish != null)
        {
            Event_DeathAnimationFinish(this);
        }
    }

    public void MoveToPolluteStatusEnter()
    {
    }

    public void MoveToPolluteStatusQuit()
    {
    }

    public void MoveToPolluteStatusUpdate()
    {
        if (TargetObject == null || MoveTowards(MapMgr.GetSpatialPostion(TargetObject)))
        {
            // Without a target the monster goes idle; on arrival it pollutes for COLLECT_TIME
            // seconds and then goes idle.
            SwitchStatus(TargetObject == null ? StatusName.Idle : StatusName.Polluting);
        }
    }

    public void PolluteStatusEnter()
    {
    }

    public void PolluteStatusQuit()
    {
    }

    public void PolluteStatusUpdate()
    {
        if (statusTimer >= COLLECT_TIME)
        {
            SwitchStatus(StatusName.Idle);
        }
    }
    #endregion

    #region 净化
    /// <summary>
    /// 净化旗: each dead cell next to its area gets one purification now.
    /// </summary>
    public void ImmediatelyTriggerPurifier()
    {
        purifyTimer = 0;
        if (StaticMapGridList.Count == 0)
        {
            return;
        }
        // Example: a 2 by 2 flag at (5, 5) covers cells 4 to 7 on both axes, a ring one cell wide
        // plus its own cells, and each cell is passed to PurifyGrid with amount 1.
        Point start = new Point(StaticPos.x - 1, StaticPos.y - 1);
        Point area = new Point(Area.x + 2, Area.y + 2);
        foreach (MapGrid grid in MapMgr.Instance.GetMapGridDatas(start, area))
        {
            MapMgr.Instance.PurifyGrid(grid, 1);
        }
    }
    #endregion

    /// <summary>
    /// 合成来源: the row an object came from (sent as its shop id).
    /// </summary>
    public class MergeOriginData
    {
        /// <summary>
        /// The row an object was merged from, kept together with the object.
        /// </summary>
        public MapObjectData originData;
    }
}

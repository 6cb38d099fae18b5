/*
 * Runs one plunder round. Init builds hidden monsters for both sides from lineup data into the
 * static lists. The model's enter event then shows each player monster where it is dropped.
 * PlayFinghtAnimation runs a camera intro that freezes both camps, then hands the entered players
 * and the enemies to PlunderFightingMgr through StartStartFighting. The death handlers count down
 * each side; when a side reaches zero, the last death plays as a slowed close-up.
 * ClearMonsterInstance returns the monsters to the map pool after the round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 掠夺活动单局掠夺的总管脚本，
/// </summary>
public class PlunderMgr : MonoBehaviour
{
    /// <summary>
    /// 实例
    /// </summary>
    public static PlunderMgr Instance;
    /// <summary>
    /// 记录参与掠夺玩家阵营的怪物
    /// </summary>
    public static List<MapObject> playerCampList = new List<MapObject>();
    /// <summary>
    /// 记录掠夺某个玩家上阵怪物的集合
    /// </summary>
    public static List<MapObject> enemyCampList = new List<MapObject>();
    /// <summary>
    /// 记录已进入掠夺的我方阵营怪物集合
    /// </summary>
    public static List<MapObject> enterPlayerCampList = new List<MapObject>();
    /// <summary>
    /// Raised first thing in PlayFinghtAnimation, before the mask and the camera intro; it is
    /// skipped when nothing is subscribed.
    /// </summary>
    public static Action Event_StartPlayReadyBattleAnimation;

    /// <summary>
    /// Init sets this to a random sleeping building's position, and enemies are scattered around
    /// that point. If no sleeping building exists, the field keeps its previous or inspector value
    /// and still serves as the intro's camera target.
    /// </summary>
    public Vector3 buildAppearPostion;
    /// <summary>
    /// Dark overlay that EnterFightingAnimation fades in and StopEnterFightingAnimation hides.
    /// </summary>
    public SpriteRenderer plunderfinghtingMask;

    /// <summary>
    /// Handle to the intro coroutine, kept so StopFinghtAnimation can cancel it part way through.
    /// </summary>
    private Coroutine readyFinghtCoroutine;

    public static object DoTween { get; private set; }

    private void Awake()
    {
        // Other scripts reach this object through Instance, so they only work once Awake has run;
        // a later instance would replace it.
        Instance = this;
    }

    private void Start()
    {
        // Subscribed in Start and removed in OnDestroy, so monsters entered before Start are not
        // placed or tracked.
        PlunderInProgressModel.Event_OneMonsterEnter += Event_OneMonsterEnter;
    }

    private void OnDestroy()
    {
        PlunderInProgressModel.Event_OneMonsterEnter -= Event_OneMonsterEnter;
    }

    /// <summary>
    /// 启动战斗
    /// </summary>
    public static void StartStartFighting()
    {
        //我方阵营开启idle状态
        for (int i = 0; i < enterPlayerCampList.Count; i++)
        {
            // Both camps are left frozen by the intro, and switching them to Idle here releases
            // them before the fight manager takes over.
            enterPlayerCampList[i].SwitchStatus(StatusName.Idle);
        }
        //敌方阵营开启idle状态
        for (int i = 0; i < enemyCampList.Count; i++)
        {
            enemyCampList[i].SwitchStatus(StatusName.Idle);
        }
        //提示统一启动战斗
        PlunderFightingMgr.Instance.StartFighting(enterPlayerCampList, enemyCampList);
    }
    
    /// <summary>
    /// 播放战斗动画
    /// </summary>
    public void PlayFinghtAnimation()
    {
        if (Event_StartPlayReadyBattleAnimation != null)
            Event_StartPlayReadyBattleAnimation();
        // The full-scene mask stays up through the whole intro. It is closed by the tween callback
        // at the intro's end, or by StopFinghtAnimation.
        MapSceneMgr.ShowFullSceneMask();
        readyFinghtCoroutine = StartCoroutine(PlayMonsterReadyFinghtAnimation());
    }

    public void StopFinghtAnimation()
    {
        MapSceneMgr.CloseFullSceneMask();
        if (readyFinghtCoroutine != null)
        {
            StopCoroutine(readyFinghtCoroutine);
            readyFinghtCoroutine = null;
        }
    }

    /// <summary>
    /// True while the intro runs. Only the tween callback clears it; StopFinghtAnimation does not.
    /// </summary>
    public bool plunderTimingPause;

    IEnumerator PlayMonsterReadyFinghtAnimation()
    {
        // Length in seconds of the closing timer tween.
        float needTime = 1;
        plunderTimingPause = true;
        // Three cases follow: no enemies, no player monster entered, or both camps present.
        if (enemyCampList.Count == 0)
        {
            CameraGestureMgr.Instance.MoveCamera(buildAppearPostion,0.2f, null, Ease.Linear);
            CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_Plunder_Enter_Battle_Size,0.2f, null);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300028));
            yield return new WaitForSeconds(1.5f);
            // A player may never have entered, so both uses of enterPlayerCampList[0] need a
            // guard.
            if (enterPlayerCampList.Count > 0)
            {
                CameraGestureMgr.Instance.MoveCamera(enterPlayerCampList[0].transform.position,0.2f, null, Ease.Linear);
                CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_InitSize, 0.2f, null);
            }
            if (enterPlayerCampList.Count > 0)
            {
                for (int i = 0; i < enterPlayerCampList.Count; i++)
                {
                    enterPlayerCampList[i].SwitchStatus(StatusName.FreezeStatus);
                    enterPlayerCampList[i].MountingMonsterTip();
                }
            }
        }
        else if (enterPlayerCampList.Count == 0)
        {
            CameraGestureMgr.Instance.MoveCamera(buildAppearPostion, 0.2f, null, Ease.Linear);
            CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_Plunder_Enter_Battle_Size, 0.2f, null);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300031));
            for (int j = 0; j < enemyCampList.Count; j++)
            {
                enemyCampList[j].gameObject.SetActive(true);
                enemyCampList[j].transform.localScale = Vector3.zero;
                // Enemies pop in one by one. With three enemies the delays are 0, 0.2 and 0.4 s;
                // each scale takes 0.5 s, so the last one is full size at 0.9 s.
                enemyCampList[j].transform.DOScale(1, 0.5f).SetDelay(j * 0.2f);
                enemyCampList[j].SwitchStatus(StatusName.FreezeStatus);
                enemyCampList[j].MountingMonsterTip();
            }
        }
        else
        {
            // Both lists were non-empty when this branch was chosen, which is why index 0 is read
            // without a check.
            for (int i = 0; i < enterPlayerCampList.Count; i++)
            {
                enterPlayerCampList[i].SwitchStatus(StatusName.FreezeStatus);
                enterPlayerCampList[i].MountingMonsterTip(0);
            }

            CameraGestureMgr.Instance.MoveCamera(enterPlayerCampList[0].transform.position,0.2f, null, Ease.Linear);
            yield return new WaitForSeconds(1.5f);

            CameraGestureMgr.Instance.MoveCamera(buildAppearPostion, 0.2f, null, Ease.Linear);
            CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_Plunder_Enter_Battle_Size, 0.2f, null);
            for (int j = 0; j < enemyCampList.Count; j++)
            {
                enemyCampList[j].gameObject.SetActive(true);
                enemyCampList[j].transform.localScale = Vector3.zero;
                enemyCampList[j].transform.DOScale(1, 0.5f).SetDelay(j * 0.2f);
                enemyCampList[j].SwitchStatus(StatusName.FreezeStatus);
                enemyCampList[j].MountingMonsterTip(0);
            }
            yield return new WaitForSeconds(1.5f);
            if (enemyCampList.Count > 0)
            {
                CameraGestureMgr.Instance.MoveCamera(enterPlayerCampList[0].transform.position, 0.2f, null, Ease.Linear);
                CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_InitSize, 0.2f, null);
            }
        }

        float fl = 0.0f;
        // Tweens a throwaway float from 0 to 52 over needTime and serves only as a one-second
        // timer. Its callback closes the mask, unpauses plunder timing and starts the fight.
        DOTween.To(() => fl, x => fl = x, 52f, needTime).OnComplete(() =>
        {
            MapSceneMgr.CloseFullSceneMask();
            plunderTimingPause = false;
            StartStartFighting();
        });
    }
    

    public void EnterFightingAnimation()
    {
        plunderfinghtingMask.enabled = true;
        // The overlay starts fully transparent and reaches half-opaque black after one second.
        plunderfinghtingMask.color = new Color(0,0,0,0);
        plunderfinghtingMask.DOColor(new Color(0,0,0,0.5f), 1);
    }

    public void StopEnterFightingAnimation()
    {
        plunderfinghtingMask.enabled = false;
    }

    public float camerSize = 5;
    /// <summary>
    /// Living enemies; Init counts every non-null enemy entry.
    /// </summary>
    public int theEnemyRemainingAmount;
    /// <summary>
    /// Counts every non-null player lineup entry, not only those that entered. It is set to -1
    /// after game over, so the game-over event cannot fire twice.
    /// </summary>
    public int theRemainingAmount;
    /// <summary>
    /// 初始化实例
    /// </summary>
    public void Init(PlunderLineUpData[] playerList,PlunderLineUpData[] enemyList)
    {
        theRemainingAmount = 0;
        theEnemyRemainingAmount = 0;
        // Clearing the static lists only drops references; monsters are recycled only in
        // ClearMonsterInstance.
        enemyCampList.Clear();
        playerCampList.Clear();
        enterPlayerCampList.Clear();
        for (int i = 0; i < playerList.Length; i++)
        {
            // Null slots in the lineup arrays are skipped, so they count toward nothing.
            if (playerList[i] != null)
            {
                //构建
                MapObject monster = MapMgr.GetEntityMapObject(playerList[i].objectdata.id, -1);
                playerList[i].monsterObject = monster;
                // Each player monster stays hidden until Event_OneMonsterEnter activates it.
                monster.gameObject.SetActive(false);
                playerList[i].monsterObject = monster;
                playerCampList.Add(monster);
                theRemainingAmount++;
            }
        }
        MapObject sleepBuild = null; 
        if(MapMgr.sleepBuildingList.Count > 0)
        {
            // Unity's integer Random.Range excludes its upper bound, so any index of the list can
            // be picked.
            sleepBuild = MapMgr.sleepBuildingList[Random.Range(0, MapMgr.sleepBuildingList.Count)];
            buildAppearPostion = sleepBuild.transform.position;
        }

        for (int i = 0; i < enemyList.Length; i++)
        {
            if (enemyList[i] != null)
            {
                //构建
                MapObject monster = MapMgr.GetEntityMapObject(enemyList[i].objectdata.id,-1);
                theEnemyRemainingAmount ++;
                if (sleepBuild != null)
                {
                    // Scatters the enemy up to 2 units on x and y around the building.
                    monster.transform.position = sleepBuild.transform.position +
                                              new Vector3(Random.Range(-2.0f, 2.0f), Random.Range(-2.0f, 2.0f));
                }
                else
                {
                    // Without a building, the integer overload is used, so x is a whole number
                    // from -28 to -6 and y from 12 to 21.
                    monster.transform.position = new Vector3(Random.Range(-28,-5), Random.Range(12, 22), 0);
                }
                monster.gameObject.SetActive(false);
                // Removing before adding keeps one subscription even if a pooled object still
                // carries the handler.
                monster.Event_SelfDeadBeforAnimation -= Event_EnemyDead;
                monster.Event_SelfDeadBeforAnimation += Event_EnemyDead;
                monster.Event_GetDyingAnimationDuration -= Event_GetEnemyDyingAnimationDuration;
                monster.Event_GetDyingAnimationDuration += Event_GetEnemyDyingAnimationDuration;
                monster.SetLeagueTechIncrease(PlunderInProgressModel.blackTech);
                enemyCampList.Add(monster);
            }
        }
    }

    /// <summary>
    /// 随机找到一个在王国地图的怪物
    /// </summary>
    public MapObject FindOneMonster()
    {
        // Returns null when no player monster has entered, or when the plunder state is outside
        // the three listed periods.
        if (enterPlayerCampList.Count <= 0)
        {
            return null;
        }

        if(PlunderInProgressModel.PlunderProgressState == PlunderInProgressUIState.SafetyPeriod || 
           PlunderInProgressModel.PlunderProgressState == PlunderInProgressUIState.ProbabilityTriggerPeriod ||
           PlunderInProgressModel.PlunderProgressState == PlunderInProgressUIState.BattleOverPeriod)
        {
            for (int i = 0; i < enterPlayerCampList.Count; i++)
            {
                // Prefers the first wandering monster. Otherwise a random one is forced to Idle
                // and returned.
                if (enterPlayerCampList[i].CurrentStatus.Name == StatusName.WanderStatus)
                {
                    return enterPlayerCampList[i];
                }
            }
            int randomIndex = UnityEngine.Random.Range(0, enterPlayerCampList.Count);
            var randomOne = enterPlayerCampList[randomIndex];
            randomOne.SwitchStatus(StatusName.Idle);
            return randomOne;
        }
        return null;
    }

    /// <summary>
    /// 监听我方怪物入场事件
    /// </summary>
    private void Event_OneMonsterEnter(Vector2 vector2,PlunderLineUpData plunderLineUpData)
    {
        // Converts the touch point to world space; z is then set to 0 when the monster is placed.
        Vector3 screenPos_Position = CameraGestureMgr.Instance.gameCamera.ScreenToWorldPoint(vector2);
        plunderLineUpData.monsterObject.Event_SelfDeadBeforAnimation -= Event_SelfDead;
        plunderLineUpData.monsterObject.Event_SelfDeadBeforAnimation += Event_SelfDead;
        plunderLineUpData.monsterObject.Event_GetDyingAnimationDuration -= Event_GetSelfDyingAnimationDuration;
        plunderLineUpData.monsterObject.Event_GetDyingAnimationDuration += Event_GetSelfDyingAnimationDuration;
        plunderLineUpData.monsterObject.gameObject.SetActive(true);
        // Only entered monsters take part in the intro and the fight, and only they count down on
        // death.
        enterPlayerCampList.Add(plunderLineUpData.monsterObject);
        plunderLineUpData.monsterObject.transform.position= new Vector3(screenPos_Position.x, screenPos_Position.y, 0);
    }

    /// <summary>
    /// 我方怪物死亡
    /// </summary>
    private void Event_SelfDead(MapObject monster)
    {
        monster.Event_SelfDeadBeforAnimation -= Event_SelfDead;
        // The Contains check means each monster lowers the count at most once, and monsters that
        // never entered are ignored.
        if (enterPlayerCampList.Contains(monster))
        {
            enterPlayerCampList.Remove(monster);
            theRemainingAmount--;
            if (theRemainingAmount == 0)
            {
                HandleFinalMonsterDead(monster);
            }
        }
    }

    private float Event_GetSelfDyingAnimationDuration(MapObject monster)
    {
        monster.Event_GetDyingAnimationDuration -= Event_GetSelfDyingAnimationDuration;
        // The last survivor's dying animation is shortened to 0.5 s; any other takes 1 s. With two
        // monsters left, the first to die gets 1 s.
        if (theRemainingAmount == 1)
        {
            return 0.5f;
        }
        return 1;
    }

    /// <summary>
    /// 敌方怪物死亡
    /// </summary>
    private void Event_EnemyDead(MapObject monster)
    {
        monster.Event_SelfDeadBeforAnimation -= Event_EnemyDead;
        if (enemyCampList.Contains(monster))
        {
            enemyCampList.Remove(monster);
            theEnemyRemainingAmount--;
            if (theEnemyRemainingAmount == 0)
            {
                HandleFinalMonsterDead(monster);
            }
        }
    }
    
    private float Event_GetEnemyDyingAnimationDuration(MapObject monster)
    {
        monster.Event_GetDyingAnimationDuration -= Event_GetEnemyDyingAnimationDuration;
        if (theEnemyRemainingAmount == 1)
        {
            return 0.5f;
        }
        return 1;
    }

    /// <summary>
    /// 处理最后一个死亡的怪物表演
    /// </summary>
    private void HandleFinalMonsterDead(MapObject monster)
    {
        MapSceneMgr.ShowFullSceneMask();
        // The dying animation is held while the camera moves and zooms onto the monster. It
        // resumes inside the zoom callback.
        monster.PauseDyingAnimation();
        CameraGestureMgr.Instance.MoveCamera(monster.entityTransform.position, 0.2f, () => {
            CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_Dragon_Dead_Size, 0.2f, () =>
            {
                // Slows the whole game to 0.3 speed for the final death;
                // FinalMonster_DeathAnimationFinish puts it back to 1.
                Time.timeScale = 0.3f;
                monster.ResumeDyingAnimation();
                monster.Event_DeathAnimationFinish -= FinalMonster_DeathAnimationFinish;
                monster.Event_DeathAnimationFinish += FinalMonster_DeathAnimationFinish;
            });
        }, Ease.Linear);
    }
    
    private void FinalMonster_DeathAnimationFinish(MapObject monster)
    {
        monster.Event_DeathAnimationFinish -= FinalMonster_DeathAnimationFinish;
        Time.timeScale = 1;
        MapSceneMgr.CloseFullSceneMask();
        CameraGestureMgr.Instance.ScaleCamera(ComUtil.Camera_Plunder_Enter_Battle_Size,0.2f, null);
        // Only wiping out the player side ends the game. When the enemy side dies last, only the
        // camera and time scale are restored.
        if (theRemainingAmount == 0)
        {
            if(PlunderInProgressModel.Event_PlunderGameOver != null)
                PlunderInProgressModel.Event_PlunderGameOver();
            theRemainingAmount = -1;
        }
    }
    
    /// <summary>
    /// 清除怪物数据
    /// 整局全部结束后的数据
    /// </summary>
    public void ClearMonsterInstance()
    {
        // Player monsters drop their handlers and associations before they are recycled. Enemies
        // are recycled after dropping their handlers.
        for (int i = 0; i < playerCampList.Count; i++)
        {
            playerCampList[i].Event_SelfDeadBeforAnimation -= Event_SelfDead;
            playerCampList[i].Event_GetDyingAnimationDuration -= Event_GetSelfDyingAnimationDuration;
            playerCampList[i].SwitchStatus(StatusName.Idle);
            playerCampList[i].ReturnPoolClearAssociation();
            MapMgr.RecycleEntityMapObject(playerCampList[i]);
        }
        playerCampList.Clear();
        for (int i = 0; i < enemyCampList.Count; i++)
        {
            enemyCampList[i].SwitchStatus(StatusName.Idle);
            enemyCampList[i].Event_SelfDeadBeforAnimation -= Event_EnemyDead;
            enemyCampList[i].Event_GetDyingAnimationDuration -= Event_GetEnemyDyingAnimationDuration;
            MapMgr.RecycleEntityMapObject(enemyCampList[i]);
        }
        enemyCampList.Clear();
        // This list holds monsterObject references taken from the player lineup, so it is cleared
        // without a second recycle.
        enterPlayerCampList.Clear();
    }


}

/*
 * Keeps a row of chapter chest sprites, their VIP icons and particle effects in step with the slot
 * and chest states held in ChestModel. Awake records each chest's starting local position,
 * subscribes to ChestModel.Event_StateChange and runs a first refresh, and OnEnable refreshes
 * again. Each refresh puts chests back at their recorded positions, stops their float tweens and
 * picks what to show for each slot, and unlocking chests bob up and down. In plunder mode no
 * refresh runs, and OnEnable hides the chests and unlocking effects instead. Every list is indexed
 * by the slot keys of ChapterChestSlotStateDic, so each list needs an entry for every key.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChapterChestEntity : MonoBehaviour {

    
    /// <summary>
    /// 箱子解锁的特效
    /// </summary>
    public GameObject unLockParGameObject;
    
    /// <summary>
    /// 箱子列表
    /// </summary>
    public List<SpriteRenderer> chestList = new List<SpriteRenderer>();


    /// <summary>
    /// VIP锁列表
    /// </summary>
    public List<SpriteRenderer> vipList = new List<SpriteRenderer>();
    
    /// <summary>
    /// 解锁箱子的特效列表（持续有的特效）
    /// </summary>
    public List<GameObject> unLockingParList = new List<GameObject>();

    /// <summary>
    /// Starting local positions in chestList order, used by each refresh to undo any offset left by
    /// the floating tween.
    /// </summary>
    public List<Vector3> initPos = new List<Vector3>();

    public void Awake()
    {
        // Subscribes for the lifetime of the object; OnDestroy removes this handler.
        ChestModel.Event_StateChange += EventStateChange;

        // This must run before the first EventStateChange, which reads initPos by slot key.
        for (var i = 0; i < chestList.Count; i++)
        {
            var pos = chestList[i].transform.localPosition;
            initPos.Add(pos);
        }
        
        EventStateChange();
    }

    void OnDestroy()
    {
        ChestModel.Event_StateChange -= EventStateChange;
    }

    void OnEnable()
    {
        unLockParGameObject.gameObject.SetActive(false);

        // In plunder mode every slot's chest and unlocking effect is hidden and the refresh is
        // skipped, and EventStateChange also returns early in this mode.
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            foreach (var item in ChestModel.ChapterChestSlotStateDic)
            {
                chestList[item.Key].gameObject.SetActive(false);
                unLockingParList[item.Key].gameObject.SetActive(false);
            }
            
            return;
        }
        
        EventStateChange();
    }

    /// <summary>
    /// 事件状态更变
    /// </summary>
    void EventStateChange()
    {
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            return;
        }
        
        //解锁特效默认隐藏
        unLockParGameObject.SetActive(false);
        

        foreach (var item in ChestModel.ChapterChestSlotStateDic)
        {
            // This removes any offset left by an earlier float, so a chest stopped at y + 0.2
            // returns to its recorded y.
            chestList[item.Key].transform.localPosition = initPos[item.Key];
            
            if (item.Value == ChapterChestSlotState.Lock)
            {
                //设置宝箱为隐藏
                chestList[item.Key].gameObject.SetActive(false);
                
                // A locked slot gets a different atlas sprite on its VIP icon than an open slot.
                vipList[item.Key].sprite = UGUISpriteAtlasMgr.LoadSprite("70020_3");
            }
            else
            {
                //关闭解锁的特效
                unLockingParList[item.Key].gameObject.SetActive(false);
                
                vipList[item.Key].sprite = UGUISpriteAtlasMgr.LoadSprite("70020_2");
                
                //设置宝箱显示
                chestList[item.Key].gameObject.SetActive(true);
                
                //杀死宝箱浮动动画
                chestList[item.Key].transform.DOKill();
                switch (ChestModel.ChapterChestDic[item.Key].state)
                {
                    case ChestState.Empty:
                        // The chest was shown just above and is hidden again here, so an empty
                        // open slot shows no chest.
                        chestList[item.Key].gameObject.SetActive(false);
                        break;
                    case ChestState.Lock:
                        chestList[item.Key].transform.localPosition = initPos[item.Key];
                        break;
                    case ChestState.Unlock:
                        //显示解锁后的特效
                        unLockParGameObject.SetActive(true);
                        var localPos = chestList[item.Key].transform.localPosition;
                        chestList[item.Key].transform.DOKill();
                        
                        // Only the single shared unlock effect stays visible, and it is shown if
                        // any slot holds an unlocked chest.
                        chestList[item.Key].gameObject.SetActive(false);
                        
                        break;
                    case ChestState.Unlocking:
                        unLockingParList[item.Key].gameObject.SetActive(true);
                        var curPos = chestList[item.Key].transform.localPosition;
                        // The chest floats 0.3 units up over 1 s and back, looping forever (Yoyo,
                        // -1), and the random delay of 0 to 0.9 s keeps several unlocking chests
                        // out of step.
                        chestList[item.Key].transform.DOLocalMoveY(curPos.y + 0.3f, 1f)
                            .SetDelay(UnityEngine.Random.Range(0.0f, 0.9f))
                            .SetLoops(-1, LoopType.Yoyo);
                        break;
                    default:
                        break;
                }
                
            }
        }
    }

}

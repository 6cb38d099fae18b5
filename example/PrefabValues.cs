using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Values the game's scripts count on that the prefabs of the Unity project hold and the stand-in's
/// placeholders lack, set on the loaded prefabs (Resources keeps them) before screens are made from them:
/// the chapter screens' chest bar has a slot per chapter chest field (the VIP table's largest chestField),
/// a task bar one per task position (a task's showPos, 1 to 3); the raid's line-up and its battle have five
/// creature slots, its star bar three stars, and its sword animation a clip. The boot scene sets them, as do
/// the tests that open these screens.
/// </summary>
public static class PrefabValues
{
    public static void Apply()
    {
        ChapterChestUI chests = Resources.Load<GameObject>("ChapterSelectUI").GetComponent<ChapterSelectUICtrl>().chapterChestUI;
        chests.slots = Keep(chests.slots, 4);
        chests.slotImages = Keep(chests.slotImages, 4);
        chests = Resources.Load<GameObject>("ChapterBillingPageUI").GetComponent<ChapterBillingPageUICtrl>().selectRewardInterface.chapterChestUI;
        chests.slots = Keep(chests.slots, 4);
        chests.slotImages = Keep(chests.slotImages, 4);
        foreach (TaskComponent tasks in new[] { Resources.Load<GameObject>("ChapterSceneUI").GetComponent<ChapterSceneUICtrl>().taskComponent,
            Resources.Load<GameObject>("MainUI").GetComponent<MainUICtrl>().taskComponent })
            tasks.activeTask = Keep(tasks.activeTask, 3);
        PlunderUICtrl plunder = Resources.Load<GameObject>("PlunderUI").GetComponent<PlunderUICtrl>();
        plunder.plunderlineUpUI.fiveLineUpButton = new List<Button>(Keep(plunder.plunderlineUpUI.fiveLineUpButton.ToArray(), 5));
        SwordClip swords = plunder.gameObject.AddComponent<SwordClip>();
        swords.animator = plunder.plunderSwordAnimator;
        swords.events = plunder.mecAnimEventTrigger;
        PlunderInProgressUICtrl raid = Resources.Load<GameObject>("PlunderInProgressUI").GetComponent<PlunderInProgressUICtrl>();
        raid.allPlunderList = new List<PlunderInProgressItem>(Keep(raid.allPlunderList.ToArray(), 5));
        raid.progressStarBar = new List<Image>(Keep(raid.progressStarBar.ToArray(), 3));
    }

    // The first count of a placeholder's items; the others go with their objects.
    static T[] Keep<T>(T[] items, int count) where T : UnityEngine.Object
    {
        for (int i = count; i < items.Length; i++)
            UnityEngine.Object.DestroyImmediate((items[i] as GameObject ?? ((Component)(object)items[i]).gameObject).transform.parent.gameObject);
        Array.Resize(ref items, count);
        return items;
    }
}

/// <summary>
/// The raid screen's sword animation, a clip of the Unity project: while the animator's StartPlay is set it
/// plays in rounds of a second, and at the end of each its animation event tells the screen (AnimEnd).
/// </summary>
public class SwordClip : MonoBehaviour
{
    public Animator animator;
    public MecAnimEventTrigger events;
    float time;

    void Update()
    {
        time = animator.GetBool("StartPlay") ? time + Time.deltaTime : 0f;
        if (time >= 1f)
        {
            time -= 1f;
            events.CustomEventTrigger("AnimEnd");
        }
    }
}

using UnityEngine;
using Universal.Tutorial;

/// <summary>
/// What the prefabs of the Unity project hold beyond the stand-in's placeholders and their list lengths
/// (Resources/PrefabListLengths.json), set on the loaded prefabs (Resources keeps them) before screens are made
/// from them: the raid screen's sword animation clip, the guide overlay's dialogue box items (its title, message
/// and icon, marked as the guide files' dialogue steps name them) and the task strips' tip panels (the task's text
/// and progress). The boot scene sets it, as do the tests that raid.
/// </summary>
public static class PrefabValues
{
    public static void Apply()
    {
        PlunderUICtrl plunder = Resources.Load<GameObject>("PlunderUI").GetComponent<PlunderUICtrl>();
        SwordClip swords = plunder.gameObject.AddComponent<SwordClip>();
        swords.animator = plunder.plunderSwordAnimator;
        swords.events = plunder.mecAnimEventTrigger;
        // The message item is the one whose step plays its text (TutorialResponse) and then enables the Next buttons.
        Transform dialogue = Resources.Load<TutorialUIDataEditor>("TutorialUIDataEditor")
            .formationList[TutorialUIDataEditor.DIALOGUE].list[0].transform;
        foreach (TutorialMark mark in new[] { TutorialMark.Dialogue_Title_Text, TutorialMark.Dialogue_Msg_Text, TutorialMark.Dialogue_Icon_Image })
            dialogue.Find(mark.ToString()).gameObject.AddComponent<TutorialUIItemData>().mark = mark;
        // The task strip's tip panel holds the task's text and progress: they show and hide with it.
        foreach (TaskComponent tasks in new[] { Resources.Load<GameObject>("MainUI").GetComponent<MainUICtrl>().taskComponent,
            Resources.Load<GameObject>("ChapterSceneUI").GetComponent<ChapterSceneUICtrl>().taskComponent })
        {
            tasks.taskDes.transform.SetParent(tasks.taskTip.transform, false);
            tasks.taskProgress.transform.SetParent(tasks.taskTip.transform, false);
        }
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

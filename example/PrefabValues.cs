using System.Collections.Generic;
using UnityEngine;
using Universal.Tutorial;

/// <summary>
/// What the prefabs of the Unity project hold beyond the stand-in's placeholders and their list lengths
/// (Resources/PrefabListLengths.json), set on the loaded prefabs (Resources keeps them) before screens are made
/// from them: the raid screen's sword animation clip, the guide overlay's dialogue box items (its title, message
/// and icon, marked as the guide files' dialogue steps name them), the task strips' tip panels (the task's text and
/// progress), the settings screen's notification switches, the main screen's daily treasure chest, the chapter
/// result's reward cards (two free, then four bought with gems), and the debug menu's and the device console's
/// layout. The boot scene (BootScene) sets it.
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
        // The settings screen's notification panel holds a switch for each notification the game schedules.
        Transform notifications = Resources.Load<GameObject>("SettingUI").GetComponent<SettingUICtrl>().notificationInterface.transform;
        foreach (SettingLeftItemType type in new[] { SettingLeftItemType.LevelBox, SettingLeftItemType.DailyBox,
            SettingLeftItemType.ProtectionTime, SettingLeftItemType.Activities })
            notifications.Find(type.ToString()).gameObject.AddComponent<SettingLeftItem>().itemType = type;
        // The main screen holds the daily treasure chest: its map object carries its button and icon, its cooldown bar
        // (fill and time), its fires and the light column's point, shown and hidden with it.
        DailyTreasureChestUICtrl chest = Resources.Load<GameObject>("MainUI").transform.Find("dailyTreasureChest").gameObject
            .AddComponent<DailyTreasureChestUICtrl>();
        var chestParts = new List<Component> { chest.chestButton, chest.chestButtonIcon, chest.sliderGameObject.transform, chest.lightColumnPos };
        chestParts.AddRange(System.Array.ConvertAll(chest.fireArray, fire => fire.transform));
        foreach (Component part in chestParts)
            part.transform.parent.SetParent(chest.dailyChestMapObject.transform, false);
        foreach (Component part in new Component[] { chest.sliderValue, chest.desText })
            part.transform.parent.SetParent(chest.sliderGameObject.transform, false);
        // A map object's tips come from the map's pool when it shows one; the prefab holds none.
        MapObject chestObject = chest.dailyChestMapObject;
        foreach (ClickToCollectTip tip in new[] { chestObject.chapterTip, chestObject.clickToCollectTip })
            tip.transform.parent.gameObject.SetActive(false);
        chestObject.chapterTip = chestObject.clickToCollectTip = null;
        // The chapter result's reward cards: the two free picks' cards, then the four that gems buy (10, 20, 30, 40).
        List<ChapterRwardSelectItem> cards = Resources.Load<GameObject>("ChapterBillingPageUI").GetComponent<ChapterBillingPageUICtrl>()
            .selectRewardInterface.rewardList;
        for (int i = 2; i < cards.Count; i++)
            cards[i].type = ChapterRewardSelectItemType.DiamondBuy;
        // The debug menu's buttons and dropdowns sit in its button container, which its toggle button shows and hides.
        DebugUI debug = Resources.Load<GameObject>(BootScene.DEBUG_UI).GetComponent<DebugUI>();
        foreach (Component part in new Component[] { debug.clearAccount, debug.gameServerDropdown, debug.dataServerDropdown,
            debug.unlockAllChapterButton, debug.addItemButton, debug.addItemGameObject.transform, debug.skipTutorialButton,
            debug.skipStartupButton, debug.breakNetworkDropdown })
            part.transform.parent.SetParent(debug.buttonsAnchor.transform, false);
        // The device console's parts sit in its mask, which waits above the screen until the console opens.
        DeviceConsoleUICtrl console = Resources.Load<GameObject>(BootScene.DEVICE_CONSOLE).GetComponent<DeviceConsoleUICtrl>();
        var parts = new List<Component> { console.commandSelectDropDown, console.runCommandButton, console.clearLogButton,
            console.saveButton, console.closeButton, console.logAndStackInfo, console.logAndStackButton, console.dynamicRenderer };
        parts.AddRange(console.paramInputArray);
        foreach (Component part in parts)
            part.transform.parent.SetParent(console.consoleMask, false);
        console.consoleMask.anchoredPosition = console.ConsoleMask_HidePos;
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

/*
 * Routes requests from the chapter select screen to one of three tip panels and reports their
 * showing and hiding as two events. Each Show method fills its panel through InitData, which
 * activates the panel, and then raises Event_ShowTip. Any panel's Event_Hide is relayed as
 * Event_HideTip.
 */
using UnityEngine;
using TMPro;
using System;

public class ChapterSelectTipInterface : MonoBehaviour {
    public System.Action Event_ShowTip;

    public System.Action Event_HideTip;

    public ChapterScoreAndTimeTip scoreAndTimeTipInterface;

    public ChapterItemTip chapterItemTipInterface;

    public ChapterStageRewardTip chapterStageRewardInterface;

    /// <summary>
    /// The three panel fields must be assigned before Awake, because subscribing dereferences them,
    /// and each close then reaches EventHide once.
    /// </summary>
    private void Awake () {
        scoreAndTimeTipInterface.Event_Hide += EventHide;
        chapterItemTipInterface.Event_Hide += EventHide;
        chapterStageRewardInterface.Event_Hide += EventHide;
    }

    private void EventHide () {
        if (Event_HideTip != null) {
            Event_HideTip();
        }
    }

    public void ShowScoreTip (int value) {
        scoreAndTimeTipInterface.InitData (ScoreAndTimeTipType.Score, value);
        if (Event_ShowTip != null) {
            Event_ShowTip();
        }
    }
    public void ShowTimeTip (int value) {
        scoreAndTimeTipInterface.InitData (ScoreAndTimeTipType.Time, value);
        if (Event_ShowTip != null) {
            Event_ShowTip();
        }
    }
    public void ShowItemTip (int itemId) {
        chapterItemTipInterface.InitData (itemId);
        if (Event_ShowTip != null) {
            Event_ShowTip();
        }
    }

    public void ShowStageRewardTip (int itemId) {
        chapterStageRewardInterface.InitData (itemId);
        if (Event_ShowTip != null) {
            Event_ShowTip();
        }
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs an action once after a delay, on the frame loop. Delays count in game time (Time.time),
/// or in real time (Time.realtimeSinceStartup) when ignoreTimeScale is set.
/// </summary>
public static class Timer
{
    private static readonly List<DelayAction> scaledActions = new List<DelayAction>();

    private static readonly List<DelayAction> unscaledActions = new List<DelayAction>();

    private static DelayRunner runner;

    /// <summary>
    /// The returned DelayAction is the handle that Remove takes.
    /// </summary>
    public static DelayAction AddDelayFunc(float delay, Action action, bool ignoreTimeScale = false)
    {
        if (runner == null)
        {
            GameObject go = new GameObject("Timer");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<DelayRunner>();
        }
        DelayAction delayAction = new DelayAction();
        delayAction.endTimeStamp = ToMillisecond(Now(ignoreTimeScale) + delay);
        delayAction.action = action;
        (ignoreTimeScale ? unscaledActions : scaledActions).Add(delayAction);
        return delayAction;
    }

    /// <summary>
    /// Cancels an action that has not run yet; one that already ran or was never added is ignored.
    /// </summary>
    public static void Remove(DelayAction delayAction)
    {
        if (delayAction.action == null)
        {
            return;
        }
        Predicate<DelayAction> match = item => item.action == delayAction.action && item.endTimeStamp == delayAction.endTimeStamp;
        int index = scaledActions.FindIndex(match);
        if (index >= 0)
        {
            scaledActions.RemoveAt(index);
            return;
        }
        index = unscaledActions.FindIndex(match);
        if (index >= 0)
        {
            unscaledActions.RemoveAt(index);
        }
    }

    private static float Now(bool ignoreTimeScale)
    {
        return ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
    }

    private static long ToMillisecond(float seconds)
    {
        return (long)Math.Round(seconds * 1000d);
    }

    private static void RunDueActions(List<DelayAction> actions, bool ignoreTimeScale)
    {
        long now = ToMillisecond(Now(ignoreTimeScale));
        // Due actions are taken out before any runs, so an action may add or remove others.
        List<DelayAction> due = actions.FindAll(item => item.endTimeStamp <= now);
        if (due.Count == 0)
        {
            return;
        }
        actions.RemoveAll(item => item.endTimeStamp <= now);
        foreach (DelayAction item in due)
        {
            try
            {
                item.action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    private class DelayRunner : MonoBehaviour
    {
        private void Update()
        {
            RunDueActions(scaledActions, false);
            RunDueActions(unscaledActions, true);
        }
    }
}

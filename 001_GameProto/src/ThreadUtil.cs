using System;
using System.Collections.Concurrent;
using UnityEngine;

/// <summary>
/// Hands work from other threads (network replies, downloads) to the main thread: queued actions
/// run in order on the next frame's Update.
/// </summary>
public static class ThreadUtil
{
    private static readonly ConcurrentQueue<Action> actionQueue = new ConcurrentQueue<Action>();

    private static MainThreadRunner runner;

    /// <summary>
    /// Safe to call from any thread once the runner exists: the main thread makes it with its
    /// first call (ResUpdateMgr and WebServiceUtil queue one before their work starts).
    /// </summary>
    public static void QueueActionToMainThread(Action action)
    {
        actionQueue.Enqueue(action);
        EnsureRunner();
    }

    /// <summary>
    /// Makes the hidden runner object if there is none yet (or it was destroyed).
    /// </summary>
    private static void EnsureRunner()
    {
        if (runner == null)
        {
            GameObject go = new GameObject("ThreadUtil");
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<MainThreadRunner>();
        }
    }

    private static void RunQueuedActions()
    {
        Action action;
        // Only what was queued before this frame's run starts is taken, so an action that queues
        // another one doesn't keep the frame going.
        int count = actionQueue.Count;
        for (int i = 0; i < count && actionQueue.TryDequeue(out action); i++)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    private class MainThreadRunner : MonoBehaviour
    {
        private void Update()
        {
            RunQueuedActions();
        }
    }
}

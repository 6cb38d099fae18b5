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

    // The thread that first uses this class; in the start chain that is the main thread
    // (ResUpdateMgr.Init, WebServiceUtil), before any network thread exists.
    private static readonly int mainThreadId = Environment.CurrentManagedThreadId;

    /// <summary>
    /// Safe to call from any thread.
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
        // A call from a worker thread can't make objects; the runner made earlier on the main
        // thread still empties the queue.
        if (runner == null && Environment.CurrentManagedThreadId == mainThreadId)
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

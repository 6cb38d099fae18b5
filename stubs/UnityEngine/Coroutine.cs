// Stand-in for UnityEngine.Coroutine and the yield instructions (WaitForSeconds, WaitForEndOfFrame). A
// coroutine runs until its first yield when started, then EngineLoop resumes it after Update once its wait is over;
// a yielded IEnumerator runs nested, a yielded Coroutine is waited for.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, Seconds, EndOfFrame, Other }

        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal Wait m_Wait;
        internal int m_ResumeFrame;
        internal float m_Until;
        List<Coroutine> m_Waiters;

        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            m_Owner = owner;
            m_Root = root;
            m_MethodName = methodName;
            m_Stack.Push(root);
        }

        internal void Stop()
        {
            if (m_Done) return;
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }

        // Runs until the next yield that waits (or the end).
        internal void Step()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Stop();
                    Debug.LogException(e);
                    return;
                }
                if (m_Done) return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) { Complete(); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { m_Stack.Push(nested); continue; }
                if (y is Coroutine other && other != this)
                {
                    if (other.m_Done) continue;
                    m_Wait = Wait.Other;
                    (other.m_Waiters ??= new List<Coroutine>()).Add(this);
                    return;
                }
                // Any yielded value not handled above or below, such as WaitForFixedUpdate or an
                // AsyncOperation, resumes on the next frame in this stub, whereas Unity waits for
                // the fixed step or for the operation to finish.
                m_ResumeFrame = Time.frameCount + 1;
                if (y is WaitForSeconds w) { m_Wait = Wait.Seconds; m_Until = Time.time + w.m_Seconds; }
                else if (y is WaitForEndOfFrame)
                {
                    m_Wait = Wait.EndOfFrame;
                    if (EngineLoop.s_InFrame && !EngineLoop.s_InEndOfFrame) m_ResumeFrame = Time.frameCount;
                }
                else m_Wait = Wait.Frame;
                return;
            }
        }

        void Complete()
        {
            Stop();
            if (m_Waiters == null) return;
            foreach (Coroutine w in m_Waiters)
                if (!w.m_Done && w.m_Wait == Wait.Other) w.Step();
            m_Waiters = null;
        }

        // True when the wait is over for the resume after Update (endOfFrame: for the end of the frame).
        internal bool Ready(bool endOfFrame)
        {
            if (m_Done || m_Wait == Wait.Other) return false;
            if ((m_Wait == Wait.EndOfFrame) != endOfFrame) return false;
            if (Time.frameCount < m_ResumeFrame) return false;
            return m_Wait != Wait.Seconds || Time.time >= m_Until;
        }
    }
}

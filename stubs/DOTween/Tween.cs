// Stand-in for DOTween (DG.Tweening): the tween types. A tween animates a value over its duration on the Unity
// stand-in's frame loop (see TweenManager), after its delay, over its loops, with its ease, firing its callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast, LocalAxisAdd }

    /// <summary>A tween or a sequence.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float delay;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal AnimationCurve easeCurve;
        internal bool autoKill = true;
        internal TweenCallback onStart, onUpdate, onComplete;
        internal Sequence sequenceParent;

        internal bool active = true;      // false once killed
        internal bool isPlaying = true;   // tweens play as soon as they are made
        internal bool started;            // start values taken and OnStart fired
        internal bool isComplete;
        internal float elapsedDelay;
        internal bool delayComplete;
        internal int completedLoops;      // whole loops played
        internal float position;          // time inside the current loop

        protected Tween()
        {
            TweenManager.Add(this);
        }

        int TotalLoops { get { return loops < 0 ? int.MaxValue : Math.Max(loops, 1); } }

        /// <summary>Takes the start values (first time the tween plays, after its delay).</summary>
        internal abstract void Startup();

        /// <summary>Sets what the tween animates to its state at time <paramref name="pos"/> of loop <paramref name="loop"/>.</summary>
        internal abstract void Apply(int loop, float pos);

        /// <summary>The eased progress (0..1 for most eases) at time <paramref name="pos"/> of loop <paramref name="loop"/>.</summary>
        internal float EasedProgress(int loop, float pos)
        {
            float t = duration > 0f ? Mathf.Clamp01(pos / duration) : 1f;
            if (loopType == LoopType.Yoyo && loop % 2 == 1)
                t = 1f - t;
            if (easeCurve != null && easeCurve.length > 0)
                return easeCurve.Evaluate(t);
            return EaseFunctions.Evaluate(ease, t);
        }

        internal void Advance(float dt)
        {
            if (!delayComplete)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay)
                    return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
                delayComplete = true;
            }
            Goto((float)completedLoops * duration + position + dt);
        }

        /// <summary>Moves to <paramref name="time"/> (loops included, delay not), setting values and firing callbacks.</summary>
        internal void Goto(float time)
        {
            if (!started)
            {
                started = true;
                Startup();
                Fire(onStart);
                if (!active)
                    return;
            }
            int total = TotalLoops;
            bool complete;
            int loop;
            float pos;
            if (duration <= 0f || (loops >= 0 && time >= duration * total))
            {
                complete = true;
                loop = duration <= 0f ? 0 : total - 1;
                pos = duration;
            }
            else
            {
                complete = false;
                if (time < 0f) time = 0f;
                loop = (int)(time / duration);
                pos = time - loop * duration;
            }
            // Ends the loop being played before moving on, so a sequence fires what is left in it.
            if (!isComplete && loop > completedLoops && completedLoops < total)
                Apply(completedLoops, duration);
            Apply(loop, pos);
            if (!active)
                return;
            completedLoops = complete ? total : loop;
            position = complete ? 0f : pos;
            bool justCompleted = complete && !isComplete;
            isComplete = complete;
            Fire(onUpdate);
            if (justCompleted)
            {
                if (sequenceParent == null)
                    isPlaying = false;
                Fire(onComplete);
                if (autoKill && sequenceParent == null && active)
                    DoKill();
            }
        }

        /// <summary>Back to the start (values included), delay to be waited again if <paramref name="includeDelay"/>.</summary>
        internal virtual void Rewind(bool includeDelay)
        {
            if (started)
                Apply(0, 0f);
            completedLoops = 0;
            position = 0f;
            isComplete = false;
            elapsedDelay = 0f;
            delayComplete = !includeDelay || delay <= 0f;
        }

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null)
                return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                // As DOTween's safe mode: an error in a callback is logged and the tweens go on.
                Debug.LogWarning("DOTween: an error inside a tween callback was taken care of: " + e);
            }
        }

        internal void DoKill(bool complete = false)
        {
            if (!active)
                return;
            if (complete && !isComplete && loops >= 0)
                Goto((float)TotalLoops * duration);
            active = false;
            isPlaying = false;
            KillChildren();
        }

        internal virtual void KillChildren()
        {
        }
    }

    /// <summary>A tween of one value.</summary>
    public abstract class Tweener : Tween
    {
        /// <summary>Starts from <paramref name="newStartValue"/> instead of the value found when the tween starts.</summary>
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1f);
    }

    /// <summary>The seam between a tween and the Unity stand-in's frame loop: one object that ticks every tween.</summary>
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static Core.DOTweenComponent runner;

        internal static Tween[] Snapshot()
        {
            return tweens.ToArray();
        }

        internal static void Add(Tween t)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Core.DOTweenComponent>();
            }
            tweens.Add(t);
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.sequenceParent != null || !t.isPlaying)
                    continue;
                // As DOTween's safe mode: a tween whose target is destroyed is killed without its callbacks.
                if (t.target is UnityEngine.Object o && o == null)
                {
                    t.active = false;
                    continue;
                }
                t.Advance(dt);
            }
            tweens.RemoveAll(t => !t.active);
        }

        internal static void Clear(Core.DOTweenComponent from)
        {
            if (from != runner)
                return;
            tweens.Clear();
            runner = null;
        }
    }

    static class EaseFunctions
    {
        const float Overshoot = 1.70158f;

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return t * (2f - t);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: { float u = t - 1f; return u * u * u + 1f; }
                case Ease.InBack: return t * t * ((Overshoot + 1f) * t - Overshoot);
                case Ease.OutBack: { float u = t - 1f; return u * u * ((Overshoot + 1f) * u + Overshoot) + 1f; }
                case Ease.InOutBack:
                    {
                        float s = Overshoot * 1.525f;
                        float u = t * 2f;
                        if (u < 1f) return 0.5f * (u * u * ((s + 1f) * u - s));
                        u -= 2f;
                        return 0.5f * (u * u * ((s + 1f) * u + s) + 2f);
                    }
                case Ease.OutElastic:
                    {
                        if (t <= 0f || t >= 1f) return t;
                        const float period = 0.3f;
                        return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - period / 4f) * (2f * Mathf.PI) / period) + 1f;
                    }
                default: return t;
            }
        }
    }

    public enum Ease { Linear, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InBack, OutBack, InOutBack, OutElastic }
}

namespace DG.Tweening.Core
{
    /// <summary>A tween of a T1 value towards a T2 end value (T1 and T2 are the same type in every shortcut).</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener
    {
        readonly DOGetter<T1> getter;
        readonly DOSetter<T1> setter;
        readonly T2 endValue;
        readonly Func<T1, T2, float, T1> lerp;
        T1 startValue;
        bool startValueSet;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T1, T2, float, T1> lerp)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
        }

        internal override void Startup()
        {
            if (!startValueSet)
                startValue = getter();
        }

        internal override void Apply(int loop, float pos)
        {
            setter(lerp(startValue, endValue, EasedProgress(loop, pos)));
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1f)
        {
            startValue = newStartValue is T1 ? (T1)newStartValue : (T1)Convert.ChangeType(newStartValue, typeof(T1));
            startValueSet = true;
            if (newDuration > 0f)
                duration = newDuration;
            if (started)
                Rewind(false);
            return this;
        }
    }

    /// <summary>The hidden object whose Update ticks every tween.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            TweenManager.Update(Time.deltaTime);
        }

        void OnDestroy()
        {
            TweenManager.Clear(this);
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
    }

    public struct NoOptions
    {
    }
}

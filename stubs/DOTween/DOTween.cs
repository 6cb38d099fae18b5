// Stand-in for DOTween (DG.Tweening): the DOTween entry class and the settings and control extension methods.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, Lerp.Float);
        }

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration, Lerp.Int);
        }

        /// <summary>
        /// The Vector3 overload here returns TweenerCore with NoOptions. DOTween's returns
        /// TweenerCore&lt;Vector3, Vector3, VectorOptions&gt;, so code that names that type will
        /// not match this stub.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, NoOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3, Vector3, NoOptions>(getter, setter, endValue, duration, Lerp.Vector3);
        }

        /// <summary>Kills every tween whose target is <paramref name="targetOrId"/>; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (Tween t in TweenManager.Snapshot())
            {
                // Only the target is compared here. DOTween's Kill also kills tweens whose id
                // equals targetOrId, but this stub has no ids.
                if (t.active && t.target != null && t.target.Equals(targetOrId))
                {
                    t.DoKill(complete);
                    count++;
                }
            }
            return count;
        }

        public static int KillAll(bool complete = false)
        {
            int count = 0;
            foreach (Tween t in TweenManager.Snapshot())
            {
                if (t.active && t.sequenceParent == null)
                {
                    t.DoKill(complete);
                    count++;
                }
            }
            return count;
        }

        /// <summary>Whether a live tween (on its own or in a sequence) animates <paramref name="targetOrId"/>.</summary>
        public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
        {
            foreach (Tween t in TweenManager.Snapshot())
            {
                if (!t.active || t.sequenceParent != null)
                    continue;
                // As in Kill, only targets match here. DOTween also matches a tween whose id
                // equals targetOrId.
                bool match = (t.target != null && t.target.Equals(targetOrId))
                    || (t is Sequence && ((Sequence)t).HasTarget(targetOrId));
                if (match && (!alsoCheckIfIsPlaying || t.isPlaying))
                    return true;
            }
            return false;
        }
    }

    static class Lerp
    {
        internal static float Float(float a, float b, float t) { return a + (b - a) * t; }
        internal static int Int(int a, int b, float t) { return (int)Math.Round(a + (b - a) * (double)t); }
        internal static Vector2 Vector2(Vector2 a, Vector2 b, float t) { return new Vector2(Float(a.x, b.x, t), Float(a.y, b.y, t)); }
        internal static Vector3 Vector3(Vector3 a, Vector3 b, float t) { return new Vector3(Float(a.x, b.x, t), Float(a.y, b.y, t), Float(a.z, b.z, t)); }
        internal static Color Color(Color a, Color b, float t) { return new Color(Float(a.r, b.r, t), Float(a.g, b.g, t), Float(a.b, b.b, t), Float(a.a, b.a, t)); }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t.sequenceParent == null && !t.started)
            {
                t.delay = delay;
                t.delayComplete = delay <= 0f;
            }
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            t.easeCurve = null;
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            t.easeCurve = animCurve;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        /// <summary><paramref name="loops"/> -1 loops for ever.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t.sequenceParent == null && !t.started)
                t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t.sequenceParent == null && !t.started)
            {
                t.loops = loops;
                t.loopType = loopType;
            }
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            return s.DoInsert(s.duration, t);
        }

        public static Sequence Join(this Sequence s, Tween t)
        {
            return s.DoJoin(t);
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            return s.DoInsert(atPosition, t);
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            return s.DoAppendInterval(interval);
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            return s.DoInsertCallback(s.duration, callback);
        }
    }

    // As in DOTween, these take a tween that is null (never made) and then do nothing.
    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null)
                t.DoKill(complete);
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null && t.active)
                t.isPlaying = false;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t != null && t.active && !t.isComplete)
                t.isPlaying = true;
            return t;
        }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t == null || !t.active || t.sequenceParent != null)
                return;
            t.Rewind(includeDelay);
            t.isPlaying = true;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.isPlaying;
        }
    }
}

// Stand-in for DOTween (DG.Tweening.Sequence): a timeline of tweens, intervals and callbacks played as one tween.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        class Item
        {
            public Tween tween;
            public TweenCallback callback;
            public float start, end, length;
            public bool fired;
        }

        readonly List<Item> items = new List<Item>();
        float lastInsertTime;
        int lastLoop = -1;
        float lastTime;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal Sequence DoInsert(float atPosition, Tween t)
        {
            if (t == null || !t.active || t.sequenceParent != null || t == this)
                return this;
            // A nested tween's delay becomes time before it; it never loops for ever and never kills itself.
            atPosition += t.delay;
            t.delay = 0f;
            t.delayComplete = true;
            t.sequenceParent = this;
            t.autoKill = false;
            if (t.loops < 0)
                t.loops = 1;
            Item item = new Item { tween = t, start = atPosition, end = atPosition + t.duration * System.Math.Max(t.loops, 1), length = t.duration * System.Math.Max(t.loops, 1) };
            items.Add(item);
            lastInsertTime = atPosition;
            if (item.end > duration)
                duration = item.end;
            return this;
        }

        internal Sequence DoInsertCallback(float atPosition, TweenCallback callback)
        {
            if (callback != null)
                items.Add(new Item { callback = callback, start = atPosition, end = atPosition });
            if (atPosition > duration)
                duration = atPosition;
            return this;
        }

        internal Sequence DoAppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        internal Sequence DoJoin(Tween t)
        {
            // Join here reuses the start of the last tween inserted and ignores intervals and
            // callbacks added since. DOTween's Join uses the position of the last tween, callback
            // or interval added.
            return DoInsert(lastInsertTime, t);
        }

        internal override void Startup()
        {
        }

        internal override void Apply(int loop, float pos)
        {
            bool backward = loopType == LoopType.Yoyo && loop % 2 == 1;
            float time = duration * EasedProgress(loop, pos);
            if (loop != lastLoop)
            {
                if (lastLoop >= 0 && loopType == LoopType.Restart)
                    RewindItems();
                foreach (Item item in items)
                    item.fired = false;
                lastLoop = loop;
                lastTime = backward ? duration : 0f;
            }
            if (time >= lastTime)
            {
                for (int i = 0; i < items.Count && active; i++)
                    ApplyItem(items[i], time, !backward);
            }
            else
            {
                for (int i = items.Count - 1; i >= 0 && active; i--)
                    ApplyItem(items[i], time, backward);
            }
            lastTime = time;
        }

        void ApplyItem(Item item, float time, bool fireForward)
        {
            if (item.callback != null)
            {
                if (!item.fired && (fireForward ? time >= item.start : time <= item.start))
                {
                    item.fired = true;
                    Fire(item.callback);
                }
                return;
            }
            Tween t = item.tween;
            if (!t.active || (!t.started && time < item.start))
                return;
            if (t.target is Object o && o == null)
            {
                t.active = false;
                return;
            }
            // Past its end, a nested tween goes to its full length as inserted: item.end - item.start can round below it.
            t.Goto(time >= item.end ? item.length : Mathf.Clamp(time - item.start, 0f, item.end - item.start));
        }

        void RewindItems()
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                Tween t = items[i].tween;
                if (t != null && t.active)
                    t.Rewind(false);
            }
        }

        internal override void Rewind(bool includeDelay)
        {
            RewindItems();
            foreach (Item item in items)
                item.fired = false;
            lastLoop = -1;
            lastTime = 0f;
            completedLoops = 0;
            position = 0f;
            isComplete = false;
            elapsedDelay = 0f;
            delayComplete = !includeDelay || delay <= 0f;
        }

        internal override void KillChildren()
        {
            foreach (Item item in items)
            {
                if (item.tween != null)
                {
                    item.tween.active = false;
                    item.tween.KillChildren();
                }
            }
        }

        internal bool HasTarget(object target)
        {
            foreach (Item item in items)
            {
                if (item.tween == null || !item.tween.active)
                    continue;
                if (item.tween.target == target)
                    return true;
                Sequence nested = item.tween as Sequence;
                if (nested != null && nested.HasTarget(target))
                    return true;
            }
            return false;
        }
    }
}

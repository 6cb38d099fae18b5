using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Universal.UIAnimation
{
    /// <summary>
    /// One appear or hide animation of a UI object: it scales the object between two values and
    /// fades its mask (the Image of the object's parent, the dimmed backdrop of a popup) between
    /// two alphas. Appear shows the object first; Hide hides it at the end and puts its scale back
    /// to 1. A new animation on the same object stops the one playing there (its completion is
    /// then not called).
    /// </summary>
    public class UIAnimation
    {
        public const float Appear_Time = 0.25f;
        public const float Hide_Time = 0.15f;
        public const float Scale_Small = 0.5f;
        public const float Mask_Alpha = 0.7f;

        private static Dictionary<Transform, UIAnimation> playingDic = new Dictionary<Transform, UIAnimation>();

        private Transform target;
        private UIAnimationEnum type;
        private Image mask;
        private bool maskEnable = true;
        private float scaleFrom;
        private float scaleTo;
        private float maskAlphaFrom;
        private float maskAlphaTo;
        private float progress;
        private Tween tween;
        private bool isComplete;
        private Action onComplete;

        /// <param name="dir">Where the object scales from or to; Center is the only one.</param>
        /// <param name="delay">Seconds before the animation starts.</param>
        /// <param name="immediately">Puts the object in its end state at once, with no tween.</param>
        public UIAnimation(Transform target, UIAnimationEnum type, UIAnimationDirEnum dir, float delay, bool immediately)
        {
            this.target = target;
            this.type = type;
            UIAnimation playing;
            if (playingDic.TryGetValue(target, out playing))
            {
                playing.Kill();
            }
            playingDic[target] = this;
            if (target.parent != null)
            {
                mask = target.parent.GetComponent<Image>();
            }
            if (type == UIAnimationEnum.Appear)
            {
                scaleFrom = Scale_Small;
                scaleTo = 1f;
                maskAlphaFrom = 0f;
                maskAlphaTo = Mask_Alpha;
                target.gameObject.SetActive(true);
            }
            else
            {
                scaleFrom = 1f;
                scaleTo = Scale_Small;
                maskAlphaFrom = mask != null ? mask.color.a : 0f;
                maskAlphaTo = 0f;
            }
            if (immediately)
            {
                progress = 1f;
                Apply();
                Complete();
                return;
            }
            ApplyScale();
            tween = DOTween.To(() => progress, x =>
            {
                progress = x;
                Apply();
            }, 1f, type == UIAnimationEnum.Appear ? Appear_Time : Hide_Time)
                .SetDelay(delay)
                .SetEase(type == UIAnimationEnum.Appear ? Ease.OutBack : Ease.InQuad)
                .OnComplete(Complete);
        }

        /// <summary>
        /// Scale at the start and at the end of the animation.
        /// </summary>
        public UIAnimation SetScaleIntervalValue(float from, float to)
        {
            scaleFrom = from;
            scaleTo = to;
            if (!isComplete)
            {
                ApplyScale();
            }
            return this;
        }

        /// <summary>
        /// Mask alpha at the start and at the end of the animation.
        /// </summary>
        public UIAnimation SetMaskAlphaIntervalValue(float from, float to)
        {
            maskAlphaFrom = from;
            maskAlphaTo = to;
            return this;
        }

        internal UIAnimation SetMaskEnable(bool enable)
        {
            maskEnable = enable;
            return this;
        }

        internal void AddCompleteAction(Action action)
        {
            if (isComplete)
            {
                action();
            }
            else
            {
                onComplete += action;
            }
        }

        private void Apply()
        {
            if (target == null)
            {
                Kill();
                return;
            }
            ApplyScale();
            if (maskEnable && mask != null)
            {
                Color c = mask.color;
                c.a = Mathf.LerpUnclamped(maskAlphaFrom, maskAlphaTo, progress);
                mask.color = c;
            }
        }

        private void ApplyScale()
        {
            target.localScale = Vector3.one * Mathf.LerpUnclamped(scaleFrom, scaleTo, progress);
        }

        private void Complete()
        {
            isComplete = true;
            tween = null;
            RemovePlaying();
            if (target != null)
            {
                if (type == UIAnimationEnum.Hide)
                {
                    target.gameObject.SetActive(false);
                    target.localScale = Vector3.one;
                }
                else
                {
                    target.localScale = Vector3.one * scaleTo;
                }
            }
            if (onComplete != null)
            {
                Action action = onComplete;
                onComplete = null;
                action();
            }
        }

        private void Kill()
        {
            if (tween != null)
            {
                tween.Kill();
                tween = null;
            }
            RemovePlaying();
        }

        private void RemovePlaying()
        {
            UIAnimation playing;
            if (target != null && playingDic.TryGetValue(target, out playing) && playing == this)
            {
                playingDic.Remove(target);
            }
        }
    }
}

// Stand-in for DOTween (DG.Tweening): the shortcut extension methods that tween a Unity object's values
// (ShortcutExtensions for transforms, sprites and sounds; ShortcutExtensions46 for the UI).
using System;
using System.Text;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        internal static Tweener Make<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            TweenerCore<T, T, NoOptions> t = new TweenerCore<T, T, NoOptions>(getter, setter, endValue, duration, lerp);
            t.target = target;
            return t;
        }

        internal static Tweener MakeFloat(object target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            TweenerCore<float, float, FloatOptions> t = new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, Lerp.Float);
            t.target = target;
            return t;
        }

        /// <summary>
        /// Every shortcut in this file ignores its snapping argument. DOTween instead rounds the
        /// tweened values to whole numbers when snapping is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Make(target, () => target.position, v => target.position = v, endValue, duration, Lerp.Vector3);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MakeFloat(target, () => target.position.x, v => { Vector3 p = target.position; p.x = v; target.position = p; }, endValue, duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MakeFloat(target, () => target.position.y, v => { Vector3 p = target.position; p.y = v; target.position = p; }, endValue, duration);
        }

        public static Tweener DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MakeFloat(target, () => target.position.z, v => { Vector3 p = target.position; p.z = v; target.position = p; }, endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Lerp.Vector3);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MakeFloat(target, () => target.localPosition.x, v => { Vector3 p = target.localPosition; p.x = v; target.localPosition = p; }, endValue, duration);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return MakeFloat(target, () => target.localPosition.y, v => { Vector3 p = target.localPosition; p.y = v; target.localPosition = p; }, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, () => target.localScale, v => target.localScale = v, endValue, duration, Lerp.Vector3);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return MakeFloat(target, () => target.localScale.x, v => { Vector3 s = target.localScale; s.x = v; target.localScale = s; }, endValue, duration);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return MakeFloat(target, () => target.localScale.y, v => { Vector3 s = target.localScale; s.y = v; target.localScale = s; }, endValue, duration);
        }

        public static Tweener DOScaleZ(this Transform target, float endValue, float duration)
        {
            return MakeFloat(target, () => target.localScale.z, v => { Vector3 s = target.localScale; s.z = v; target.localScale = s; }, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, endValue, duration, mode, false);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, endValue, duration, mode, true);
        }

        // Tweens a progress from 0 to 1; the rotation it stands for is worked out from the one found at the start:
        // Fast turns each angle the short way to endValue, LocalAxisAdd turns by endValue about the local axes.
        static Tweener Rotate(Transform target, Vector3 endValue, float duration, RotateMode mode, bool local)
        {
            Quaternion startRotation = Quaternion.identity;
            Vector3 startEuler = Vector3.zero;
            DOGetter<float> getter = () =>
            {
                startRotation = local ? target.localRotation : target.rotation;
                startEuler = local ? target.localEulerAngles : target.eulerAngles;
                return 0f;
            };
            DOSetter<float> setter = p =>
            {
                Quaternion r;
                // Every mode but LocalAxisAdd is treated as Fast here. In DOTween, FastBeyond360
                // can turn more than a full circle and WorldAxisAdd adds the rotation about world
                // axes.
                if (mode == RotateMode.LocalAxisAdd)
                {
                    r = startRotation * Quaternion.Euler(endValue * p);
                }
                else
                {
                    Vector3 delta = new Vector3(Mathf.DeltaAngle(startEuler.x, endValue.x), Mathf.DeltaAngle(startEuler.y, endValue.y), Mathf.DeltaAngle(startEuler.z, endValue.z));
                    r = Quaternion.Euler(startEuler + delta * p);
                }
                if (local)
                    target.localRotation = r;
                else
                    target.rotation = r;
            };
            return MakeFloat(target, getter, setter, 1f, duration);
        }

        /// <summary>
        /// The randomness argument is ignored here, and each offset is drawn at random in the x-y
        /// plane. DOTween uses randomness to vary the direction of each shake.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            // Jumps to a new random offset vibrato times a second, shrinking to none at the end, then back home.
            Vector3 home = Vector3.zero;
            Vector3 offset = Vector3.zero;
            int step = -1;
            DOGetter<float> getter = () =>
            {
                home = target.localPosition;
                return 0f;
            };
            DOSetter<float> setter = p =>
            {
                if (p >= 1f)
                {
                    target.localPosition = home;
                    return;
                }
                int s = (int)(p * duration * vibrato);
                if (s != step)
                {
                    step = s;
                    offset = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0f) * strength;
                }
                target.localPosition = home + offset * (fadeOut ? 1f - p : 1f);
            };
            Tweener t = MakeFloat(target, getter, setter, 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return MakeFloat(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return Make(target, () => target.color, v => target.color = v, endValue, duration, Lerp.Color);
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            return MakeFloat(target, () => target.volume, v => target.volume = v, endValue, duration);
        }

        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }
    }

    public static class ShortcutExtensions46
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ShortcutExtensions.MakeFloat(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ShortcutExtensions.Make(target, () => target.color, v => target.color = v, endValue, duration, Lerp.Color);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return ShortcutExtensions.MakeFloat(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return ShortcutExtensions.MakeFloat(target, () => target.fillAmount, v => target.fillAmount = v, Mathf.Clamp01(endValue), duration);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.Make(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, Lerp.Vector2);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.MakeFloat(target, () => target.anchoredPosition.x, v => { Vector2 p = target.anchoredPosition; p.x = v; target.anchoredPosition = p; }, endValue, duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.MakeFloat(target, () => target.anchoredPosition.y, v => { Vector2 p = target.anchoredPosition; p.y = v; target.anchoredPosition = p; }, endValue, duration);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.Make(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, Lerp.Vector2);
        }

        /// <summary>Types <paramref name="endValue"/> into the text one character at a time over the duration.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true)
        {
            string text = endValue ?? "";
            int length = text.Length - (richTextEnabled ? TagLength(text) : 0);
            Tweener t = ShortcutExtensions.MakeFloat(target, () => 0f, p => target.text = Typed(text, (int)Math.Round(p * length), richTextEnabled), 1f, duration);
            t.ease = Ease.Linear;
            return t;
        }

        // The first `visible` characters of text; with rich text, its <tags> come whole and do not count.
        static string Typed(string text, int visible, bool richText)
        {
            StringBuilder sb = new StringBuilder();
            int shown = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int close = richText && text[i] == '<' ? text.IndexOf('>', i) : -1;
                if (close > 0)
                {
                    sb.Append(text, i, close - i + 1);
                    i = close;
                }
                else if (shown < visible)
                {
                    sb.Append(text[i]);
                    shown++;
                }
            }
            return sb.ToString();
        }

        static int TagLength(string text)
        {
            return Typed(text, 0, true).Length;
        }
    }
}

using System;
using UnityEngine;

namespace Universal.UIAnimation
{
    public static class TransformExpansion
    {
        public static UIAnimation PlayUIAnimation(this Transform transform, UIAnimationEnum type, UIAnimationDirEnum dir = UIAnimationDirEnum.Center, float delay = 0f, bool immediately = false)
        {
            return new UIAnimation(transform, type, dir, delay, immediately);
        }

        public static UIAnimation HideUIAnimation(this Transform transform)
        {
            return PlayUIAnimation(transform, UIAnimationEnum.Hide);
        }

        /// <summary>
        /// Whether the animation fades the mask (on by default).
        /// </summary>
        public static UIAnimation SetMaskEnable(this UIAnimation animation, bool enable)
        {
            animation.SetMaskEnable(enable);
            return animation;
        }

        /// <summary>
        /// Runs action when the animation completes (at once if it already has).
        /// </summary>
        public static UIAnimation OnUIComplete(this UIAnimation animation, Action action)
        {
            animation.AddCompleteAction(action);
            return animation;
        }
    }
}

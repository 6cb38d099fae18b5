/*
 * Plays sprite-frame animations on UI Images using a DOTween tween that drives a time value from 0
 * to the clip length and picks a frame from that time. playingDic holds at most one running tween
 * per Image, so starting a new animation kills the old one, and a finished tween removes its own
 * entry.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public static class ImageExpansion
{
    private static Dictionary<Image, Tween> playingDic = new Dictionary<Image, Tween>();

    /// <summary>
    /// Shows the sprites one after another, frameRate a second, each at its native size, then
    /// calls onComplete. A new frame animation on the image stops the one playing there.
    /// </summary>
    public static void PlayImageFrameAnimation(this Image image, List<Sprite> sprites, int frameRate, Action onComplete)
    {
        Play(image, sprites, frameRate, onComplete, true);
    }

    /// <summary>
    /// As PlayImageFrameAnimation, but the image keeps its size.
    /// </summary>
    public static void PlayImageFrameAnimationKeepSize(this Image image, List<Sprite> sprites, int frameRate, Action onComplete = null)
    {
        Play(image, sprites, frameRate, onComplete, false);
    }

    private static void Play(Image image, List<Sprite> sprites, int frameRate, Action onComplete, bool nativeSize)
    {
        Tween playing;
        if (playingDic.TryGetValue(image, out playing))
        {
            playing.Kill();
            playingDic.Remove(image);
        }
        if (sprites.Count == 0)
        {
            if (onComplete != null)
            {
                onComplete();
            }
            return;
        }
        // Copying the list keeps the clip intact if the caller changes sprites while it plays.
        List<Sprite> frames = new List<Sprite>(sprites);
        int frame = -1;
        float time = 0f;
        Action<float> setTime = x =>
        {
            time = x;
            // The frame index is time times frameRate, clamped to the last frame: at 10 fps with 4
            // frames, time 0.25 gives frame 2 and the end time 0.4 gives frame 3, not 4.
            int index = Mathf.Min((int)(x * frameRate), frames.Count - 1);
            // The sprite changes only when the index moves, and not once the Image has been
            // destroyed.
            if (index != frame && image != null)
            {
                frame = index;
                image.sprite = frames[index];
                if (nativeSize)
                {
                    image.SetNativeSize();
                }
            }
        };
        setTime(0f);
        // The duration equals the end value, frames.Count / frameRate seconds, so with a linear
        // ease the time value runs in real seconds.
        Tween tween = DOTween.To(() => time, x => setTime(x), (float)frames.Count / frameRate, (float)frames.Count / frameRate).SetEase(Ease.Linear);
        playingDic[image] = tween;
        tween.OnComplete(() =>
        {
            playingDic.Remove(image);
            if (onComplete != null)
            {
                onComplete();
            }
        });
    }
}

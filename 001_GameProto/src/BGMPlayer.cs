/*
 * Plays looping background music on the inherited AudioSource. It either swaps the clip at once
 * or, if something is already playing, fades the volume to zero with DOTween, swaps the clip and
 * fades back to full volume.
 */
using UnityEngine;
using DG.Tweening;

public class BGMPlayer : SinglePlayer
{
    public const float BGM_FADE_OUT_TIME = 0.5f;

    public const float BGM_FADE_IN_TIME = 0.5f;

    public void Play(AudioClip clip, bool fade = true)
    {
        // Requesting the clip that is already assigned does nothing, so repeated calls neither
        // restart nor refade the track.
        if (audioSource.clip == clip)
        {
            return;
        }

        audioSource.loop = true;

        if (!fade)
        {
            audioSource.loop = true;

            audioSource.clip = clip;

            audioSource.Play();
        }
        else //有淡入淡出
        {
            if (audioSource.isPlaying)
            {
                //平滑的把音量变为0后再播放
                audioSource.DOFade(0, BGM_FADE_OUT_TIME).OnComplete(() =>
                {
                    audioSource.clip = clip;
                    audioSource.Play();
                    audioSource.DOFade(1, BGM_FADE_OUT_TIME);
                });
            }
            else
            {
                audioSource.clip = clip;

                audioSource.Play();
            }
        }
    }
}

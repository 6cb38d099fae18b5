/*
 * Plays the last startup-comic page as one DOTween sequence. A white flash shrinks while the egg
 * shells fly to their end positions and the monster rotates and scales to rest. A light-wheel
 * effect then turns on, the shells drift further out, and the page raises its end event. Stop
 * kills the tweens on every animated transform and then the sequence, so the page can be cut off
 * mid-play.
 */
using DG.Tweening;
using UnityEngine;

public class StartupComicsPage6 : StartupComicsPage
{
    public Transform[] eggShellStart;
    public Transform[] eggShellEnd;
    public Transform monster;
    public Transform whiteFlash;
    public GameObject vfxExplode;
    public GameObject vfxLightWheel;

    private Sequence sequence;

    public override void Play()
    {
        SoundMgr.PlayComic6Merga();
        vfxExplode.SetActive(true);
        whiteFlash.gameObject.SetActive(true);
        vfxLightWheel.SetActive(false);
        sequence = DOTween.Sequence();
        sequence.Append(whiteFlash.DOScale(Vector3.zero, 0.3f).SetEase(Ease.Linear));
        // Shells are paired with end points by index, so eggShellEnd needs at least as many
        // entries as eggShellStart; each Join starts with the 0.3 s flash shrink and ends 0.2 s
        // into it.
        for (int i = 0; i < eggShellStart.Length; i++)
        {
            sequence.Join(eggShellStart[i].DOLocalMove(eggShellEnd[i].localPosition, 0.2f).SetEase(Ease.Linear));
        }
        sequence.Join(monster.DORotate(Vector3.zero, 0.2f));
        sequence.Join(monster.DOScale(Vector3.one, 0.2f));
        sequence.AppendInterval(0f);
        sequence.AppendCallback(() =>
        {
            vfxLightWheel.SetActive(true);
        });
        // Joined to the callback, so each 4 s drift to 1.2 times the end local position starts
        // when the light wheel appears; with the 0.5 s interval, completion comes about 4.8 s
        // after Play.
        for (int i = 0; i < eggShellStart.Length; i++)
        {
            sequence.Join(eggShellStart[i].DOLocalMove(eggShellEnd[i].localPosition * 1.2f, 4f).SetEase(Ease.Linear));
        }
        sequence.AppendInterval(0.5f);
        sequence.OnComplete(() =>
        {
            if (Event_AnimationNormalEnd != null)
            {
                Event_AnimationNormalEnd(this);
            }
        });
    }

    public override void Stop()
    {
        DOTween.Kill(monster);
        DOTween.Kill(whiteFlash);
        for (int i = 0; i < eggShellStart.Length; i++)
        {
            DOTween.Kill(eggShellStart[i]);
        }
        sequence.Kill();
    }
}

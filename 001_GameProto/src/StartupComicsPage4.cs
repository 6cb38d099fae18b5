/*
 * Plays the impact page. For each start and end pair, an egg flies to its end position 0.08 s
 * after the previous one. On arrival, that egg's effect and boom image appear and the whole page
 * shakes, and after the last impact the page moves back to local zero. The hit sounds run on
 * Timer, separately from the sequence. After the impacts, the sequence waits, fades the black
 * image in and then raises the end event.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StartupComicsPage4 : StartupComicsPage
{
    public Image[] smokes;
    public Transform[] eggStart;
    public Transform[] eggEnd;
    public Image[] booms;
    public GameObject[] vfxs;
    public Image blackFlash;
    private Sequence sequence;

    public override void Play()
    {
        // The loop runs over smokes but indexes booms and vfxs, so those arrays need at least as
        // many entries as smokes.
        for (int i = 0; i < smokes.Length; i++)
        {
            SetImageInVisible(booms[i]);
            vfxs[i].SetActive(false);
        }
        SetImageInVisible(blackFlash);
        // The eggs land at 0.3, 0.38 and 0.46 s, so each hit sound plays 0.02 s before its
        // landing.
        Timer.AddDelayFunc(0.28f, () =>
        {
            SoundMgr.PlayComic4Hit1();
        }, true);
        Timer.AddDelayFunc(0.36f, () =>
        {
            SoundMgr.PlayComic4Hit2();
        }, true);
        Timer.AddDelayFunc(0.44f, () =>
        {
            SoundMgr.PlayComic4Hit3();
        }, true);
        sequence = DOTween.Sequence();
        sequence.AppendInterval(0.2f);
        for (int i = 0; i < eggStart.Length; i++)
        {
            // Each closure needs its own copy of the index, because the loop variable would
            // already be past the end when the callbacks run.
            int index = i;
            // Join attaches to the 0.2 s interval at time 0, so the moves start at 0, 0.08 and
            // 0.16 s.
            sequence.Join(eggStart[i].DOLocalMove(eggEnd[i].localPosition, 0.3f).SetDelay(i * 0.08f).SetEase(Ease.InQuad).OnComplete(() => {
                vfxs[index].SetActive(true);
                var tween = transform.DOShakePosition(0.5f, 100);
                booms[index].DOFade(1f, 0.1f).ChangeStartValue(0,-1);
                // Only the last impact moves the page back to local zero when its shake finishes.
                if (index == eggStart.Length - 1)
                {
                    tween.OnComplete(() => {
                        transform.DOLocalMove(Vector3.zero, 0.2f);
                    });
                }
            }));
        }

        // This wait starts after the last egg lands at 0.46 s, so the black fade runs from 1.46 to
        // 2.46 s and the end event follows.
        sequence.AppendInterval(1F);
        sequence.Append(blackFlash.DOFade(1, 1f).SetEase(Ease.Linear));
        sequence.OnComplete(()=> {
            if (Event_AnimationNormalEnd != null)
            {
                Event_AnimationNormalEnd(this);
            }
        });
    }

    public override void Stop()
    {
        DOTween.Kill(transform);
        DOTween.Kill(blackFlash);
        for (int i = 0; i < eggStart.Length; i++)
        {
            DOTween.Kill(eggStart[i]);
        }
        sequence.Kill();
    }
}

/*
 * Bounces the ball endlessly, and after 1.5 s plays the light sound and shows the effect. After
 * another 3 s it raises the end event at about 4.5 s. The bounce is not part of the sequence, so
 * it runs until Stop.
 */
using DG.Tweening;
using UnityEngine;

public class StartupComicsPage2 : StartupComicsPage
{
    public Transform ball;
    public GameObject vfx;
    private Sequence sequence;

    public override void Play()
    {
        // Resets the effect so that a replay starts with it hidden.
        vfx.SetActive(false);

        ball.DOLocalMoveY(298, 1.0f).SetEase(Ease.InOutQuad).SetLoops(-1, LoopType.Yoyo);
        sequence = DOTween.Sequence();
        sequence.AppendInterval(1.5f);
        sequence.AppendCallback(() =>
        {
            SoundMgr.PlayComic2Light();
            vfx.SetActive(true);
        });
        sequence.AppendInterval(3f);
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
        DOTween.Kill(ball);
        sequence.Kill();
    }
}

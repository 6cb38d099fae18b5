/*
 * Animates the third comic page. Play hides the warning and eggs and places the character off to
 * the side, then the sequence waits 0.5 s, slides the character in with the enter sound, pops the
 * warning in with the shock sound and shows the eggs. After 0.8 s it launches the three eggs,
 * staggered to match three fireball sounds. When each launch completes, that egg starts a slow 4 s
 * drift. The end event is tied to egg3's drift, not to the sequence, so the page ends after the
 * tweens that the sequence started have finished.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StartupComicsPage3 : StartupComicsPage
{
    public Image someone;
    public Image warning;
    public Image egg1;
    public Image eggMask1;
    public Image egg2;
    public Image eggMask2;
    public Image egg3;
    public Image eggMask3;
    public GameObject vfx;
    private Sequence sequence;
    
    public override void Play()
    {
        SetImageInVisible(warning);
        SetImageInVisible(egg1);
        SetImageInVisible(egg2);
        SetImageInVisible(egg3);
        SetImageInVisible(eggMask1);
        SetImageInVisible(eggMask2);
        SetImageInVisible(eggMask3);

        // Start position for the slide-in; it is set again on every Play so that replays begin
        // from the same place.
        someone.rectTransform.anchoredPosition = new Vector2(-752, 547);
        sequence = DOTween.Sequence();
        sequence.AppendInterval(0.5f);
        sequence.AppendCallback(() =>
        {
            SoundMgr.PlayComic3Enter();
        });
        // Join puts this 0.1 s slide at the same point as the enter sound callback.
        sequence.Join(someone.rectTransform.DOAnchorPos(Vector2.zero, 0.1f));

        sequence.AppendCallback(() =>
        {
            SoundMgr.PlayComic3Shock();
        });
        // ChangeStartValue makes the warning fade from fully transparent every time.
        sequence.Join(warning.DOFade(1.0f, 0.1f).ChangeStartValue(0,-1f));
        // Append waits for the fade, then scales the warning from zero to one with an overshoot.
        sequence.Append(warning.transform.DOScale( Vector3.one, 0.2f).SetEase(Ease.OutBack).ChangeStartValue(Vector3.zero, -1));

        sequence.AppendCallback(()=> {
            SetImageVisible(egg1);
            SetImageVisible(egg2);
            SetImageVisible(egg3);
            SetImageVisible(eggMask1);
            SetImageVisible(eggMask2);
            SetImageVisible(eggMask3);
        });
        // The eggs stay still and visible for 0.8 s before they launch.
        sequence.AppendInterval(0.8f);
        sequence.AppendCallback(() =>
        {
            SoundMgr.PlayComic3Fireball1();
            Timer.AddDelayFunc(0.05f, () => 
            {
                SoundMgr.PlayComic3Fireball2();
            }, true);
            Timer.AddDelayFunc(0.1f, () => 
            {
                SoundMgr.PlayComic3Fireball3();
            }, true);
        });

        // The launches go in the order egg2, egg3, egg1, with delays of 0, 0.05 and 0.1 s that
        // line up with fireball sounds 1, 2 and 3.
        sequence.Join(egg2.transform.DOLocalMove(new Vector3(165f, 71f, 0), 0.3f).SetEase(Ease.InQuad).OnComplete(Egg2MoveFinish));
        sequence.Join(egg3.transform.DOLocalMove(new Vector3(426f, 111f, 0), 0.3f).SetEase(Ease.InQuad).SetDelay(0.05f).OnComplete(Egg3MoveFinish));
        sequence.Join(egg1.transform.DOLocalMove(new Vector3(124f, 232, 0), 0.3f).SetEase(Ease.InQuad).SetDelay(0.1f).OnComplete(Egg1MoveFinish));
    }

    public override void Stop()
    {
        DOTween.Kill(someone.transform);
        DOTween.Kill(warning);
        DOTween.Kill(warning.transform);
        DOTween.Kill(egg1.transform);
        DOTween.Kill(eggMask1.transform);
        DOTween.Kill(egg2.transform);
        DOTween.Kill(eggMask2.transform);
        DOTween.Kill(egg3.transform);
        DOTween.Kill(eggMask3.transform);
        sequence.Kill();
    }

    void Egg1MoveFinish()
    {
        egg1.transform.DOLocalMove(new Vector3(90f,196f,0f), 4f).SetEase(Ease.Linear);
    }

    void Egg2MoveFinish()
    {
        egg2.transform.DOLocalMove(new Vector3(136f, 40, 0), 4f).SetEase(Ease.Linear);
    }

    void Egg3MoveFinish()
    {
        // egg3 starts 0.05 s before egg1, so this end event fires about 0.05 s before egg1's drift
        // finishes.
        egg3.transform.DOLocalMove(new Vector3(386, 55, 0), 4f).SetEase(Ease.Linear).OnComplete(()=> {
            if (Event_AnimationNormalEnd != null)
            {
                Event_AnimationNormalEnd(this);
            }
        });
    }
}

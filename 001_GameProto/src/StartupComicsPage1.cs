/*
 * Plays the first comic page: it sets the wave shader values, then runs a sequence that, after 0.1
 * s, applies the stored mute settings and starts the cutscene sounds, moves the evil cloud for 4 s
 * and fades the text in at 1.5 s. When the sequence ends, it raises the end event and moves the
 * page off to the right while it grows and fades out. Stop kills the tweens through their targets.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StartupComicsPage1 : StartupComicsPage
{
    public GameObject[] clouds;
    public Image evilCloud;
    public Image text;
    public Material waveMaterial;
    private Sequence sequence;

    public override void Play()
    {
        waveMaterial.SetFloat("_WaveSpeed",  0.5f);
        waveMaterial.SetFloat("_WaveAmplitude", 2f);
        waveMaterial.SetFloat("_WaveIdentity", 3.0f);

        sequence = DOTween.Sequence();
        sequence.AppendInterval(0.1f);
        sequence.AppendCallback(() =>
        {
            SoundMgr.SoundMute = PlayerProfile.LoadMusicMuteBoolValue();
            SoundMgr.MusicMute = PlayerProfile.LoadMusicMuteBoolValue();
            SoundMgr.PlayCutscenesAnimation();
            Timer.AddDelayFunc(0.6f, () =>
            {
                SoundMgr.PlayComic1Monster();
            }, true);
        });
        // Join places this move at the callback's point, 0.1 s, so this 4 s move sets the sequence
        // length of about 4.1 s.
        sequence.Join(evilCloud.transform.DOLocalMove(new Vector3(31, 135, 0f), 4f).SetEase(Ease.Linear));
        // ChangeStartValue forces the fade to begin at alpha 0, whatever the text's current alpha
        // is.
        sequence.Join(text.DOFade(1f, 0.1f).ChangeStartValue(0,-1).SetDelay(1.5f));
        sequence.OnComplete(()=> {
            if (Event_AnimationNormalEnd != null)
            {
                Event_AnimationNormalEnd(this);
            }
            transform.DOLocalMoveX(607f,1f).SetEase(Ease.InQuad);
            transform.DOScale(2f,1f).SetEase(Ease.InQuad);
            // Expects a CanvasGroup on this page's object.
            transform.GetComponent<CanvasGroup>().DOFade(0, 0.5f).SetDelay(0.5f).SetEase(Ease.InQuad);
        });
        // The endless yoyo pulse sits outside the sequence, so it keeps running until Stop kills
        // the tweens on the cloud's transform.
        evilCloud.transform.DOScale( evilCloud.transform.localScale.y * 1.03f, 1f).SetEase(Ease.InOutQuad).SetLoops(-1, LoopType.Yoyo);
    }

    public override void Stop()
    {
        DOTween.Kill(text);
        DOTween.Kill(evilCloud.transform);
        DOTween.Kill(transform);
        sequence.Kill();
    }
}

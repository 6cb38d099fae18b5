/*
 * Gathers the eggs: it plays the gather sound, fades the black cover out, flies each egg image to
 * its end position along flyInCurve for 4 s, and raises the wave speed from 2 to 8 during the
 * flight. A white flash then scales up over 0.2 s and the end event fires. Update turns the egg
 * group slightly every frame, whether or not Play has run.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class StartupComicsPage5 : StartupComicsPage
{
    public Transform eggObjs;
    public Transform[] eggImagesStart;
    public Transform[] eggImagesEnd;
    public Material waveMaterial;
    public Image blackFlash;
    public Transform whiteFlash;
    public AnimationCurve flyInCurve;
    private Sequence sequence;

    public override void Play()
    {
        SoundMgr.PlayComic5Gather();
        var waveSpeed = 2f;
        waveMaterial.SetFloat("_WaveSpeed", waveSpeed);
        waveMaterial.SetFloat("_WaveAmplitude", waveSpeed / 2);
        waveMaterial.SetFloat("_WaveIdentity", 3.0f);

        sequence = DOTween.Sequence();
        sequence.AppendInterval(0.1f);
        
        // Every tween joined below attaches to this 4 s interval, so they all start at 0.1 s.
        sequence.AppendInterval(4f);
        sequence.Join(blackFlash.DOFade(0,0.2f).SetEase(Ease.Linear));
        for (int i = 0; i < eggImagesStart.Length; i++)
        {
            sequence.Join(eggImagesStart[i].DOLocalMove(eggImagesEnd[i].localPosition, 4f).SetEase(flyInCurve));
        }

        // The tween drives the local waveSpeed, and OnUpdate copies it to the material with the
        // amplitude at half the speed; halfway through, the speed is 5 and the amplitude 2.5.
        sequence.Join(DOTween.To(() => { return waveSpeed; }, x => waveSpeed = x, 8f, 4f).SetEase(Ease.Linear).OnUpdate(() =>
        {
            waveMaterial.SetFloat("_WaveSpeed", waveSpeed);
            waveMaterial.SetFloat("_WaveAmplitude", waveSpeed / 2);
        }));

        sequence.Append(whiteFlash.DOScale(Vector3.one * 80, 0.2f).SetEase(Ease.Linear));
        sequence.OnComplete(()=> {
            if (Event_AnimationNormalEnd != null)
            {
                Event_AnimationNormalEnd(this);
            }
        });
    }

    void Update()
    {
        // The turn is 0.05 degrees per frame, so at 60 fps the group turns 3 degrees per second.
        eggObjs.transform.Rotate(new Vector3(0, 0, 0.05f));
    }

    /// <summary>
    /// Stop does not affect the rotation in Update, which continues while the component is enabled.
    /// </summary>
    public override void Stop()
    {
        DOTween.Kill(blackFlash);
        DOTween.Kill(whiteFlash);
        for (int i = 0; i < eggImagesStart.Length; i++)
        {
            DOTween.Kill(eggImagesStart[i]);
        }
        sequence.Kill();
    }
}

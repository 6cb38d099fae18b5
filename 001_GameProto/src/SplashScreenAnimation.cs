/*
 * Drives the idle splash scene: two groups of Spine objects drift around their starting points in
 * repeating linear tweens, and the birds start their animation one after another. Start records
 * every object's local position before any tween runs, so each drift target is measured from the
 * same origin rather than from where the last tween ended.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;

public class SplashScreenAnimation : MonoBehaviour
{
    public SkeletonAnimation[] flyingObjects;
    private Vector3[] flyingObjectsOriginPos;
    public SkeletonAnimation[] flyingObjects1;
    private Vector3[] flyingObjects1OriginPos;
    public SkeletonAnimation[] birds;

    void Start()
    {
        flyingObjectsOriginPos = new Vector3[flyingObjects.Length];
        flyingObjects1OriginPos = new Vector3[flyingObjects1.Length];

        for (int i = 0; i < flyingObjects.Length; i++)
        {
            flyingObjectsOriginPos[i] = flyingObjects[i].transform.localPosition;
        }
        for (int i = 0; i < flyingObjects1.Length; i++)
        {
            flyingObjects1OriginPos[i] = flyingObjects1[i].transform.localPosition;
        }
        PlayFlyingShake(flyingObjects, 25f, flyingObjectsOriginPos);
        PlayFlyingShake(flyingObjects1, 10f, flyingObjects1OriginPos);

        for (int i = 0; i < birds.Length; i++)
        {
            var bird = birds[i];
            // Each bird starts 0.4 s after the previous one, so the third bird (i = 2) starts at
            // 0.8 s.
            var delayTime = i * 0.4f;
            Timer.AddDelayFunc(delayTime, () =>
            {
                bird.AnimationName = "animation";
            }, true);
        }
    }

    void PlayFlyingShake(SkeletonAnimation[] objects, float randomDistance, Vector3[] originPos)
    {
        for (int i = 0; i < objects.Length; i++)
        {
            var offset = originPos[i];
            // Target is the origin plus a random point within radius 25 plus (10, 10, 10); for
            // origin (0,0,0) and a random (3,-4) the target is (13, 6, 10).
            offset += (Vector3)(Random.insideUnitCircle * 25f) + Vector3.one * 10f;
            // Only the last object's 1.2 s tween restarts the cycle, and the others take 1.0 s, so
            // every move has finished before the next round; an empty array starts no tween and
            // the cycle ends.
            if (i == objects.Length -1)
            {
                objects[i].transform.DOLocalMove(offset, 1.2f).SetEase(Ease.Linear).OnComplete(()=> {
                    PlayFlyingShake(objects, randomDistance, originPos);
                });
            }
            else
            {
                objects[i].transform.DOLocalMove(offset, 1.0f).SetEase(Ease.Linear);
            }
        }
    }
}

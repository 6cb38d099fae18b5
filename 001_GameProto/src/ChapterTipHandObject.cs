/*
 * Animates a pooled hint hand that presses at one map point, slides to another and repeats.
 * InitData converts both points to world positions, kills tweens running on the transform and
 * starts PlayAnimation, which calls itself again from its last tween callback.
 */
using UnityEngine;
using DG.Tweening;

public class ChapterTipHandObject : MonoBehaviour {

    public static MonoBehaviourPool<ChapterTipHandObject> chapterTipHnadObjectPool;

    public Spine.Unity.SkeletonAnimation skeleton;

    private void Awake()
    {
        transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
    }

    public void InitData(Point startPoint, Point endPoint)
    {
        transform.DOKill(false);
        Vector3 startPos = MapMgr.Instance.GetWorldPosByPointCenter(startPoint);
        Vector3 endPos = MapMgr.Instance.GetWorldPosByPointCenter (endPoint);
        float distance = Vector3.Distance(startPos, endPos);
        transform.position = startPos;
        skeleton.AnimationName = "Click";
        // Slide time grows with the log of the distance: a distance of about 2.718 gives 1.2, so
        // the slide lasts 0.36 s.
        distance = Mathf.Log(distance) * 1.2f;
        PlayAnimation(startPos, endPos, distance);
    }

    private void PlayAnimation(Vector3 startPos, Vector3 endPos, float value)
    {
        transform.position = startPos;
        skeleton.AnimationName = "Press";
        // When z scale is already 1.2, as Awake sets it, this tween changes nothing visible and
        // acts as a 0.3 s hold.
        transform.DOScaleZ(1.2f, 0.3f).OnComplete(()=>
        {
            skeleton.AnimationName = "Slide";
            transform.DOMove(endPos, value * 0.3f).SetEase(Ease.Linear).OnComplete(()=>
            {
                transform.DOScaleZ(1.2f, 0.3f).OnComplete(()=>
                {
                    PlayAnimation(startPos, endPos, value);
                });
            });
        });
    }
}

/*
 * Pop-up icon over a monster that grows in, stays for three seconds, shrinks away and then returns
 * itself to MapMgr.MonsterTipPool.
 */
using UnityEngine;
using DG.Tweening;

public class MonsterTip : MonoBehaviour
{
    /// <summary>
    /// 提示图标
    /// </summary>
    public SpriteRenderer tipIcon;

    /// <summary>
    /// 怪物本身
    /// </summary>
    public MapObject mapObject;

    /// <summary>
    /// 初始化MonsterTip
    /// </summary> 
    /// <param name="tipIndex">提示类型</param>
    public float Init(int tipIndex, MapObject mapObject)
    {
        this.mapObject = mapObject;
        // Starts with zero width so the first tween stretches it out to the monster's x scale.
        transform.localScale = new Vector3(0, 1, 1);
        // Index 0 picks the alert sprite, and any other value picks the confused one.
        if (tipIndex == 0)
        {
            tipIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("alert", "Inavde");
        }
        else
        {
            tipIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("confused", "Inavde");
        }
        var seq = DOTween.Sequence();
        var seqObj1 = transform.DOScale(new Vector3(mapObject.transform.localScale.x, 1, 1), 0.5f).SetEase(Ease.InOutBack);
        var seqObj2 = transform.DOScale(0, 0.5f).SetEase(Ease.InOutBack);
        seq.Append(seqObj1);
        seq.AppendInterval(3);
        seq.Append(seqObj2);
        seq.OnComplete(() =>
        {
            MapMgr.MonsterTipPool.RecycleInstance(this);
        });

        // Total sequence length, 0.5 + 3 + 0.5 = 4 seconds, so callers know how long the tip
        // lasts.
        return 0.5f + 3 + 0.5f;
    }

    private void Update()
    {
        if (mapObject != null)
        {
            transform.localScale = mapObject.transform.localScale;
        }
    }
}

/*
 * Presents a popup of received items, each with an icon and a count or message, then handles
 * confirmation. ShowUI fills the fixed GetObjectItem slots from a list of CommonBaseData,
 * staggering each slot's looping pulse, and plays effects once the appear animation ends.
 * Confirming sends diamond items to the gem bar and hides the popup; after the hide animation, a
 * pending VIP level-up screen is shown, delayed by two seconds when any diamond was in the list,
 * and then the caller's callback runs.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 统一数据类
/// </summary>
public class CommonBaseData
{
    private int id;
    private string name;
    private int count;
    private string msgDes;

    /// <summary>
    /// Count-based form; MsgDes stays null.
    /// </summary>
    public CommonBaseData(int id, int count, string name = "")
    {
        this.id = id;
        this.count = count;
        this.name = name;
    }

    /// <summary>
    /// Message form; Count stays 0, so GetObjectItem shows MsgDes instead of a count.
    /// </summary>
    public CommonBaseData(int id, string name = "", string msgDes = "")
    {
        this.id = id;
        this.name = name;
        this.msgDes = msgDes;
    }

    //使用服务器协议数据生成
    public CommonBaseData(GameProto.Common_item data)
    {
        // Id and count are cast to int; Name and MsgDes stay null.
        id = (int)data.Id;
        count = (int)data.Count;
    }

    /// <summary>
    /// 图片
    /// </summary>
    public string Name
    {
        get { return name; }
    }
    /// <summary>
    /// id
    /// </summary>
    public int ID
    {
        get { return id; }
    }
    /// <summary>
    /// 数量
    /// </summary>
    public int Count
    {
        set { count = value; }
        get { return count; }
    }
    /// <summary>
    /// 描述
    /// </summary>
    public string MsgDes
    {
        set { msgDes = value; }
        get { return msgDes; }
    }
}

/// <summary>
/// 显示获取物品item
/// </summary>
public class GetObjectItem : MonoBehaviour
{
    //图片图标
    public Image image;
    //数量显示
    public TextMeshProUGUI count;
    //数据
    private CommonBaseData data;

    //动画序列
    public Sequence sequeue;

    /// <summary>
    /// 数据
    /// </summary>
    public CommonBaseData Data
    {
        get { return data; }
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    /// <param name="data"></param>
    public void RefreshUI(CommonBaseData data, float delay)
    {
        // Icon lookup: the diamond id uses a fixed atlas icon, any other positive id loads a
        // sprite named by the id, and a zero or negative id falls back to Name.
        this.data = data;
        Sprite sprite = null;
        if (data.ID == (int)GameProto.Common_id.Diamond)
        {
            sprite = UGUISpriteAtlasMgr.LoadSprite("icon_diamond", AtlasDef.AnncouncementsAndMailAtlas);
        }
        else if (data.ID > 0)
        {
            sprite = UGUISpriteAtlasMgr.LoadSprite(data.ID.ToString(), string.Empty);
        }
        else
        {
            sprite = UGUISpriteAtlasMgr.LoadSprite(data.Name, string.Empty);
        }

        UIUtil.SetSpritePreserveAspectAndSize(image, sprite, new Vector2(100, 100));

        // A positive count shows ComUtil.Text_x followed by the number; zero or less shows MsgDes
        // instead.
        if (data.Count > 0)
        {
            string content = string.Format("{0} {1}", ComUtil.Text_x, data.Count);
            count.text = content;
        }
        else
        {
            count.text = string.Format(data.MsgDes);
        }

        // Killing the previous loop and resetting the scale keeps repeated refreshes from stacking
        // pulses or leaving the icon mid-scale.
        if (sequeue != null)
        {
            sequeue.Kill(false);
            image.transform.localScale = Vector3.one;
        }
        // Waits delay seconds, then loops forever: 0.75 s up to scale 1.3, then 0.75 s back to 1.
        sequeue = DOTween.Sequence();
        sequeue.AppendInterval(delay);
        Tween tween = image.transform.DOScale(1.3f, 0.75F);
        Tween tween2 = image.transform.DOScale(1f, 0.75F);
        sequeue.Append(tween);
        sequeue.Append(tween2);
        sequeue.SetLoops(-1);
    }
}

public class GetObjectUICtrl : MonoBehaviour
{
    public Canvas uiCanvas;
    /// <summary>
    /// 显示的item列表
    /// </summary>
    public List<GetObjectItem> itemList;
    /// <summary>
    /// 整个动画的trans
    /// </summary>
    public Transform animationTrans;
    /// <summary>
    /// 确定按钮
    /// </summary>
    public Button confirmButton;
    public TextMeshProUGUI confirmText;
    private Action Event_CallBack;

    public bool hasDianmond = false;

    public void Awake()
    {
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
        confirmText.text = L10NMgr.GetText(29200001);
    }

    /// <summary>
    /// Only acts while active; no hide animation plays and the stored callback is not run.
    /// </summary>
    public void Clear()
    {
        if (gameObject.activeSelf)
        {
            VFXMgr.RemoveShowObject();
            gameObject.SetActive(false);
        }
    }

    public void ShowUI(List<CommonBaseData> dataList, Action callback = null)
    {
        SoundMgr.PlayGiftRecieve();
        gameObject.SetActive(true);
        Event_CallBack = callback;
        float delay = 0f;
        //是否有钻石
        hasDianmond = false;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].ID == (int)GameProto.Common_id.Diamond)
            {
                hasDianmond = true;
            }
        }

        // Only the first itemList.Count entries are shown; each shown slot starts its pulse 0.3 s
        // after the previous one, e.g. 0, 0.3 and 0.6 s for three items.
        for (int i = 0; i < itemList.Count; i++)
        {
            if (i < dataList.Count)
            {
                itemList[i].gameObject.SetActive(true);
                itemList[i].RefreshUI(dataList[i], delay);
                delay = delay + 0.3f;
            }
            else
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        animationTrans.PlayUIAnimation(UIAnimationEnum.Appear)
            .SetMaskAlphaIntervalValue(0.0f, 200f / 255f)
        .OnUIComplete(() =>
        {
            // Only slots left active above get effects, with the show effect drawn one sorting
            // order above this canvas.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].isActiveAndEnabled == true)
                {
                    VFXMgr.PlayGetObject(itemList[i].transform.position);
                    VFXMgr.PlayShowObject(itemList[i].transform.position, uiCanvas.sortingOrder + 1);
                }
            }
        });
    }

    //按下确定按钮
    void OnConfirmButtonClick()
    {
        //钻石飞入动画
        for (int i = 0; i < itemList.Count; i++)
        {
            // Each active diamond slot flies its Count into the gem bar, starting from its icon.
            if (itemList[i].isActiveAndEnabled == true && itemList[i].Data.ID == (int)GameProto.Common_id.Diamond)
            {
                GlobalVariable.ActiveGemBar.PlayFlyInAnimationFromUIElement(itemList[i].image, itemList[i].Data.Count);
            }
        }
        OnHide();
    }

    //隐藏
    private void OnHide()
    {
        VFXMgr.RemoveShowObject();
        animationTrans.PlayUIAnimation(UIAnimationEnum.Hide)
            .OnUIComplete(() =>
            {
                if (!hasDianmond)
                {
                    if (VIPModel.showLevelUpUI)
                    {
                        UIMgr.ShowUI("VIPLevelUpUI");
                        VIPModel.showLevelUpUI = false;
                    }
                }
                else
                {
                    // With diamonds, the VIP check runs after a two-second timer through ShowVipUp
                    // instead of right away.
                    TimerMgr.OpenOneTimerWithSecond(2f, new TimerCallBack(ShowVipUp), null, false);
                }

                gameObject.SetActive(false);
                if (Event_CallBack != null)
                {
                    Event_CallBack();
                }
            });
    }

    /// <summary>
    /// Clears the flag after showing, so the level-up screen opens once per pending level-up.
    /// </summary>
    private void ShowVipUp(object callbackObj)
    {
        if (VIPModel.showLevelUpUI)
        {
            UIMgr.ShowUI("VIPLevelUpUI");
            VIPModel.showLevelUpUI = false;
        }
    }

}

/*
 * Shows a waiting panel while a server request runs. OnShow takes a LinkServerData, plays the
 * panel's appear animation and starts a coroutine that cycles a localized message with trailing
 * dots. At the end of each cycle the coroutine runs the data's callback and, while the object is
 * still active, starts itself again. GetString picks the message by type and switches the sword or
 * purchase artwork to match, and sword animation events reorder the sword transforms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Parameter for LinkServerUI.OnShow: the type selects message and artwork, and the action runs
/// once per loading cycle.
/// </summary>
public class LinkServerData
{
    public LinkServerEnum type;
    public System.Action action;

    public LinkServerData(LinkServerEnum type, System.Action action)
    {
        this.type = type;
        this.action = action;
    }
}

public class LinkServerUI : UIBase
{
    public static System.Action Event_UIAnimationOver;

    public Transform panel;
    public TextMeshProUGUI linkServerText;

    public GameObject sword;
    public GameObject buyObject;
    public MecAnimEventTrigger mecAnimEventTrigger;
    public Transform rightSword;
    public Transform leftSword;


    private LinkServerData data;

    private Coroutine textLoadingCoroutine;

    public override void OnCreate()
    {
        mecAnimEventTrigger.OnCustomEventTrigger += OnMecAnimEventTrigger;
    }

    public override void OnShow()
    {
    }
    public override void OnShow(object param1)
    {
        // Passing a parameter of any other type makes this cast throw.
        data = (LinkServerData)param1;
        TransformExpansion.PlayUIAnimation(panel, UIAnimationEnum.Appear);
        // The running loop is stopped by its own handle, so showing the panel again leaves one loop.
        if (textLoadingCoroutine != null)
            StopCoroutine(textLoadingCoroutine);
        textLoadingCoroutine = StartCoroutine(PlayTextLoading());
    }

    /// <summary>
    /// One cycle appends "", ".", "..", "..." and "...." with 0.5 s between them, so the callback
    /// fires about every 2.5 s while the panel stays active.
    /// </summary>
    IEnumerator PlayTextLoading()
    {
        string startStr = string.Empty;
        for (int i = 0; i < 5; i++)
        {
            linkServerText.text = GetString() + startStr;
            startStr += ".";
            yield return new WaitForSeconds(0.5f);
        }
        if (data.action != null)
        {
            data.action();
        }
        if (gameObject.activeSelf == true)
        {
            textLoadingCoroutine = StartCoroutine(PlayTextLoading());
        }
        else
        {
            StopCoroutine(PlayTextLoading());
        }
    }

    /// <summary>
    /// 获取加载提示字符串
    /// </summary>
    string GetString()
    {
        // This is called on every tick of the loading text, so the artwork states below are set
        // again each half second.
        switch (data.type)
        {
            case LinkServerEnum.Plunder_FindePlayer:
            case LinkServerEnum.Plunder_Revenge:
                sword.gameObject.SetActive(true);
                sword.GetComponent<Animator>().SetBool("StartPlay", true);
                buyObject.gameObject.SetActive(false);
                return L10NMgr.GetText(29300029);
            case LinkServerEnum.Shop_BuyObject:
                sword.gameObject.SetActive(false);
                buyObject.gameObject.SetActive(true);
                return L10NMgr.GetText(23800020);
            case LinkServerEnum.Wait_Thirdparty:
                sword.GetComponent<Animator>().SetBool("StartPlay", true);
                buyObject.gameObject.SetActive(false);
                return L10NMgr.GetText(27800018);
        }
        return string.Empty;
    }


    void OnMecAnimEventTrigger(string eventName)
    {
        if (eventName.Equals("SwordHit"))
        {
            
        }
        else if (eventName.Equals("AnimEnd"))
        {

        }
        else if (eventName.Equals("ChangeRightLayer"))
        {
            // SetAsLastSibling moves the sword to the end of its parent's children, which draws it
            // above its siblings in a UI hierarchy.
            rightSword.SetAsLastSibling();
        }
        else if (eventName.Equals("ChangeLeftLayer"))
        {
            leftSword.SetAsLastSibling();
        }
    }
}

/*
 * Displays the player's stone as a slider fill and a number label, with a button that raises
 * Event_OnClick for any subscriber. Start hooks the model's stone and stone-ceiling events and
 * shows the value without animation; OnDestroy unhooks them. Spending stone or a new ceiling
 * refreshes at once, with a count animation lasting the slider's own animation time. Gains wait
 * for a fly-in animation to land; its callback removes the trail, plays sound and effects, pulses
 * the label and then refreshes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using TMPro;

public class StoneBar : MonoBehaviour
{
    public event Action Event_OnClick;

    public Button button;
    public Transform icon;
    public APSlider slider;
    public TextMeshProUGUI text;

    public void Start()
    {
        PlayerModel.Data.Event_StoneChange += Response_UserStoneChanged;
        PlayerModel.Data.Event_StoneCeilingChanged += Response_UserStoneCeilingChanged;

        button.onClick.AddListener(OnButtonClick);

        RefreshValueWithoutAnimation();
    }

    private void OnDestroy()
    {
        // Without this, the model would keep calling handlers on a destroyed component.
        PlayerModel.Data.Event_StoneChange -= Response_UserStoneChanged;
        PlayerModel.Data.Event_StoneCeilingChanged -= Response_UserStoneCeilingChanged;
    }

    #region automatic refresh .Start() register the response

    /// <summary>
    /// From UI
    /// </summary>
    public void PlayFlyInAnimationFromUIElement(Image uiElement, int changeCount)
    {
        TipFlyMessage message = new TipFlyMessage();

        message.startPos = uiElement.transform.position;
        // A UI source passes its sprite name as the flying icon, while a map source passes its Id
        // as text.
        message.iconName = uiElement.sprite.name;
        message.startFromMap = false;
        message.callback = TipFlyCallback;
        message.endPos = icon.transform.position;
        message.count = changeCount;

        AnimMgr.PlayTipFlyAnimation(message);
    }

    /// <summary>
    /// From MapObject
    /// </summary>
    public void PlayFlyInAnimationFromMap(MapObject mapObject, int changeCount)
    {
        TipFlyMessage message = new TipFlyMessage();

        if (mapObject.entityTransform != null)
        {
            message.startPos = mapObject.entityTransform.position;
        }
        else
        {
            message.startPos = mapObject.transform.position;
        }

        message.iconName = mapObject.Id.ToString();
        message.startFromMap = true;
        message.callback = TipFlyCallback;
        message.endPos = icon.transform.position;
        message.count = changeCount;

        AnimMgr.PlayTipFlyAnimation(message);
    }

    public void RefreshValueWithAnimation()
    {
        // The ratio is not clamped here; for example, 30 of 120 gives 0.25 and 150 of 100 gives
        // 1.5.
        slider.Value = (float)PlayerModel.Data.CurrentStone / PlayerModel.Data.StoneCeiling;

        float time = slider.animationTime;

        // The count starts from the number on the label, which RefreshValueWithoutAnimation writes
        // as a plain integer.
        int oldValue = int.Parse(text.text);

        AnimMgr.PlayNumberAnimation(text, oldValue, PlayerModel.Data.CurrentStone, time);
    }

    public void RefreshValueWithoutAnimation()
    {
        slider.SetValueWithOutAnimation((float)PlayerModel.Data.CurrentStone / PlayerModel.Data.StoneCeiling);

        text.text = PlayerModel.Data.CurrentStone.ToString();
    }

    private void OnButtonClick()
    {
        if (Event_OnClick != null)
        {
            Event_OnClick();
        }
    }

    private void TipFlyCallback(TipFly tipFly)
    {
        VFXMgr.RemoveTrailVFX(tipFly.transform);
        SoundMgr.PlayGetResource();
        VFXMgr.PlayGetResourceVFX(icon.transform.position);
        //anim
        Sequence animSequence = DOTween.Sequence();
        var scaleAnim1 = text.transform.DOScale(1.3f, 0.15f);
        var scaleAnim2 = text.transform.DOScale(1, 0.15f);
        animSequence.Append(scaleAnim1);
        animSequence.Append(scaleAnim2);
        RefreshValueWithAnimation();
    }

    #region response external change

    private void Response_UserStoneChanged(int count)
    {
        // Only losses refresh here; gains show when the fly-in callback runs.
        if (count < 0)
        {
            RefreshValueWithAnimation();
        }
    }

    private void Response_UserStoneCeilingChanged(int count)
    {
        RefreshValueWithAnimation();
    }

    #endregion

    #endregion
}

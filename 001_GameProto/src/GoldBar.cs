/*
 * Displays the player's gold as a slider fill and a number label, with a button whose clicks are
 * passed on to subscribers of Event_OnClick. Start subscribes to the player model's gold and
 * gold-ceiling events and shows the current value at once, and OnDestroy removes those handlers.
 * Spending gold or a changed ceiling refreshes the bar straight away. Gains wait for a fly-in
 * animation to land, and its callback plays sound, effects and a label pulse before refreshing.
 * The animated refresh reads the old number back from the label, so the label must always hold a
 * plain integer.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using TMPro;

public class GoldBar : MonoBehaviour
{
    public event Action Event_OnClick;

    public Button button;
    public Transform icon;
    public APSlider slider;
    public TextMeshProUGUI text;

    public void Start()
    {
        PlayerModel.Data.Event_GoldChange += Response_UserGoldChanged;
        PlayerModel.Data.Event_GoldCeilingChanged += Response_UserGoldCeilingChanged;

        button.onClick.AddListener(OnButtonClick);

        RefreshValueWithoutAnimation();
    }

    private void OnDestroy()
    {
        // Without this, the model's events would keep calling into this destroyed component.
        PlayerModel.Data.Event_GoldChange -= Response_UserGoldChanged;
        PlayerModel.Data.Event_GoldCeilingChanged -= Response_UserGoldCeilingChanged;
    }

    #region automatic refresh .Start() register the response

    /// <summary>
    /// From UI
    /// </summary>
    public void PlayFlyInAnimationFromUIElement(Image uiElement, int changeCount)
    {
        TipFlyMessage message = new TipFlyMessage();

        message.startPos = uiElement.transform.position;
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
        // Fill is clamped at 1 once gold reaches the ceiling. The float cast avoids integer
        // division: 40 of 100 gives 0.4 rather than 0, and 150 of 100 gives 1.
        if (PlayerModel.Data.CurrentGold >= PlayerModel.Data.GoldCeiling)
        {
            slider.Value = 1;
        }
        else
        {
            slider.Value = (float)PlayerModel.Data.CurrentGold / PlayerModel.Data.GoldCeiling;
        }

        float time = slider.animationTime;

        // The starting number comes from the label itself, as written by the last refresh.
        int oldValue = int.Parse(text.text);

        AnimMgr.PlayNumberAnimation(text, oldValue, PlayerModel.Data.CurrentGold, time);
    }

    public void RefreshValueWithoutAnimation()
    {
        if (PlayerModel.Data.CurrentGold >= PlayerModel.Data.GoldCeiling)
        {
            slider.SetValueWithOutAnimation(1);
        }
        else
        {
            slider.SetValueWithOutAnimation((float)PlayerModel.Data.CurrentGold / PlayerModel.Data.GoldCeiling);
        }

        text.text = PlayerModel.Data.CurrentGold.ToString();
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
        // Pulses the label to 1.3 times its size and back, 0.15 seconds each, while the number
        // counts up.
        var scaleAnim1 = text.transform.DOScale(1.3f, 0.15f);
        var scaleAnim2 = text.transform.DOScale(1, 0.15f);
        animSequence.Append(scaleAnim1);
        animSequence.Append(scaleAnim2);
        RefreshValueWithAnimation();
    }

    #region response external change

    private void Response_UserGoldChanged(int count)
    {
        // Only losses refresh here; gains are shown when a fly-in animation's callback runs.
        if (count < 0)
        {
            RefreshValueWithAnimation();
        }
    }

    private void Response_UserGoldCeilingChanged(int count)
    {
        RefreshValueWithAnimation();
    }

    #endregion

    #endregion
}

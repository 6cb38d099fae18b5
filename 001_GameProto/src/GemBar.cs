/*
 * Shows the player's gem total on a UI bar and animates its changes. Start subscribes to the
 * player data's diamond-change event and OnDestroy unsubscribes. Gains are shown by pieces flying
 * to the bar's icon from a UI image or a map object. Each landing plays sound and effects, pulses
 * the text and animates the number from its displayed value to the current total.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System;

public class GemBar : MonoBehaviour
{
    public Button button;
    public Transform icon;
    public TextMeshProUGUI text;

    public event Action Event_OnClick;

    public void Start()
    {
        PlayerModel.Data.Event_DiamondChange += Response_UserGemChanged;

        button.onClick.AddListener(OnButtonClick);
        RefreshValueWithoutAnimation();
    }

    private void OnDestroy()
    {
        PlayerModel.Data.Event_DiamondChange -= Response_UserGemChanged;
    }

    public void PlayFlyInAnimationFromUIElement(Image uiElement, int changeCount)
    {
        // Splits the gain into roughly log base 1.05 of the amount minus 55 pieces, e.g. 100 gives
        // floor(94.39 - 55) = 39; amounts below about 15 give under 1 and are clamped to one
        // piece.
        int initialLootCount = Mathf.FloorToInt(Mathf.Log(changeCount, 1.05f) - 55);
        if (initialLootCount < 1) initialLootCount = 1;

        int initialLoot = changeCount / initialLootCount;
        // Integer division leaves a remainder, e.g. 100 / 39 = 2 with 22 left, which goes to the
        // last piece so the pieces still sum to changeCount.
        int remainLoot = changeCount - initialLoot * initialLootCount;
        for (int i = 0; i < initialLootCount; i++)
        {
            int _initialLoot = initialLoot;
            if (i == initialLootCount - 1) _initialLoot += remainLoot;

            AnimMgr.PlayTipFlyGemAnimation(new TipFlyMessage()
            {
                startPos = uiElement.transform.position,
                iconName = uiElement.sprite.name,
                startFromMap = false,
                callback = TipFlyCallback,
                endPos = icon.transform.position,
                count = _initialLoot
            });
        }

    }

    public void PlayFlyInAnimationFromMap(MapObject mapObject, int changeCount)
    {
        TipFlyMessage message = new TipFlyMessage();
        // Prefers the entity's transform as the start point and falls back to the map object's own
        // transform.
        if(mapObject.entityTransform != null)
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
        // The start value is read back from the label, so the text must hold a plain integer;
        // Start sets it that way.
        int prevValue = int.Parse(text.text);
        AnimMgr.PlayNumberAnimation(text, prevValue, PlayerModel.Data.CurrentGem, 0.3f, null);
    }


    public void RefreshValueWithoutAnimation()
    {
        text.text = PlayerModel.Data.CurrentGem.ToString();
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
        SoundMgr.PlayGetCrystal();
        VFXMgr.PlayGetResourceVFX(icon.transform.position);

        // Pulses the label to 1.3 scale and back, 0.15 seconds each way.
        Sequence sequence = DOTween.Sequence();
        Tween scaleUp = text.transform.DOScale(1.3f, 0.15f);
        Tween scaleDown = text.transform.DOScale(1f, 0.15f);
        sequence.Append(scaleUp);
        sequence.Append(scaleDown);

        RefreshValueWithAnimation();
    }

    private void Response_UserGemChanged(int count)
    {
        // Only decreases refresh here; gains update when their fly animation lands in
        // TipFlyCallback.
        if (count < 0)
        {
            RefreshValueWithAnimation();
        }
    }

}

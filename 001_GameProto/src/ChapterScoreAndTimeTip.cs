/*
 * Fills and shows a modal tip for either a chapter score or a chapter time, and hides it again
 * when its close button is pressed. InitData picks the icon, title and description by
 * ScoreAndTimeTipType, plays the background's appear animation and then activates the object.
 * Closing deactivates the object first and then raises Event_Hide, which ChapterSelectTipInterface
 * relays.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;
using System;

public class ChapterScoreAndTimeTip : MonoBehaviour {

    private const string Milliseconds = "m";

    private const string Seconds = "s";

    public Action Event_Hide;

    public Transform backGround;

    public TextMeshProUGUI titleText;

    public TextMeshProUGUI desText;

    public Image iconImage;

    public Button closeButton;

    public TextMeshProUGUI closeText;

    private void Awake () {
        closeButton.onClick.AddListener (OnCloseButtonClick);
        closeText.text = L10NMgr.GetText (21600004);
    }

    private void OnCloseButtonClick () {
        this.gameObject.SetActive (false);
        if (Event_Hide != null) {
            Event_Hide();
        }
    }

    /// <summary>
    /// Any type other than Score takes the time branch. A value of zero or less shows a fixed text
    /// instead of a formatted number.
    /// </summary>
    public void InitData (ScoreAndTimeTipType type, int value) {
        backGround.PlayUIAnimation (UIAnimationEnum.Appear);
        if (type == ScoreAndTimeTipType.Score) {
            iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite ("icon_score", AtlasDef.ChapterAtlas);
            titleText.text = L10NMgr.GetText (21600001);
            if (value > 0) {
                desText.text = string.Format (L10NMgr.GetText (21600003), string.Format (ComUtil.Text_Cusomize_Color, "f2f3e4", value));
            } else {
                desText.text = L10NMgr.GetText (21600002);
            }
        } else {
            iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite ("icon_hourglass", AtlasDef.ChapterAtlas);
            titleText.text = L10NMgr.GetText (21600005);
            if (value > 0) {
                // The value is a count of seconds, split into two-digit hours, minutes and seconds
                // joined by ComUtil.Text_Colon: 3725 gives 01:02:05.
                TimeSpan time = new TimeSpan (0, 0, 0, value);
                string timeStr = ComUtil.GetStringAdd (time.Hours.ToString ("00"), ComUtil.Text_Colon, time.Minutes.ToString ("00"), ComUtil.Text_Colon, time.Seconds.ToString ("00"));
                desText.text = string.Format (L10NMgr.GetText (21600007),  string.Format (ComUtil.Text_Cusomize_Color, "f2f3e4", timeStr));
            } else {
                desText.text = L10NMgr.GetText (21600006);
            }
        }
        this.gameObject.SetActive (true);
    }
}

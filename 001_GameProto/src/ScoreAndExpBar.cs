/*
 * Shows the chapter score on a label, with the same fly-in animations as the resource bars. Start
 * sets the localized title and subscribes to chapter score changes only in level mode, then writes
 * the score unless in the main scene. The animated refresh also runs only in level mode and counts
 * from the number currently on the label over 0.3 seconds, so that label must hold a plain
 * integer.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class ScoreAndExpBar : MonoBehaviour
{
    public Transform icon;
    public TextMeshProUGUI scoreValueText;
    public TextMeshProUGUI scoreTitleText;

    public void Start()
    {
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            scoreTitleText.text = L10NMgr.GetText(21100001);
            ChapterModel.Event_ChapterScoreChange += Response_ChapterScoreChanged;
        }

        RefreshValueWithoutAnimation();
    }

    private void OnDestroy()
    {
        // Removed in every mode; removing a handler that was never added does nothing.
        ChapterModel.Event_ChapterScoreChange -= Response_ChapterScoreChanged;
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
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            int oldValue = int.Parse(scoreValueText.text);
            AnimMgr.PlayNumberAnimation(scoreValueText, oldValue, ChapterModel.ChapterScore, 0.3f);
        }
    }

    public void RefreshValueWithoutAnimation()
    {
        // Every state other than the main scene writes the score, including states where no score
        // events were subscribed.
        if (GlobalVariable.GameState != GameState.MainSceneMode)
        {
            scoreValueText.text = ChapterModel.ChapterScore.ToString();
        }
    }

    /// <summary>
    /// Unlike the resource bars, this callback plays no sound. It pulses the label to 1.3 times its
    /// size and back over 0.3 seconds, then counts up.
    /// </summary>
    private void TipFlyCallback(TipFly tipFly)
    {
        VFXMgr.RemoveTrailVFX(tipFly.transform);
        VFXMgr.PlayGetResourceVFX(icon.transform.position);
        //anim
        Sequence animSequence = DOTween.Sequence();
        var scaleAnim1 = scoreValueText.transform.DOScale(1.3f, 0.15f);
        var scaleAnim2 = scoreValueText.transform.DOScale(1, 0.15f);
        animSequence.Append(scaleAnim1);
        animSequence.Append(scaleAnim2);
        RefreshValueWithAnimation();
    }

    #region response external change

    private void Response_ChapterScoreChanged(int oldScore, int newScore, int count)
    {
        // Inside the chapter scene the label is set to the new score first, so the animation that
        // follows starts from that value rather than the previous one.
        if (ChapterModel.ChapterStatus == ChapterState.InChapterScene)
        {
            RefreshValueWithoutAnimation();
        }

        RefreshValueWithAnimation();
    }

    #endregion

    #endregion
}

/*
 * Shows the end-of-chapter result panel with a base score and this run's score, and sends continue
 * clicks to whatever subscribes to Event_GeneralModelContinueButtonClick. OpenInterface starts the
 * InitText coroutine, which lays out both value texts over several frames. On success,
 * OpenInterface also resets the icons and texts, waits for the continue-button animation, and then
 * runs ScoreAnimation. ScoreAnimation fades everything in, counts the score up from 0, and closes
 * the full-scene mask at the end. On any other status the final score is written at once and the
 * mask is closed immediately.
 */
using DG.Tweening;
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 关卡结算界面
/// </summary>
public class ChapterBillingGeneralInterface : MonoBehaviour
{
    /// <summary>
    /// The billing page subscribes to this event and decides whether to open reward selection or go
    /// back to chapter select.
    /// </summary>
    public Action Event_GeneralModelContinueButtonClick;
    public Image baseScoreIcon;

    public Image scoreIcon;

    public TextMeshProUGUI baseScoreNameText;
    public TextMeshProUGUI baseScoreValueText;
    public ContentSizeFitter baseScoreValueFitter;

    public TextMeshProUGUI scoreNameText;
    public TextMeshProUGUI scoreValueText;
    public ContentSizeFitter scoreValueFitter;

    public TextMeshProUGUI continueButtonText;
    public Button continueButton;

    /// <summary>
    /// This is the left-edge anchor for both value texts. InitText moves each text by half its
    /// width after switching to a centre pivot, so the left edge stays at this point.
    /// </summary>
    private static Vector2 BaseScoreValueText_InitPos = new Vector2(120.0f, 39.0f);
    private static Vector2 ScoreValueText_InitPos = new Vector2(120.0f, 39.0f);

    private void Awake()
    {
        continueButton.onClick.AddListener(OnContinueButtonClick);

        baseScoreNameText.text = L10NMgr.GetText(21300003);
        scoreNameText.text = L10NMgr.GetText(21300004);
        continueButtonText.text = L10NMgr.GetText(21300005);
    }

    /// <summary>
    /// 打开结算界面
    /// </summary>
    public void OpenInterface()
    {
        // The coroutine runs across many frames alongside the tweens started below, and both write
        // scoreValueText.text.
        StartCoroutine(InitText());
        if (ChapterModel.ChapterStatus == ChapterState.ChapterSuccess)
        {
            // Passing false kills leftover tweens from an earlier opening without completing them,
            // so they cannot overwrite the starting state set below.
            baseScoreIcon.DOKill(false);
            baseScoreIcon.transform.DOKill(false);
            scoreIcon.DOKill(false);
            scoreIcon.transform.DOKill(false);
            baseScoreNameText.DOKill(false);
            baseScoreNameText.transform.DOKill(false);
            baseScoreValueText.DOKill(false);
            baseScoreValueText.transform.DOKill(false);
            scoreNameText.DOKill(false);
            scoreNameText.transform.DOKill(false);
            scoreValueText.DOKill(false);
            scoreValueText.transform.DOKill(false);

            baseScoreIcon.color = ComUtil.Color_A;
            scoreIcon.color = ComUtil.Color_A;
            Color c = baseScoreNameText.color;
            c.a = 0.0f;
            baseScoreNameText.color = c;

            c = baseScoreValueText.color;
            c.a = 0.0f;
            baseScoreValueText.color = c;

            c = scoreNameText.color;
            c.a = 0.0f;
            scoreNameText.color = c;

            c = scoreValueText.color;
            c.a = 0.0f;
            scoreValueText.color = c;

            // The score shows 0 until the count-up inside ScoreAnimation starts.
            scoreValueText.text = "0";
            // The score animation starts only from the callback of the continue-button animation.
            AnimMgr.PlayerChapterOverContinueButton(continueButton.transform,()=> 
            {
                ScoreAnimation();
            });
        }
        else
        {
            // This is the failure path: there is no animation, so the mask is closed right away.
            scoreValueText.text = ChapterModel.ChapterScore.ToString();
            MapSceneMgr.CloseFullSceneMask();
        }
    }

    /// <summary>
    /// 初始化文字状态
    /// </summary>
    private IEnumerator InitText()
    {
        // With the fitter on, the text rect resizes to its content. Each step waits to the end of
        // the frame so the layout is applied before the next pivot or position change.
        baseScoreValueFitter.enabled = true;
        yield return new WaitForEndOfFrame();
        baseScoreValueText.text = "0";
        yield return new WaitForEndOfFrame();
        baseScoreValueText.rectTransform.pivot = new Vector2(0.0f, 0.5f);
        yield return new WaitForEndOfFrame();
        baseScoreValueText.rectTransform.anchoredPosition = BaseScoreValueText_InitPos;
        yield return new WaitForEndOfFrame();
        baseScoreValueText.text = ChapterModel.CurrentChapterInfo.maximum_pass_count.ToString();
        yield return new WaitForEndOfFrame();
        // Turning the fitter off freezes the width at the size of the final best-score text.
        baseScoreValueFitter.enabled = false;
        yield return new WaitForEndOfFrame();
        baseScoreValueText.rectTransform.pivot = new Vector2(0.5f, 0.5f);
        yield return new WaitForEndOfFrame();
        // Both init positions hold the same value. Example: a width of 80 with a centre pivot
        // gives anchored x = 120 + 40 = 160, which puts the left edge at 120.
        Vector2 v2 = ScoreValueText_InitPos + new Vector2(baseScoreValueText.rectTransform.sizeDelta.x * 0.5f, 0.0f);
        baseScoreValueText.rectTransform.anchoredPosition = v2;

        scoreValueFitter.enabled = true;
        yield return new WaitForEndOfFrame();
        scoreValueText.text = "0";
        yield return new WaitForEndOfFrame();
        scoreValueText.rectTransform.pivot = new Vector2(0.0f, 0.5f);
        yield return new WaitForEndOfFrame();
        scoreValueText.rectTransform.anchoredPosition = ScoreValueText_InitPos;
        yield return new WaitForEndOfFrame();
        // The width is sized to the final score, so the centred text keeps its place while it
        // counts up.
        scoreValueText.text = ChapterModel.ChapterScore.ToString();
        yield return new WaitForEndOfFrame();
        scoreValueFitter.enabled = false;
        yield return new WaitForEndOfFrame();
        scoreValueText.rectTransform.pivot = new Vector2(0.5f, 0.5f);
        yield return new WaitForEndOfFrame();
        // On success, reset to "0" so the count-up starts from zero while keeping the width of the
        // final number; on failure the final score stays shown.
        scoreValueText.text = ChapterModel.ChapterStatus == ChapterState.ChapterSuccess ? "0" : ChapterModel.ChapterScore.ToString();
        yield return new WaitForEndOfFrame();
        v2 = ScoreValueText_InitPos + new Vector2(scoreValueText.rectTransform.sizeDelta.x * 0.5f, 0.0f);
        scoreValueText.rectTransform.anchoredPosition = v2;
    }

    /// <summary>
    /// 继续按钮点击
    /// </summary>
    private void OnContinueButtonClick()
    {
        // If nothing has subscribed, the click does nothing.
        Event_GeneralModelContinueButtonClick?.Invoke();
    }

    /// <summary>
    /// 积分动画
    /// </summary>
    private void ScoreAnimation()
    {
        // These tweens are built first and then placed in the sequence. Join starts a tween
        // together with the one appended just before it. Timeline: fades 0–0.115 s, base value pop
        // 0.315–0.515 s, score icon and name 0.765–0.88 s, score fade and grow 1.03–1.265 s, count
        // 1.265–1.85 s, shrink back to 2.015 s.
        Tweener core1 = baseScoreIcon.DOFade(1, 0.115f);
        Tweener core2 = baseScoreNameText.DOFade(1, 0.115f);
        Tweener core3 = baseScoreValueText.DOFade(1, 0.115f);
        Tweener core4 = baseScoreValueText.transform.DOScale(1.5f, 0.115f);
        Tweener core5 = baseScoreValueText.transform.DOScale(1, 0.085f);
        Tweener core6 = scoreIcon.DOFade(1, 0.115f);
        Tweener core7 = scoreNameText.DOFade(1, 0.115f);
        Tweener core8 = scoreValueText.DOFade(1, 0.235f);
        Tweener core9 = scoreValueText.transform.DOScale(1.5f, 0.15f);
        // AnimMgr.PlayNumberAnimation receives the score text, 0, ChapterScore and 0.585 s, and
        // its tween runs after the score has grown to 1.5.
        Tweener core10 = AnimMgr.PlayNumberAnimation(scoreValueText, 0, ChapterModel.ChapterScore, 0.585f, null);
        Tweener core11 = scoreValueText.transform.DOScale(1, 0.165f);

        Sequence sequence = DOTween.Sequence();
        sequence.Append(core1);
        sequence.Join(core2);
        sequence.AppendInterval(0.2f);
        sequence.Append(core3);
        sequence.Join(core4);
        sequence.Append(core5);
        sequence.AppendInterval(0.25f);
        sequence.Append(core6);
        sequence.Join(core7);
        sequence.AppendInterval(0.15f);
        sequence.Append(core8);
        sequence.Join(core9);
        sequence.Append(core10);
        sequence.Append(core11);
        // The full-scene mask stays up until the whole sequence, about 2 s, has finished.
        sequence.OnComplete(() =>
        {
            MapSceneMgr.CloseFullSceneMask();
        });
    }
}

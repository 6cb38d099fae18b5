/*
 * Popup that offers a stuck player three choices: buy more time, add an item, or exit. Each button
 * raises its own event and then hides the panel, so the owner decides what happens next. Enabling
 * the panel plays its appear animation and makes sure the looping light-rotation and icon-pulse
 * tweens are running. The two static helpers build those endless DOTween sequences and return them
 * so their state can be checked later.
 */
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;
using System;
using DG.Tweening;

public class ChapterSceneChallengeAskExitInterface : MonoBehaviour
{

    public Action Event_AddTimeButtonClick;
    public Action Event_AddItemButtonClick;
    public Action Event_HideUI;
    public Action Event_ExitButtonClick;

    public TMPro.TextMeshProUGUI titleText;
    public TMPro.TextMeshProUGUI desText;

    public TMPro.TextMeshProUGUI timeDesText;
    public TMPro.TextMeshProUGUI chestDesText;

    public TMPro.TextMeshProUGUI exitButtonText;

    public Transform backGround;
    public Button stuckExitButton;

    public Button addTimeButton;
    public Button addItemButton;

    public Transform timeLight1;
    public Transform timeIcon;
    public ParticleSystem timePar;

    public Transform boxLight1;
    public Transform boxIcon;
    public ParticleSystem boxPar;

    /// <summary>
    /// Looping tweens kept across enables so OnEnable can tell whether they still run.
    /// </summary>
    private Tween rotateAni;
    private Tween scaleAni;

    /// <summary>
    /// Localized texts and button listeners are set once, in Awake; OnEnable only handles
    /// animation.
    /// </summary>
    private void Awake()
    {
        titleText.text = L10NMgr.GetText(21000001);
        desText.text = L10NMgr.GetText(21000002);
        exitButtonText.text = L10NMgr.GetText(21000003);
        timeDesText.text = L10NMgr.GetText(21000004);
        chestDesText.text = L10NMgr.GetText(21000005);


        stuckExitButton.onClick.AddListener(OnStuckExitButtonClick);
        addTimeButton.onClick.AddListener(OnAddTimeButtonClick);
        addItemButton.onClick.AddListener(OnAddItemButtonClick);
    }

    private void OnEnable()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        // A new sequence is made only when none exists or the old one has stopped, so opening the
        // panel again doesn't stack a second endless rotation on the same lights.
        if (rotateAni == null)
        {
            rotateAni = PlayRotationAniamtion(timeLight1, boxLight1);
        }
        else
        {
            if (!rotateAni.IsPlaying())
            {
                rotateAni = PlayRotationAniamtion(timeLight1, boxLight1);
            }
        }
        // Same guard for the icon pulse as for the rotation above.
        if (scaleAni == null)
        {
            scaleAni = PlayScaleAnimation(timeIcon, boxIcon);
        }
        else
        {
            if (!scaleAni.IsPlaying())
            {
                scaleAni = PlayScaleAnimation(timeIcon, boxIcon);
            }
        }
    }

    private void OnAddItemButtonClick()
    {
        if (Event_AddItemButtonClick != null)
        {
            Event_AddItemButtonClick.Invoke();
        }
        gameObject.SetActive(false);
    }

    private void OnAddTimeButtonClick()
    {
        if (Event_AddTimeButtonClick != null)
        {
            Event_AddTimeButtonClick.Invoke();
        }
        gameObject.SetActive(false);
    }


    private void OnStuckExitButtonClick()
    {
        if (Event_ExitButtonClick != null)
        {
            Event_ExitButtonClick.Invoke();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Both lights turn by -359 degrees around local Z, added to their current rotation, over 9 s
    /// at a linear pace. Joining runs them together, and SetLoops(-1, Restart) repeats the sequence
    /// forever.
    /// </summary>
    public static Tween PlayRotationAniamtion(Transform light_1, Transform light_2)
    {
        Sequence sequence = DOTween.Sequence();
        Tween firstRotate = light_1.DOLocalRotate(new Vector3(0, 0, -359), 9, RotateMode.LocalAxisAdd).SetEase(Ease.Linear);
        Tween secondRotate = light_2.DOLocalRotate(new Vector3(0, 0, -359), 9, RotateMode.LocalAxisAdd).SetEase(Ease.Linear);
        sequence.Append(firstRotate);
        sequence.Join(secondRotate);
        sequence.SetLoops(-1, LoopType.Restart);
        return sequence;
    }

    /// <summary>
    /// Both icons scale to 0.9 over 1 s. With Yoyo and -1 loops the sequence plays forward and back
    /// between their start scale and 0.9 with no end.
    /// </summary>
    public static Tween PlayScaleAnimation(Transform icon_1, Transform icon_2)
    {
        Sequence sequence = DOTween.Sequence();
        Tween firstScale = icon_1.DOScale(Vector3.one * 0.9f, 1).SetEase(Ease.Linear);
        Tween secondScale = icon_2.DOScale(Vector3.one * 0.9f, 1).SetEase(Ease.Linear);
        sequence.Append(firstScale);
        sequence.Join(secondScale);
        sequence.SetLoops(-1, LoopType.Yoyo);
        return sequence;
    }
}

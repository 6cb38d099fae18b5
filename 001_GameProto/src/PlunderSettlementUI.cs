/*
 * Runs the end-of-plunder result screen. It records analytics, chooses win or fail visuals from
 * the earned star count, and plays a timed reveal of stars, result text, trophy and buttons.
 * InitUI resets everything through InitAnimation and fills in the win or fail content. After the
 * backdrop mask appears, InitUI chains float-tween timers that first set the Animator and then
 * call playAnimation. playAnimation pops the earned stars one by one and reveals the remaining
 * widgets once that time has passed. The embedded PlunderRewardUI panel opens from the reward
 * buttons and hides again when the ready-battle animation starts.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Universal.UIAnimation;

public class PlunderSettlementUI : BindableMonoBehaviour {
	public Transform mask;

	public Color failColorDown = new Color (0.2235294f, 0.3921569f, 0.6627451f);
	public Color winColorUp = new Color (0.7450981f, 0.3647059f, 0.1098039f);
	public Color winColorDown = new Color(0.6039216f, 0.2941176f, 0.1058824f);
	public TextMeshProUGUI resultWinText;
	public TextMeshProUGUI resultFailText;
	public TextMeshProUGUI resultText;

	public Image rewardIconImage;
	public Image settlementBGImage;

	public CanvasGroup starFail;
	public CanvasGroup upBG;
	public List<GameObject> firepartical;
	public List<GameObject> pengshe;

	public List<Image> starImageList;
	public List<Image> bGImageList;
	public List<GameObject> threePartical;
	public List<GameObject> injection;

	public Image trophyImage;
	public TextMeshProUGUI trophyMountText;
	public Button rewardButton;
	public Transform returnPlunderUIButton;
	public PlunderRewardUI plunderRewardUI;
	public TextMeshProUGUI returnPlunderUIText;
	public Transform vipShow;

	public Animator playAnimator;
	/// <summary>
	/// Records whether the reward list's pop-in has already played since the last InitUI, so the
	/// pop-in runs once per result.
	/// </summary>
	private bool showAnimation = false;
	void Awake(){
		resultWinText.color = new Color (1,0.7803922f,0.01176471f,1);
		resultFailText.color = new Color (0.47058824f, 0.94509804f, 1f, 1f);
		PlunderMgr.Event_StartPlayReadyBattleAnimation += Event_OnRewardOKButtonClick;
		// A duration of 0 hides the reward panel at once, so it starts closed.
		plunderRewardUI.transform.PlayUIAnimation (UIAnimationEnum.Hide, UIAnimationDirEnum.Center, 0f, true);
		rewardButton.onClick.AddListener (OnRewardButtonClick);
		returnPlunderUIText.text = L10NMgr.GetText (29400003);
		resultText.text = L10NMgr.GetText (29400005);
	}

	public void Event_OnRewardOKButtonClick(){
		plunderRewardUI.transform.PlayUIAnimation (UIAnimationEnum.Hide, UIAnimationDirEnum.Center, 0f, true);
	}

	void OnRewardButtonClick(){
        plunderRewardUI.gameObject.SetActive(true);
        // Only the first opening after InitUI rebuilds the list in its start pose. Later openings
        // reuse the items as they were left. The flag is set in the appear callback, when the
        // pop-in starts.
        if (!showAnimation) {
			plunderRewardUI.Init (true);
		}
		plunderRewardUI.transform.PlayUIAnimation(UIAnimationEnum.Appear).OnUIComplete(()=>{
			if (!showAnimation) {
				plunderRewardUI.PlayAppearAnimation ();
				showAnimation = true;
			}
		});
	}

    /// <summary>
    /// Opens the reward panel with items already at rest and no per-item animation.
    /// </summary>
    public void OnGameRewardButtonClick()
    {
        plunderRewardUI.gameObject.SetActive(true);
        plunderRewardUI.Init(false);
        plunderRewardUI.transform.PlayUIAnimation(UIAnimationEnum.Appear);
    }

	public void InitUI(){
		TDGAModel.UserDefineEvent (SelfEvent.PLUNDER_COUNT, "掠夺次数");
		// A result counts as a win whenever StarMount is above zero. The same test picks the
		// sound, Animator state, background, text, trophy format and particles below.
		if (PlunderInProgressModel.StarMount > 0) {
			TDGAModel.UserDefineEvent (SelfEvent.PLUNDER_WIN, "掠夺胜利");
		} else {
			TDGAModel.UserDefineEvent (SelfEvent.PLUNDER_FAIL, "掠夺失败");
		}
		showAnimation = false;
		vipShow.gameObject.SetActive (false);
		PlunderMgr.Instance.StopFinghtAnimation ();
		if (PlunderInProgressModel.AllCollectData.Count > 0) {
			// Only the first entry the dictionary enumerates supplies the reward icon, fitted into
			// 50×50.
			foreach (KeyValuePair<int, int> item in PlunderInProgressModel.AllCollectData) {
				UIUtil.SetSpritePreserveAspectAndSize (rewardIconImage, GlobalVariable.GetMapObejctSprite (item.Key.ToString ()), new Vector2 (50, 50));
				break;
			}
		}

		// The reset must come before the particle and text setup below, because it turns those
		// objects off.
		InitAnimation ();
		plunderRewardUI.transform.PlayUIAnimation (UIAnimationEnum.Hide, UIAnimationDirEnum.Center, 0f, true);
		// The mask fades to 0.9 alpha. When that finishes, two timers start together: at 0.3 s the
		// Animator gets Win or Fail, and at 0.8 s playAnimation begins.
		mask.PlayUIAnimation (UIAnimationEnum.Appear).SetMaskAlphaIntervalValue (0, 0.9f).OnUIComplete (() => {
			float temp = 0f;
			// The tweened float is never read; each tween only serves as a delay whose OnComplete
			// does the work.
			DOTween.To (delegate() {
				return temp;
			}, delegate(float x) {
				temp = x;
			}, 26f * 2, 0.3f).OnComplete (delegate() {
				if (PlunderInProgressModel.StarMount > 0) {
					SoundMgr.PlayAttackWin ();
					playAnimator.SetBool ("Win", true);
					playAnimator.SetBool ("Fail", false);
				} else {
					playAnimator.SetBool ("Fail", true);
					playAnimator.SetBool ("Win", false);
				}
			});
			DOTween.To (delegate() {
				return temp;
			}, delegate(float x) {
				temp = x;
			}, 26f * 2, 0.8f).OnComplete (delegate() {
				playAnimation ();
			});
		});

		if (PlunderInProgressModel.AllCollectData.Count > 0) {
			rewardButton.transform.parent.gameObject.SetActive (true);
		} else {
			rewardButton.transform.parent.gameObject.SetActive (false);
		}
		int newCount = PlayerModel.Data.TrophyCount;
		resultWinText.gameObject.SetActive (false);
		resultFailText.gameObject.SetActive (false);
		if (PlunderInProgressModel.StarMount > 0) {
			settlementBGImage.sprite = UGUISpriteAtlasMgr.LoadSprite ("battle_flag", AtlasDef.Invade);
			resultWinText.gameObject.SetActive (true);
			resultWinText.text = L10NMgr.GetText (29400001);
		
			// A win shows the trophy change with a leading plus. A loss prints the value as it is,
			// so any sign comes from the value itself.
			trophyMountText.text = "+" + PlunderInProgressModel.getSelfTrophyMount.ToString();
			trophyMountText.color = new Color (0.9490196f, 0.9529412f, 0.8941177f, 1f);
		} else {
			settlementBGImage.sprite = UGUISpriteAtlasMgr.LoadSprite ("battle_flag_fail", AtlasDef.Invade);
			resultFailText.gameObject.SetActive (true);
			resultFailText.text = L10NMgr.GetText (29300010);

			trophyMountText.text = PlunderInProgressModel.getSelfTrophyMount.ToString();
			trophyMountText.color = new Color (0.9960784f,0.3686275f,0.3686275f,1f);
		}

		// A win uses firepartical 0 and 1 plus every injection object, and a loss uses 2 and 3, so
		// the list needs at least four entries.
		if (PlunderInProgressModel.StarMount > 0) {
			firepartical [0].gameObject.SetActive (true);
			firepartical [1].gameObject.SetActive (true);
			for (int i = 0; i < injection.Count; i++) {
				injection [i].gameObject.SetActive (true);
			}
		} else {
			firepartical [2].gameObject.SetActive (true);
			firepartical [3].gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Puts every result widget in its pre-reveal state. Effects are turned off and stars are
	/// enlarged 20× and transparent. Texts, trophy and buttons sit at zero scale or alpha.
	/// Background images take the win or fail color.
	/// </summary>
	public void InitAnimation() {
		for (int i = 0; i < injection.Count; i++) {
			injection [i].gameObject.SetActive (false);

		}
		mask.gameObject.SetActive (false);
		if (PlunderInProgressModel.StarMount > 0) {
			firepartical [0].gameObject.SetActive (false);
			firepartical [1].gameObject.SetActive (false);
		} else {
			firepartical [2].gameObject.SetActive (false);
			firepartical [3].gameObject.SetActive (false);
		}

		for (int i = 0; i < starImageList.Count; i++) {
			starImageList [i].gameObject.SetActive (false);
			starImageList [i].transform.localScale = Vector3.one * 20f;
			starImageList [i].color = new Color (1f, 1f, 1f, 0);
			// threePartical is indexed with the star index, so it needs at least as many entries
			// as starImageList.
			threePartical [i].gameObject.SetActive (false);
		}
		for (int i = 0; i < firepartical.Count; i++) {
			firepartical [i].gameObject.SetActive (false);
		}

		for (int i = 0; i < pengshe.Count; i++) {
			pengshe [i].gameObject.SetActive (false);
		}

		starFail.alpha = 0;

		upBG.alpha = 0;
		resultText.color = new Color (1f,1f,1f,0);
		resultText.transform.localScale = Vector3.zero;

		trophyImage.transform.localScale = Vector3.zero;
		trophyImage.color = new Color (1,1,1,0);
		rewardButton.transform.localScale = Vector3.zero;
		trophyMountText.transform.localScale = Vector3.zero;

		returnPlunderUIButton.GetComponent<CanvasGroup> ().alpha = 0;
		returnPlunderUIButton.transform.localScale = Vector3.zero;
		trophyMountText.GetComponent<CanvasGroup> ().alpha = 0;
		trophyMountText.transform.localScale = Vector3.zero;

		for (int i = 0; i < bGImageList.Count; i++) {
			if (PlunderInProgressModel.StarMount > 0 ) {
				bGImageList [i].color = winColorDown;
			} else {
				bGImageList[i].color = failColorDown;
			}
		}
		  
	}

	public void playAnimation() {
		float needTime = 0;

		// The star panel fades in over 1 s, while a 0.5 s timer runs before the stars start
		// popping.
		starFail.DOFade(1, 1f);

		needTime = 1f;
		float temp = 0;
		DOTween.To (() => temp, x => temp = x, 26f * 2, needTime / 2).OnComplete (() => {
			// needTime is rebuilt here as the wait before the final reveal; the tweens below read
			// it only after the loop is done.
			needTime = 0;
			if (PlunderInProgressModel.StarMount > 0) {			
				for (int i = 0; i < starImageList.Count; i++) {
					// Only the first StarMount stars are shown, and the loop is bounded by the
					// list size.
					if (i <= PlunderInProgressModel.StarMount - 1) {									
						Sequence sequence = DOTween.Sequence ();
						Tweener scale = null;
						Tweener fade = null;
						Tweener scale1 = null;

						starImageList [i].gameObject.SetActive (true);						
						// Each star shrinks from 20× to 0.8 while fading in over 0.2 s, then
						// settles to 1 in 0.06 s.
						scale = starImageList [i].transform.DOScale (0.8f, 0.2f);
						scale1 = starImageList [i].transform.DOScale (1f, 0.06f);
						fade = starImageList[i].DOColor (new Color(1f,1f,1f,1f), 0.2f);

						needTime += 0.21f;
						sequence.Append (scale);
						sequence.Join (fade);
						sequence.Append (scale1);
						// This copy of i lets each completion callback light its own particle.
						int index = i;
						// Star i starts 0.25·i s late and plays the crown sound and its particle
						// when it finishes.
						sequence.SetDelay (0.25f * i).OnComplete (delegate() {
							SoundMgr.PlayGetCrown ();							
							threePartical [index].gameObject.SetActive (true);
							threePartical [index].GetComponent<ParticleSystem>().Play();
						});
						// Each star adds 0.21 s plus its own delay, so three stars give 0.21 +
						// 0.46 + 0.71 = 1.38 s. With no stars the reveal waits 0 s.
						needTime += 0.25f * i;
					}
				}			
			}

			float appearTime = 0.2f;
			// After needTime, upBG, the result text, trophy, reward button and trophy amount grow
			// or fade in together over 0.2 s. After a 0.1 s pause, the return button and trophy
			// amount fade in.
			DOTween.To (() => temp, x => temp = x, 26f * 2, needTime).OnComplete (delegate() {
				Sequence sequence = DOTween.Sequence ();
				Tweener upBGTweener = upBG.DOFade (1, appearTime);
				Tweener resultTextColorTweener = resultText.DOColor (new Color (1f, 1f, 1f, 1f), appearTime);
				Tweener resultTextScaleTweener = resultText.transform.DOScale (1f, appearTime).SetEase(Ease.OutBack);
				Tweener resultTextColorTweener1 = resultText.DOColor (new Color (1f, 1f, 1f, 1f), appearTime);

				Tweener trophyImageTweener1 = trophyImage.transform.DOScale (1f, appearTime).SetEase(Ease.OutBack);
				Tweener trophyImageTweener2 = trophyImage.DOColor (new Color(1f,1f,1f,1f), appearTime);

				Tweener rewardButtonTweener = rewardButton.transform.DOScale (1f, appearTime).SetEase(Ease.OutBack);
				Tweener trophyMountTextTweener = trophyMountText.transform.DOScale (1f, appearTime).SetEase(Ease.OutBack);

				Tweener returnPlunderUITween1 = returnPlunderUIButton.GetComponent<CanvasGroup> ().DOFade (1, appearTime);
				Tweener returnPlunderUITween2 = returnPlunderUIButton.transform.DOScale (1, appearTime).SetEase(Ease.OutBack);
				Tweener trophyMountTweener1 = trophyMountText.transform.DOScale (1, appearTime).SetEase(Ease.OutBack);
				Tweener trophyMountTweener2 = trophyMountText.GetComponent<CanvasGroup> ().DOFade (1, appearTime);

				sequence.Append(upBGTweener);
				sequence.Join (resultTextColorTweener);
				sequence.Join (resultTextScaleTweener);
				sequence.Join (resultTextColorTweener1);
				sequence.Join (trophyImageTweener1);
				sequence.Join (trophyImageTweener2);
				sequence.Join (trophyImageTweener1);
				sequence.Join (rewardButtonTweener);
				sequence.Join (trophyMountTextTweener);
				sequence.AppendInterval (0.1f);
				sequence.Append (returnPlunderUITween1);
				sequence.Join (returnPlunderUITween2);
				sequence.Join (trophyMountTweener1);
				sequence.Join (trophyMountTweener2);
			});
			// vipShow appears once the first reveal group is done: for three stars, 1.38 + 0.2 =
			// 1.58 s after the star timer ends.
			DOTween.To (() => temp, x => temp = x, 26f * 2, needTime + appearTime).OnComplete (delegate() {
				vipShow.gameObject.SetActive (true);
			});
		});
		
	}

}

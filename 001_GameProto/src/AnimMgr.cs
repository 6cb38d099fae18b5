/*
 * Builds DOTween tweens and sequences that animate UI panels, tips, icons and map objects, mostly
 * by chaining Append, Join and interval steps with fixed timings. A few methods read the inspector
 * curves through the static Instance set in Awake, so a live AnimMgr must exist before they run.
 * Experience gains are batched: PlayExpFirstLevelTip only adds to the static expCount and
 * position, and Update turns the total into one map tip per frame. Some methods return their tween
 * or sequence so the caller can kill endless loops, while others start fire-and-forget sequences.
 * Several return null or do nothing when the target transform is already tweening.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class AnimMgr : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. The static methods that read the inspector curves (PlayNewbornAnimation,
	/// PlayClickAnimation and the four-argument PlayHandbookIdItemUnlockAnim) need an AnimMgr whose
	/// Awake has already run. With several instances, the last one to wake is used.
	/// </summary>
	public static AnimMgr Instance;

	#region unityValue
	/// <summary>
	/// Experience gained since the last Update. PlayExpFirstLevelTip adds to it, and Update shows
	/// the sum as one tip and resets it to zero, so several gains in one frame merge into a single
	/// '+N'.
	/// </summary>
	private static int expCount;
	/// <summary>
	/// Where the merged experience tip appears. Each PlayExpFirstLevelTip call overwrites it, so
	/// the last caller's position wins.
	/// </summary>
	private static Vector3 position;

	public AnimationCurve purificationPowerFlyCurve;
	public ParticleSystem.MinMaxCurve purificationPowerFlyCurve1;

	/// <summary>
	/// Settle curve for the second half of PlayNewbornAnimation, evaluated over 1 s.
	/// </summary>
	public AnimationCurve newbornAnimationCurve;
	/// <summary>
	/// Settle curve for the second half of PlayClickAnimation, evaluated over 1 s.
	/// </summary>
	public AnimationCurve clickAnimationCurve;
	/// <summary>
	/// Ease for the 0.3 s return to scale 1 in the handbook card reveal.
	/// </summary>
	public AnimationCurve falldownAnimationCurve;
	#endregion

	void Awake()
	{
		Instance = this;
	}

	public static void PlayUnlockChapterAnimation(ChapterItem chapterItem, TweenCallback endCallback = null)
	{
		// The whole sequence is built 0.2 s later inside the timer, so the chapterItem fields are
		// read then, not at call time.
		Timer.AddDelayFunc(0.2f, () =>
		{
			// The padlock is tilted to -9° before the sequence runs, so r0 snaps it upright in
			// 0.029 s as the first beat of the shake.
			chapterItem.lockedLogo.transform.localRotation = Quaternion.Euler(0f, 0f, -9f);
			Sequence sequence = DOTween.Sequence();
			Tweener r0 = chapterItem.lockedLogo.transform.DORotate(Vector3.zero, 0.029f);
			Tweener r1 = chapterItem.lockedLogo.transform.DORotate(new Vector3(0f, 0f, -5f), 0.029f);
			Tweener r2 = chapterItem.lockedLogo.transform.DORotate(new Vector3(0f, 0f, 4f), 0.058f);
			Tweener r3 = chapterItem.lockedLogo.transform.DORotate(Vector3.zero, 0.056f);
			Tweener r4 = chapterItem.lockedLogo.transform.DOScale(Vector3.one * 1.2f, 0.258f).SetEase(Ease.OutBack);
			Tweener r5 = chapterItem.lockedLogo.transform.DOScale(Vector3.one * 0.8f, 0.029f);
			Tweener r6 = chapterItem.itemButton.transform.DOScale(Vector3.one * 1.07f, 0.029f);
			Tweener r7 = chapterItem.lockedLogo.transform.DOScale(Vector3.one, 0.058f);
			Tweener r8 = chapterItem.itemButton.transform.DOScale(Vector3.one * 1.05f, 0.058f);
			// Timeline: r0 ends at 0.029 s and a pause runs to 0.316 s. r1 to r3 wobble until
			// 0.459 s, and r4 pops the padlock to 1.2 with an overshoot by 0.717 s. Then the
			// padlock dips to 0.8 while the button swells to 1.07, and both settle (padlock 1,
			// button 1.05) by 0.804 s.
			sequence.Append(r0);
			sequence.AppendInterval(0.287f);
			sequence.Append(r1);
			sequence.Append(r2);
			sequence.Append(r3);
			sequence.Append(r4);
			sequence.Append(r5);
			sequence.Join(r6);
			sequence.Append(r7);
			sequence.Join(r8);
			sequence.AppendCallback(() =>
			{
				SoundMgr.PlayNormalCollection();
			});
			// Button and padlock are squeezed to 0.05 wide over 0.2 s, so the sprite swap in the
			// next callback happens while they are nearly edge-on.
			Tweener r10 = chapterItem.itemButton.transform.DOScaleY(0.98f, 0.2f);
			Tweener r11 = chapterItem.itemButton.transform.DOScaleX(0.05f, 0.2f);
			Tweener r12 = chapterItem.lockedLogo.transform.DOScaleX(0.05f, 0.2f);
			sequence.Append(r10);
			sequence.Join(r11);
			sequence.Join(r12);
			sequence.AppendCallback(() =>
			{
				// Swaps to the unlocked background and sets the button to 0.98 scale at half
				// alpha, so r13 to r15 can grow and fade it back to full.
				chapterItem.itemButton.image.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_item_bg");
				chapterItem.itemButton.transform.localScale = new Vector3(0.98f, 0.98f, 1f);
				Color c = chapterItem.itemButton.image.color;
				c.a = 0.5f;
				chapterItem.itemButton.image.color = c;

				chapterItem.nameText.enabled = true;
				chapterItem.nameText.alpha = 0.5f;
				chapterItem.lockedLogo.enabled = false;
				// Challenge chapters hide the stars and show the slider. Other chapters show stars
				// only when they have tasks.
				if (chapterItem.TableData.challengeLevel)
				{
					chapterItem.starGameObject.SetActive(false);
					chapterItem.sliderGameObject.SetActive(true);
				}
				else
					chapterItem.starGameObject.SetActive(chapterItem.TableData.taskList.Length > 0);

				// Visible stars start at zero scale so the tweens appended below can pop them in.
				if (chapterItem.starGameObject.activeSelf)
				{
					for (int i = 0; i < chapterItem.starImages.Length; ++i)
					{
						chapterItem.starImages[i].transform.localScale = Vector3.zero;
					}
				}
			});
			// r13 to r15 run together for 0.116 s. With no stars, the unlocked look is complete
			// about 1.12 s into the sequence, plus the 0.2 s timer delay.
			Tweener r13 = chapterItem.itemButton.transform.DOScale(Vector3.one, 0.116f);
			Tweener r14 = chapterItem.itemButton.image.DOFade(1f, 0.116f);
			Tweener r15 = chapterItem.nameText.DOFade(1f, 0.116f);
			sequence.Append(r13);
			sequence.Join(r14);
			sequence.Join(r15);
			// Repeats the rule the earlier callback uses to show stars, so pop-in tweens are added
			// exactly when the stars were shrunk to zero.
			bool addTween;
			if (chapterItem.TableData.challengeLevel)
				addTween = false;
			else
				addTween = chapterItem.TableData.taskList.Length > 0;
			if (addTween)
			{
				// Stars pop in one after another at 0.116 s each, so three stars add 0.348 s.
				for (int i = 0; i < chapterItem.starImages.Length; ++i)
				{
					Tweener r = chapterItem.starImages[i].transform.DOScale(Vector3.one, 0.116f);
					sequence.Append(r);
				}
			}
			// endCallback fires after the last star, or after r13 to r15 when no stars are added.
			sequence.OnComplete(endCallback);
		}, true);
	}

	//添加抖动动画
	public static Tweener PlayShakeAnimation(Transform transform, float duration = 0.3f, float strength = 0.1f, int vibrato = 20)
	{
		// Returns null without shaking when any tween already targets this transform, so callers
		// must handle null. duration, strength and vibrato go straight to DOShakePosition.
		if (DOTween.IsTweening(transform)) return null;
		return transform.DOShakePosition(duration, strength, vibrato);
	}

	//添加循环缩放动画
	public static Tweener PlayBreathAnimation(Transform transform, float strength = 1.15f, float duration = 1f)
	{
		// ChangeStartValue forces the pulse to begin at scale 1 whatever the current scale, then
		// it yoyos forever. With the defaults it grows to 1.15 in 1 s and shrinks back in 1 s. The
		// returned tween must be killed to stop it.
		return transform.DOScale(Vector3.one * strength, duration).ChangeStartValue(Vector3.one).SetLoops(-1, LoopType.Yoyo);
	}

	//添加上下浮动动画(startValue代表起始的Y值  distance代表上下浮动的距离 duration代表浮动速度)
	public static Tweener PlayFloatingAnimation(Transform transform, float startValue = 0, float distance = 0.1f, float duration = 3)
	{
		// Returns null when the transform is already tweening.
		if (DOTween.IsTweening(transform)) return null;
		// Local Y is snapped to startValue first, so the float is measured from it. With the
		// defaults, Y goes from 0 to 0.1 over 3 s and back, eased in and out, forever.
		Vector3 target = transform.localPosition;
		target.y = startValue;
		transform.localPosition = target;
		return transform.DOLocalMoveY(startValue + distance, duration).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutQuad);

	}

	//渐弱消失动画
	public static Tweener PlayDisappearAnimation(Transform transform, float duration = 0.5f, bool forcePlay = false)
	{
		DOTween.Kill(transform);
		if (DOTween.IsTweening(transform) && forcePlay == false) return null;
		if (forcePlay) DOTween.Kill(transform);
		// InBack pulls the scale slightly past its start before it collapses to zero over
		// duration.
		return transform.DOScale(Vector3.zero, duration).SetEase(Ease.InBack);
	}

	///循环旋转动画
	public static Tweener PlayRotateAnimation(Transform transform, Vector3 rotatevalue, float duration = 0.1f, int loop = 1, RotateMode mode = RotateMode.Fast)
	{
		if (DOTween.IsTweening(transform)) return null;
		// loop counts full plays: 1 plays once and -1 repeats forever. Null is returned when the
		// transform is already tweening.
		return transform.DORotate(rotatevalue, duration, mode).SetLoops(loop);
	}

	public static Tween FirstLevelTipAnimation(TextMeshProUGUI text, bool fromMap, Action callBack)
	{

		Sequence sequence = DOTween.Sequence();

		text.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
		text.alpha = 0.35f;
		// Offsets are taken from the anchored Y at call time. From the map, the text rises 40,
		// then 60, then 80 units; from the UI, it rises 30, 40 and 50.
		float y1 = fromMap ? text.rectTransform.anchoredPosition.y + 40f : text.rectTransform.anchoredPosition.y + 30f;
		float y2 = fromMap ? text.rectTransform.anchoredPosition.y + 60f : text.rectTransform.anchoredPosition.y + 40f;
		float y3 = fromMap ? text.rectTransform.anchoredPosition.y + 80f : text.rectTransform.anchoredPosition.y + 50f;

		// The first step (0.35 s) grows the text to 1, raises it to y1 and fades it in together.
		// The second raises it to y2 in 0.35 s, and the last raises it to y3 while fading out over
		// 1 s, for 1.7 s in all.
		Tween tween1 = text.transform.DOScale(Vector3.one, 0.35f);
		Tween tween2 = text.rectTransform.DOAnchorPosY(y1, 0.35f).SetEase(Ease.Linear);
		Tween tween3 = text.DOFade(1f, 0.35f);

		Tween tween4 = text.rectTransform.DOAnchorPosY(y2, 0.35f).SetEase(Ease.Linear);
		Tween tween5 = text.rectTransform.DOAnchorPosY(y3, 1f).SetEase(Ease.Linear);
		Tween tween6 = text.DOFade(0f, 1f);

		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Join(tween3);

		sequence.Append(tween4);
		sequence.Append(tween5);
		sequence.Join(tween6);

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});

		return sequence;
	}
	public static Sequence SecondLevelTipAnimation(TextMeshProUGUI text, Action callBack)
	{

		Sequence sequence = DOTween.Sequence();

		// Fade-in from 0 over 0.5 s, a 2 s hold, then fade-out from 1 over 0.5 s: 3 s in all.
		// ChangeStartValue makes each fade start from a fixed alpha, not from the text's current
		// alpha.
		Tween tween1 = text.DOFade(1f, 0.5f).ChangeStartValue(0).SetEase(Ease.OutCubic);
		Tween tween2 = text.DOFade(0f, 0.5f).ChangeStartValue(1).SetEase(Ease.OutCubic);

		sequence.Append(tween1);
		sequence.AppendInterval(2f);
		sequence.Append(tween2);

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});

		return sequence;
	}
	public static Sequence ThirdLevelTipAnimation(CanvasGroup group, Action callback)
	{

		Sequence sequence = DOTween.Sequence();
		// Every tween here uses ChangeStartValue, so each step jumps to a fixed start instead of
		// continuing. For example, after tween1 leaves X at 1.2, tween3 restarts X from 0.8.
		Tween tween1 = group.transform.DOScale(new Vector3(1.2f, 0.8f, 1f), 0.2f).ChangeStartValue(new Vector3(0f, 1f, 1f));
		Tween tween2 = group.DOFade(1f, 0.2f).ChangeStartValue(0.5f);

		Tween tween3 = group.transform.DOScaleX(1.1f, 0.1f).ChangeStartValue(0.8f);
		Tween tween4 = group.transform.DOScaleY(1.1f, 0.1f).ChangeStartValue(0.8f);

		Tween tween5 = group.transform.DOScaleY(1.1f, 0.1f).ChangeStartValue(1f);
		Tween tween6 = group.DOFade(0f, 0.4f).ChangeStartValue(1);

		// Timeline: a 0.2 s pop and fade-in, 0.1 s with both axes to 1.1, 0.1 s with Y again from
		// 1 to 1.1, a 1 s hold, then a 0.4 s fade-out: 1.8 s in all.
		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Append(tween3);
		sequence.Join(tween4);
		sequence.Append(tween5);
		sequence.AppendInterval(1f);
		sequence.Append(tween6);

		sequence.OnComplete(() =>
		{
			if (callback != null)
				callback();
		});

		return sequence;
	}

	///回家动画
	public static Tween PlayEnterHomeAnimation(MapObject monster, Vector3 target, Action callBack)
	{
		float duration = 0.6f;
		float alpha = 1;
		Vector3 endLocalScale = monster.transform.localScale;
		Vector3 endScale = Vector3.one * 0.6f;

		// Faces the target by the sign of X: a target to the right sets X to -1, a target to the
		// left sets it to 1. With equal X the current X scale is kept, and the shrink then takes X
		// to 0.6 along with Y and Z.
		if (target.x > monster.transform.position.x)
		{
			endLocalScale.x = -1;
			endScale.x = -1;
		}
		else if (target.x < monster.transform.position.x)
		{
			endLocalScale.x = 1;
			endScale.x = 1;
		}
		// The facing is applied at once. For a target to the right, the monster shrinks to (-1,
		// 0.6, 0.6) while moving.
		monster.transform.localScale = endLocalScale;
		// Alpha lives in the material's _Color through the shared monster.mpb. Each update reads
		// the renderer's current block first so its other properties are kept, then writes white
		// with the tweened alpha.
		var mesh = monster.GetComponentInChildren<MeshRenderer>();

		Sequence sequence = DOTween.Sequence();
		Tween tween1 = monster.transform.DOScale(endScale, duration);
		Tween tween2 = monster.transform.DOMove(target, duration);
		// alpha is a captured local: the getter and setter let DOTween run it from 1 to 0 over 0.6
		// s, and OnUpdate pushes it to the renderer.
		Tween tween3 = DOTween.To(() => { return alpha; },
						 (float x) => { alpha = x; },
						 0f, duration).OnUpdate(() =>
						 {
							 mesh.GetPropertyBlock(monster.mpb);
							 monster.mpb.SetColor("_Color", new Color(1, 1, 1, alpha));
							 mesh.SetPropertyBlock(monster.mpb);
						 });

		// Scale, move and fade run together, so callBack fires after 0.6 s.
		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Join(tween3);

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});

		return sequence;
	}

	///离家动画
	public static Tween PlayQuitHomeAnimation(MapObject monster, Vector3 startPos, Vector3 target, Action callback)
	{
		float duration = 2f;
		float alpha = 0;
		Vector3 endLocalScale = monster.transform.localScale;
		Vector3 endScale = Vector3.one;

		// Facing is judged from startPos, where the monster is placed below, not from its current
		// position.
		if (target.x > startPos.x)
		{
			endLocalScale.x = -1;
			endScale.x = -1;
		}
		else if (target.x < startPos.x)
		{
			endLocalScale.x = 1;
			endScale.x = 1;
		}
		monster.transform.localScale = endLocalScale;
		var mesh = monster.GetComponentInChildren<MeshRenderer>();
		// Alpha 0 is written before the monster is activated, so it appears transparent and fades
		// in over the first 0.5 s of the 2 s trip.
		mesh.GetPropertyBlock(monster.mpb);
		monster.mpb.SetColor("_Color", new Color(1, 1, 1, alpha));
		mesh.SetPropertyBlock(monster.mpb);

		Sequence sequence = DOTween.Sequence();

		// Placed and activated at build time; the move and scale start with the sequence.
		monster.transform.position = startPos;
		monster.gameObject.SetActive(true);
		Tween tween1 = monster.transform.DOScale(endScale, duration);
		// callback is tied to the move rather than to the sequence. Both last 2 s, so it fires at
		// the end.
		Tween tween2 = monster.transform.DOMove(target, duration).OnComplete(() =>
		{
			if (callback != null)
				callback();
		});


		Tween tween3 = DOTween.To(() => { return alpha; },
						 (float x) => { alpha = x; },
						 1, 0.5f).OnUpdate(() =>
						 {
							 mesh.GetPropertyBlock(monster.mpb);
							 monster.mpb.SetColor("_Color", new Color(1, 1, 1, alpha));
							 mesh.SetPropertyBlock(monster.mpb);
						 });

		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Join(tween3);

		return sequence;
	}

	//怪物死亡特效
	public static void PlayMonsterDeathAnimation(MapObject monster, float duration = 1f, TweenCallback callBack = null)
	{
		// When entityTransform is null, nothing is built and callBack does not run.
		if (monster.entityTransform != null)
		{
			// Alpha is reset to 1 first, so the linear fade to 0 over duration starts from fully
			// opaque.
			float alpha = 1;
			var mesh = monster.GetComponentInChildren<MeshRenderer>();
			mesh.GetPropertyBlock(monster.mpb);
			monster.mpb.SetColor("_Color", new Color(1, 1, 1, alpha));
			mesh.SetPropertyBlock(monster.mpb);

			Sequence sequence = DOTween.Sequence();
			Tweener tween = DOTween.To(() => { return alpha; },
							 (float x) => { alpha = x; },
							 0f, duration).OnUpdate(() =>
							 {
								 mesh.GetPropertyBlock(monster.mpb);
								 monster.mpb.SetColor("_Color", new Color(1, 1, 1, alpha));
								 mesh.SetPropertyBlock(monster.mpb);
							 }).SetEase(Ease.Linear);
			// The inner entity slides back to its local origin over the same time as the fade.
			Tweener tween1 = monster.entityTransform.DOLocalMove(Vector3.zero, duration).SetEase(Ease.Linear);

			sequence.Append(tween);
			sequence.Join(tween1);
			sequence.OnComplete(callBack);

			// Stored on the monster instead of returned, so the monster holds the handle to its
			// dying sequence.
			monster.DyingAnimation = sequence;
		}
	}

	public static void PlayFirstLevelTipFromMap(string content, Vector3 position, Action callBack = null)
	{
		// Each overload takes a pooled FirstLevelTip. This one uses the map defaults: size 50, the
		// default map colour and an outline.
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowMapTip(content, position, 50, FirstLevelTip.Default_MapTip_Color, true, callBack);
	}

	public static void PlayFirstLevelTipFromMap(string content, Vector3 position, int textSize, Color textColor, Action callBack = null)
	{
		// Map tip with a custom size and colour, outline on.
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowMapTip(content, position, textSize, textColor, true, callBack);
	}

	public static void PlayFirstLevelTipFromMap(string content, Vector3 position, int textSize, Color textColor, bool outline, Action callBack)
	{
		// Map tip with every option passed through.
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowMapTip(content, position, textSize, textColor, outline, callBack);
	}

	public static void PlayFirstLevelTipFromUI(string content, Vector3 position, Action callBack = null)
	{
		// UI defaults: size 24, the default UI colour and an outline.
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowUITip(content, position, 24, FirstLevelTip.Default_UITip_Color, true, callBack);
	}

	public static void PlayFirstLevelTipFromUI(string content, Vector3 position, int textSize, Color textColor, Action callBack = null)
	{
		// UI tip with a custom size and colour, outline on.
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowUITip(content, position, textSize, textColor, true, callBack);
	}

	public static void PlayFirstLevelTipFromUI(string content, Vector3 position, int textSize, Color textColor, bool outline, Action callBack)
	{
		FirstLevelTip tip = CommonObjectMgr.FirstLevelTipPool.GetInstance();
		tip.ShowUITip(content, position, textSize, textColor, outline, callBack);
	}

	///增加经验飘字效果
	public static void PlayExpFirstLevelTip(int count, Vector3 startPos)
	{
		// Only records the gain, and Update turns the sum into one tip. Two calls with 5 and 3
		// before the next Update give a single '+8' at the second call's position.
		position = startPos;
		expCount += count;
	}

	///飘字独立的效果
	public static void PlaySecondLevelTip(string des)
	{
		// Delegates to the single shared SecondLevelTip held by CommonObjectMgr.
		CommonObjectMgr.SecondLevelTip.Show(des);
	}

	///消息提升效果
	public static void PlayThirdLevelTip(string des)
	{
		// Delegates to the shared ThirdLevelTip held by CommonObjectMgr.
		CommonObjectMgr.ThirdLevelTip.Show(des);
	}

	///数字递增动画
	public static Tweener PlayNumberAnimation(TextMeshProUGUI text, int start, int end, float time, Action callBack = null)
	{
		// number carries the tweened value between updates. The text keeps its old content until
		// the tween's first update writes start or later values.
		int number = start;
		// The callBack runs when the tween completes; the text is rewritten with the rounded
		// integer on each update.
		return DOTween.To(() => { return number; },
						 (int x) => { number = x; }, end, time)
						 .OnUpdate(() =>
						 {
							 text.text = number.ToString();
						 })
						 .OnComplete(() =>
						 {
							 if (callBack != null)
								 callBack();
						 });
	}

	///活动任务刷新完成动画
	public static Tween PlayRefreshTaskAnimation(TaskItem item, TaskGameData newData, float delay, Image taskStarImage, Action callBack)
	{
		// The fly runs from the progress slider to the star image, drawn with the star's sprite
		// name. Its callback removes the trail that PlayTipFlyAnimation attached, plays the
		// resource sound and bursts a VFX at the star.
		TipFlyMessage message = new TipFlyMessage();
		message.startPos = item.progressSlider.transform.position;
		message.endPos = taskStarImage.transform.position;
		message.startFromMap = false;
		message.iconName = taskStarImage.sprite.name;

		message.callback = (tipfly) =>
		{
			VFXMgr.RemoveTrailVFX(tipfly.transform);
			SoundMgr.PlayGetResource();
			VFXMgr.PlayGetResourceVFX(taskStarImage.transform.position);
		};

		Sequence sequence = DOTween.Sequence();

		//首先右任务栏底部向上移动(额外增加一些动画Y轴)
		float highY = item.topRect.anchoredPosition.y + 40f;
		// All targets come from the top panel's anchored Y at call time: highY is 40 above it, y2
		// 20 below and y3 110 below, and y1 is where the panel ends.
		float y1 = item.topRect.anchoredPosition.y;
		float y2 = item.topRect.anchoredPosition.y - 20f;
		float y3 = item.topRect.anchoredPosition.y - 110f;

		// OnStart launches the fly effect as the panel starts rising, once delay has passed.
		Tween moveup1 = item.topRect.DOAnchorPosY(highY, 0.15f).OnStart(() =>
		{
			PlayTipFlyAnimation(message);
		});
		Tween fade1 = item.top.DOFade(0.36f, 0.15f);
		// When the drop to y3 ends, the item gets newData and the top panel jumps back to highY
		// while transparent, so the next tweens bring it in from above. The bottom and the help
		// button are preset to 0.88 scale and faded.
		Tween moveUp2 = item.topRect.DOAnchorPosY(y3, 0.1f).OnComplete(() =>
		{
			item.Data = newData;
			item.helpButton.gameObject.SetActive(false);
			item.topRect.anchoredPosition = new Vector2(item.topRect.anchoredPosition.x, highY);
			item.bottom.transform.localScale = Vector3.one * 0.88f;
			item.bottom.alpha = 0.47f;
			item.helpButton.transform.localScale = Vector3.one * 0.88f;
			item.helpButtonImage.color = new Color(1f, 1f, 1f, 0f);
		});

		Tween fade2 = item.top.DOFade(0f, 0.1f);
		Tween fade3 = item.bottom.DOFade(0f, 0.15f);

		sequence.AppendInterval(delay);
		sequence.Append(moveup1);
		sequence.Join(fade1);
		sequence.Append(moveUp2);
		sequence.Join(fade2);
		// Insert uses an absolute time, so the bottom's fade-out starts 0.1 s after delay, midway
		// through the first rise, and ends with the drop at delay + 0.25 s.
		sequence.Insert(delay + 0.1f, fade3);

		Tween moveup3 = item.topRect.DOAnchorPosY(y2, 0.18f);
		Tween fade4 = item.top.DOFade(0.47f, 0.18f);

		Tween moveup4 = item.topRect.DOAnchorPosY(y1, 0.12f);
		Tween fade5 = item.top.DOFade(1f, 0.12f);
		Tween scall = item.bottom.transform.DOScale(Vector3.one * 1.1f, 0.12f);
		Tween fade6 = item.bottom.DOFade(1f, 0.12f);
		Tween scall1 = item.bottom.transform.DOScale(Vector3.one, 0.1f).OnComplete(() =>
		{
			// The help button comes back only when the new task's helpText is not 0.
			if (newData.TableData.helpText != 0)
				item.helpButton.gameObject.SetActive(true);
		});

		// After the swap: 0.18 s down to y2 with the top at 0.47 alpha, then 0.12 s up to y1 while
		// top and bottom return to full alpha and the bottom swells to 1.1, then 0.1 s for the
		// bottom back to 1. Without help text the sequence lasts delay + 0.65 s.
		sequence.Append(moveup3);
		sequence.Join(fade4);
		sequence.Append(moveup4);
		sequence.Join(fade5);
		sequence.Join(scall);
		sequence.Join(fade6);
		sequence.Append(scall1);

		// Same condition as the completion check: the help button pops to 1.1 while fading in,
		// then settles, adding 0.22 s.
		if (newData.TableData.helpText != 0)
		{
			Tween helpButtonSacll = item.helpButton.transform.DOScale(Vector3.one * 1.1f, 0.12f);
			Tween helpButtonFade = item.helpButtonImage.DOColor(Color.white, 0.12f);
			Tween helpButtonScall1 = item.helpButton.transform.DOScale(Vector3.one, 0.1f);

			sequence.Append(helpButtonSacll);
			sequence.Join(helpButtonFade);
			sequence.Append(helpButtonScall1);
		}

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});

		return sequence;
	}

	///活动完成需知弹出特效
	public static Tween PlayTaskTipAnimation(CanvasGroup taskTip, TextMeshProUGUI progress, Action callback)
	{
		Sequence sequence = DOTween.Sequence();

		// The tip starts invisible and squashed to zero width before it is activated.
		taskTip.alpha = 0f;
		taskTip.gameObject.SetActive(true);
		taskTip.transform.localScale = new Vector3(0f, 1f, 1f);

		//弹入动画
		Tween r0 = taskTip.transform.DOScale(new Vector3(1.2f, 0.9f, 1f), 0.1f); ;
		Tween r1 = taskTip.DOFade(0.5f, 0.1f);
		Tween r2 = taskTip.transform.DOScale(new Vector3(0.96f, 1.04f, 1f), 0.05f);
		Tween r3 = taskTip.DOFade(0.75f, 0.05f);
		Tween r4 = taskTip.transform.DOScale(Vector3.one, 0.05f);
		Tween r5 = taskTip.DOFade(1f, 0.05f);
		//颜色变绿播放动画
		Tween r6 = progress.transform.DOScale(Vector3.one * 1.25f, 0.15f);
		Tween r7 = progress.transform.DOScale(Vector3.one, 0.1f);
		//弹出动画
		Tween r8 = taskTip.DOFade(0f, 0.25f);

		// Timeline: 0.1 s to (1.2, 0.9) at half alpha, 0.05 s to (0.96, 1.04), then 0.05 s to full
		// size and alpha. After a 0.1 s pause, the progress text pulses to 1.25 and back in 0.25
		// s, holds 1 s, and the tip fades for 0.25 s: 1.8 s. The tip is left active at alpha 0.
		sequence.Append(r0);
		sequence.Join(r1);
		sequence.Append(r2);
		sequence.Join(r3);
		sequence.Append(r4);
		sequence.Join(r5);
		sequence.AppendInterval(0.1f);
		sequence.Append(r6);
		sequence.Append(r7);
		sequence.AppendInterval(1f);
		sequence.Append(r8);

		sequence.OnComplete(() =>
		{
			if (callback != null)
				callback();
		});

		return sequence;
	}

	///炼金屋解锁提示
	public static Sequence PlayHandbookUnlockTipAnimation(Transform trans)
	{
		Sequence sequence = DOTween.Sequence();
		Tween tween1 = trans.DORotate(new Vector3(0, 0, 16f), 0.025f);
		Tween tween2 = trans.DORotate(Vector3.zero, 0.025f);
		Tween tween3 = trans.DORotate(new Vector3(0, 0, 8f), 0.05f);
		Tween tween4 = trans.DORotate(new Vector3(0, 0, -8f), 0.05f);
		Tween tween5 = trans.DORotate(Vector3.zero, 0.05f);

		// One loop lasts 1.95 s: 1.5 s still, a 16° flick and back in 0.05 s, a 0.25 s pause, then
		// +8°, -8° and 0° in 0.15 s. It repeats forever, so the returned sequence must be killed.
		sequence.AppendInterval(1.5f);
		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.AppendInterval(0.25f);
		sequence.Append(tween3);
		sequence.Append(tween4);
		sequence.Append(tween5);
		sequence.SetLoops(-1);
		return sequence;
	}

	///炼金屋物品缩小动画
	public static Tweener PlayHandbookItemScaleDownAnim(Transform transform)
	{
		// Uniform scale to 0.8 in 0.15 s; PlayHandbookItemScaleUpAnim restores 1 in 0.1 s.
		return transform.DOScale(0.8f, 0.15f);
	}

	///炼金屋物品放大动画
	public static Tweener PlayHandbookItemScaleUpAnim(Transform transform)
	{
		return transform.DOScale(1f, 0.1f);
	}

	///炼金屋界面组物品解锁特效
	public static Sequence PlayHandbookGroupItemUnlockAnim(Handbook_GroupItem item)
	{
		// The glow grows to 1.6 and fades to 0.37 in 0.1 s, then to 1.8 and 0 in 0.05 s while the
		// clickable content widens to 1.1 over 0.1 s. The content then narrows to 0.5, is swapped
		// for the unlocked content at the same 0.5 width, and after 0.05 s that widens to 1 with
		// an overshoot. About 0.4 s in all.
		Sequence sequence = DOTween.Sequence();
		Tween tween1 = item.unlockTip.transform.DOScale(1.6f, 0.1f);
		Tween tween2 = item.unlockTip.DOFade(0.37f, 0.1f);

		Tween tween3 = item.unlockTip.transform.DOScale(1.8f, 0.05f);
		Tween tween4 = item.unlockTip.DOFade(0f, 0.05f);

		Tween tween5 = item.canClickContent.transform.DOScaleX(1.1f, 0.1f);
		Tween tween6 = item.canClickContent.transform.DOScaleX(0.5f, 0.05f).OnComplete(() =>
		{
			item.canClickContent.SetActive(false);
			item.unlockContent.transform.localScale = new Vector3(0.5f, 1, 1);
			item.unlockContent.SetActive(true);
		});
		Tween tween7 = item.unlockContent.transform.DOScaleX(1f, 0.1f).SetEase(Ease.OutBack);

		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Append(tween3);
		sequence.Join(tween4);
		sequence.Join(tween5);
		sequence.Append(tween6);
		sequence.AppendInterval(0.05f);
		sequence.Append(tween7);

		return sequence;
	}

	///炼金屋界面类型物品解锁特效
	public static Sequence PlayHandbookObjectTypeItemUnlockAnim(Handbook_ObjectTypeItem item)
	{
		// Same steps and timings as the group-item version, applied to the object-type item's
		// fields.
		Sequence sequence = DOTween.Sequence();
		Tween tween1 = item.unlockTip.transform.DOScale(1.6f, 0.1f);
		Tween tween2 = item.unlockTip.DOFade(0.37f, 0.1f);

		Tween tween3 = item.unlockTip.transform.DOScale(1.8f, 0.05f);
		Tween tween4 = item.unlockTip.DOFade(0f, 0.05f);

		Tween tween5 = item.canClickContent.transform.DOScaleX(1.1f, 0.1f);
		Tween tween6 = item.canClickContent.transform.DOScaleX(0.5f, 0.05f).OnComplete(() =>
		{
			item.canClickContent.SetActive(false);
			item.unlockContent.transform.localScale = new Vector3(0.5f, 1, 1);
			item.unlockContent.SetActive(true);
		});
		Tween tween7 = item.unlockContent.transform.DOScaleX(1f, 0.1f).SetEase(Ease.OutBack);

		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Append(tween3);
		sequence.Join(tween4);
		sequence.Join(tween5);
		sequence.Append(tween6);
		sequence.AppendInterval(0.05f);
		sequence.Append(tween7);

		return sequence;
	}

	///炼金屋界面Id物品解锁特效
	public static Sequence PlayHandbookIdItemUnlockAnim(Handbook_IdItem item)
	{
		// Same steps and timings as the group-item version, applied to the id item's fields.
		Sequence sequence = DOTween.Sequence();
		Tween tween1 = item.unlockTip.transform.DOScale(1.6f, 0.1f);
		Tween tween2 = item.unlockTip.DOFade(0.37f, 0.1f);

		Tween tween3 = item.unlockTip.transform.DOScale(1.8f, 0.05f);
		Tween tween4 = item.unlockTip.DOFade(0f, 0.05f);

		Tween tween5 = item.canClickContent.transform.DOScaleX(1.1f, 0.1f);
		Tween tween6 = item.canClickContent.transform.DOScaleX(0.5f, 0.05f).OnComplete(() =>
		{
			item.canClickContent.SetActive(false);
			item.unlockContent.transform.localScale = new Vector3(0.5f, 1, 1);
			item.unlockContent.SetActive(true);
		});
		Tween tween7 = item.unlockContent.transform.DOScaleX(1f, 0.1f).SetEase(Ease.OutBack);

		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Append(tween3);
		sequence.Join(tween4);
		sequence.Join(tween5);
		sequence.Append(tween6);
		sequence.AppendInterval(0.05f);
		sequence.Append(tween7);
		return sequence;
	}

	public static Sequence PlayHandbookIdItemUnlockAnim(Handbook_IdItem item, Transform shakeObj, GameObject illustration2, Image bg)
	{
		// Card reveal: the item moves to local (0, 20) over 0.2 s while bg fades in from 0 to 0.7,
		// starting 0.1 s in.
		Sequence sequence = DOTween.Sequence();
		sequence.Append(item.transform.DOLocalMoveX(0f, 0.2f).SetEase(Ease.Linear));
		sequence.Join(item.transform.DOLocalMoveY(20f, 0.2f).SetEase(Ease.Linear));
		sequence.Join(bg.DOFade(0.7f, 0.1f).ChangeStartValue(0).SetDelay(0.1f).SetEase(Ease.Linear));
		// The shadow is hidden at build time and shown again by the callback after the flips.
		item.HideShadow();
		int flipCount = 5;
		for (var i = 0; i < flipCount; i++)
		{
			int index = i;
			// Each scale step is joined with a 0.04 s delay, the length of the step before it, so
			// it starts as that one ends: the flips run one after another.
			sequence.Join(item.transform.DOScale(new Vector3(0f, 1.4f, 1f), 0.04f).SetDelay(0.04f).SetEase(Ease.Linear).OnComplete(() =>
			{
				// Even steps show the front and odd steps the back. With five steps, 0 to 4, the
				// last completion shows the front.
				if (index % 2 == 0)
					item.FlipToFront();
				else
					item.FlipToBack();
			}));
			sequence.Join(item.transform.DOScale(new Vector3(1.4f, 1.4f, 1f), 0.04f).SetDelay(0.04f).SetEase(Ease.Linear));
		}
		// Read while the sequence is still being built, before any tween has moved the item, so
		// this is the resting place it returns to.
		Vector3 defaultLocalPos = item.transform.localPosition;
		// Settles from 1.4 down to 1 along the inspector curve, which needs Instance.
		sequence.Append(item.transform.DOScale(Vector3.one, 0.3f).SetEase(Instance.falldownAnimationCurve));
		sequence.AppendCallback(() =>
		{
            VFXMgr.PlayHandbookItemUnlockingVFX(item.transform);
			// Shakes shakeObj by 20 units. PlayShakeAnimation skips the shake when shakeObj is
			// already tweening.
			PlayShakeAnimation(shakeObj, 0.3f, 20f, 20);
			illustration2.SetActive(true);
			item.ShowShadow();
		});
		// After a 1.5 s hold the item snaps back in 0.05 s and bg fades out in 0.15 s, followed by
		// 0.6 s of padding.
		sequence.AppendInterval(1.5f);
		sequence.Append(item.transform.DOLocalMoveX(defaultLocalPos.x, 0.05f).SetEase(Ease.Linear));
		sequence.Join(item.transform.DOLocalMoveY(defaultLocalPos.y, 0.05f).SetEase(Ease.Linear));
		sequence.Join(bg.DOFade(0f, 0.15f).SetEase(Ease.Linear));
		sequence.AppendInterval(0.6f);
		return sequence;
	}

	///好友界面单元滑入特效
	public static void PlayFriendItemAnimation(List<FriendListItem> itemList, List<FriendListItemData> dataList, Action callBack)
	{
		// Items collapse to zero height one after another at 0.15 s each, and each gets its new
		// data while flat. After 0.2 s they reopen in the same order, so three items take 0.45 +
		// 0.2 + 0.45 = 1.1 s. dataList needs at least as many entries as itemList.
		Sequence sequence = DOTween.Sequence();
		for (int i = 0; i < itemList.Count; i++)
		{
			// index copies i so each callback reads its own item; the for-loop variable is shared
			// by all closures.
			int index = i;
			Tween tween = itemList[i].animationTrans.transform.DOScaleY(0f, 0.15f).OnComplete(() =>
			{
				itemList[index].Data = dataList[index];
			});
			sequence.Append(tween);
		}
		sequence.AppendInterval(0.2f);
		for (int i = 0; i < itemList.Count; i++)
		{
			Tween tween = itemList[i].animationTrans.transform.DOScaleY(1f, 0.15f);
			sequence.Append(tween);
		}

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});
	}
	///好友申请界面滑入特效
	public static void PlayFriendItemAnimation(List<FriendApplyItem> itemList, List<FriendBaseData> dataList, Action callBack)
	{
		// Same as the friend-list version but with 0.3 s steps: three items take 0.9 + 0.2 + 0.9 =
		// 2 s.
		Sequence sequence = DOTween.Sequence();
		for (int i = 0; i < itemList.Count; i++)
		{
			int index = i;
			Tween tween = itemList[i].animationTrans.transform.DOScaleY(0f, 0.3f).OnComplete(() =>
			{
				itemList[index].Data = dataList[index];
			});
			sequence.Append(tween);
		}
		sequence.AppendInterval(0.2f);
		for (int i = 0; i < itemList.Count; i++)
		{
			Tween tween = itemList[i].animationTrans.transform.DOScaleY(1f, 0.3f);
			sequence.Append(tween);
		}

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});
	}
	///刷新界面图标
	public static void PlayRefreshIconAnimation(Transform trans)
	{
		// Loops forever every 2.25 s: 1.5 s still, -90° in 0.5 s, back in 0.25 s. The sequence is
		// not returned.
		Sequence sequence = DOTween.Sequence();
		sequence.AppendInterval(1.5f);
		Tween tween1 = trans.DORotate(new Vector3(0, 0, -90f), 0.5f);
		Tween tween2 = trans.DORotate(Vector3.zero, 0.25f);

		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.SetLoops(-1);
	}
	///创建角色界面暂停图标
	public static void PlayAPIconAnimation(Transform trans)
	{
		// Repeats every 1.45 s: 1 s still, scale to 0.45 in 0.3 s, then to 0.35 in 0.15 s.
		Sequence sequence = DOTween.Sequence();
		sequence.AppendInterval(1f);
		Tween tween1 = trans.DOScale(0.45f, 0.3f);
		Tween tween2 = trans.DOScale(0.35f, 0.15f);
		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.SetLoops(-1);
	}
	///New Comer Tip 新手奖励提示 View Mdl控制颜色渐变 Tween控制光圈转动
	public static Tween PlayNoviceWelfareCanReceiveAnimation(NoviceWelfareItem item)
	{
		Sequence sequence = DOTween.Sequence();
		// Both rings turn 180° in opposite directions, linearly, in 3 s, and Restart jumps back to
		// the start angle on each loop. Returned so the caller can kill it.
		Tween tween1 = item.lighting_1.DORotate(new Vector3(0f, 0f, 180f), 3f).SetEase(Ease.Linear);
		Tween tween2 = item.lighting_3.DORotate(new Vector3(0f, 0f, -180f), 3f).SetEase(Ease.Linear);
		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.SetLoops(-1, LoopType.Restart);
		return sequence;
	}
	///签到领取特效
	public static void PlayDailyCheckAnimation(DailyCheckItem item, Image itemIcon, Action callBack = null)
	{
		// Same green at alpha 0 and 1, so tween3 only fades the icon in.
		Color startColor = new Color(166f / 255f, 219f / 255f, 83f / 255f, 0f);
		Color endColor = new Color(166f / 255f, 219f / 255f, 83f / 255f, 1f);

		Sequence sequence = DOTween.Sequence();

		//先将绿底放大
		item.receivedBG.localScale = Vector3.zero;
		item.receivedBG.gameObject.SetActive(true);

		// The background snaps to 0.68 almost at once. When it finishes, the shared icon is placed
		// on the item at 20× scale and transparent, and the claim marker is hidden.
		Tween tween1 = item.receivedBG.DOScale(Vector3.one * 0.68f, 0.01f).OnComplete(() =>
		{
			//初始化ICON
			itemIcon.color = startColor;
			itemIcon.transform.position = item.transform.position;
			itemIcon.transform.localScale = Vector3.one * 20f;
			itemIcon.gameObject.SetActive(true);

			//将总领取Icon取消
			item.canReceiveImage.gameObject.SetActive(false);
		});
		//放大Icon，添加已领取标识
		Tween tween2 = itemIcon.transform.DOScale(Vector3.one * 1.5f, 0.13f).OnComplete(() =>
		{
			item.receivedIcon.gameObject.SetActive(true);
		});
		//Icon颜色
		Tween tween3 = itemIcon.DOColor(endColor, 0.13f);

		// The icon shrinks from 20 to 1.5 while fading in over 0.13 s. At its end the received
		// mark is shown, and when the sequence completes the icon is hidden again.
		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.Join(tween3);
		sequence.OnComplete(() =>
		{
			itemIcon.gameObject.SetActive(false);
			if (callBack != null)
				callBack();
		});
	}

	///新手福利领取特效
	public static void PlayNoviceWalfareAnimation(List<NoviceWelfareItem> itemList, Image itemIcon, Action callBack = null)
	{
		Color startColor = new Color(166f / 255f, 219f / 255f, 83f / 255f, 0f);
		Color endColor = new Color(166f / 255f, 219f / 255f, 83f / 255f, 1f);

		Sequence sequence = DOTween.Sequence();
		for (int i = 0; i < itemList.Count; i++)
		{
			int index = i;
			// A dummy int tween serves as a 0.1 s pause; its completion readies this item's
			// background and plays the check sound.
			var delay = DOTween.To(() => { return 0; }, (int x) => { }, 1, 0.1f).OnComplete(() =>
			{
				itemList[index].receivedBG.localScale = Vector3.zero;
				itemList[index].receivedBG.gameObject.SetActive(true);
				SoundMgr.PlayCheck();
			});
			// The one itemIcon is reused: each item moves it onto itself again at 20×, so items
			// are stamped one after another at 0.24 s each, and three items take 0.72 s.
			Tween tween1 = itemList[index].receivedBG.DOScale(Vector3.one, 0.01f).OnComplete(() =>
			{
				//初始化ICON
				itemIcon.color = startColor;
				itemIcon.transform.position = itemList[index].transform.position;
				itemIcon.transform.localScale = Vector3.one * 20f;
				itemIcon.gameObject.SetActive(true);

				itemList[index].canReceiveImage.gameObject.SetActive(false);
			});
			//放大Icon，添加已领取标识
			Tween tween2 = itemIcon.transform.DOScale(Vector3.one * 1.5f, 0.13f).OnComplete(() =>
			{
				itemList[index].receivedIcon.gameObject.SetActive(true);
			});
			//Icon颜色
			Tween tween3 = itemIcon.DOColor(endColor, 0.13f);

			sequence.Append(delay);
			sequence.Append(tween1);
			sequence.Append(tween2);
			sequence.Join(tween3);
		}
		sequence.OnComplete(() =>
		{
			itemIcon.gameObject.SetActive(false);
			if (callBack != null)
				callBack();
		});
	}

	///检查点奖励领取特效
	public static void PlayCheckStageRewardAnimation(List<CheckStageRewardItem> itemList, Action callBack = null)
	{
		Sequence sequence = DOTween.Sequence();
		for (int i = 0; i < itemList.Count; i++)
		{
			int index = i;
			// A dummy 0.01 s tween prepares the item: active, transparent, at 10× scale, with a
			// white overlay at 0.45 alpha.
			var delay = DOTween.To(() => { return 0; }, (int x) => { }, 1, 0.01f).OnComplete(() =>
			{
				itemList[index].gameObject.SetActive(true);
				itemList[index].canvas.alpha = 0f;
				itemList[index].transform.localScale = Vector3.one * 10f;
				itemList[index].whiteImage.color = new Color(1f, 1f, 1f, 0.45f);
				itemList[index].whiteImage.gameObject.SetActive(true);
			});
			Tween tween1 = itemList[index].canvas.DOFade(1f, 0.1f);
			Tween tween2 = itemList[index].transform.DOScale(Vector3.one, 0.1f);
			Tween tween3 = itemList[index].whiteImage.DOColor(new Color(1f, 1f, 1f, 0f), 0.15f).OnComplete(() =>
			{
				itemList[index].whiteImage.gameObject.SetActive(false);
			});

			// Per item: 0.01 s of setup, a 0.15 s slam-in (fade and scale take 0.1 s, the overlay
			// fades over 0.15 s), then a 0.03 s gap, for 0.19 s each.
			sequence.Append(delay);
			sequence.Append(tween1);
			sequence.Join(tween2);
			sequence.Join(tween3);
			sequence.AppendInterval(0.03f);
		}
		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});
	}
	///是否可以领取的提示动画
	public static Sequence PlayCanReceiveTipAnimation(RectTransform target)
	{
		// Kills earlier tweens on target so repeated calls do not stack loops.
		DOTween.Kill(target);

		Sequence sequence = DOTween.Sequence();

		// Heights come from the anchored Y at call time. anchoredPosDown is 40 above it, higher
		// than anchoredPosUp at 20.
		float anchorPosY = target.anchoredPosition.y;
		float anchoredPosUp = target.anchoredPosition.y + 20f;
		float anchoredPosDown = target.anchoredPosition.y + 40f;

		//首先放大
		Tween tween1 = target.DOAnchorPosY(anchoredPosDown, 0.1f);
		Tween tween2 = target.DOAnchorPosY(anchoredPosUp, 0.025f);
		Tween tween3 = target.DOAnchorPosY(anchorPosY, 0.025f);
		Tween tween4 = target.DOScaleY(0.8f, 0.05f);
		Tween tween5 = target.DOScaleY(1.1f, 0.05f);
		Tween tween6 = target.DOScaleY(0.9f, 0.03f);
		Tween tween7 = target.DOScaleY(1f, 0.01f);

		//上下浮动
		Tween tween8 = target.DOAnchorPosY(anchoredPosDown, 0.1f);
		Tween tween9 = target.DOAnchorPosY(anchoredPosUp, 0.025f);
		Tween tween10 = target.DOAnchorPosY(anchorPosY, 0.025f);
		Tween tween11 = target.DOScaleY(0.8f, 0.05f);
		Tween tween12 = target.DOScaleY(1.1f, 0.05f);
		Tween tween13 = target.DOScaleY(0.9f, 0.03f);
		Tween tween14 = target.DOScaleY(1f, 0.01f);

		// One loop: a 1.5 s wait, then a 0.265 s hop (up to +40 in 0.1 s, down through +20 to base
		// while squashing to 0.8, then 1.1, 0.9, 1). A 0.2 s pause and the same hop follow, about
		// 2.23 s in all, repeated forever.
		sequence.AppendInterval(1.5f);
		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.Append(tween3);
		sequence.Join(tween4);
		sequence.Append(tween5);
		sequence.Append(tween6);
		sequence.Append(tween7);

		sequence.AppendInterval(0.2f);
		sequence.Append(tween8);
		sequence.Append(tween9);
		sequence.Append(tween10);
		sequence.Join(tween11);
		sequence.Append(tween12);
		sequence.Append(tween13);
		sequence.Append(tween14);
		sequence.SetLoops(-1);
		return sequence;
	}

	#region 背包界面
	public static void PlayAvatarUnlockAnimation(AvatarItem item, Action callBack = null)
	{
		var color = new Color(1f, 1f, 1f, 0f);

		Sequence sequence = DOTween.Sequence();

		// The unlocked icon starts at 0.45 scale and transparent under the locked one.
		item.iconUnlocked.transform.localScale = Vector3.one * 0.45f;
		item.iconUnlocked.color = color;
		item.iconUnlocked.gameObject.SetActive(true);

		Tween tween1 = item.iconLocked.transform.DOScale(Vector3.one * 1.2f, 0.1f);
		Tween tween2 = item.iconLocked.DOColor(color, 0.1f);

		Tween tween3 = item.iconUnlocked.DOColor(new Color(1f, 1f, 1f, 0.5f), 0.15f);
		Tween tween4 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.55f, 0.15f);

		Tween tween5 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.45f, 0.075f);
		Tween tween6 = item.iconUnlocked.DOColor(Color.white, 0.075f);

		Tween tween7 = item.iconUnlocked.DOColor(color, 0.15f);
		Tween tween8 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.65f, 0.15f);
		Tween tween9 = item.selectedBg.DOColor(color, 0.15f);

		// Timeline: a 0.15 s wait, then 0.15 s in which the locked icon grows to 1.2 and fades out
		// while the unlocked one rises to 0.55 at half alpha. Next, 0.075 s to 0.45 and opaque,
		// and a 0.25 s hold. Finally, 0.15 s with the unlocked icon fading out while growing to
		// 0.65, then 0.15 s with the selected background fading: 0.925 s.
		sequence.AppendInterval(0.15f);
		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Join(tween3);
		sequence.Join(tween4);
		sequence.Append(tween5);
		sequence.Join(tween6);

		sequence.AppendInterval(0.25f);
		sequence.Append(tween7);
		sequence.Join(tween8);
		sequence.Append(tween9);

		sequence.OnComplete(() =>
		{
			if (callBack != null)
				callBack();
		});
	}
	
	public static void PlayAvatarFrameUnlockAnimation(AvatarFrameItem item, Action callback = null)
	{
		Color endColor = new Color(1f, 1f, 1f, 0f);

		Sequence sequence = DOTween.Sequence();

		// Same as the avatar version, but the icon grows to 0.75 on the way out and the selected
		// background is untouched, for 0.775 s.
		item.iconUnlocked.transform.localScale = Vector3.one * 0.45f;
		item.iconUnlocked.color = endColor;
		item.iconUnlocked.gameObject.SetActive(true);

		Tween tween1 = item.iconLocked.transform.DOScale(Vector3.one * 1.2f, 0.1f);
		Tween tween2 = item.iconLocked.DOColor(endColor, 0.1f);

		Tween tween3 = item.iconUnlocked.DOColor(new Color(1f, 1f, 1f, 0.5f), 0.15f);
		Tween tween4 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.55f, 0.15f);

		Tween tween5 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.45f, 0.075f);
		Tween tween6 = item.iconUnlocked.DOColor(Color.white, 0.075f);

		Tween tween7 = item.iconUnlocked.DOColor(endColor, 0.15f);
		Tween tween8 = item.iconUnlocked.transform.DOScale(Vector3.one * 0.75f, 0.15f);
		sequence.AppendInterval(0.15f);
		sequence.Append(tween1);
		sequence.Join(tween2);
		sequence.Join(tween3);
		sequence.Join(tween4);
		sequence.Append(tween5);
		sequence.Join(tween6);

		sequence.AppendInterval(0.25f);
		sequence.Append(tween7);
		sequence.Join(tween8);
		sequence.OnComplete(() =>
		{
			if (callback != null)
				callback();
		});
	}
	#endregion

	///物品获得特效
	public static void PlayTipFlyAnimation(TipFlyMessage message)
	{
		// Takes a pooled TipFly and keeps it inactive while it is reparented and reset to the
		// local origin and unit scale. It then receives the message and a trail VFX before
		// TipFlyMgr takes it over.
		TipFly tipFly = TipFlyMgr.tipFlyPool.GetInstance();

		tipFly.gameObject.SetActive(false);
		tipFly.transform.SetParent(TipFlyMgr.TipFltParent);
		tipFly.transform.localScale = Vector3.one;
		tipFly.transform.localPosition = Vector3.zero;
		tipFly.Event_AnimationOver = message.callback;
		tipFly.IsGem = false;
		// A non-zero message.time turns DelayForSamePoint on; zero turns it off.
		if (message.time != 0f)
		{
			tipFly.DelayForSamePoint = true;
		}
		else
			tipFly.DelayForSamePoint = false;

		tipFly.SetData(message);
		VFXMgr.PlayTrailVFX(tipFly.transform, "UIEffect");

		TipFlyMgr.AddTipFly(tipFly);
	}
	///宝石获得特效
	public static void PlayTipFlyGemAnimation(TipFlyMessage message)
	{
		TipFly tipFly = TipFlyMgr.tipFlyPool.GetInstance();

		tipFly.gameObject.SetActive(false);
		tipFly.transform.SetParent(TipFlyMgr.TipFltParent);
		tipFly.transform.localScale = Vector3.one;
		tipFly.transform.localPosition = Vector3.zero;
		tipFly.Event_AnimationOver = message.callback;
		tipFly.IsGem = true;
		// Gem flies turn DelayForSamePoint off whatever message.time holds.
		tipFly.DelayForSamePoint = false;

		tipFly.SetData(message);
		VFXMgr.PlayTrailVFX(tipFly.transform, "UIEffect");

		TipFlyMgr.AddTipFly(tipFly);
	}

	public static void PlayCurrencyDecreaseAnimation(PlayerDataType type, Vector3 position, int count, Action callBack = null)
	{
		string decresingData = string.Empty;
		// Gold, stone and gem get their icon expression, and any other type leaves it empty. The
		// text is that expression inside a size-35 tag, then " -" and the count, so a count of 5
		// ends in " -5".
		if (type == PlayerDataType.CurrentGold)
			decresingData = ComUtil.Expression_Gold;
		else if (type == PlayerDataType.CurrentStone)
			decresingData = ComUtil.Expression_Stone;
		else if (type == PlayerDataType.CurrentGem)
			decresingData = ComUtil.Expression_Gem;
		else { }
		decresingData = string.Format("<size=35>{0}</size>",decresingData) + " -" + count;
		// Shown as a UI tip at size 30 in the default UI colour.
		PlayFirstLevelTipFromUI(decresingData, position, 30, FirstLevelTip.Default_UITip_Color, callBack);
	}

	/// <summary>
	/// 漂浮开始时集体物体汇聚组
	/// </summary>
	/// <param name="itemList"></param>
	public static void PlayFloatingGeneralAnimatiom(List<MapObject> itemList)
	{
		// itemList must hold at least one item, and its first item's position is the gathering
		// centre.
		Vector3 center = itemList[0].transform.position;
		for (int i = 0; i < itemList.Count; i++)
		{
			// insideUnitCircle gives a point r with length up to 1 and Z 0. Pushing it out along
			// its direction to 0.5 + |r| puts each item 0.5 to 1.5 units from the centre. For r =
			// (0.3, 0.4), the direction (0.6, 0.8) times 1.0 gives centre + (0.6, 0.8).
			Vector3 tempOffset = UnityEngine.Random.insideUnitCircle;
			Vector3 tempPos = tempOffset.normalized * (0.5f + tempOffset.magnitude) + center;

			MapObject monster = itemList[i];
			// X and Y are tweened separately over 0.2 s, so Z is left as it is.
			monster.transform.DOMoveX(tempPos.x, 0.2f);
			monster.transform.DOMoveY(tempPos.y, 0.2f);
		}
	}

	/// <summary>
	/// 购买建筑融合特效
	/// </summary>
	/// <param name="targetPos"></param>
	/// <param name="mergeList"></param>
	/// <param name="callBack"></param>
	public static Sequence PlayMergeAnimation(Vector3 targetPos, List<MapObject> mergeList, float time,Action callBack)
	{
		Sequence sequence = DOTween.Sequence();
		// Each move is joined at time 0, so all items travel together, in their own local space,
		// to targetPos. The sequence lasts time; an empty list leaves an empty sequence.
		for (int i = 0; i < mergeList.Count; i++)
		{
			Tween tween = mergeList[i].transform.DOLocalMove(targetPos, time);
			sequence.Join(tween);
		}

		sequence.OnComplete(()=>
		{
			if (callBack != null)
				callBack();
		});

		return sequence;
	}

	void Update()
	{
		// Drains the experience batch once per frame: an expCount of 8 shows '+8' at the stored
		// position and clears the total.
		if (expCount != 0)
		{
			string des = string.Format("+{0}", expCount);
			PlayFirstLevelTipFromMap(des, position, 50, FirstLevelTip.Default_MapTip_Color);
			expCount = 0;
		}
	}

	///地图上物体行走动画
	public static Tweener PlayMoveAnimation(MapObject mapObject, Vector3 startPos, Vector3 endPos, float time = 0.3f, bool CheckMerge = false)
	{
		// Starts from startPos in world space, then tweens localPosition to endPos.
		mapObject.transform.position = startPos;
		// Selection is switched off during the move. It is restored by TimerOverCallBack when the
		// timer of the same length fires, and also in OnComplete, which DOTween does not run if
		// the tween is killed.
		mapObject.IsCanBeSelected = false;

		if (!mapObject.BasicData.detachGrid)
		{
			// Grid-bound objects get Z from their grid cell: StaticPos (3, 4) gives (3 + 4) × 0.01
			// = 0.07.
			endPos = new Vector3(endPos.x, endPos.y, (mapObject.StaticPos.x + mapObject.StaticPos.y) * 0.01f);
		}

		Tweener tweener = mapObject.transform.DOLocalMove(endPos, time);
		TimerMgr.OpenOneTimerWithSecond(time, TimerOverCallBack, mapObject);
		tweener.OnComplete(() =>
		{
			mapObject.IsCanBeSelected = true;

			// The merge check runs only when requested and while the object is in the Normal
			// status.
			if (CheckMerge && mapObject.CurrentStatus.Name == ObjectStatusName.Normal)
				mapObject.AnimationOverCheckMerge();
		});

		return tweener;
	}

	/// <summary>
	/// param is the MapObject passed to OpenOneTimerWithSecond.
	/// </summary>
	static void TimerOverCallBack(object param)
	{
		(param as MapObject).IsCanBeSelected = true;
	}

	///孕育动画
	public static void PlayNewbornAnimation(Transform transform)
	{
		// Skipped when the transform is already tweening. Otherwise it snaps to 1, pops to 1.5 in
		// 0.1 s, then settles back to 1 over 1 s along the inspector curve.
		if (DOTween.IsTweening(transform)) return;

		transform.localScale = Vector3.one;
		transform.DOScale(Vector3.one * 1.5f, 0.1f).SetEase(Ease.Linear).OnComplete(() =>
		{
			transform.DOScale(Vector3.one, 1f).SetEase(Instance.newbornAnimationCurve);
		});
	}

	///点击动画
	public static void PlayClickAnimation(Transform transform, float currentScale = 1f)
	{
		if (DOTween.IsTweening(transform)) return;

		// The scale snaps to 1 before the pop, whatever currentScale is. With currentScale 0.8 it
		// jumps to 1, pops to 0.96 in 0.1 s, then settles to 0.8 along the click curve.
		transform.localScale = Vector3.one;
		transform.DOScale(Vector3.one * (currentScale * 1.2f), 0.1f).SetEase(Ease.Linear).OnComplete(() =>
		{
			transform.DOScale(Vector3.one * currentScale, 1f).SetEase(Instance.clickAnimationCurve);
		});
	}

	///章节开始动画(背景)
	public static void PlayChapterSceneTipAnimation(Transform backTrans, Transform lingTrans, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();

		//初始状态
		backTrans.localScale = new Vector3(0f, 0.8f, 1f);
		// Stays empty when lingTrans is null, so the arrays sized from it are empty too.
		Image[] lingTransImages = new Image[0];
		if (lingTrans != null)
		{
			lingTransImages = lingTrans.GetComponentsInChildren<Image>();
			for (int i = 0; i < lingTransImages.Length; i++)
			{
				lingTransImages[i].color = ComUtil.Color_A;
				// The sign of the Y scale is kept so mirrored images stay mirrored: positive
				// becomes 0.3 and negative -0.3, with Z set to 0.
				if (lingTransImages[i].transform.localScale.y > 0)
				{
					lingTransImages[i].transform.localScale = new Vector3(1f, 0.3f, 0f);
				}
				else
				{
					lingTransImages[i].transform.localScale = new Vector3(1f, -0.3f, 0f);
				}
			}
		}
		//开始播动画  蓝色过度颜色动画
		Tweener tween0 = backTrans.DOScaleX(1.1f, 0.15f);
		Image[] backTransImages = backTrans.GetComponentsInChildren<Image>();
		Tweener[] tweens1 = new Tweener[backTransImages.Length];
		for (int i = 0; i < backTransImages.Length; i++)
		{
			backTransImages[i].color = ComUtil.Color_A;
			tweens1[i] = backTransImages[i].DOColor(Color.white, 0.15f);
		}
		Tweener tween2 = backTrans.DOScaleX(1f, 0.065f);
		Tweener tween3 = backTrans.DOScaleY(1.15f, 0.065f);
		Tweener tween4 = backTrans.DOScaleY(1f, 0.05f);
		//挂
		Tweener[] tween5 = new Tweener[lingTransImages.Length * 2];
		Tweener[] tween6 = new Tweener[lingTransImages.Length];
		if (lingTrans != null)
		{
			for (int i = 0; i < lingTransImages.Length; i++)
			{
				tween5[i] = lingTransImages[i].DOColor(Color.white, 0.07f);
				if (lingTransImages[i].transform.localScale.y > 0)
				{
					tween5[i + lingTransImages.Length] = lingTransImages[i].transform.DOScaleY(1.2f, 0.07f);
					tween6[i] = lingTransImages[i].transform.DOScaleY(1f, 0.1f);
				}
				else
				{
					tween5[i + lingTransImages.Length] = lingTransImages[i].transform.DOScaleY(-1.2f, 0.07f);
					tween6[i] = lingTransImages[i].transform.DOScaleY(-1f, 0.1f);
				}
			}
		}

		// Timeline: the back widens from 0 to 1.1 while its images go from Color_A to white in
		// 0.15 s. Then, over 0.065 s, it settles to width 1 and stretches to height 1.15 while the
		// ling images colour in and stretch to ±1.2 over 0.07 s. Last, height returns to 1 in 0.05
		// s while the ling images settle to ±1 over 0.1 s.
		sequence.Append(tween0);
		foreach (var item in tweens1)
			sequence.Join(item);
		sequence.Append(tween2);
		sequence.Join(tween3);
		if (lingTrans != null)
		{
			foreach (var item in tween5)
				sequence.Join(item);
			// The callback runs after the ling images reach full colour, before the last settle;
			// without lingTrans it runs before the last settle as well.
			sequence.AppendCallback(callback);
			sequence.Append(tween4);
			foreach (var item in tween6)
				sequence.Join(item);
		}
		else
		{
			sequence.AppendCallback(callback);
			sequence.Append(tween4);
		}
	}

	///章节开始动画（开始倒计时（条形文字和两个小块））
	public static void PlayChapterSceneTipAnimation2(Transform tran, TweenCallback callback)
	{
		TextMeshProUGUI text = tran.GetComponent<TextMeshProUGUI>();
		text.color = ComUtil.Color_ChapterStartCountdown_A;
		// Images keep the sign of their X scale. Positive ones start at 0.3 and overshoot to 1.2,
		// mirrored ones start at -0.3 and reach -1.2, then each settles to ±1.
		Image[] images = tran.GetComponentsInChildren<Image>();

		Tweener tween0 = text.DOColor(ComUtil.Color_ChapterStartCountdown, 0.235f);
		// tweens2 holds the colour tweens first and the scale tweens after them.
		Tweener[] tweens2 = new Tweener[images.Length * 2];
		Tweener[] tweens3 = new Tweener[images.Length];
		for (int i = 0; i < images.Length; i++)
		{
			images[i].color = ComUtil.Color_ChapterStartCountdown_A;
			tweens2[i] = images[i].DOColor(ComUtil.Color_ChapterStartCountdown, 0.235f);
			if (images[i].transform.localScale.x > 0)
			{
				images[i].transform.localScale = new Vector3(0.3f, 1, 1);
				tweens2[i + images.Length] = images[i].transform.DOScaleX(1.2f, 0.153f);
				tweens3[i] = images[i].transform.DOScaleX(1f, 0.083f);
			}
			else
			{
				images[i].transform.localScale = new Vector3(-0.3f, 1, 1);
				tweens2[i + images.Length] = images[i].transform.DOScaleX(-1.2f, 0.153f);
				tweens3[i] = images[i].transform.DOScaleX(-1f, 0.083f);
			}
		}

		Sequence sequence = DOTween.Sequence();
		sequence.Append(tween0);
		foreach (var item in tweens2)
			sequence.Join(item);

		// Join after AppendInterval places the settle tweens at the start of the 0.5 s interval,
		// right after the fade-in, and the sequence ends at 0.735 s.
		sequence.AppendInterval(0.5f);
		foreach (var item in tweens3)
			sequence.Join(item);

		sequence.OnComplete(callback);
	}

	// 渐变动画（时间到闪屏）
	public static void PlayColorAnimation(Transform trans, Color color, float time, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();
		// Includes inactive graphics. Every colour tween starts at 0 and lasts time, so callback
		// fires after time.
		Graphic[] graphics = trans.GetComponentsInChildren<Graphic>(true);
		foreach (var item in graphics)
		{
			sequence.Join(item.DOColor(color, time));
		}
		sequence.OnComplete(callback);
	}

	///时间动画（出现）
	public static void PlayAnnouncementAnimation(Transform trans, TweenCallback callback, float time)
	{
		Sequence sequence = DOTween.Sequence();
		// Waits time, then opens the panel from zero height to 1.2 in 0.115 s, then to 1 in 0.07
		// s.
		sequence.AppendInterval(time);

		Graphic[] graphics = trans.GetComponentsInChildren<Graphic>(true);

		trans.localScale = new Vector3(1f, 0f, 1f);

		sequence.Append(trans.DOScaleY(1.2f, 0.115f));
		foreach (var item in graphics)
		{
			Color c = item.color;
			// Only graphics with alpha above 0.2 are faded to full alpha during the opening;
			// DOFade starts from their current alpha.
			if (c.a > 0.2f)
			{
				c.a = 0f;
				sequence.Join(item.DOFade(1f, 0.115f));
			}
		}
		sequence.Append(trans.DOScaleY(1f, 0.07f));
		sequence.OnComplete(callback);
	}

	///时间动画（消失）
	public static void PlayAnnouncementAnimationBack(Transform trans, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();

		Graphic[] graphics = trans.GetComponentsInChildren<Graphic>(true);

		trans.localScale = new Vector3(1f, 1f, 1f);

		// Collapses to zero height in 0.115 s while graphics above 0.15 alpha fade to 0.22.
		sequence.Append(trans.DOScaleY(0f, 0.115f));
		foreach (var item in graphics)
		{
			if (item.color.a > 0.15f)
				sequence.Join(item.DOFade(0.22f, 0.115f));
		}
		sequence.OnComplete(callback);
	}

	///章节开始倒计时动画
	public static void PlayChapterStartCountdown(TextMeshProUGUI text, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();
		// Starts at 2× scale in the _A colour, shrinks to 1 while taking the full countdown colour
		// in 0.165 s, holds 0.15 s, then returns to the _A colour: 0.48 s.
		text.color = ComUtil.Color_ChapterStartCountdown_A;
		text.transform.localScale = new Vector3(2f, 2f, 2f);

		Tweener tween0 = text.DOColor(ComUtil.Color_ChapterStartCountdown, 0.165f);
		Tweener tween1 = text.transform.DOScale(1f, 0.165f);
		Tweener tween2 = text.DOColor(ComUtil.Color_ChapterStartCountdown_A, 0.165f);

		sequence.Append(tween0);
		sequence.Join(tween1);

		sequence.AppendInterval(0.15f);

		sequence.Append(tween2);

		sequence.OnComplete(callback);
	}
	///恢复体力动画(体满后剩余2个size到3个off 内容404 icon 106)
	public static void PlayRechargeStrengthAnimation(Transform icon, Transform text, TextMeshProUGUI desText)
	{
		// The icon and text reset to 1, and the description starts at local (-12, 50) with zero
		// scale and the _A colour.
		icon.localScale = Vector3.one;
		text.localScale = Vector3.one;

		desText.transform.localScale = Vector3.zero;
		desText.transform.localPosition = new Vector3(-12f, 50f, 0f);
		desText.color = ComUtil.Color_ChapterStartCountdown_A;

		Sequence sequence = DOTween.Sequence();

		//首先icon放大
		Tween tween1 = icon.DOScale(1.3f, 0.12f);
		// Played at build time rather than from the sequence, so the burst starts as the icon
		// begins to grow.
		VFXMgr.PlayActivityCheckVFX(icon.transform.position);
		Tween tween2 = icon.DOScale(1f, 0.07f);

		sequence.Append(tween1);
		sequence.Append(tween2);
		sequence.AppendInterval(0.15f);

		// Timeline so far: the icon goes to 1.3 and back in 0.19 s, pauses 0.15 s, and the text
		// grows to 1.5 in 0.2 s. After a 0.215 s pause the text returns to 1 in 0.07 s while the
		// description grows to 1.2 and colours in over 0.275 s.
		Tween tween3 = text.DOScale(1.5f, 0.2f);
		sequence.Append(tween3);
		sequence.AppendInterval(0.215f);
		Tween tween4 = text.DOScale(1f, 0.07f);
		sequence.Append(tween4);

		sequence.Join(desText.transform.DOScale(1.2f, 0.275f));
		sequence.Join(desText.DOColor(ComUtil.Color_ChapterStartCountdown, 0.275f));
		// The description then rises to local Y 80 in 0.75 s.
		sequence.Append(desText.transform.DOLocalMoveY(80, 0.75f));

		// The fade joins at the start of the 0.565 s interval, so the description fades out over
		// 0.185 s right after rising, and the sequence ends with the interval.
		sequence.AppendInterval(0.565f);
		sequence.Join(desText.DOColor(ComUtil.Color_ChapterStartCountdown_A, 0.185f));
	}

	///章节结束背景动画
	public static void PlayChapterOverBackGroundAnimation(Transform trans, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();

		Image[] images = trans.GetComponentsInChildren<Image>();

		Tweener[] tweens1 = new Tweener[images.Length];

		for (int i = 0; i < images.Length; i++)
		{
			images[i].color = ComUtil.Color_A;
			tweens1[i] = images[i].DOColor(Color.white, 0.15f);
		}

		Tweener tween1 = trans.DOScaleY(1.2f, 0.15f);
		Tweener tween2 = trans.DOScaleX(0.8f, 0.15f);
		Tweener tween4 = trans.DOScaleX(1f, 0.065f);
		Tweener tween5 = trans.DOScaleX(1.2f, 0.065f);
		Tweener tween6 = trans.DOScaleY(1f, 0.05f);

		// Timeline: the panel squeezes to 0.8 wide and 1.2 tall while its images fade from Color_A
		// to white in 0.15 s. After a 0.1 s wait, callback runs. The panel then widens to 1.2 and
		// back to 1, 0.065 s each, and returns to height 1 in 0.05 s.
		sequence.Append(tween2);
		sequence.Join(tween1);
		foreach (var item in tweens1)
		{
			sequence.Join(item);
		}
		sequence.AppendInterval(0.1f);
		sequence.AppendCallback(callback);
		sequence.Append(tween5);
		sequence.Append(tween4);
		sequence.Append(tween6);
	}

	///章节结束标题
	public static void PlayerChapterOverTitleAnimation(Image titleBg, TextMeshProUGUI titleText, Image[] images, TweenCallback callback)
	{
		// tweens1 holds the colour tweens in its first half and the scale tweens in its second.
		Tweener[] tweens1 = new Tweener[images.Length * 2];
		Tweener[] tweens2 = new Tweener[images.Length];
		Tweener[] tweens3 = new Tweener[images.Length];

		for (int i = 0; i < images.Length; i++)
		{
			images[i].color = ComUtil.Color_A;
			tweens1[i] = images[i].DOColor(Color.white, 0.12f);
			tweens1[i + images.Length] = images[i].transform.DOScale(1.2f, 0.12f);
			tweens2[i] = images[i].transform.DOScale(0.9f, 0.05f);
			tweens3[i] = images[i].transform.DOScale(1f, 0.05f);

		}

		Tweener tween1 = titleBg.DOColor(Color.white, 0.15f);
		Tweener tween2 = titleBg.transform.DOScale(new Vector3(1.2f, 0.8f, 1f), 0.15f);
		Tweener tween3 = titleBg.transform.DOScale(new Vector3(1f, 1.1f, 1f), 0.067f);
		Tweener tween4 = titleBg.transform.DOScaleY(1f, 0.05f);

		Tweener tween5 = titleText.transform.DOScale(0.8f, 0.115f);
		Tweener tween6 = titleText.DOFade(1f, 0.115f);
		Tweener tween7 = titleText.transform.DOScale(1f, 0.115f);

		Sequence sequence = DOTween.Sequence();

		sequence.Append(tween1);
		sequence.Join(tween2);
		// Append returns the sequence, so this OnComplete is the handler for the whole sequence.
		// callback runs after the last tween and is called without a null check.
		sequence.Append(tween3).OnComplete(() =>
		{
			callback();
		});

		foreach (var item in tweens1)
			sequence.Join(item);
		sequence.Append(tween4);

		sequence.AppendCallback(() =>
		{
			// The pass-chapter VFX plays below the title only when the chapter state is
			// ChapterSuccess.
			if (ChapterModel.ChapterStatus == ChapterState.ChapterSuccess)
				VFXMgr.PlayPassChapterVFX(titleText.transform.position + Vector3.down);

		});

		foreach (var item in tweens2)
			sequence.Join(item);
		sequence.AppendInterval(0.05f);
		foreach (var item in tweens2)
			sequence.Join(item);
		sequence.AppendInterval(0.05f);
		foreach (var item in tweens3)
			sequence.Join(item);

		// Last, the title text shrinks to 0.8 while fading in over 0.115 s, then grows back to 1
		// in 0.115 s.
		sequence.Append(tween5);
		sequence.Join(tween6);
		sequence.Append(tween7);
	}

	///章节结束继续探险按钮
	public static void PlayerChapterOverContinueButton(Transform trans, TweenCallback callback)
	{
		Sequence sequence = DOTween.Sequence();
		Image[] images = trans.GetComponentsInChildren<Image>();
		Tweener tween1 = trans.DOScale(1.2f, 0.115f);
		Tweener tween2 = trans.DOScale(1f, 0.07f);
		Tweener[] tweens = new Tweener[images.Length];
		for (int i = 0; i < images.Length; i++)
		{
			// Each image is made transparent, then all fade in over 0.115 s while the button grows
			// to 1.2. The button settles to 1 in 0.07 s, and then callback runs.
			Color c = images[i].color;
			c.a = 0f;
			images[i].color = c;
			tweens[i] = images[i].DOFade(1f, 0.115f);
		}

		sequence.Append(tween1);
		foreach (Tweener tween in tweens)
		{
			sequence.Join(tween);
		}
		sequence.Append(tween2);
		sequence.AppendCallback(callback);
	}

	//炼金屋轨道动画
	public static void PlayRayRotationAnimation(Transform light1, Transform light2, Transform light3, Transform item, ParticleSystem particle, string uiName, Transform ToppingItems = null)
	{
		if (particle != null)
		{
			// Particles sort one step above the depth UIDef gives for uiName and the item two
			// steps above, so the item draws over the particles.
			ParticleSystemRenderer rendererer = particle.GetComponent<ParticleSystemRenderer>();
			rendererer.sortingLayerName = "UI";
			rendererer.sortingOrder = UIDef.GetDepth(uiName) + 1;
		}
		if (item != null)
		{
			// Each call adds a Canvas with overrideSorting to item. The item then breathes between
			// its scale and 0.9 each second, forever.
			Canvas c = item.gameObject.AddComponent<Canvas>();
			c.overrideSorting = true;
			c.sortingLayerName = "UI";
			c.sortingOrder = UIDef.GetDepth(uiName) + 2;
			item.DOScale(0.9f, 1f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
		}

		if (light1 != null)
		{
			// LocalAxisAdd turns light1 by -359° around Z every 9 s, and Restart resets it before
			// the next turn. light2 turns the other way every 5 s while pulsing to 0.8, and light3
			// turns every 4 s. None of these loops are returned.
			light1.DOLocalRotate(new Vector3(0f, 0f, -359f), 9f, RotateMode.LocalAxisAdd).SetLoops(-1, LoopType.Restart).SetEase(Ease.Linear);
		}

		if (light2 != null)
		{
			light2.DOLocalRotate(new Vector3(0f, 0f, 359f), 5f, RotateMode.LocalAxisAdd).SetLoops(-1, LoopType.Restart).SetEase(Ease.Linear);
			light2.DOScale(0.8f, 5f).SetLoops(-1, LoopType.Yoyo);
		}

		if (light3 != null)
		{
			light3.DOLocalRotate(new Vector3(0f, 0f, -359f), 4f, RotateMode.LocalAxisAdd).SetLoops(-1, LoopType.Restart).SetEase(Ease.Linear);
		}

		if (ToppingItems != null)
		{
			// GetComponentsInChildren<Transform> includes ToppingItems itself, so the root and its
			// active descendants each get a Canvas at the item's sort order.
			var renderers = ToppingItems.GetComponentsInChildren<Transform>();
			foreach (var child in renderers)
			{
				var c = child.gameObject.AddComponent<Canvas>();
				c.overrideSorting = true;
				c.sortingLayerName = "UI";
				c.sortingOrder = UIDef.GetDepth(uiName) + 2;
			}
		}

	}

	///章节开始物体消失动画
	public static void PlaySeallockObjectDisappearAnimation(Transform trans, Action callback)
	{
		// Skipped entirely, callback included, when the transform is already tweening.
		if (DOTween.IsTweening(trans))
			return;
		Sequence sequence = DOTween.Sequence();

		SpriteRenderer[] renderers = trans.GetComponentsInChildren<SpriteRenderer>();
		// Append returns the sequence, so InCubic is set on the whole sequence; the shrink to 0
		// takes 0.3 s.
		sequence.Append(trans.DOScale(0f, 0.3f)).SetEase(Ease.InCubic);
		sequence.AppendCallback(() =>
		{
			// After the shrink, callback runs first and must not be null. Then the sprite alphas
			// are set to 1 and the scale to 1.
			callback();
			foreach (var item in renderers)
			{
				Color c = item.color;
				c.a = 1f;
				item.color = c;
			}
			trans.localScale = Vector3.one;
		});
	}

	///镜头聚焦动画
	public static void PlaySightAnimation(SpriteRenderer sr, Action callBack)
	{
		// Kills earlier tweens on both the transform and the renderer, so a restart begins from
		// the reset state below.
		sr.transform.DOKill();
		sr.DOKill();

		Sequence sequence = DOTween.Sequence();

		sr.transform.localScale = new Vector3(3.4f, 3.4f, 3.4f);
		sr.color = ComUtil.Color_A;

		sequence.Append(sr.transform.DOScale(0.7f, 0.15f));
		sequence.Join(sr.DOFade(1f, 0.15f));
		// Join returns the sequence, so SetDelay delays the whole sequence by 0.13 s, not only the
		// rotation.
		sequence.Join(sr.transform.DORotate(new Vector3(0f, 0f, -45f), 0.12f)).SetDelay(0.13f);
		// After the delay: a 0.15 s shrink from 3.4 to 0.7 with fade-in and a turn to -45°, then
		// 45° and 0° in 0.12 s each. Next, scale 1 in 0.115 s, a 1.5 s hold and a 0.08 s fade-out,
		// then callBack.
		sequence.Append(sr.transform.DORotate(new Vector3(0f, 0f, 45f), 0.12f));
		sequence.Append(sr.transform.DORotate(new Vector3(0f, 0f, 0f), 0.12f));
		sequence.Append(sr.transform.DOScale(1f, 0.115f));
		sequence.AppendInterval(1.5f);
		sequence.Append(sr.DOFade(0f, 0.08f));
		sequence.AppendCallback(() =>
		{
			if (callBack != null)
				callBack();
		});
	}

	///打字动画
	public static Tweener PlayDialogueTextAnimation(Text text, string content)
	{
		// Reveals content over a fixed 5 s whatever its length; the true flag enables rich text.
		return text.DOText(content, 5f, true);
	}

	public static void ClickBatterBall(Transform transform, Action callback)
	{
		Sequence sequence = DOTween.Sequence();
		// Press to 0.8 in 0.2 s, then release to 0.9 in 0.1 s, when the VFX and callback fire at
		// 0.3 s. Last, back to 1 in 0.1 s.
		sequence.Append(transform.DOScale(Vector3.one * 0.8f, 0.2f));
		sequence.Append(transform.DOScale(Vector3.one * 0.9f, 0.1f).OnComplete(()=>
		{
			VFXMgr.PlayBatterballVFX(transform.position);
			if (callback != null) callback();
		}));
		sequence.Append(transform.DOScale(Vector3.one, 0.1f));
	}

	///原地位移动画
	public static void InSituMovement(Transform targetTransform, Vector3 targetPos, float movementRange, float insituTime, Ease moveEase)
	{
		// direction is the unit vector toward targetPos, and the object swings movementRange along
		// it and back forever. From (0, 0) toward (10, 0) with range 0.2 it moves between X 0 and
		// 0.2. A target at the current position gives a zero direction and no movement.
		Vector3 direction = ((targetPos - targetTransform.position).normalized);
		Vector3 moveTarget = targetTransform.position + (direction * movementRange);
		targetTransform.DOMove(moveTarget, insituTime).SetLoops(-1, LoopType.Yoyo).SetEase(moveEase);
		// The scale pulses toward 1.2 and back every 0.5 s, independently of the movement and also
		// forever.
		targetTransform.DOScale(Vector3.one * 1.2f, 0.5f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.OutCubic);
	}

	///重置物体位置与缩放
	public static void ResetPos(Transform targetTransform, Vector3 endPos, float duration)
	{
		// Local-space move with no callback or returned handle.
		targetTransform.DOLocalMove(endPos, duration);
	}

	public static void ResetScale(Transform targetTransform, Vector3 endScale, float duration)
	{
		targetTransform.transform.DOScale(endScale, duration);
	}

	///主城UI界面按钮动画
	public static void PlayMainUIButtonAnim(Transform transform, Action callback, RotateMode mode = RotateMode.Fast, float strength = 1.15f)
	{
		// Skipped when the transform is already tweening. Append returns the sequence, so SetDelay
		// on it delays the whole sequence by 5 s.
		if (DOTween.IsTweening(transform)) return;
		Sequence sequence = DOTween.Sequence();
		sequence.Append(transform.DOScale(Vector3.one * strength, 0.4f)).SetDelay(5f);
		// After the 0.4 s swell come two -15° wiggles of 0.2 s each, then the scale returns to 1
		// in 0.3 s: 1.1 s after the delay.
		sequence.Append(transform.DOLocalRotate(Vector3.forward * -15, 0.1f, mode));
		sequence.Append(transform.DOLocalRotate(Vector3.zero, 0.1f, mode));
		sequence.Append(transform.DOLocalRotate(Vector3.forward * -15, 0.1f, mode));
		sequence.Append(transform.DOLocalRotate(Vector3.zero, 0.1f, mode));
		sequence.Append(transform.DOScale(Vector3.one, 0.3f));
		sequence.OnComplete(delegate
		{
			if (callback != null)
			{
				callback();
			}
		});
	}

	///星星动画
	public static Tweener PlayTaskStarAnimation(Transform transform, float strength = 1.15f, float duration = 1f)
	{
		// Returns null when the transform is already tweening. Otherwise it yoyos between the
		// current scale and strength forever.
		if (DOTween.IsTweening(transform)) return null;
		return transform.DOScale(Vector3.one * strength, duration).SetLoops(-1, LoopType.Yoyo);
	}

	///仓库物品解锁动画
	public static Sequence PlayShopItemUnlockAnim(GameObject item, int id, ItemState state, bool isBuilding)
	{
		Sequence sq = DOTween.Sequence();
		// The state change happens while the item is at zero width, between the 0.1 s collapse and
		// the 0.1 s reopen.
		sq.Append(item.transform.DOScaleX(0f, 0.1f).OnComplete(() => 
		{
			if (isBuilding)
			{
				ShopUIModel.ChangeBuildingItemState(id ,state);
			}
			else
			{
				// Non-building items are set to ItemState.Display; the state argument is used only
				// for buildings.
				ShopUIModel.ChangeCommonShopItemState(id, ItemState.Display);
			}
		}));
		sq.Append(item.transform.DOScaleX(1f, 0.1f));
		return sq;
	}
}

/*
 * Shows the chapter's remaining time as text and as the fill of a bar. The display is redrawn on
 * start and whenever ChapterModel raises its time-change event. Fly-in methods send an icon from a
 * UI image or a map object toward the icon transform. On arrival, TipFlyCallback plays effects and
 * pulses the time text. Button clicks are forwarded through Event_OnClick.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CountdownGameObject : MonoBehaviour
{
   #region Inspector properties

   public Button button;

   public Transform icon;

   public TextMeshProUGUI timeText;

   public Image sliderValue;

   #endregion

   #region Public propertiesss

   /// <summary>
   /// Hex color strings parsed by ColorExtend: normal colors for bar and text, and DANGER_COLOR for
   /// both once 10 seconds or fewer remain.
   /// </summary>
   public const string NORMAL_SLIDERVALUE_COLOR = "409261";

   public const string NORMAL_TIMETEXT_COLOR = "D6AD09FF";

   public const string DANGER_COLOR = "e9436a";
   
   public event Action Event_OnClick;

   #endregion

   public void Start()
   {
      // Subscribed here and removed in OnDestroy, so the handler leaves the static event
      // when this object is destroyed.
      ChapterModel.Event_ChapterTimeChange += Response_ChapterTimeChanged;
      
      button.onClick.AddListener(OnButtonClick);

      RefreshValueWithoutAnimation();
   }

   private void OnDestroy()
   {
      ChapterModel.Event_ChapterTimeChange -= Response_ChapterTimeChanged;
   }

   /// <summary>
   /// 播放飞行动画：从UIImage 到 icon
   /// </summary>
   /// <param name="uiElement"></param>
   /// <param name="changeCount">变化数量</param>
   public void PlayFlyInAnimationFromUIElement(Image uiElement,int changeCount)
   {
      AnimMgr.PlayTipFlyAnimation(new TipFlyMessage()
      {
         startPos = uiElement.transform.position,
         iconName = uiElement.sprite.name,
         startFromMap = false,   //起点是不是来自地图
         callback = TipFlyCallback,
         endPos = icon.transform.position,
         count = changeCount
      });
   }

   /// <summary>
   /// 播放飞行动画：从地图 到 icon
   /// </summary>
   public void PlayFlyInAnimationFromMap(MapObject mapObject,int changeCount)
   {
      TipFlyMessage info = new TipFlyMessage();

      // Starts from the map object's entity transform when it has one, otherwise from the object
      // itself; the icon name is the object's Id.
      if (mapObject.entityTransform != null)
      {
         info.startPos = mapObject.entityTransform.position;
      }
      else
      {
         info.startPos = mapObject.transform.position;
      }

      info.iconName = mapObject.Id.ToString();

      info.startFromMap = true;   //起点是不是来自地图

      info.callback = TipFlyCallback;

      info.endPos = icon.transform.position;

      info.count = changeCount;

      AnimMgr.PlayTipFlyAnimation(info);

   }

   /// <summary>
   /// 带动画的刷新
   /// </summary>
   /// <param name="diff"></param>
   public void RefreshValueWithAnimation(int diff)
   {
   }

   /// <summary>
   /// 不带动画的刷新
   /// </summary>
   public void RefreshValueWithoutAnimation()
   {
      // Remaining seconds are total minus elapsed; e.g. 125 shows as 2 minutes 5 seconds, while 45
      // has no minutes and shows seconds only.
      int totalTime = ChapterModel.TotalTimeCount - ChapterModel.TimerCount;

      TimeSpan time = new TimeSpan(0, 0, totalTime);

      string str = string.Empty;

      if (time.Minutes > 0)
      {
         str = ComUtil.GetStringAdd(time.Minutes, ComUtil.Text_m, time.Seconds, ComUtil.Text_s);
      }
      else
      {
         str = ComUtil.GetStringAdd(time.Seconds, ComUtil.Text_s);   
      }

      // At 10 seconds or fewer, each refresh pops the text to 1.5x in 0.1s and back over 0.2s.
      if (totalTime <= 10)
      {
         timeText.transform.DOScale(1.5f,0.1f).OnComplete(() =>
         {
            timeText.transform.DOScale(1f, 0.2f);
         });
         
         sliderValue.color = ColorExtend.ParseHexString(DANGER_COLOR);
         timeText.color = ColorExtend.ParseHexString(DANGER_COLOR);
      }
      else
      {
         sliderValue.color = ColorExtend.ParseHexString(NORMAL_SLIDERVALUE_COLOR);
         timeText.color = ColorExtend.ParseHexString(NORMAL_TIMETEXT_COLOR);
      }

      timeText.text = str;

      // Fill is the unelapsed fraction: 30 of 120 seconds elapsed gives 0.75.
      float value = 1 - (float)ChapterModel.TimerCount / ChapterModel.TotalTimeCount;
      
      // Killing running tweens first keeps an older one-second fill tween from overriding the new
      // target.
      sliderValue.DOKill();
      
      sliderValue.DOFillAmount(value, 1);
   }

   void OnButtonClick()
   {
      Event_OnClick?.Invoke();
   }

   #region Private properties

   void TipFlyCallback(TipFly tipFly)
   {
      VFXMgr.RemoveTrailVFX(tipFly.transform);
         
      VFXMgr.PlayGetResourceVFX(icon.transform.position);
         
      // Pulses the time text to 1.3x and back, 0.15s each, run in sequence.
      var sq = DOTween.Sequence();

      var t1 = timeText.transform.DOScale(1.3f, 0.15f);

      var t2 = timeText.transform.DOScale(1, 0.15f);

      sq.Append(t1);

      sq.Append(t2);
         
      RefreshValueWithAnimation(ChapterModel.TotalTimeCount - ChapterModel.TimerCount);   //这里刷新一下显示
      
   }

   #endregion

   #region Response methods

   /// <summary>
   /// 响应 - 章节时间改变
   /// </summary>
   private void Response_ChapterTimeChanged(int value, int diff)
   {
      // Values above 20 go to RefreshValueWithAnimation with the change; 20 or less redraw at once
      // through RefreshValueWithoutAnimation.
      if (value > 20)
      {
         RefreshValueWithAnimation(diff);
      }
      else
      {
         RefreshValueWithoutAnimation();
      }
   }

   #endregion
   
}

/*
 * Drives a chapter challenge panel with three timed stages. Awake loads the shield frame sprites,
 * sets the localized labels and wires the buttons. InitData must then run for a level: it reads
 * the saved chapter record and the level table row, resets every stage widget and kills running
 * tweens, and marks the won stages and the next target by the record's str_count. Two
 * self-repeating loops, a light flash and a pointer swing, keep running only while ChapterSelectUI
 * is open. Start passes the cached record to Event_OnPlayGameButtonClick and hides the panel.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChallengeChapterInfoInterface : MonoBehaviour
{
    /// <summary>
    /// Separator placed between the two-digit minutes and seconds in every time label.
    /// </summary>
    private const string Connection_Value = ":";

	/// <summary>
	/// Raised by OnStartButtonClick with the record InitData cached. It stays null-safe when no
	/// handler is attached.
	/// </summary>
	public Action<LocalChapterInfo> Event_OnPlayGameButtonClick;

	public Transform backGround;
    public ChapterSelectTipInterface chapterTipInterface;

    public TMPro.TextMeshProUGUI titleText;
    public TMPro.TextMeshProUGUI timeTitleText;
    public TMPro.TextMeshProUGUI timeText;

    public Button stage1Button;
    public Image stage1KuangImage;
    public Transform stage1Pointer;
    public TMPro.TextMeshProUGUI stage1Text;
    public TMPro.TextMeshProUGUI stage1NeedTimeText;
    public Image stage1LightImage;

    public Button stage2Button;
    public Image stage2KuangImage;    
    public Transform stage2Pointer;
    public TMPro.TextMeshProUGUI stage2Text;
    public TMPro.TextMeshProUGUI stage2NeedTimeText;
    public Image stage2LightImage;

    public Button stage3Button;
    public Image stage3KuangImage;    
    public Transform stage3Pointer;
    public TMPro.TextMeshProUGUI stage3Text;
    public TMPro.TextMeshProUGUI stage3NeedTimeText;

    public TMPro.TextMeshProUGUI stage1WinText;
    public TMPro.TextMeshProUGUI stage1WinDesText;
    public TMPro.TextMeshProUGUI stage1WinTimeText;

    public TMPro.TextMeshProUGUI stage2WinText;
    public TMPro.TextMeshProUGUI stage2WinDesText;
    public TMPro.TextMeshProUGUI stage2WinTimeText;

    public TMPro.TextMeshProUGUI stage3WinText;
    public TMPro.TextMeshProUGUI stage3WinDesText;
    public TMPro.TextMeshProUGUI stage3WinTimeText;

    public GameObject stage1GameObject;
    public GameObject stage2GameObject;
    public GameObject stage3GameObject;

    public GameObject stage1WinGameObject;
    public GameObject stage2WinGameObject;
    public GameObject stage3WinGameObject;

    public Button startButton;
    public TMPro.TextMeshProUGUI startDesText;
    public TMPro.TextMeshProUGUI needApCountText;

    public Button closeButton;
    public Transform light1;

    /// <summary>
    /// Color of the need-time text for the stage that is the current target. The other two stages
    /// use normolColor.
    /// </summary>
    public Color choiceColor = new Color(145/255.0f, 68/255.0f, 119/255.0f);
    public Color normolColor = new Color(125/255.0f, 85/255.0f, 38/255.0f);

    /// <summary>
    /// Saved chapter record for the level last passed to InitData. Its str_count decides which
    /// stages show as won, and it is the value handed to the start event.
    /// </summary>
    private LocalChapterInfo cacheData;
    /// <summary>
    /// Level table row giving the three challenge times in seconds, the reward ids, read at even
    /// indices 0, 2 and 4, and the default AP cost.
    /// </summary>
    private LevelData tableData;
    /// <summary>
    /// Frames for the light flash on stage 1 and 2, filled once in Awake.
    /// </summary>
    private List<Sprite> liuGuangSpriteList = new List<Sprite>();
    private void Awake()
    {
        liuGuangSpriteList = new List<Sprite>();
        // Loads 19 frames. Indices up to 9 get a leading zero, so names run sheild_00 to sheild_09
        // and then sheild_10 to sheild_18.
        for (int i = 0; i < 19; i++)
        {
            if (i <= 9)
            {
                liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite(string.Format("sheild_0{0}", i), string.Empty));
            }
            else
            {
                liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite(string.Format("sheild_{0}", i), string.Empty));
            }
        }


        AnimMgr.PlayRayRotationAnimation(light1, null, null, null, null, "ChapterSelectUI", null);

        timeTitleText.text = L10NMgr.GetText(21700002);
        stage1WinDesText.text = L10NMgr.GetText(21700002);
        stage2WinDesText.text = L10NMgr.GetText(21700002);
        stage3WinDesText.text = L10NMgr.GetText(21700002);
        stage1Text.text = L10NMgr.GetText(21700003);
        stage2Text.text = L10NMgr.GetText(21700004);
        stage3Text.text = L10NMgr.GetText(21700005);

        stage1WinText.text = L10NMgr.GetText(21700003);
        stage2WinText.text = L10NMgr.GetText(21700004);
        stage3WinText.text = L10NMgr.GetText(21700005);

        startDesText.text = L10NMgr.GetText(21700006);
        
        startButton.onClick.AddListener(OnStartButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        // Each stage button passes its zero-based position, which OnShowItemIconButtonClick maps
        // to a reward index.
        stage1Button.onClick.AddListener(()=>{OnShowItemIconButtonClick(0);});
        stage2Button.onClick.AddListener(()=>{OnShowItemIconButtonClick(1);});
        stage3Button.onClick.AddListener(()=>{OnShowItemIconButtonClick(2);});

        // All three tip panels start hidden.
        chapterTipInterface.scoreAndTimeTipInterface.gameObject.SetActive(false);
        chapterTipInterface.chapterItemTipInterface.gameObject.SetActive(false);
        chapterTipInterface.chapterStageRewardInterface.gameObject.SetActive(false);
        
    }

    /// <summary>
    /// Shows the image and plays the frame list on it, passing 10. With no frames loaded it hides
    /// the image instead. It then schedules itself again.
    /// </summary>
    private void PlayAnimation(Image image)
    {
        image.gameObject.SetActive(true);
        if (liuGuangSpriteList.Count > 0)
        {
            image.PlayImageFrameAnimationKeepSize(liuGuangSpriteList, 10);
        }
        else
        {
            image.gameObject.SetActive(false);
        }
        // The int overload of Random.Range excludes the upper bound, so the wait is 3 or 4. The
        // loop ends once ChapterSelectUI is no longer open.
        Timer.AddDelayFunc(UnityEngine.Random.Range(3, 5), () =>
        {
            if (UIMgr.IsOpen(UIName.ChapterSelectUI))
            {
                image.gameObject.SetActive(false);
                PlayAnimation(image);
            }
            
        }, true);
    }
    
    /// <summary>
    /// Swings the pointer a quarter turn with an elastic ease, then repeats every second while
    /// ChapterSelectUI is open. The optional second transform gets an endless yoyo scale to 0.9.
    /// </summary>
    private static void PointerMove(Transform tran, Transform sizeTrans)
    {
        if (sizeTrans != null)
        {
            sizeTrans.DOScale(0.9f, 1f).SetLoops(-1, LoopType.Yoyo);
        }
        
        var nextV = tran.localEulerAngles;
        // Turns a further 90 degrees clockwise from the current angle. For example, z = 270 gives
        // 270 % 360 - 90 = 180.
        nextV.z = nextV.z % 360 - 90;
        tran.DOLocalRotate(nextV, 0.3f).SetEase(Ease.OutElastic).OnComplete(()=>
        {
            Timer.AddDelayFunc(1f, () =>
            {
                if (UIMgr.IsOpen(UIName.ChapterSelectUI))
                {
                    // Passes null so the scale pulse started on the first call is not stacked
                    // again.
                    PointerMove(tran, null);
                }
            }, true);
            
        });
    }

    /// <summary>
    /// Maps stage 0, 1 and 2 to reward entries 0, 2 and 4, the same entries InitData loads the
    /// stage icons from.
    /// </summary>
    void OnShowItemIconButtonClick(int index)
    {
        UIMgr.ShowUI(UIName.MapObjectMsgUI, tableData.challengeReward[index * 2]);
    }
	
    /// <summary>
    /// Must run before the start or stage buttons are used, since it fills cacheData and tableData.
    /// It starts a new flash loop on both light images on every call.
    /// </summary>
    public void InitData(int level)
    {

        
        PlayAnimation(stage1LightImage);
        PlayAnimation(stage2LightImage);
        Universal.UIAnimation.TransformExpansion.PlayUIAnimation(backGround, Universal.UIAnimation.UIAnimationEnum.Appear);

        titleText.text = string.Format(L10NMgr.GetText(21700001), ChapterModel.CurrentChapterIndex);
        cacheData = ChapterModel.ChapterDBDataDict[level];
        tableData = TableDataMgr.GetSingleLevelData(level);
        // Converts the table seconds into mm:ss. For example, 125 becomes 00:02:05 and shows as
        // 02:05. Only the minutes component is used, so 3700 seconds shows as 01:40 and the hour
        // is dropped.
        TimeSpan ts = new TimeSpan(0, 0, Convert.ToInt32((tableData.challengeLevel1)));
        stage1WinTimeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00") , Connection_Value, ts.Seconds.ToString("00"));
        
        ts = new TimeSpan(0, 0, Convert.ToInt32((tableData.challengeLevel2)));
        stage2WinTimeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00") , Connection_Value, ts.Seconds.ToString("00")) ;
         
        ts = new TimeSpan(0, 0, Convert.ToInt32((tableData.challengeLevel3)));
        stage3WinTimeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00") , Connection_Value, ts.Seconds.ToString("00"));
        
        // Hides every stage and won marker so only the branch below decides what is visible.
        stage1GameObject.SetActive(false);
        stage2GameObject.SetActive(false);
        stage3GameObject.SetActive(false);
        
        stage1WinGameObject.SetActive(false);
        stage2WinGameObject.SetActive(false);
        stage3WinGameObject.SetActive(false);
        
        // Stops pointer swings and button pulses from an earlier call without jumping them to
        // their end values. This way PointerMove does not stack tweens.
        stage1Pointer.DOKill(false);
        stage2Pointer.DOKill(false);
        stage3Pointer.DOKill(false);
        
        stage1Button.transform.DOKill(false);
        stage2Button.transform.DOKill(false);
        stage3Button.transform.DOKill(false);

        stage1NeedTimeText.color = normolColor;
        stage2NeedTimeText.color = normolColor;
        stage3NeedTimeText.color = normolColor;

        // str_count is the number of stages already won. The next stage becomes the highlighted
        // target, and timeText shows that stage's time. A value outside 0 to 2 leaves everything
        // hidden and timeText unchanged.
        switch (cacheData.str_count)
        {
            case 0:
                Sprite stage1Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[0].ToString(), string.Empty);
                // With nothing won, all three icons get fixed sizes, and stage 1 is the target.
                UIUtil.SetSpritePreserveAspectAndSize(stage1Button.image, stage1Sprite, new Vector2(92f, 90));
                stage1KuangImage.gameObject.SetActive(true);
                stage1NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel1);
                stage1NeedTimeText.color = choiceColor;
                PointerMove(stage1Pointer, stage1Button.transform);
                
                Sprite stage2Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[2].ToString(), string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(stage2Button.image, stage2Sprite, new Vector2(128, 140));
                stage2KuangImage.gameObject.SetActive(false);
                stage2NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel2);
                
                Sprite stage3Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[4].ToString(), string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(stage3Button.image, stage3Sprite, new Vector2(154, 167));
                stage3KuangImage.gameObject.SetActive(false);
                stage3NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel3);;
               
                stage1GameObject.SetActive(true);
                stage2GameObject.SetActive(true);
                stage3GameObject.SetActive(true);

                ts = new TimeSpan(0, 0, Convert.ToInt32((tableData.challengeLevel1)));
                timeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00"), Connection_Value, ts.Seconds.ToString("00"));
                break;
            case 1:
                // One stage won: stage 1 shows only its won marker, while its normal widget stays
                // hidden. Icons keep their current rect sizes.
                stage1WinGameObject.SetActive(true);
                Sprite stage22Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[2].ToString(), string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(stage2Button.image, stage22Sprite, stage2Button.image.rectTransform.sizeDelta);
                stage2KuangImage.gameObject.SetActive(true);
                stage2NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel2);
                stage2NeedTimeText.color = choiceColor;
                PointerMove(stage2Pointer, stage2Button.transform);
                
                Sprite stage33Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[4].ToString(), string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(stage3Button.image, stage33Sprite, stage3Button.image.rectTransform.sizeDelta);
                stage3KuangImage.gameObject.SetActive(false);
                stage3NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel3);;
               
                stage2GameObject.SetActive(true);
                stage3GameObject.SetActive(true);
                
                ts = new TimeSpan(0, 0, Convert.ToInt32((tableData.challengeLevel2)));
                timeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00"), Connection_Value, ts.Seconds.ToString("00"));
                break;
            case 2:
                // Two stages won: stages 1 and 2 show won markers, and stage 3 is the only active
                // target.
                stage1WinGameObject.SetActive(true);
                stage2WinGameObject.SetActive(true);
                Sprite stage222Sprite = UGUISpriteAtlasMgr.LoadSprite(tableData.challengeReward[4].ToString(), string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(stage3Button.image, stage222Sprite, stage3Button.image.rectTransform.sizeDelta);
                stage3KuangImage.gameObject.SetActive(true);

                stage3NeedTimeText.text = GlobalVariable.GetTimeStr( TableDataMgr.GetSingleLevelData(level).challengeLevel3);
                stage3NeedTimeText.color = choiceColor;
                PointerMove(stage3Pointer, stage3Button.transform);

                stage3GameObject.SetActive(true);
                
                ts = new TimeSpan(0, 0, Convert.ToInt32(tableData.challengeLevel3));
                timeText.text = ComUtil.GetStringAdd(ts.Minutes.ToString("00"), Connection_Value, ts.Seconds.ToString("00"));
                break;
        }

        // When the record's has_cache flag is 1, the AP cost comes from
        // ChapterModel.CurrentChapterNeedAp. Otherwise it comes from the level table. Both are
        // prefixed with ComUtil.Text_x.
        if (cacheData.has_cache == 1)
        {
            needApCountText.text = ComUtil.GetStringAdd(ComUtil.Text_x, ChapterModel.CurrentChapterNeedAp);
        }
        else
        {
            needApCountText.text = ComUtil.GetStringAdd(ComUtil.Text_x, tableData.needAP);
        }
    }
	
    void OnCloseButtonClick()
    {
        // Only hides the panel. The light and pointer loops keep running as long as
        // ChapterSelectUI stays open.
        this.gameObject.SetActive(false);
    }
	
    void OnStartButtonClick()
    {
        // Sends the record cached by the last InitData, so the handler gets null if InitData never
        // ran.
        if (Event_OnPlayGameButtonClick != null)
        {
            Event_OnPlayGameButtonClick(cacheData);
        }
        this.gameObject.SetActive(false);
    }
}

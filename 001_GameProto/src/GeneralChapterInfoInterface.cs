/*
 * Shows one level's chapter info panel. InitData plays an appear animation on the background, then
 * Initialize reads the level's saved record from ChapterModel and its table row from TableDataMgr,
 * and fills the title, AP cost, best score, best time, chest progress and up to three reward
 * icons. Awake sets the localized texts and wires the buttons. The score, time, chest and reward
 * icon buttons pass cached values to chapterTipInterface, whose show and hide events switch the
 * chest visuals. Start raises Event_OnPlayGameButtonClick with the cached record and hides the
 * panel, while close only hides it.
 */
using Universal.UIAnimation;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

 public class GeneralChapterInfoInterface : MonoBehaviour
{
    /// <summary>
    /// 双倍奖励位置
    /// </summary>
    private const float Two_Rewared_PosY = -25f;
    /// <summary>
    /// 全部奖励位置
    /// </summary>
    private const float All_Rewared_PosY = -70f;

    /// <summary>
    /// Shown instead of a score or time when the stored value is zero or less.
    /// </summary>
    private const string Default_Show = "-";

    /// <summary>
    /// Joins the current chest count and the stage target in the progress text, for example 3 and
    /// 10 give "3/10".
    /// </summary>
    private const string Connection_Value = "/";
    /// <summary>
    /// 开始游戏按钮回调
    /// </summary>
    public Action<LocalChapterInfo> Event_OnPlayGameButtonClick;
    /// <summary>
    /// title text
    /// </summary>
    public TextMeshProUGUI titilText;
    /// <summary>
    /// 章节tip界面
    /// </summary>
    public ChapterSelectTipInterface chapterTipInterface;
    /// <summary>
    /// 页面的背景图物体
    /// </summary>
    public Transform backGround;
    /// <summary>
    /// 免费奖励1
    /// </summary>
    public TextMeshProUGUI  rewardsTipText1;
    /// <summary>
    /// 商店奖励
    /// </summary>
    public TextMeshProUGUI  rewardsTipText2;
    /// <summary>
    /// 宝箱奖励光效1
    /// </summary>
    public Image lighting_L;     
    /// <summary>
    /// 宝箱奖励光效2
    /// </summary>
    public Image lighting_S;
    /// <summary>
    /// 商店奖励1
    /// </summary>
    public Button storeRewardsIconImage1;
    /// <summary>
    /// 商店奖励2
    /// </summary>
    public Button storeRewardsIconImage2;
    /// <summary>
    /// 商店奖励3
    /// </summary>
    public Button storeRewardsIconImage3;   
    /// <summary>
    /// 宝箱奖励的物体
    /// </summary>
    public GameObject chestRewardGameObject;
    /// <summary>
    /// 商店奖励物体
    /// </summary>
    public GameObject storeRewardGameObject;
    /// <summary>
    /// 获得宝箱的进度物体
    /// </summary>
    public GameObject boxSliderGameObject;
    /// <summary>
    /// 宝箱奖励为空
    /// </summary>
    public TextMeshProUGUI  noneChestRewardText;    
    /// <summary>
    /// 商店奖励为空
    /// </summary>
    public TextMeshProUGUI noneStoreRewardText;         
    /// <summary>
    /// 通关分数按钮   
    /// </summary>
    public Button scoreButton;
    /// <summary>
    /// 分数文本
    /// </summary>
    public TextMeshProUGUI scoreText;
    /// <summary>
    /// 通关时间按钮
    /// </summary>
    public Button timeButton;
    /// <summary>
    /// 时间文本
    /// </summary>
    public TextMeshProUGUI timeText;
    /// <summary>
    /// 宝箱按钮
    /// </summary>
    public Button boxButton;     
    /// <summary>
    /// 宝箱进度文本
    /// </summary>
    public TextMeshProUGUI boxSliderText;  
    /// <summary>
    /// 进度数值
    /// </summary>
    public Image boxSliderValue;    
    /// <summary>
    /// 宝箱icon
    /// </summary>
    public PolyImage boxIcon;
    /// <summary>
    /// 开始游戏按钮
    /// </summary>
    public Button startButton;
    /// <summary>
    /// 开始游戏文本
    /// </summary>
    public TextMeshProUGUI startNameText;
    /// <summary>
    /// 需要开始游戏的AP值
    /// </summary>
    public TextMeshProUGUI  needApCountText;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Button closeButton;
    /// <summary>
    /// 宝箱光点粒子
    /// </summary>
    public ParticleSystem particle;         

    /// <summary>
    /// 缓存数据
    /// </summary>
    private LocalChapterInfo cacheData;

    /// <summary>
    /// 表格数据
    /// </summary>
    LevelData tableData;

    /// <summary>
    /// 为游戏开始花费的ap
    /// </summary>
    private int needApCount;
    /// <summary>
    /// 奖励物品
    /// </summary>
    private int[] rewaredItemIdArray=new int[3];

    /// <summary>
    /// Public entry point. The click handlers read cacheData and tableData, which are set only
    /// here, so this must run before the panel takes any click.
    /// </summary>
    public void InitData(int level)
    {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
        Initialize(level);
    }
    /// <summary>
    /// 免费奖励的赋值
    /// </summary>
    private void FreeRewardAssignment(int itemIndex, Button btn,int index)
    {
        // -1 marks an empty slot and hides its button. In that case rewaredItemIdArray[index] is
        // not overwritten. Any other value, including 0, shows the icon.
        if (itemIndex != -1)
        {
            btn.gameObject.SetActive(true);
            // The item id, turned into a string, is used as the sprite name in the atlas.
            Sprite sprite =UGUISpriteAtlasMgr.LoadSprite(itemIndex.ToString(), string.Empty);
            UIUtil.SetSpritePreserveAspectAndSize(btn.image, sprite, btn.image.rectTransform.sizeDelta);
            // Stored so that OnStoreRewardsIconButtonClick(index) can show the tip for the item in
            // the same slot.
            rewaredItemIdArray[index] = itemIndex;
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        AnimMgr.PlayRayRotationAnimation(lighting_L.transform, lighting_S.transform, null, chestRewardGameObject.transform, particle, "ChapterSelectUI", null);
        rewardsTipText1.text = L10NMgr.GetText(21400002);
        rewardsTipText2.text = L10NMgr.GetText(21400003);
        noneChestRewardText.text = L10NMgr.GetText(21400004);
        noneStoreRewardText.text = L10NMgr.GetText(21400004);
        // Each lambda captures a fixed slot index from 0 to 2, matching the index that
        // FreeRewardAssignment writes for that button.
        storeRewardsIconImage1.onClick.AddListener(() => OnStoreRewardsIconButtonClick(0));
        storeRewardsIconImage2.onClick.AddListener(() => OnStoreRewardsIconButtonClick(1));
        storeRewardsIconImage3.onClick.AddListener(() => OnStoreRewardsIconButtonClick(2));
        scoreButton.onClick.AddListener(OnScoreButtonClick);
        timeButton.onClick.AddListener(OnTimeButtonClick);
        boxButton.onClick.AddListener(OnBoxButtonClick);
        startButton.onClick.AddListener(OnStartButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        // Removing each handler before adding it keeps it subscribed at most once on
        // chapterTipInterface.
        chapterTipInterface.Event_HideTip -= EventHideTip;
        chapterTipInterface.Event_HideTip += EventHideTip;
        chapterTipInterface.Event_ShowTip -= EventShowTip;
        chapterTipInterface.Event_ShowTip += EventShowTip;
    }
    /// <summary>
    /// 隐藏tip
    /// </summary>
    private void EventHideTip()
    {
        // When a tip closes, the chest and its particles reappear only if the level has a stage
        // reward.
        if (tableData.stageReward == 0)
        {
            particle.gameObject.SetActive(false);
            chestRewardGameObject.SetActive(false);
        }
        else
        {
            particle.gameObject.SetActive(true);
            chestRewardGameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 显示tip
    /// </summary>
    private void EventShowTip()
    {
        // Both branches hide the particle and chest objects, so the chest is hidden while a tip is
        // open, whatever stageReward is.
        if (tableData.stageReward == 0)
        {
            particle.gameObject.SetActive(false);
            chestRewardGameObject.SetActive(false);
        }
        else
        {
            particle.gameObject.SetActive(false);
            chestRewardGameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 关闭按钮  
    /// </summary>
    private void OnCloseButtonClick()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 开始游戏按钮
    /// </summary>
    private void OnStartButtonClick()
    {
        // The null check skips the callback when nothing has subscribed. The panel hides either
        // way.
        if (Event_OnPlayGameButtonClick != null)
            Event_OnPlayGameButtonClick(cacheData);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 宝箱按钮
    /// </summary>
    private void OnBoxButtonClick()
    {
        chapterTipInterface.ShowStageRewardTip(tableData.stageReward);
    }
    /// <summary>
    /// 时间按钮
    /// </summary>
    private void OnTimeButtonClick()
    {
        chapterTipInterface.ShowTimeTip(cacheData.fastest_pass_time);
    }
    /// <summary>
    /// 分数按钮
    /// </summary>
    private void OnScoreButtonClick()
    {
        chapterTipInterface.ShowScoreTip(cacheData.maximum_pass_count);
    }
    /// <summary>
    /// 商店奖励图标按钮被点击
    /// </summary>
    private void OnStoreRewardsIconButtonClick(int index)
    {
        chapterTipInterface.ShowItemTip(rewaredItemIdArray[index]);
    }
    /// <summary>
    /// 赋值
    /// </summary>
    private void Initialize(int level)
    {
        // cacheData is the player's saved progress for the level and tableData is its static
        // config. The handlers use both later.
        cacheData = ChapterModel.ChapterDBDataDict[level];
        tableData = TableDataMgr.GetSingleLevelData(level);
        // When ChapterModel.IsCache is set, the AP cost comes from
        // ChapterModel.CurrentChapterNeedAp. Otherwise it comes from the table's needAP.
        if (ChapterModel.IsCache)
        {
            needApCount = ChapterModel.CurrentChapterNeedAp;
        }else
        {
            needApCount = tableData.needAP;
        }
       
        // A stageReward of 0 means the level has no chest. The slider, chest, both light images
        // and the particles are hidden, and the empty-chest text is shown.
        if (tableData.stageReward == 0)
        {
            boxSliderGameObject.SetActive(false);
            chestRewardGameObject.SetActive(false);
            noneChestRewardText.gameObject.SetActive(true);
            lighting_L.gameObject.SetActive(false);
            lighting_S.gameObject.SetActive(false);
            particle.gameObject.SetActive(false);
        }
        else
        {
            boxSliderGameObject.SetActive(true);
            chestRewardGameObject.SetActive(true);
            noneChestRewardText.gameObject.SetActive(false);
            lighting_L.gameObject.SetActive(true);
            lighting_S.gameObject.SetActive(true);
            particle.gameObject.SetActive(true);
            // The sprite name comes from ChapterModel.CurrentLevelData.stageReward, not from
            // tableData.
            Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(ChapterModel.CurrentLevelData.stageReward.ToString(), string.Empty);
            UIUtil.SetSpritePreserveAspectAndSize(boxIcon, sprite, boxIcon.rectTransform.sizeDelta);

        }

        // Whether the reward section is visible depends on freeReward1's default loot index being
        // positive. The icons themselves come from rewardShow.
        if (tableData.freeReward1.defaultLoot.itemIndex<=0)
        {
            storeRewardGameObject.gameObject.SetActive(false);
            noneStoreRewardText.gameObject.SetActive(true);
        }
        else
        {
            storeRewardGameObject.gameObject.SetActive(true);
            noneStoreRewardText.gameObject.SetActive(false);
            // A non-empty rewardShow is read at indices 0, 1 and 2, so it must hold at least three
            // entries. An empty array hides all three buttons.
            if (tableData.rewardShow.Length > 0)
            {
                FreeRewardAssignment(tableData.rewardShow[0], storeRewardsIconImage1,0);
                FreeRewardAssignment(tableData.rewardShow[1], storeRewardsIconImage2, 1);
                FreeRewardAssignment(tableData.rewardShow[2], storeRewardsIconImage3, 2);
            }
            else
            {
                FreeRewardAssignment(-1, storeRewardsIconImage1, 0);
                FreeRewardAssignment(-1, storeRewardsIconImage2, 1);
                FreeRewardAssignment(-1, storeRewardsIconImage3, 2);
            }
        }

        // The table's name field is a localization key.
        titilText.text = L10NMgr.GetText(tableData.name);

        // The AP label is ComUtil.Text_x followed by the count.
        needApCountText.text = ComUtil.GetStringAdd(ComUtil.Text_x, needApCount);

        if (cacheData.maximum_pass_count > 0)
        {
            scoreText.text = cacheData.maximum_pass_count.ToString();
        }
        else
        {
            scoreText.text = Default_Show;
        }

        if (cacheData.fastest_pass_time > 0)
        {
            // fastest_pass_time is taken as seconds. For example, 3725 becomes 01:02:05. Only the
            // Hours, Minutes and Seconds parts are printed, and TimeSpan.Hours ranges from 0 to
            // 23, so 90000 seconds shows as 01:00:00.
            TimeSpan timeSpan = new TimeSpan(0, 0, 0, cacheData.fastest_pass_time);
            timeText.text = ComUtil.GetStringAdd(timeSpan.Hours.ToString("00"), ComUtil.Text_Colon, timeSpan.Minutes.ToString("00"), ComUtil.Text_Colon, timeSpan.Seconds.ToString("00"));
        }
        else
        {
            timeText.text = Default_Show;
        }

        // Clamps chest_stage to the last index of ChapterModel.stages. For example, with four
        // stages and chest_stage 6, the index becomes 3 and the last target is used.
        int currentIndex = cacheData.chest_stage >= ChapterModel.stages.Length ? ChapterModel.stages.Length - 1 : cacheData.chest_stage;

        boxSliderText.text = ComUtil.GetStringAdd(cacheData.chest_stage_count, Connection_Value, ChapterModel.stages[currentIndex]);

        // Multiplying by 1f forces float division, so a count of 3 against a target of 10 gives
        // 0.3 rather than 0. Image.fillAmount clamps the result to the range 0 to 1.
        boxSliderValue.fillAmount = 1f * cacheData.chest_stage_count / ChapterModel.stages[currentIndex];

        // The start button label is set on every Initialize call, after the other fields.
        startNameText.text = L10NMgr.GetText(21400005);
    }
}

/*
 * Shared static state and helpers for a Unity game client. GlobalVariable holds constants,
 * per-screen HUD widgets (gold, gems, stones, score or experience, task lists) and the current
 * GameState. The Active* getters use that state to choose which screen's widget to return, and
 * every assignment to GameState raises Event_GameStateChange. The rest of the class formats
 * countdown and number text, loads sprites by name, packs avatar ids, filters chat and nickname
 * input, and computes monster combat power from league tech bonuses. L10NMgr returns localized
 * text from the CN or EN column of the text table and picks a font from the saved or system
 * language.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GameProto;
using System.Text.RegularExpressions;

/// <summary>
/// 游戏全局变量
/// </summary>
public static class GlobalVariable
{
    #region  基础类型
	/// <summary>
    /// 打字机效果每个字出现的时间间隔
    /// </summary>
    public const float TYPEWRITER_INTERVAL_TIME = 0.05f;
    /// <summary>
    /// 跳过打字机效果的时间间隔
    /// </summary>
    public const float TYPEWRITER_SKIP_TIME = 0.2f;

    /// <summary>
    /// 头像默认值
    /// </summary>
    public const int AVATAR_DEFAULT_VALUE = 100;
    /// <summary>
    /// 头像框默认值
    /// </summary>
    public const int AVATAR_FRAME_DEFAULT_VALUE = 100;
    /// <summary>
    /// 木质盾牌
    /// </summary>
    public const string SHELD_WOOD_STRING = "shield_wood";
    /// <summary>
    /// 银质盾牌
    /// </summary>
    public const string SHELD_SLIVER_STRING = "shield_sliver";
    /// <summary>
    /// 金质盾牌
    /// </summary>
    public const string SHELD_GOLDEN_STRING = "shield_golden";
    
    #endregion

	#region  读表设置
    /// <summary>
    /// 基地地图ID
    /// </summary>
    public const int BASE_CAMP = 0;

    #endregion
    /// <summary>
    /// Connection indicator cached by LinkServerGameObject. ShowLinkServer and HideLinkServer call
    /// UIMgr by name and never assign this field.
    /// </summary>
    static LinkServerUI linkServerUI;
    /// <summary>
    /// 默认字体
    /// </summary>
    public static Font font;

    /// <summary>
    /// 复仇界面金币图标
    /// </summary>
    public static GoldBar goldBarInPlunderUI;

    /// <summary>
    /// 基地界面金币图标
    /// </summary>
    public static GoldBar goldBarInMainUI;

    /// <summary>
    /// 大地图界面金币图标
    /// </summary>
    public static GoldBar goldBarInChapterSelectUI;

    /// <summary>
    /// 演战界面金币图标
    /// </summary>
    public static GoldBar goldBarInChapterSceneUI;

    /// <summary>
    /// 基地界面任务清单
    /// </summary>
    public static TaskComponent taskComponentInMainUI;

    /// <summary>
    /// 演战界面任务清单
    /// </summary>
    public static TaskComponent taskComponentInChapterSceneUI;

    /// <summary>
    /// 演战界面倒计时
    /// </summary>
    public static CountdownGameObject chapterSceneCountDown;
    
    /// <summary>
    /// 基地界面钻石图标
    /// </summary>
    public static StoneBar stoneBarInMainUI;
    /// <summary>
    /// 大地图界面钻石图标
    /// </summary>
    public static StoneBar stoneBarInChapterSelectUI;
    /// <summary>
    /// 演战界面钻石图标
    /// </summary>
    public static StoneBar stoneBarInChapterSceneUI;

    /// <summary>
    /// Score bar shown in level mode; ActiveScoreAndExpBar returns it while GameState is
    /// LevelModel.
    /// </summary>
    public static ScoreAndExpBar scoreBarInChapter;

    /// <summary>
    /// Experience bar of the main scene; ActiveScoreAndExpBar returns it under MainSceneMode.
    /// </summary>
    public static ScoreAndExpBar expBarInMain;

    /// <summary>
    /// 大地图界面徽章图标
    /// </summary>
    public static GemBar gemBarInMainUI;

    /// <summary>
    /// 大地图界面徽章图标
    /// </summary>
    public static GemBar gemBarInChapterSelectUI;

    /// <summary>
    /// 演战界面徽章图标
    /// </summary>
    public static GemBar gemBarInChapterSceneUI;

    /// <summary>
    /// 当前界面金币图标
    /// </summary>
    public static GoldBar ActiveGoldBar
    {
        // Maps the current GameState to the gold bar that each screen registers in its field. Any
        // other state gives null, and so does a screen that never assigned its field, so callers
        // must check for null.
        get
        {
            switch (GameState)
            {
                case GameState.ChooseLevelMode:
                    return goldBarInChapterSelectUI;
                case GameState.MainSceneMode:
                    return goldBarInMainUI;
                case GameState.LevelModel:
                    return goldBarInChapterSceneUI;
            }
            return null;
        }
    }

    /// <summary>
    /// 当前界面任务清单
    /// </summary>
    public static TaskComponent ActiveTaskComponent
    {
        // Reads the backing field rather than the property; both hold the same value. Only the
        // main scene and level mode have task lists, so ChooseLevelMode and every other state
        // return null.
        get
        {
            switch (gameState)
            {
                case GameState.MainSceneMode:
                    return taskComponentInMainUI;
                case GameState.LevelModel:
                    return taskComponentInChapterSceneUI;
            }
            return null;
        }
    }

    /// <summary>
    /// 当前界面钻石图标
    /// </summary>
    public static StoneBar ActiveStoneBar
    {
        // Uses the same state-to-screen mapping as ActiveGoldBar, applied to the stone bars.
        get
        {
            switch (GameState)
            {
                case GameState.ChooseLevelMode:
                    return stoneBarInChapterSelectUI;
                case GameState.MainSceneMode:
                    return stoneBarInMainUI;
                case GameState.LevelModel:
                    return stoneBarInChapterSceneUI;
            }
            return null;
        }
    }

    /// <summary>
    /// 当前界面积分或者经验图标
    /// </summary>
    public static ScoreAndExpBar ActiveScoreAndExpBar
    {
        // Level mode shows score and the main scene shows experience. ChooseLevelMode has neither,
        // so it returns null.
        get
        {
            switch (GameState)
            {
                case GameState.LevelModel:
                    return scoreBarInChapter;
                case GameState.MainSceneMode:
                    return expBarInMain;
            }
            return null;
        }
    }

    /// <summary>
    /// 当前界面徽章图标
    /// </summary>
    public static GemBar ActiveGemBar
    {
        // Uses the same three-state mapping as ActiveGoldBar, applied to the gem bars.
        get
        {
            switch (GameState)
            {
                case GameState.ChooseLevelMode:
                    return gemBarInChapterSelectUI;
                case GameState.MainSceneMode:
                    return gemBarInMainUI;
                case GameState.LevelModel:
                    return gemBarInChapterSceneUI;
            }
            return null;
        }
    }
    
    /// <summary>
    /// 是否自动收取登陆器里的资源,false为手动收取
    /// </summary>
    private static bool autoCollect = true;
    /// <summary>
    /// 是否自动收取登陆器里的资源,false为手动收取
    /// </summary>
    public static bool AutoCollect
    {
        get
        {
            return autoCollect;
        }

        // Only stores the value. Unlike GameState, changing it raises no event.
        set
        {
            autoCollect = value;
        }
    }
    /// <summary>
    /// 游戏状态改变的事件
    /// </summary>
    public static event Action<GameState> Event_GameStateChange;

    /// <summary>
    /// Starts in MainSceneMode, so before any state is assigned the Active* getters return the
    /// main-scene widgets.
    /// </summary>
    private static GameState gameState = GameState.MainSceneMode;
    /// <summary>
    /// 当前游戏状态
    /// </summary>
    public static GameState GameState
    {
        get
        {
            return gameState;
        }
        set
        {
            // The field is updated before the event fires, so handlers that read GameState or the
            // Active* getters see the new state. The event fires on every assignment, including
            // one that repeats the current value.
            gameState = value;
            if (Event_GameStateChange != null)
            {
                Event_GameStateChange(gameState);
            }
        }
    }

    /// <summary>
    /// 连接服务器标识
    /// </summary>
    public static LinkServerUI LinkServerGameObject
    {
        get
        {
            // The first read asks UIMgr to show "LinkServerUI" and casts the result, so reading
            // this property shows the UI as a side effect. Later reads return the cached object
            // until the field compares equal to null again.
            if (linkServerUI == null)
            {
                linkServerUI = (LinkServerUI)UIMgr.ShowUI("LinkServerUI");
            }
            return linkServerUI;
        }
    }

    /// <summary>
    /// 是否是上次关卡更新资源后的服务器返回日志
    /// </summary>
    public static string ServerUpdateMapObjectLogData = string.Empty;
    /// <summary>
    /// 查找建筑中怪物攻击模型
    /// </summary>
    public static MapObject FindMonsterAttack()
    {
        // Delegates to MapMgr's static enemy lookup and adds no filtering.
        return MapMgr.GetEnemyInstance();
    }

    /// <summary>
    /// 获取离开始点最近的荒地
    /// </summary>
    /// <param name="startPoint"></param>
    /// <returns></returns>
    public static MapGrid FindDeadLandGrid(Point startPoint)
    {
        // MapMgr supplies the candidate grids for the start point. An empty list returns null
        // before any array is allocated.
        List<MapGrid> selectLandList = MapMgr.Instance.GetUnLockButDeadMapGrids(startPoint);
        if (selectLandList.Count <= 0)
        {
            return null;
        }

        //保存距离
        float[] dis = new float[selectLandList.Count];

        // Distances are measured between world positions, so they depend on MapMgr's grid-to-world
        // mapping rather than on grid steps.
        for (int i = 0; i < selectLandList.Count; i++)
        {
            //获取所有目标点到开始点的距离
            dis[i] = Mathf.Abs(Vector2.Distance(MapMgr.Instance.GetWorldPosByPoint(selectLandList[i].point), MapMgr.Instance.GetWorldPosByPoint(startPoint)));
        }
        //储存待排序的数值
        ArrayList aList = new ArrayList(dis);

        //进行排序，升序
        aList.Sort();
        //将升序后的数据转成float类型
        float maxV = System.Convert.ToInt32(aList[aList.Count - 1]);

        // Each weight is (maxV + 1 − distance) / id², which favours nearer grids and smaller
        // deadLandData ids. maxV is the largest distance rounded by Convert.ToInt32, so it sits at
        // most 0.5 below the true maximum and the +1 keeps the farthest weight positive. Example:
        // distances 2 and 5 with ids 1 and 2 give maxV 5 and weights 4 and 0.25, a total of 4.25.
        float[] dis2 = new float[selectLandList.Count];
        float totalValue = 0;
        for (int i = 0; i < selectLandList.Count; i++)
        {
            dis2[i] = (maxV + 1 - dis[i]) / (float)Math.Pow(selectLandList[i].deadLandData.id, 2);
            totalValue += dis2[i];
        }

        //获取0到totalValue间的随机浮点数
        float targetValue = UnityEngine.Random.Range(0f, totalValue);
        // Roulette selection walks the running sum until it reaches the random target. With
        // weights 4 and 0.25, a target up to 4 picks the first grid and a target above 4 picks the
        // second.
        float temp = 0;
        for (int i = 0; i < selectLandList.Count; i++)
        {
            temp += dis2[i];
            if (temp >= targetValue)
            {
                return selectLandList[i];
            }
        }
        //正常流程来说这行代码不应该被执行
        return selectLandList[0];
    }
    /// <summary>
    /// 显示连接服务器
    /// </summary>
    /// <param name="type"></param>
    public static void ShowLinkServer(LinkServerData type)
    {
        // Passes the type to UIMgr as the show argument. The cached linkServerUI field is not
        // assigned here.
        UIMgr.ShowUI("LinkServerUI", type);
    }
    /// <summary>
    /// 关闭连接服务器
    /// </summary>
    public static void HideLinkServer()
    {
        UIMgr.HideUI("LinkServerUI");
    }

    /// <summary>
    /// Components are 0–255 values divided by 255, giving Unity's 0–1 range.
    /// </summary>
    public static readonly Color COLOR_YELLOW = new Color(250f / 255, 209f / 255, 54f / 255);
    public static readonly Color COLOR_GREEN = new Color(152f / 255, 199f / 255, 79f / 255);
    #region 昵称输入限制

    /// <summary>
    /// Normalized RGBA values for up, down and normal. The per* colors below are a second set
    /// written in 0–255 form.
    /// </summary>
    public static Color upColor = new Color(0.5294118f, 0.7098039f, 0.4313726f, 1.0f);
    public static Color downColor = new Color(0.9960784f, 0.3686275f, 0.3686275f, 1.0f);
    public static Color normolColor = new Color(0.9647059f, 0.854902f, 0.4666667f, 1.0f);

    public static Color perUpColor = new Color(182f / 255, 229f / 255, 101f / 255, 1.0f);
    public static Color perDownColor = new Color(1.0f, 105f / 255, 148f / 255, 1.0f);
    public static Color perNormolColor = new Color(1.0f, 248f / 255, 117f / 255, 1.0f);

    /// <summary>
    /// Limit used by OnValidateInput, counted in encoded bytes rather than characters.
    /// </summary>
    public static int inputTextMaxLimit = 50;

    public static bool isConfirmClick = false;

    /// <summary>
    /// Characters that IsValidChar rejects. They include quotes, backslash, braces, brackets,
    /// comparison signs and most shifted punctuation.
    /// </summary>
    private static readonly char[] InvalidCustomChars = {
        '\'', '"', '~', '`', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '+', '=', '>', '<', '|', '{', '}', '/', '\\',':',';','?'
    };

    /// <summary>
    /// Follows the shape of Unity InputField's onValidateInput, where returning '\0' drops the
    /// typed character. The check encodes the text plus the new character with Encoding.Default, so
    /// a character that encodes to several bytes uses more of the limit than one byte. The new
    /// character is measured as if appended, whatever charIndex is.
    /// </summary>
    public static char OnValidateInput(string text, int charIndex, char addedChar)
    {
        if (Encoding.Default.GetBytes(text + addedChar).Length > inputTextMaxLimit)
        {
            return '\0';
        }

        if (!IsValidChar(addedChar))
        {
            return '\0';
        }

        return addedChar;
    }

    /// <summary>
    /// Linear scan over the 26 blocked characters. Letters, digits, spaces and non-ASCII characters
    /// all pass.
    /// </summary>
    public static bool IsValidChar(char addedChar)
    {
        for (int i = 0; i < InvalidCustomChars.Length; ++i)
        {
            if (addedChar == InvalidCustomChars[i])
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    /// <summary>
    /// 得到倒计时文本格式 00:00:00
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static string GetTimeStr(float seconds)
    {
        string timestr = string.Empty;

        int day = Mathf.FloorToInt(seconds / 86400);
        // hour is total hours and is not wrapped at 24. That causes no problem because any value
        // of 24 hours or more takes the day branch first. Example: 3725 s gives hour 1, minute 2,
        // second 5, shown as "01:02:05"; 125 s gives "02:05".
        int hour = Mathf.FloorToInt(seconds / 3600);
        int minute = Mathf.FloorToInt((seconds / 60) % 60);
        int second = Mathf.FloorToInt(seconds % 60);

        if (day >= 1)
        {
            // The localized template receives only the day count as {0}. Hours and minutes are
            // dropped, so 90000 s shows just 1 day.
            timestr = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29500020), day);
        }
        else if (hour >= 1)
        {
            timestr = string.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
        }
        else
        {
            timestr = string.Format("{0:00}:{1:00}", minute, second);
        }

        return timestr;
    }

    /// <summary>
    /// 得到盾牌倒计时文本格式 00:00:00
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static string GetShieldTimeStr(float seconds)
    {
        string timestr;

        // There is no day branch, so hours grow past 24: 90000 s gives "25:00:00". From 999 hours
        // upward the text is fixed at "999:00:00".
        int hour = Mathf.FloorToInt(seconds / 3600);
        int minute = Mathf.FloorToInt((seconds / 60) % 60);
        int second = Mathf.FloorToInt(seconds % 60);

        if (hour >= 999)
        {
            timestr = "999:00:00";
        }
        else if (hour >= 1)
        {
            timestr = string.Format("{0:00}:{1:00}:{2:00}", hour, minute, second);
        }
        else
        {
            timestr = string.Format("{0:00}:{1:00}", minute, second);
        }

        return timestr;
    }

    /// <summary>
    /// 得到复仇时间文本格式 00:00:00
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static string GetPlunderTimeStr(float seconds)
    {
        string timestr;

        // day, hour and minute are all totals, and the first unit that applies wins. Example: 1500
        // s gives minute 25 and uses the minutes text; 300 s gives minute 5 and falls to the fixed
        // text, which takes no number.
        int day = Mathf.FloorToInt(seconds / 86400);
        int hour = Mathf.FloorToInt(seconds / 3600);
        int minute = Mathf.FloorToInt((seconds / 60));

        if (day >= 1)
        {
            timestr = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29700005), day);
        }
        else if (hour >= 1)
        {
            timestr = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29700004), hour);
        }
        else if (minute >= 10)
        {
            timestr = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29700003), minute); ;
        }
        else
        {
            timestr = L10NMgr.GetText(XMLParamers.TEXT_ID_29700002);
        }
        return timestr;
    }

    /// <summary>
    /// 加载地图物体图片
    /// </summary>
    /// <param name="spriteName">图片名字</param>
    /// <returns></returns>
    public static Sprite GetMapObejctSprite(string spriteName)
    {
        // Passes an empty atlas name; how the sprite is found without an atlas is left to
        // UGUISpriteAtlasMgr.
        Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(spriteName, string.Empty);
        return sprite;
    }

    /// <summary>
    /// 建筑物浮层的怪物占位类型的字符串
    /// </summary>
    public static string MonsterTypeString(int index)
    {
        // Indices 0–5 map to text ids that are not in numeric order. Any other index falls back to
        // the same text as index 0.
        switch (index)
        {
            case 0:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500008);
            case 1:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500009);
            case 2:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500012);
            case 3:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500013);
            case 4:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500011);
            case 5:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500010);
            default:
                return L10NMgr.GetText(XMLParamers.TEXT_ID_23500008);
        }
    }

    /// <summary>
    /// 建筑物浮层的怪物占位类型的图片
    /// </summary>
    public static Sprite MonsterTypeSprite(int index)
    {
        // All sprites come from the "mapobjectmsg" atlas. Out-of-range indices load
        // "monster_equal", which is index 1's sprite, while MonsterTypeString falls back to index
        // 0's text.
        switch (index)
        {
            case 0:
                return UGUISpriteAtlasMgr.LoadSprite("monster_both", "mapobjectmsg");
            case 1:
                return UGUISpriteAtlasMgr.LoadSprite("monster_equal", "mapobjectmsg");
            case 2:
                return UGUISpriteAtlasMgr.LoadSprite("monster_collect", "mapobjectmsg");
            case 3:
                return UGUISpriteAtlasMgr.LoadSprite("monster_build", "mapobjectmsg");
            case 4:
                return UGUISpriteAtlasMgr.LoadSprite("monster_attack", "mapobjectmsg");
            case 5:
                return UGUISpriteAtlasMgr.LoadSprite("monster_defend", "mapobjectmsg");
            default:
                return UGUISpriteAtlasMgr.LoadSprite("monster_equal", "mapobjectmsg");

        }
    }
    /// <summary>
    /// 稀有品质值 转为 文字
    /// </summary>
    /// <param name="rarity"></param>
    /// <returns></returns>
    public static string RarityToString(int rarity)
    {
        // Text ids are consecutive, counted from TEXT_ID_23400001 with rarity as the offset.
        // Rarity 1 therefore reads the id one past the base.
        return L10NMgr.GetText(XMLParamers.TEXT_ID_23400001 + rarity);
    }

    /// <summary>
    /// 稀有品质值 转为 文字颜色
    /// </summary>
    public static Color RarityToColor(int rarity)
    {
        // Rarities 1–7 map to array indices 0–6. Rarities above the array length return black.
        if (rarity <= RARITY_COLOR_ARRAY.Length)
        {
            return RARITY_COLOR_ARRAY[rarity - 1];
        }
        return Color.black;
    }

    /// <summary>
    /// 稀有品质值 转为 文字描边颜色
    /// </summary>
    public static Color RarityToOutlineColor(int rarity)
    {
        // Uses the same indexing as RarityToColor. Both arrays have seven entries and are meant to
        // line up by rarity.
        if (rarity <= RARITY_OUTLINE_COLOR_ARRAY.Length)
        {
            return RARITY_OUTLINE_COLOR_ARRAY[rarity - 1];
        }
        return Color.black;
    }

    public static Color RARITY_NAME_COLOR_NORMAL = ColorExtend.ParseHexString("ffffff");
    public static Color RARITY_NAME_COLOR_OTHER = ColorExtend.ParseHexString("F2F3E4");
    /// <summary>
    /// 稀有品质值 对应文字的颜色  
    /// </summary>
    public static Color[] RARITY_COLOR_ARRAY = new Color[] {
        ColorExtend.ParseHexString("d3c4ad"),
        ColorExtend.ParseHexString("50a564"),
        ColorExtend.ParseHexString("5198e2"),
        ColorExtend.ParseHexString("ffe062"),
        ColorExtend.ParseHexString("fc892c"),
        ColorExtend.ParseHexString("7759bb"),
        ColorExtend.ParseHexString("d800cb"),
    };

    /// <summary>
    /// 稀有品质值 对应文字描边的颜色
    /// </summary>
    public static Color[] RARITY_OUTLINE_COLOR_ARRAY = new Color[] {
        ColorExtend.ParseHexString("786952"),
        ColorExtend.ParseHexString("275a33"),
        ColorExtend.ParseHexString("3b5489"),
        ColorExtend.ParseHexString("a06f1a"),
        ColorExtend.ParseHexString("9f581e"),
        ColorExtend.ParseHexString("493578"),
        ColorExtend.ParseHexString("7d0b76"),
    };
    /// <summary>
    /// 设备的语言
    /// </summary>
    public static string DEVICE_LANGUAGE = string.Empty;
    /// <summary>
    /// 复仇获得的一级等级
    /// </summary>
    /// <param name="score"></param>
    /// <returns></returns>
    public static void GetPlunderGrade(int score, ref Sprite gradeImage, ref string gradeLevel)
    {
        // rank stays 0 when the score is below the first row's needScore. The loop stops at the
        // first row that needs more than the score, so it expects rows in ascending needScore
        // order and keeps the id of the last row passed.
        int rank = 0;
        List<RankData> rankData = TableDataMgr.GetAllRankDatas(false);
        for (int i = 0; i < rankData.Count; i++)
        {
            if (rankData[i].needScore > score)
            {
                break;
            }
            rank = rankData[i].id;
        }
        // rank % 5 gives the tier within a band of five, where 0 stands for the fifth tier ("V").
        // Rank 0 is forced to tier 1.
        int group = rank % 5;
        if (rank == 0)
        {
            group = 1;
        }
        // tag selects the band: ranks 1–5 bronze, 6–10 silver, 11–15 gold, 16–20 platinum, 21–25
        // diamond, 26–30 grandmaster, and 31 or more king. Example: rank 7 gives tag 1 and group
        // 2, so silver "II". Rank 10 gives silver "V". Rank 0 gives tag 0 because C# integer
        // division truncates toward zero, so bronze "I".
        int tag = (rank - 1) / 5;
        switch (tag)
        {
            case -1:
            case 0:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("bronze_segment", "Inavde");
                break;
            case 1:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("silver_segment", "Inavde");
                break;
            case 2:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("glod_segment", "Inavde");
                break;
            case 3:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("platinum_segment", "Inavde");
                break;
            case 4:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("diamond_segment", "Inavde");
                break;
            case 5:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("grandmaster_segment", "Inavde");
                break;
            case 6:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("king_segment", "Inavde");
                break;
            default:
                gradeImage = UGUISpriteAtlasMgr.LoadSprite("king_segment", "Inavde");
                break;
        }
        switch (group)
        {
            case 0:
                gradeLevel = "V";
                break;
            case 1:
                gradeLevel = "I";
                break;
            case 2:
                gradeLevel = "II";
                break;
            case 3:
                gradeLevel = "III";
                break;
            case 4:
                gradeLevel = "IV";
                break;
        }
        return;
    }

    /// <summary>
    /// Cache of reward rows whose rankID is 1. GetRankingString fills it only while it is empty.
    /// </summary>
    public static List<RankRewardData> needList = new List<RankRewardData>();

    /// <summary>
    /// 获取排名的字符串和范围
    /// <param name="data">排名</param>
    /// </summary>
    /// <returns></returns>
    public static string[] GetRankingString(int[] data)
    {
        // Both entries stay null when no cached row starts at data[0].
        string[] returnString = new string[2];
        
        if (needList.Count <= 0)
        {
            // Reads the reward table only when the cache is empty, so the first call pays the cost
            // and later calls reuse the rows.
            List<RankRewardData> tempList = TableDataMgr.GetAllRankRewardDatas(false);
            for (int i = 0; i < tempList.Count; i++)
            {
                if (tempList[i].rankID == 1)
                {
                    needList.Add(tempList[i]);
                }
            }
        }
        // The position i of the matching cached row picks the title text id, so row order must
        // follow the text ids. data[0] is the range start and data[1] the end. Example: {4,10}
        // becomes "4~10" inside the template, and {1,1} becomes just "1". When data[0] is 5001,
        // the upper bound is replaced by localized text instead of data[1].
        for (int i = 0; i < needList.Count; i++)
        {
            if (needList[i].range[0] == data[0])
            {
                returnString[0] = L10NMgr.GetText(XMLParamers.TEXT_ID_29500007 + i);
                if (data[0] == data[1])
                {
                    returnString[1] = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29500017), data[0]);
                }
                else if (data[0] == 5001)
                {
                    returnString[1] = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29500017), data[0] + "~" + L10NMgr.GetText(XMLParamers.TEXT_ID_29500019));
                }
                else
                {
                    returnString[1] = string.Format(L10NMgr.GetText(XMLParamers.TEXT_ID_29500017), data[0] + "~" + data[1]);
                }
            }
        }
        return returnString;
    }
    /// <summary>
    /// 获取相对应的排名图标
    /// </summary>
    /// <param name="level">等级</param>
    /// <returns></returns>
    public static Sprite GetRankSprite(int level)
    {
        // Levels 1–3 have their own icons. Every other level, including 0 and negatives, gets
        // "4_place".
        switch (level)
        {
            case 1:
                return UGUISpriteAtlasMgr.LoadSprite("1_place", "Inavde");
            case 2:
                return UGUISpriteAtlasMgr.LoadSprite("2_place", "Inavde");
            case 3:
                return UGUISpriteAtlasMgr.LoadSprite("3_place", "Inavde");
            default:
                return UGUISpriteAtlasMgr.LoadSprite("4_place", "Inavde");
        }
    }
    /// <summary>
    /// 获取灰度材质
    /// </summary>
    /// <returns></returns>
    public static Material GetGreyMaterial()
    {
        // Loads through ResMgr by name on each call; this method keeps no cache.
        Material graySender = ResMgr.Load<Material>("GrayMaterial");
        return graySender;
    }

    /// <summary>
    /// Lowercase entries that CheckChatMsg uses as regular-expression patterns.
    /// </summary>
    private static readonly string[] blockingThesaurusStrings = new string[] { 
        "ass", "asshole", "ashoe", "boob", "bastard", 
        "bitch", "cock", "cocksucker", "cunt", "dick", 
        "damn", "darn", "dickhead", "dicksucker", "faggot", 
        "fag", "fuck", "fcuk", "motherfucker", "nigger",
        "porn", "shit", "sex", "whore", "hoe",
        "hore", "pr0n", "p0rn", "b00b"
    };
    /// <summary>
    /// Each entry is applied in turn as a case-insensitive regex over the whole message. Every
    /// match is replaced by "***" whatever its length, and matches are substrings rather than whole
    /// words. Later entries run on text already changed by earlier ones.
    /// </summary>
    public static string CheckChatMsg(string str)
    {
        for (int i = 0; i < blockingThesaurusStrings.Length; i++)
        {
            str = Regex.Replace(str, blockingThesaurusStrings[i], "***", RegexOptions.IgnoreCase);
        }
        return str;
    }

    /// <summary>
    /// 改变个人VIP 等级August
    /// </summary>
    /// <returns></returns>
    public static Sprite GetVipSprite(int vipLevel)
    {
        // The sprite name comes from the level, so level 3 loads "vip_3" from the "BaseCamp"
        // atlas.
        return UGUISpriteAtlasMgr.LoadSprite(string.Format("vip_{0}", vipLevel),"BaseCamp");
    }

    /// <summary>
    /// 转换数字显示1500=1.5k
    /// </summary>
    /// <returns></returns>
    public static string IntToString(float count)
    {
        // Values under 1000 keep count.ToString(). Example: 1500 gives "1.5K", 2000 gives "2K",
        // 2500000 gives "2.5M". Because of the "0.0" rounding, 1999 gives "2.0K".
        string strCount = count.ToString();
        if (count >= 1000 && count < 1000000)
        {
            if ((int)count % 1000 == 0)
            {
                strCount = (int)count / 1000 + "K";
            }
            else
            {
                strCount = (count / 1000f).ToString("0.0") + "K";
            }
        }
        else if (count >= 1000000)
        {
            if ((int)count % 1000000 == 0)
            {
                strCount = (int)count / 1000000 + "M";
            }
            else
            {
                strCount = (count / 1000000f).ToString("0.0") + "M";
            }
        }

        return strCount;
    }

    /// <summary>
    /// 根据盾牌持续时间，获取盾牌图片
    /// </summary>
    /// <returns></returns>
    public static Sprite GetShieldSprite(float time)
    {
        // The shield table must have at least two rows. Times below row 0's time give wood, times
        // of at least row 0's give silver, and times of at least row 1's give golden. The second
        // check overrides the first, so it expects row 1's time to be no smaller than row 0's.
        string shieldResourcesString = SHELD_WOOD_STRING;
        List<ShieldData> shieldDatas = TableDataMgr.GetAllShieldDatas(false);
        if (shieldDatas[0].time <= time)
        {
            shieldResourcesString = SHELD_SLIVER_STRING;
        }
        if (shieldDatas[1].time <= time)
        {
            shieldResourcesString = SHELD_GOLDEN_STRING;
        }
        return UGUISpriteAtlasMgr.LoadSprite(shieldResourcesString, AtlasDef.Invade);
    }

    /// <summary>
    /// 将avatar和avatarFrame整合到1个int里
    /// </summary>
    /// <param name="avatar"></param>
    /// <param name="avatarFrame"></param>
    /// <returns></returns>
    public static int SerializeAvatarAndAvatarFrame(int avatar, int avatarFrame)
    {
        // The avatar goes in the high bits and the frame in the low 16 bits. Example: avatar 101
        // and frame 102 give 101 × 65536 + 102 = 6619238.
        int avatarAndFrame = 0;
        avatarAndFrame = avatar << 16 | (avatarFrame & 0xFFFF);
        return avatarAndFrame;
    }

    /// <summary>
    /// 从1个整合的int里得到avatar和avatarFrame
    /// </summary>
    /// <param name="avatarAndFrame"></param>
    /// <returns></returns>
    public static KeyValuePair<int, int> DeserializeAvtarAndAvatarFrame(int avatarAndFrame)
    {
        // Reverses the packing. Example: 6619238 is 0x650066, so the frame is 0x66 = 102 and the
        // avatar is (0x650066 & 0xFFFF000) >> 16 = 0x65 = 101.
        int avatar, avatarFrame;
        avatar = (avatarAndFrame & 0xFFFF000) >> 16;
        avatarFrame = avatarAndFrame & 0xFFFF;
        return new KeyValuePair<int, int>(avatar, avatarFrame);
    }

    /// <summary>
    /// 获取玩家头像的图片
    /// </summary>
    public static Sprite GetAvatar(int avatarID, string avatarUrl = null)
    {
        // An id that is not a key of UserInforModel.HeadDic falls back to AVATAR_DEFAULT_VALUE, so
        // unknown ids load "avatar_100".
        Sprite s = null;
        if (UserInforModel.HeadDic.ContainsKey(avatarID))
        {
            s = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", avatarID), "Avatar");
        }
        else
        {
            s = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", GlobalVariable.AVATAR_DEFAULT_VALUE), "Avatar");
        }

        return s;
    }

    /// <summary>
    /// 获取玩家头像框的图片
    /// </summary>
    public static Sprite GetAvatarFrame(int frameID)
    {
        // An id that is not a key of UserInforModel.FrameDic falls back to "avatar_frame_100",
        // from the same "Avatar" atlas.
        Sprite s = null;
        if (UserInforModel.FrameDic.ContainsKey(frameID))
        {
            s = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", frameID), "Avatar");
        }
        else
        {
            s = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", GlobalVariable.AVATAR_FRAME_DEFAULT_VALUE), "Avatar");
        }

        return s;
    }

    /// <summary>
    /// 通过自己的blacktech获取自己某个怪物的属性和战斗力
    /// </summary>
    public static MonsterMessage GetSelfMonsterCombatPowerMessage(int monsterId)
    {
        // The league's black tech is used only while LeagueId is positive. Otherwise null is
        // passed, which gives no bonuses.
        if (PlayerModel.Data.LeagueId > 0)
        {
            return GetOtherPlayerMonsterCombatPower(monsterId, LeagueModel.MyLeagueAllData.blackTech);
        }
        return GetOtherPlayerMonsterCombatPower(monsterId, null);
    }

    /// <summary>
    /// 通过Alliance_black_tech获取某个怪物的属性和战斗力
    /// </summary>
    public static MonsterMessage GetOtherPlayerMonsterCombatPower(int monsterId, Alliance_black_tech allianceTech)
    {
        // Bonuses start at 0. Each matching entry assigns rather than adds, so if a type appears
        // twice the last entry wins. Types other than Attack and Hp are ignored.
        int attackIncrease = 0;
        int hpIncrease = 0;
        if (allianceTech != null && allianceTech.List.Count > 0)
        {
            for (int i = 0; i < allianceTech.List.Count; i++)
            {
                if (allianceTech.List[i].Type == Black_tech_type.Attack)
                {
                    attackIncrease = LeagueModel.GetTechnologyData(allianceTech.List[i].Type, (int)allianceTech.List[i].Level).attackIncrease;
                }
                else if (allianceTech.List[i].Type == Black_tech_type.Hp)
                {
                    hpIncrease = LeagueModel.GetTechnologyData(allianceTech.List[i].Type, (int)allianceTech.List[i].Level).hpIncrease;
                }
            }
        }

        float DPS = 0;
        MonsterAttributesData attribute = TableDataMgr.GetSingleMonsterAttributesData(monsterId);
        // DPS is the attack bonus divided by one attack cycle: front time, rear time and the
        // bullet intervals. Example: attack bonus 30, front 0.5, rear 0.5, two bullets at 0.5
        // gives a cycle of 2 and DPS 15. An hp bonus of 200 adds 10, so (int)25 × 5 = 125 is added
        // to fightingValue.
        DPS = attackIncrease / (attribute.frontTime + attribute.rearTime + attribute.bulletCount * attribute.bulletInterval);
        return new MonsterMessage(hpIncrease, attackIncrease, attribute.fightingValue + (int)(hpIncrease / 20f + DPS) * 5);
    }
    /// <summary>
    /// 获取怪物的名字
    /// </summary>
    /// <returns></returns>
    public static string GetMonsterName(MapObject mapObject)
    {
        // A custom monster name is used unless it equals string.Empty. Otherwise the name comes
        // from the basic data through L10NMgr.
        if (mapObject.MonsterName != string.Empty)
        {
            return mapObject.MonsterName;
        }
        else
        {
            return L10NMgr.GetText(mapObject.BasicData.name);
        }
    }
}

/// <summary>
/// 获取怪物传过来的属性
/// </summary>
/// <param name="hp"></param> 当前Hp
/// <param name="attack"></param>攻击力
/// <param name="fightingValue"></param> 战斗力
public class MonsterMessage
{
    /// <summary>
    /// GetOtherPlayerMonsterCombatPower fills hp and attack with the tech bonuses, not the
    /// monster's base stats.
    /// </summary>
    public int hp;
    public int attack;
    public int fightingValue;
    public MonsterMessage(int hp, int attack, int fightingValue)
    {
        this.hp = hp;
        this.attack = attack;
        this.fightingValue = fightingValue;
    }
}

/// <summary>
/// 国际化
/// </summary>
public static class L10NMgr
{
    /// <summary>
    /// Stays English until SetGameLanguageType runs.
    /// </summary>
    public static LanguageTypeEnum gameLanguageType = LanguageTypeEnum.English;
    /// <summary>
    /// 统计语言总数
    /// </summary>
    private static int lanuageTotalCount = 0;
    /// <summary>
    /// 统计语言总数
    /// </summary>
    public static int LanuageTotalCount
    {
        get
        {
            // Computed once from the enum. 0 marks the count as not yet computed.
            if (lanuageTotalCount == 0)
            {
                var ret = Enum.GetValues(typeof(LanguageTypeEnum));
                lanuageTotalCount = ret.Length;
            }
            return lanuageTotalCount;
        }
    }
    /// <summary>
    /// 游戏语言改变事件
    /// </summary>
    public static event Action Event_GameLangeTypeChange;
    /// <summary>
    /// 获取文字
    /// </summary>
    public static string GetText(int id)
    {
        // Returns an empty string while the text table is not loaded or when the id has no row.
        // Chinese reads the CN column, English reads EN, and any other language returns null.
        if (TableDataMgr.TextDataTable == null) //还没有数据 啥也获取不到
        {
            return String.Empty;
        }
        if (TableDataMgr.GetSingleTextData(id) == null)
        {
            return String.Empty;
        }
        if (gameLanguageType == LanguageTypeEnum.Chinese)
        {
            return TableDataMgr.GetSingleTextData(id).CN;
        }
        else if (gameLanguageType == LanguageTypeEnum.English)
        {
            return TableDataMgr.GetSingleTextData(id).EN;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns the key unchanged, without any table lookup.
    /// </summary>
    public static string GetText(string textKey) 
    {
        return textKey;
    }

    /// <summary>
    /// 初始化默认语言为英语 (保存上次的语言选择或者简体中文/简体中文用系统id/1/暂时都选取简体中文/其余选英语)
    /// </summary>
    public static void SetGameLanguageType()
    {
        // A saved choice wins. Otherwise any Chinese system language selects Chinese and
        // everything else selects English. This overload then loads the matching font and raises
        // no change event.
        if (PlayerProfile.HasKey(PlayerProfile.KeyGameLanguageType))
        {
            gameLanguageType = (LanguageTypeEnum)PlayerProfile.LoadGameLanguageType();
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.Chinese ||
                Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                gameLanguageType = LanguageTypeEnum.Chinese;
            }
            else
            {
                gameLanguageType = LanguageTypeEnum.English;
            }
        }
        if (gameLanguageType != LanguageTypeEnum.Chinese)
        {
            GlobalVariable.font = Resources.Load<Font>("Font/AxureHandwriting-Bold");
        }
        else
        {
            GlobalVariable.font = Resources.Load<Font>("Font/HappyZcool-2016");
        }
    }

    /// <summary>
    /// 手动设置游戏语言
    /// </summary>
    /// <param name="type"></param>
    public static void SetGameLanguageType(LanguageTypeEnum type)
    {
        // Saves the choice through PlayerProfile and then raises the change event. The font is not
        // changed here; only the parameterless overload loads it.
        gameLanguageType = type;
        PlayerProfile.SaveGameLanguageType(gameLanguageType);
        if (Event_GameLangeTypeChange != null)
        {
            Event_GameLangeTypeChange();
        }
    }

    /// <summary>
    /// 获取游戏语言
    /// </summary>
    /// <returns></returns>
    public static LanguageTypeEnum GetGameLanguageType()
    {
        return gameLanguageType;
    }

    /// <summary>
    /// 获取国家国旗图片
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static Sprite GetCountryIcon(LanguageTypeEnum type)
    {
        // The sprite name is the enum member's name, so English loads the sprite named "English".
        return UGUISpriteAtlasMgr.LoadSprite(type.ToString(), string.Empty);
    }

    /// <summary>
    /// 获取国家名字
    /// </summary>
    public static string GetCountryName(LanguageTypeEnum type)
    {
        // The enum's integer value is used directly as the text id, so the text table needs rows
        // at those ids.
        return GetText((int)type);
    }
}
/// <summary>
/// layer名字定义
/// </summary>
public class LayerNameDef
{
    /// <summary>
    /// UI特效
    /// </summary>
    public const string UI_PARTICLE = "UIParticle";
}

/// <summary>
/// chapter的需要的初始数据结构
/// </summary>
public class WindOutput
{
    /// <summary>
    /// Plain data holder with no logic. Interval and count fields are integers, and speed is a
    /// float.
    /// </summary>
    public int levelIndex;
    public int itemID;
    public float speed;
    public int itemOutputInterval;
    public int outputCount;
    public int windInterval;
}

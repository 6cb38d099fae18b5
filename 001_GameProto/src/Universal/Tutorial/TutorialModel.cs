/*
 * Tracks step-by-step tutorial progress for every TutorialSection value in static dictionaries.
 * For each section these hold the current step id, the first and last ids found in a table of
 * TutorialTableData rows, and a Lock, Unlock or Finish state. InitTutorialData must run after the
 * table is filled through Event_GetTableData or LoadTableData; it rebuilds every section from a
 * JSON string, or from the table's start ids, and then saves. NextStep, PreviousStep and SetStep
 * move a section's index, closing the old step's UI and showing the new one through
 * TutorialUIModel; a section whose index passes its end id becomes Finish. Other code supplies
 * table data, version, exception checks, state checks and saving by subscribing to the static
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Universal.Tutorial;
using UnityEngine;
using SimpleJson;

namespace Universal.Tutorial
{
    public static class TutorialModel
    {

        #region 事件
        /// <summary>
        /// 获得表数据 通过此事件获取
        /// </summary>
        public static event Action Event_GetTableData;

        /// <summary>
        /// 运行时修正索引 通过此事件获取
        /// </summary>
        public static event Action Event_RuntimeAdjustIndex;

        /// <summary>
        /// 索引变化完毕 通过此事件获取
        /// </summary>
        public static event Action<int, TutorialSection> Event_IndexChangeEnd;

        /// <summary>
        /// 保存游戏数据 通过此事件获取
        /// </summary>
        public static event Action<TutorialGameData> Event_SaveGameData;

        /// <summary>
        /// 检查教程状态 通过此事件获取
        /// </summary>
        public static event Action Event_CheckTutorialState;

        /// <summary>
        /// 评判跳过教程流程里的异常条件
        /// </summary>
        public static event Func<bool> Event_JudgeException;

        /// <summary>
        /// 获取教程版本号
        /// </summary>
        public static event Func<int> Event_GetTutorialVersionNum;

        /// <summary>
        /// 显示教程 通过此事件获取
        /// </summary>
        public static event Action<int, TutorialSection> Event_ShowTutorial;
        #endregion

        /// <summary>
        /// Key for the saved version in the JSON that InitTutorialData reads; each section's index
        /// is read from a key equal to that section's enum name.
        /// </summary>
        public const string KEY_VERSION = "VERSION";
        public const string KEY_DATA = "DATA";

        /// <summary>
        /// 教程版本号
        /// </summary>
        private static int versionNumber;
        /// <summary>
        /// Set from Event_GetTutorialVersionNum during init; a saved version that differs from it
        /// makes ResolveGameData skip every section.
        /// </summary>
        public static int VersionNumber
        {
            get
            {
                return versionNumber;
            }
            set
            {
                versionNumber = value;
            }
        }



        #region 数据
        /// <summary>
        /// Id of the step each section shows next; a value above the section's end id counts as
        /// done. Both GenerateInitialData and ResolveGameData fill it with Add, so it must be empty
        /// before they run.
        /// </summary>
        private static Dictionary<TutorialSection, int> tutorialCurrentIndexDict = new Dictionary<TutorialSection, int>(new FastEnumIntEqualityComparer<TutorialSection>());

        /// <summary>
        /// 每段教程当前的索引
        /// </summary>
        public static Dictionary<TutorialSection, int> TutorialCurrentIndexDict
        {
            get { return tutorialCurrentIndexDict; }
            set { tutorialCurrentIndexDict = value; }
        }

        /// <summary>
        /// Filled only once, by SetInitialIndex, with the id of each section's first row, or -1
        /// when the section has no rows.
        /// </summary>
        private static Dictionary<TutorialSection, int> tutorialIndexStartDict = new Dictionary<TutorialSection, int>(new FastEnumIntEqualityComparer<TutorialSection>());

        /// <summary>
        /// 每段起始指引的索引
        /// </summary>
        public static Dictionary<TutorialSection, int> TutorialIndexStartDict
        {
            get { return tutorialIndexStartDict; }
            set { tutorialIndexStartDict = value; }
        }

        /// <summary>
        /// Filled together with the start ids; holds the id of each section's last row, or -1 when
        /// the section has no rows.
        /// </summary>
        private static Dictionary<TutorialSection, int> tutorialIndexEndDict = new Dictionary<TutorialSection, int>(new FastEnumIntEqualityComparer<TutorialSection>());

        /// <summary>
        /// 每段结束后索引
        /// </summary>
        public static Dictionary<TutorialSection, int> TutorialIndexEndDict
        {
            get { return tutorialIndexEndDict; }
            set { tutorialIndexEndDict = value; }
        }

        /// <summary>
        /// Reset to Lock for every section on each InitTutorialData; TutorialIndexChangeOver and
        /// the skip methods set Finish.
        /// </summary>
        private static Dictionary<TutorialSection, TutorialState> tutorialStateDict = new Dictionary<TutorialSection, TutorialState>(new FastEnumIntEqualityComparer<TutorialSection>());

        /// <summary>
        /// 引导段的解锁状态
        /// </summary>
        public static Dictionary<TutorialSection, TutorialState> TutorialStateDict
        {
            get { return tutorialStateDict; }
            set { tutorialStateDict = value; }
        }

        /// <summary>
        /// Set on every step change and picked during init as the first section that is unlocked
        /// and not complete.
        /// </summary>
        private static TutorialSection currentActiveSection;

        /// <summary>
        /// 当前此刻需要显示的引导段
        /// </summary>
        public static TutorialSection CurrentActiveSection
        {
            get { return currentActiveSection; }
            set { currentActiveSection = value; }
        }

        /// <summary>
        /// Table rows in their stored order; start and end ids are found by comparing each row with
        /// its neighbours, so rows of one section must sit next to each other.
        /// </summary>
        private static List<TutorialTableData> tutorialDataList = new List<TutorialTableData>();

        public static List<TutorialTableData> TutorialDataList
        {
            get
            {
                return tutorialDataList;
            }

            set
            {
                tutorialDataList = value;
            }
        }

        /// <summary>
        /// Queue of sections waiting to be shown; CheckToShowTutorial appends and
        /// CheckToShowUnlockTutorial takes from the front.
        /// </summary>
        private static List<TutorialSection> unlockSectionList = new List<TutorialSection>();

        public static List<TutorialSection> UnlockSectionList
        {
            get
            {
                return unlockSectionList;
            }

            set
            {
                unlockSectionList = value;
            }
        }
        #endregion
        #region 初始化数据
        private static void SetInitialIndex(Array sectionArray)
        {
            // Runs only while the start dictionary is empty, so a second InitTutorialData does not
            // Add duplicate keys, which would throw.
            if (TutorialIndexStartDict.Count == 0)
            {
                foreach (TutorialSection section in sectionArray)
                {
                    int start = GetTutorialStartIndex((int)section);
                    int end = GetTutorialEndIndex((int)section);
                    TutorialIndexStartDict.Add(section, start);
                    TutorialIndexEndDict.Add(section, end);
                }
            }
        }
        private static void SetInitialState(Array sectionArray)
        {
            TutorialStateDict.Clear();
            foreach (TutorialSection section in sectionArray)
            {
                TutorialStateDict.Add(section, TutorialState.Lock);
            }
        }

        /// <summary>
        /// Scans rows in table order and returns the id of the first row of this section whose
        /// previous row, when one is read, belongs to another section; returns -1 when no row
        /// matches.
        /// </summary>
        private static int GetTutorialStartIndex(int section)
        {
            for (int i = 0; i < TutorialDataList.Count; i++)
            {

                TutorialTableData data = TutorialDataList[i];

                TutorialTableData lastData = null;
                if (i > 1)
                {
                    lastData = TutorialDataList[i - 1];
                }

                if (data.section == section)
                {
                    if (lastData == null || lastData.section != section)
                    {
                        return data.id;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the id of the first row of this section whose next row is another section or
        /// missing. For example, with rows of sections A, A, B and ids 1, 2, 3, A ends at 2 and B
        /// at 3.
        /// </summary>
        private static int GetTutorialEndIndex(int section)
        {
            for (int i = 0; i < TutorialDataList.Count; i++)
            {
                TutorialTableData data = TutorialDataList[i];
                TutorialTableData nextData = null;
                if (i + 1 < TutorialDataList.Count)
                {
                    nextData = TutorialDataList[i + 1];
                }

                if (data.section == section)
                {
                    if (nextData == null || nextData.section != section)
                    {
                        return data.id;
                    }
                }
            }
            return -1;
        }
        #endregion
        /// <summary>
        /// Starts every section at its start id, then asks Event_JudgeException whether to skip
        /// every section, and saves either way.
        /// </summary>
        private static void GenerateInitialData(Array sectionArray)
        {
            foreach (TutorialSection section in sectionArray)
            {
                TutorialCurrentIndexDict.Add(section, TutorialIndexStartDict[section]);
            }

            if (Event_JudgeException != null)
            {
                bool judgeException = Event_JudgeException();
                if (judgeException)
                {
                    SkipAllTutorial();
                }
            }
            else
            {
            }


            RequestSaveTutorialData();

        }
        /// <summary>
        /// Uses the saved index for each section found in gameData and the start id for the rest.
        /// Any exception inside, such as a section missing from the start dictionary, leads to
        /// skipping every section instead.
        /// </summary>
        private static void ResolveGameData(Array sectionArray, TutorialGameData gameData)
        {
            try
            {
                foreach (TutorialSection section in sectionArray)
                {
                    TutorialSection tempSection = section;

                    if (gameData.gameDataDic.ContainsKey(section))
                    {
                        TutorialCurrentIndexDict.Add(section, gameData.gameDataDic[tempSection]);
                    }
                    else
                    {
                        TutorialCurrentIndexDict.Add(section, TutorialIndexStartDict[section]);
                    }


                }

                // A save from another tutorial version is not trusted step by step: every section
                // is marked done.
                if (gameData.versionNumber != VersionNumber)
                {
                    SkipAllTutorial();
                }
            }
            catch
            {
                SkipAllTutorial();
            }



        }


        /// <summary>
        /// 检查状态 解锁的处于未完成状态
        /// </summary>
        private static void CheckTutorialState()
        {
            // Does nothing when no one subscribes; subscribers get no arguments and read or change
            // the static dictionaries themselves.
            if (Event_CheckTutorialState != null)
            {
                Event_CheckTutorialState();
            }
            else
            {
            }
        }

        #region 修正索引相关

        /// <summary>
        /// 初始化时修正整体索引。
        /// </summary>
        private static void InitAdjustTutorialIndex()
        {
            // Walks the table in row order; when a section's current index equals a row's id, that
            // index is replaced with the row's skipIndex. Because rows are walked in order, a
            // replaced index can match a later row and move again.
            if (TutorialDataList == null || TutorialDataList.Count == 0)
            {
                return;
            }

            for (int i = 0; i < TutorialDataList.Count; i++)
            {
                int sectionKey = -1;
                foreach (TutorialSection key in TutorialCurrentIndexDict.Keys)
                {
                    // When several sections share this index, sectionKey ends as the last one
                    // found, and only that section is moved.
                    if (TutorialDataList[i].id == TutorialCurrentIndexDict[key])
                    {
                        sectionKey = (int)key;
                    }
                }
                if (sectionKey != -1)
                {
                    TutorialCurrentIndexDict[(TutorialSection)sectionKey] = TutorialDataList[i].skipIndex;
                }
            }
        }

        /// <summary>
        /// 运行时修正索引。
        /// </summary>
        private static void RuntimeAdjustTutorialIndex()
        {
            // Subscribers may change indices after a forward step; it runs before
            // TutorialIndexChangeOver, so the UI shows the adjusted index.
            if (Event_RuntimeAdjustIndex != null)
            {
                Event_RuntimeAdjustIndex();
            }
            else
            {
            }

            string strLog = null;
            foreach (TutorialSection key in TutorialCurrentIndexDict.Keys)
            {
                strLog += string.Format("{0}{1}{2}{3}", key.ToString(), " 纠正后的索引 ： ", TutorialCurrentIndexDict[key], "＊＊＊＊＊");
            }


        }
        #endregion

        /// <summary>
        /// 请求保存教程数据
        /// </summary>
        private static void RequestSaveTutorialData()
        {
            if (Event_SaveGameData != null)
            {
                // gameDataDic is given the live index dictionary itself, not a copy, so a listener
                // that keeps it sees later step changes.
                TutorialGameData gameData = new TutorialGameData();
                gameData.gameDataDic = TutorialCurrentIndexDict;
                gameData.versionNumber = VersionNumber;

                Event_SaveGameData(gameData);
            }
            else
            {
            }

        }

        /// <summary>
        /// 初始化引导数据
        /// </summary>
        public static void InitTutorialData(string value)
        {
            // Clears the display queue, fills the table, reads the version, parses the save,
            // resets start, end and state data, rebuilds indices, then chooses the active section
            // and saves. The order matters: indices must exist before CheckTutorialState and
            // InitAdjustTutorialIndex read them.
            UnlockSectionList.Clear();
            if (Event_GetTableData != null)
            {
                Event_GetTableData();
            }

            // With no table the model is left untouched and nothing is saved.
            if (TutorialDataList == null)
            {
                return;
            }

            if (Event_GetTutorialVersionNum != null)
            {
                VersionNumber = Event_GetTutorialVersionNum();
            }
            else
            {
            }



            // Sections are handled in enum value order, which also decides which section init
            // makes active.
            Array sectionArray = (Enum.GetValues(typeof(TutorialSection)));

            TutorialGameData gameData = new TutorialGameData();
            // A null or empty value leaves gameDataDic empty, which sends init to
            // GenerateInitialData.
            if (!string.IsNullOrEmpty(value))
            {
                JsonObject jsonObject = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(value);

                // The version and section values are parsed here, outside ResolveGameData's try
                // block, so a parse exception here reaches the caller.
                gameData.versionNumber = int.Parse(jsonObject[KEY_VERSION].ToString());
                foreach (TutorialSection type in sectionArray)
                {
                    // Sections missing from the JSON are left out; ResolveGameData starts them at
                    // their start id.
                    if (jsonObject.ContainsKey(type.ToString()))
                    {
                        gameData.gameDataDic.Add(type, int.Parse(jsonObject[type.ToString()].ToString()));
                        TutorialLog("初始化引导数据" + type.ToString() + "*" + int.Parse(jsonObject[type.ToString()].ToString()));
                    }
                }
            }


            if (sectionArray.Length == 0)
            {
                return;
            }


            foreach (TutorialSection key in sectionArray)

            {
                // Closes UI for the indices from any earlier init, before the index dictionary is
                // cleared below.
                HideCurrentStep(key);
            }

            SetInitialIndex(sectionArray);

            SetInitialState(sectionArray);

            // Both GenerateInitialData and ResolveGameData fill this dictionary with Add, which
            // throws on a key that is already present.
            TutorialCurrentIndexDict.Clear();

            if (gameData == null || gameData.gameDataDic == null || gameData.gameDataDic.Count == 0)
            {
                GenerateInitialData(sectionArray);
            }
            else
            {
                ResolveGameData(sectionArray, gameData);
            }
            CheckTutorialState();
            InitAdjustTutorialIndex();

            foreach (TutorialSection key in TutorialCurrentIndexDict.Keys)
            {
                TutorialLog(key.ToString() + "index: " + tutorialCurrentIndexDict[key] + "**");

            }

            // Fallback when no section is both unlocked and open: the first enum value.
            CurrentActiveSection = (TutorialSection)(sectionArray.GetValue(0));



            // isActive keeps the first match in enum order; later matches do not replace it.
            bool isActive = false;
            foreach (TutorialSection section in sectionArray)
            {
                if (IsTutorialUnlockAndNotComplete(section) && !isActive)
                {
                    isActive = true;
                    CurrentActiveSection = section;
                }
            }

            // Saves the result, including any indices moved by InitAdjustTutorialIndex.
            RequestSaveTutorialData();
        }


        /// <summary>
        /// 返回引导section指引的索引
        /// </summary>
        public static int GetSectionIndex(TutorialSection section)
        {
            // The Dictionary indexer throws KeyNotFoundException for a section that init has not
            // added.
            return TutorialCurrentIndexDict[section];
        }

        /// <summary>
        /// 返回引导section指引此刻计数间隔
        /// </summary>
        public static int GetNextStepCount(TutorialSection section, int index)
        {
            // Returns the nextStepCount of the row matching both section and id, or 1 when no row
            // matches.
            for (int i = 0; i < TutorialDataList.Count; i++)
            {
                if (TutorialDataList[i].section == (int)section && TutorialDataList[i].id == index)
                {
                    return TutorialDataList[i].nextStepCount;
                }
            }
            return 1;
        }

        /// <summary>
        /// 返回引导section指引此刻计数间隔
        /// </summary>
        public static int GetPreviousStepCount(TutorialSection section, int index)
        {
            // Returns the previousStepCount of the matching row, or 1 when no row matches.
            for (int i = 0; i < TutorialDataList.Count; i++)
            {
                if (TutorialDataList[i].section == (int)section && TutorialDataList[i].id == index)
                {
                    return TutorialDataList[i].previousStepCount;
                }
            }
            return 1;
        }

        /// <summary>
        /// 检测是否未解锁且未完成
        /// </summary>
        public static bool IsTutorialLockAndNotComplete(TutorialSection section)
        {
            int index = TutorialCurrentIndexDict[section];
            int endIndex = TutorialIndexEndDict[section];
            // True only while the section is still Lock and its index has not passed the end id.
            if (TutorialStateDict[section] == TutorialState.Lock && (index <= endIndex))
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// 检测是否已解锁且完成
        /// </summary>
        public static bool IsTutorialUnlockAndComplete(TutorialSection section)
        {
            int index = TutorialCurrentIndexDict[section];
            int endIndex = TutorialIndexEndDict[section];
            // Needs both conditions; a section marked Finish does not count here even when it is
            // past its end.
            if (index > endIndex && TutorialStateDict[section] == TutorialState.Unlock)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测是否完成
        /// </summary>
        public static bool IsTutorialComplete(TutorialSection section)
        {
            int index = TutorialCurrentIndexDict[section];
            int endIndex = TutorialIndexEndDict[section];
            // Unlike IsTutorialUnlockAndComplete, either condition is enough: past the end, or
            // Finish in any state.
            if (index > endIndex || TutorialStateDict[section] == TutorialState.Finish)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查是否有完成此引导节点
        /// </summary>
        public static bool IsTutorialNotComplete(TutorialSection section)
        {
            // With no indices loaded, or none for this section, the section counts as not
            // complete.
            if (TutorialCurrentIndexDict == null || TutorialCurrentIndexDict.Count == 0)
            {
                return true;

            }

            if (!TutorialCurrentIndexDict.ContainsKey(section))
            {
                return true;
            }

            int index = TutorialCurrentIndexDict[section];
            int endIndex = TutorialIndexEndDict[section];
            // Open means index at or below the end id and not Finish; Lock and Unlock both count
            // as open.
            if (index <= endIndex && TutorialStateDict[section] != TutorialState.Finish)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 检查是否已开启并未完成
        /// </summary>
        public static bool IsTutorialUnlockAndNotComplete(TutorialSection section)
        {
            // An empty dictionary counts as true, but a missing key in a non-empty dictionary
            // makes the indexer below throw.
            if (TutorialCurrentIndexDict == null || TutorialCurrentIndexDict.Count == 0)
            {
                return true;
            }

            int index = TutorialCurrentIndexDict[section];
            int endIndex = TutorialIndexEndDict[section];
            if (index <= endIndex && TutorialStateDict[section] == TutorialState.Unlock)
            {
                return true;
            }
            return false;
        }

        #region 引导流程
        /// <summary>
        /// 指引流程，根据关卡的结束和引导关卡结束的条件变化映射到
        /// 连续的几个索引偏移。
        /// </summary>
        public static void NextStep(TutorialSection section, int index)
        {
            // A call carrying an index other than the current one is ignored while the section is
            // still open, so repeated triggers for one step advance it only once.
            if (GetSectionIndex(section) != index && IsTutorialNotComplete(section))
            {
                return;
            }

            // No step moves an index that is already past the end.
            if (GetSectionIndex(section) > TutorialIndexEndDict[section])
            {
                return;
            }

            CurrentActiveSection = section;
            // UI is closed with the old index, before the index changes.
            TutorialUIModel.CloseUI(section, TutorialCurrentIndexDict[section]);

            TutorialLog(string.Format("{0} {1}", "区间" + section, ": 当前索引" + GetSectionIndex(section)));

            // For example, at index 12 with a nextStepCount of 2 the index becomes 14; if the end
            // id is 13, TutorialIndexChangeOver marks the section Finish.
            int nextStepCount = GetNextStepCount(section, index);
            TutorialCurrentIndexDict[section] += nextStepCount;

            TutorialLog(string.Format("{0} {1}", "区间" + section, ":变化后索引 " + GetSectionIndex(section)));


            // A count of zero or less does not trigger the runtime adjustment.
            if (nextStepCount > 0)
            {
                RuntimeAdjustTutorialIndex();
            }


            TutorialIndexChangeOver(section);

            // The analytics event carries the index before the step.
            TDGAModel.UserDefineEvent(SelfEvent.TUTORIAL, index.ToString());

            RequestSaveTutorialData();
        }


        /// <summary>
        /// 只下移一步
        /// </summary>
        public static void PreviousStep(TutorialSection section, int index)
        {
            // Only a call with the current index moves back; there is no check against the start
            // id.
            if (GetSectionIndex(section) != index)
            {
                return;
            }


            CurrentActiveSection = section;
            TutorialUIModel.CloseUI(section, TutorialCurrentIndexDict[section]);

            int previousStepCount = GetPreviousStepCount(section, index);

            // For example, index 7 with a previousStepCount of 2 becomes 5; no runtime adjustment
            // runs on backward moves.
            TutorialCurrentIndexDict[section] -= previousStepCount;

            TutorialIndexChangeOver(section);



            TDGAModel.UserDefineEvent(SelfEvent.TUTORIAL, index.ToString());


            RequestSaveTutorialData();

        }
        /// <summary>
        /// 强行改变索引 此引导做某个特定次数 此机制支持后续增加
        /// </summary>
        /// <param name="section"></param>
        /// <param name="newIndex"></param>
        public static void SetStep(TutorialSection section, int newIndex)
        {
            // Sets the index directly, whatever it was, with no check against start or end.
            TutorialLog(string.Format("{0} {1}", "强行将教程改为区间" + section, ": 索引" + newIndex));

            CurrentActiveSection = section;
            TutorialUIModel.CloseUI(section, TutorialCurrentIndexDict[section]);

            // The difference only decides whether to adjust: going from 4 to 9 gives 5 and
            // adjusts; going from 4 to 2 gives -2 and does not.
            int nextStepCount = newIndex - TutorialCurrentIndexDict[section];
            TutorialCurrentIndexDict[section] = newIndex;

            if (nextStepCount > 0)
            {
                RuntimeAdjustTutorialIndex();
            }


            TutorialIndexChangeOver(section);

            TDGAModel.UserDefineEvent(SelfEvent.TUTORIAL, newIndex.ToString());

            RequestSaveTutorialData();

        }

        /// <summary>
        /// 指引索引变化完成
        /// </summary>
        public static void TutorialIndexChangeOver(TutorialSection section)
        {
            // While at or below the end id the new step is shown; past it the section becomes
            // Finish, the state check runs, and the next queued open section may be shown.
            if (TutorialCurrentIndexDict[section] <= TutorialIndexEndDict[section])
            {
                TutorialUIModel.ShowUI(section, TutorialCurrentIndexDict[section]);
            }
            else
            {
                TutorialStateDict[section] = TutorialState.Finish;
                CheckTutorialState();
                CheckToShowTutorial();
            }


            // Fired in both cases, with the index after the change.
            if (Event_IndexChangeEnd != null)
            {
                Event_IndexChangeEnd(TutorialCurrentIndexDict[section], section);
            }

        }

        /// <summary>
        /// 显示当前指示
        /// </summary>
        public static void ShowCurrentStep(TutorialSection section)
        {
            // Nothing is shown for a section that has no index yet.
            if (TutorialCurrentIndexDict.ContainsKey(section))
            {
                TutorialUIModel.ShowUI(section, TutorialCurrentIndexDict[section]);

                if (Event_ShowTutorial != null)
                {
                    Event_ShowTutorial(TutorialCurrentIndexDict[section], section);

                }
            }
        }

        /// <summary>
        /// 关掉当前指示
        /// </summary>
        public static void HideCurrentStep(TutorialSection section)
        {
            if (TutorialCurrentIndexDict.ContainsKey(section))
            {
                TutorialUIModel.CloseUI(section, TutorialCurrentIndexDict[section]);
            }
        }

        /// <summary>
        /// 隐藏所有引导
        /// </summary>
        public static void HideAllSteps()
        {
            // Calls HideCurrentStep for each section that has an index.
            foreach (TutorialSection section in TutorialCurrentIndexDict.Keys)
            {
                HideCurrentStep(section);
            }
        }
        #endregion


        #region 解锁相关
        /// <summary>
        /// 引导锁定
        /// </summary>
        public static void LockTutorial(TutorialSection section)
        {
            // Changes only the state; any UI that is showing stays open.
            TutorialStateDict[section] = TutorialState.Lock;
        }

        /// <summary>
        /// 引导解封
        /// </summary>
        public static void UnLockTutorial(TutorialSection section)
        {

            // Only a Lock section with index at or below its end becomes Unlock and is shown;
            // Finish and Unlock sections are left alone.
            if (IsTutorialLockAndNotComplete(section))
            {
                TutorialStateDict[section] = TutorialState.Unlock;

                ShowCurrentStep(section);
            }
        }
        #endregion




        #region 检查教程
        public static void CheckToShowTutorial()
        {
            Array array = Enum.GetValues(typeof(TutorialSection));

            foreach (TutorialSection section in array)
            {
                // Appends each section that is unlocked and not complete, unless it is already
                // queued.
                if (!UnlockSectionList.Contains(section) && IsTutorialUnlockAndNotComplete(section))
                {
                    UnlockSectionList.Add(section);
                }
            }

            CheckToShowUnlockTutorial();
        }

        private static void CheckToShowUnlockTutorial()
        {
            // Shows at most one queued section per call; the rest wait for the next call.
            if (UnlockSectionList.Count > 0)
            {
                TutorialSection section = UnlockSectionList[0];
                UnlockSectionList.RemoveAt(0);

                int index = TutorialCurrentIndexDict[section];

                // Checked again because the section may have finished or been locked while it
                // waited in the queue.
                if (IsTutorialUnlockAndNotComplete(section))
                {

                    TutorialUIModel.ShowUI(section, TutorialCurrentIndexDict[section]);

                    if (Event_ShowTutorial != null)
                    {
                        Event_ShowTutorial(TutorialCurrentIndexDict[section], section);

                    }
                }



            }
        }


        /// <summary>
        /// 跳过选择引导
        /// </summary>
        public static void SkipChooseTutorial(TutorialSection chooseSection)
        {
            Array array = Enum.GetValues(typeof(TutorialSection));

            foreach (TutorialSection section in array)
            {
                // Only the chosen section is touched; the loop also skips values that are not part
                // of the enum.
                if (section == chooseSection)
                {
                    if (TutorialCurrentIndexDict.ContainsKey(section))
                    {
                        HideCurrentStep(section);
                        // End id plus one puts the index just past the end, e.g. 21 for an end of
                        // 20, so the completion checks treat it as done.
                        TutorialCurrentIndexDict[section] = TutorialIndexEndDict[section] + 1;
                    }
                    else
                    {
                        // Sections with no index yet are added, already done.
                        TutorialCurrentIndexDict.Add(section, TutorialIndexEndDict[section] + 1);
                    }

                    TutorialStateDict[section] = TutorialState.Finish;


                    RequestSaveTutorialData();
                }
            }
        }


        /// <summary>
        /// 跳过所有引导节点 
        /// </summary>
        public static void SkipAllTutorial()
        {
            // Needs every section in the end dictionary, or its indexer throws; hides open steps,
            // sets each index to its end id plus one, marks each Finish, and saves once.
            Array array = Enum.GetValues(typeof(TutorialSection));

            foreach (TutorialSection section in array)
            {
                if (TutorialCurrentIndexDict.ContainsKey(section))
                {
                    HideCurrentStep(section);
                    TutorialCurrentIndexDict[section] = TutorialIndexEndDict[section] + 1;
                }
                else
                {
                    TutorialCurrentIndexDict.Add(section, TutorialIndexEndDict[section] + 1);
                }


                TutorialStateDict[section] = TutorialState.Finish;
            }

            RequestSaveTutorialData();
        }

        /// <summary>
        /// 检查掠夺的额引导做完了没
        /// </summary>
        public static bool CheckPlunderTutorialOver()
        {
            bool isComplete = false;
            Array array = Enum.GetValues(typeof(TutorialSection));
            foreach (TutorialSection section in array)
            {
                // True when either of these two sections has reached its end id; reaching the last
                // step counts, not only passing it.
                if (section == TutorialSection.PlunderFail || section == TutorialSection.PlunderWin)
                {
                    if (TutorialCurrentIndexDict[section] >= TutorialIndexEndDict[section])
                    {
                        isComplete = true;
                    }
                }
            }
            return isComplete;
        }

        /// <summary>
        /// 检查正常教程做完了没
        /// </summary>
        public static bool CheckAllTutorial()
        {
            bool istuto = true;
            Array array = Enum.GetValues(typeof(TutorialSection));

            foreach (TutorialSection section in array)
            {
                // Sections with no index are ignored; one section at or below its end id makes the
                // result false. State is not read.
                if (TutorialCurrentIndexDict.ContainsKey(section))
                {
                    if (TutorialCurrentIndexDict[section] <= TutorialIndexEndDict[section])
                    {
                        istuto = false;
                    }
                }
            }
            return istuto;
        }


        #endregion


        #region 读取表格
        /// <summary>
        /// 加载美术资源中的表
        /// </summary>
        public static void LoadTableData(string path)
        {
            UnityEngine.Object obj = Resources.Load<ScriptableObject>(path);

            if (obj != null)
            {
                // Rows are added only while the list is empty, so the first table loaded is kept
                // and later calls change nothing.
                if (TutorialDataList == null || TutorialDataList.Count == 0)
                {
                    TutorialTableDataTable data = obj as TutorialTableDataTable;
                    foreach (TutorialTableData temp in data.tutorialTableDataTable)
                    {
                        TutorialDataList.Add(temp);
                    }
                }
            }
            else
            {
            }

        }


        /// <summary>
        /// 加载序列化机制的表格——安装包支持此机制使用 
        /// </summary>
        public static void LoadTableData(TutorialTableDataTable tutorialTableDataSerialize)
        {

            if (tutorialTableDataSerialize != null)
            {

                // Same rule as the path overload: a non-empty list is kept as it is.
                if (TutorialDataList == null || TutorialDataList.Count == 0)
                {
                    foreach (TutorialTableData temp in tutorialTableDataSerialize.tutorialTableDataTable)
                    {
                        TutorialDataList.Add(temp);
                    }
                }
            }
            else
            {
            }

        }
        #endregion

        /// <summary>
        /// 引导方式 输出
        /// </summary>
        public static void TutorialLog(string content)
        {
        }

        /// <summary>
        /// 返回缓存本地的信息
        /// </summary>
        /// <returns></returns>
        public static string LoadCacheData()
        {
            // Reads the "value" column of the first row of the "tutorial_data" table; returns null
            // when the table has no rows.
            DataTable dataTable = LocalCache.LoadTable("tutorial_data");

            if (dataTable.Rows.Count > 0)
            {
                DataRow dr = dataTable.Rows[0];
                return dr["value"].ToString();
            }
            return null;
        }

    }
}

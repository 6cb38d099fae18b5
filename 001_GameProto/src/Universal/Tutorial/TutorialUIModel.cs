/*
 * Maps a tutorial section and step id to UI data records stored as JSON per section, and shows or
 * closes one TutorialUIDataEditor instance per section, taken from MapMgr.guidanCanvasUI. Init
 * must run first: it loads the table rows, finds the ITutorialUILoadMessage class by reflection,
 * and reads each section's records into bothLoadDataDic. Every Deserialize replaces the shared
 * bothLoadData list, and FindUIdata reloads it on each lookup. DataInput and Serialize write a
 * section's records back as a text file under the project's Resources/Guide folder.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using SimpleJson;


namespace Universal.Tutorial
{
    /// <summary>
    /// 加载装置组件
    /// </summary>
    public interface ITutorialUILoadMessage
    {
        /// <summary>
        /// Implemented by a class that FindTutorialUiInterface creates by reflection; the static
        /// Load methods below pass their calls straight to it.
        /// </summary>
        Sprite LoadImageSprite(TutorialSection interval, int index, int mark);

        string LoadTextString(TutorialSection interval, int index, int mark);

        Sprite LoadImageSprite(string spriteName);

        string LoadTextString(string text);

        GameObject LoadPreset(TutorialSection interval, int index, string presetName);
    }

    public static class TutorialUIModel
    {
        /// <summary>
        /// Stays null until Init has found an implementing class; the Load methods need it.
        /// </summary>
        private static ITutorialUILoadMessage loadDataInterface;

        /// <summary>
        /// 必须每次执行方法时加载的数据
        /// </summary>
        public static List<TutorialUIData> bothLoadData = new List<TutorialUIData>();

        /// <summary>
        /// 必须每次执行方法时加载的数据的集合
        /// </summary>
        public static Dictionary<TutorialSection, List<TutorialUIData>> bothLoadDataDic = new Dictionary<TutorialSection, List<TutorialUIData>>(new FastEnumIntEqualityComparer<TutorialSection>());


        /// <summary>
        /// 所有的引导节点数据
        /// </summary>
        private static List<TutorialTableData> allData;

        /// <summary>
        /// 当前展现的节点数据
        /// </summary>
        public static TutorialTableData currentTableData;


        /// <summary>
        /// One UI instance per section, created on that section's first ShowUI and removed by
        /// RecycleInstance.
        /// </summary>
        public static Dictionary<TutorialSection, TutorialUIDataEditor> tutorialUIDic = new Dictionary<TutorialSection, TutorialUIDataEditor>(new FastEnumIntEqualityComparer<TutorialSection>());

        /// <summary>
        /// 引导节点UI数据文件的路径格式
        /// </summary>
        public static string filePath = Application.dataPath + "/Resources/Guide/{0}.txt";

        public static void Init()
        {
            allData = TableDataMgr.GetAllTutorialTableDatas(false);
            FindTutorialUiInterface();

            // Cleared first because the loop below fills the dictionary with Add.
            bothLoadDataDic.Clear();

            Array sectionArray = (Enum.GetValues(typeof(TutorialSection)));
            foreach (TutorialSection section in sectionArray)
            {
                Deserialize(section.ToString());

                bothLoadDataDic.Add(section, bothLoadData);
            }
        }

        /// <summary>
        /// 检测某段指引节点UI是否开启
        /// </summary>
        public static bool IsUIActive(TutorialSection section)
        {
            if (tutorialUIDic.ContainsKey(section))
            {
                return tutorialUIDic[section].gameObject.activeSelf;
            }

            return false;
        }

        /// <summary>
        /// 展示某个索引的指引节点UI
        /// </summary>
        public static void ShowUI(TutorialSection intervalGuidId, int id)
        {

            // The first-tutorial analytics event is sent once; the saved flag of 1 stops later
            // calls.
            if (PlayerProfile.LoadFristTutorial() == 0)
            {
                TDGAModel.UserDefineEvent(SelfEvent.FRIST_TUTORIAL, string.Empty);
                PlayerProfile.SaveFristTutorial(1);
            }


            // Sets currentTableData before the UI lookup, even when no UI record exists for this
            // step.
            GetCurrentTableData(intervalGuidId, id);

            //反馈索引区间及指引索引确定指引节点的数据 以便展示
            TutorialUIData uiData = FindUIdata(intervalGuidId, id);



            // A step with no UI record shows nothing.
            if (uiData == null)
            {
                return;
            }

            if (tutorialUIDic.ContainsKey(intervalGuidId))
            {
                tutorialUIDic[intervalGuidId].ShowUI(uiData);
            }
            else
            {
                // The first time a section is shown, an instance is taken from
                // MapMgr.guidanCanvasUI and kept for later calls.
                TutorialUIDataEditor temps = MapMgr.guidanCanvasUI.GetInstance();
                tutorialUIDic.Add(intervalGuidId, temps);
                tutorialUIDic[intervalGuidId].ShowUI(uiData);
            }
        }

        /// <summary>
        /// 当前节点数据
        /// </summary>
        private static void GetCurrentTableData(TutorialSection intervalGuidId, int id)
        {
            //分段节点数据
            for (int i = 0; i < allData.Count; i++)
            {

                // Goes through every row without stopping, so the last matching row wins; with no
                // match the previous value stays.
                if (allData[i].section == (int)intervalGuidId && allData[i].id == id)
                {
                    currentTableData = allData[i];
                }
            }
        }

        /// <summary>
        /// 指引索引改变后关闭UI
        /// </summary>
        public static void CloseUI(TutorialSection intervalGuidId, int id)
        {
            // Does nothing for a section with no UI instance.
            if (tutorialUIDic.ContainsKey(intervalGuidId))
            {
                tutorialUIDic[intervalGuidId].CloseUI(intervalGuidId, id);
            }
        }


        /// <summary>
        /// 循环利用UI实例 仅仅隐藏
        /// </summary>
        /// <param name="intervalGuidId"></param>
        public static void RecycleInstance(TutorialSection intervalGuidId)
        {
            if (tutorialUIDic.ContainsKey(intervalGuidId))
            {
                // The instance goes back to MapMgr.guidanCanvasUI and its mapping is dropped, so
                // the next ShowUI for the section takes a new one.
                MapMgr.guidanCanvasUI.RecycleInstance(tutorialUIDic[intervalGuidId]);

                tutorialUIDic.Remove(intervalGuidId);
            }
            else
            {
            }
        }

        /// <summary>
        /// 改变拖拽动画
        /// </summary>
        public static void ChangDragAnimation(TutorialSection intervalGuidId, List<Vector2> movingInterval, float time)
        {
            if (tutorialUIDic.ContainsKey(intervalGuidId))
            {
                // Only applies to UI of type Move; other types ignore the call.
                if (tutorialUIDic[intervalGuidId].tutorialType == TutorialType.Move)
                {
                    tutorialUIDic[intervalGuidId].ChangeDragAnimation(movingInterval, time);
                }
                else
                {
                }
            }
            else
            {
            }

        }


        /// <summary>
        /// 改变作用区域点击事件
        /// </summary>
        public static void ChangeClickPostion(TutorialSection intervalGuidId, Vector3 clickPostion, Vector3 indicatingPostion)
        {
            if (tutorialUIDic.ContainsKey(intervalGuidId))
            {

                // Only applies to the three click types; other types ignore the call.
                if (tutorialUIDic[intervalGuidId].tutorialType == TutorialType.Click || tutorialUIDic[intervalGuidId].tutorialType == TutorialType.Click_Penetrate || tutorialUIDic[intervalGuidId].tutorialType == TutorialType.Dialogue_Click)
                {

                    tutorialUIDic[intervalGuidId].ChangeClickPostion(clickPostion, indicatingPostion);
                }
                else
                {
                }

            }
            else
            {
            }


        }
        #region 加载

        /// <summary>
        /// 通过索引区间及指引索引确定指引节点的数据 以便展示 
        /// </summary>
        public static TutorialUIData FindUIdata(TutorialSection intervalId, int id)
        {
            // Reloads this section's records on every lookup; if no asset is found the list stays
            // empty and the result is null.
            bothLoadData.Clear();

            Deserialize(intervalId.ToString());


            for (int i = 0; i < bothLoadData.Count; i++)
            {
                if (bothLoadData[i].intervalId == (int)intervalId && bothLoadData[i].tutorialId == id)
                {
                    return bothLoadData[i];
                }
            }

            return null;
        }


        /// <summary>
        /// 通过决定索引的区间及指引索引索引确定唯一的精灵ID编号
        /// 依据精灵的ID加载图片资源
        /// spriteId从表格中获得
        /// </summary>
        public static Sprite LoadImageSprite(TutorialSection interval, int index, int mark)
        {

            return loadDataInterface.LoadImageSprite(interval, index, mark);

        }

        /// <summary>
        /// 依据精灵的ID加载图片资源
        /// spriteId从表格中获得
        /// </summary>
        public static Sprite LoadImageSprite(string spriteName)
        {
            return loadDataInterface.LoadImageSprite(spriteName);
        }

        /// <summary>
        /// 通过决定索引的区间及指引索引索引确定唯一的字符串ID编号
        /// 依据字符串的ID加载字符串
        /// stringId从表格中获得
        /// </summary>
        public static string LoadTextString(TutorialSection interval, int index, int mark)
        {
            return loadDataInterface.LoadTextString(interval, index, mark);
        }

        /// <summary>
        /// 依据字符串的ID加载字符串
        /// stringId从表格中获得
        /// </summary>
        public static string LoadTextString(string text)
        {
            return loadDataInterface.LoadTextString(text);
        }



        /// <summary>
        /// 加载预设
        /// </summary>
        public static GameObject LoadPreset(TutorialSection interval, int index, string presetName)
        {
            return loadDataInterface.LoadPreset(interval, index, presetName);
        }
        #endregion

        #region 录入数据 
        /// <summary>
        /// 传数据
        /// </summary>
        public static void DataInput(TutorialUIData data)
        {
            // Reads the existing records straight from the file on disk rather than from ResMgr,
            // so earlier edits are kept.
            bothLoadData.Clear();

            FileInfo fileInfo = new FileInfo(string.Format(filePath, ((TutorialSection)data.intervalId).ToString()));
            string fuck = string.Empty;
            //判断文件是否存在
            if (fileInfo.Exists)
            {
                StreamReader reader = new StreamReader(string.Format(filePath, ((TutorialSection)data.intervalId).ToString()));
                fuck = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
                bothLoadData = SimpleJson.SimpleJson.DeserializeObject<List<TutorialUIData>>(fuck);
            }

            // 保证同一引导不存两个数据
            for (int i = 0; i < bothLoadData.Count; i++)
            {
                // i-- rechecks the element that moved into the removed slot. For example, records
                // with ids 1, 2, 3 and new data for id 2 give 1, 3, 2 once the new record is
                // added.
                if (bothLoadData[i].intervalId == data.intervalId && bothLoadData[i].tutorialId == data.tutorialId)
                {
                    bothLoadData.RemoveAt(i);
                    i--;
                }
            }

            // The entry is removed before Add, because Add throws on a key that is already
            // present.
            if (bothLoadDataDic.ContainsKey((TutorialSection)data.intervalId))
            {
                bothLoadDataDic.Remove((TutorialSection)data.intervalId);
            }


            bothLoadData.Add(data);



            bothLoadDataDic.Add((TutorialSection)data.intervalId, bothLoadData);

            // Writes the whole list for this section, replacing the file.
            Serialize(data.intervalId);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public static void Serialize(int intervalId)
        {

            // Needs an entry in bothLoadDataDic for this section; CreateText creates the file or
            // overwrites it.
            string fuck = SimpleJson.SimpleJson.SerializeObject(bothLoadDataDic[(TutorialSection)intervalId]);
            FileInfo fileInfo = new FileInfo(string.Format(TutorialUIModel.filePath, ((TutorialSection)intervalId).ToString()));
            StreamWriter writer = fileInfo.CreateText();
            writer.Write(@fuck);
            writer.Close();
            writer.Dispose();
        }

        public static void Deserialize(string path)
        {
            // bothLoadData is replaced only when the asset is found; otherwise it keeps its
            // current contents.
            TextAsset html = ResMgr.Load<TextAsset>("Guide/" + path);
            if (html != null)
            {
                bothLoadData = SimpleJson.SimpleJson.DeserializeObject<List<TutorialUIData>>(html.text);
            }
        }
        #endregion

        /// <summary>
        /// 通过反射找小引导用的类
        /// </summary>
        private static void FindTutorialUiInterface()
        {
            var interfaceType = typeof(ITutorialUILoadMessage);
            // Looks at every class in all loaded assemblies that can be assigned to the interface;
            // the interface itself is left out by IsClass.
            var types = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(x => x.GetTypes())
                .Where(x => x.IsClass && interfaceType.IsAssignableFrom(x));

            foreach (var type in types)
            {
                ITutorialUILoadMessage type1 = Activator.CreateInstance(type) as ITutorialUILoadMessage;

                // When several classes match, the last one created replaces the earlier ones.
                loadDataInterface = type1;

            }
        }


    }
}

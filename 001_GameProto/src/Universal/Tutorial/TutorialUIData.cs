/*
 * Plain data records for one tutorial step. They hold the step's ids and timings, a two-point drag
 * path, and, for each of four UI parts, its RectTransform values kept as "x,y" strings plus
 * per-child refresh entries. TutorialUIDataEditor both builds these records from live UI and
 * applies them back to it.
 */
using System.Collections.Generic;
namespace Universal.Tutorial
{
    public class TutorialUIData
	{
		public int tutorialType;
		public int tutorialId;
		public int intervalId;
		public int tutorialUiType;
		public float startWaitTime;
		public float endTimeOver;
		/// <summary>
		/// Filled from Vector2 values through ConversionType.Vector2ToStr and read back with
		/// StrToVector2. The editor writes index 0 as the start and index 1 as the end.
		/// </summary>
		public List<string> movePostion = new List<string>(2);//起始点和终点
		public float moveTime = 0.5f;
        public TransFormMessage indicating = new TransFormMessage();
        public TransFormMessage click = new TransFormMessage();
        public TransFormMessage move = new TransFormMessage();
        public TransFormMessage dialogue = new TransFormMessage();
	}

	public class TransFormMessage
	{
		public int structureType;// 确实是否使用现有GameObject or PresetList;
		public int index;
		public string presetName;
		//anchoredPosition sizeDelta min max scale
		public string anchoredPosition = "0,0";
		public string sizeDelta = "0,0";
		public string min = "0,0";
		public string max = "0,0";
		public string scale = "0,0";
		public string rotation = "0,0";
		public List<RefreshUIData> dataList = new List<RefreshUIData>();//刷新Ui
		
	}
	public class RefreshUIData
	{
		public int type;// 刷新类型     0采用图片刷新  1采用文本刷新
		public int mark;// 采用何种方式刷新  图片 or 文本 
		/// <summary>
		/// Read and written only as 1 or 0; the editor compares against 1, so any other value
		/// counts as hidden.
		/// </summary>
		public int display = 1;// 1 显示 /0 隐藏
		public string resourcePath = string.Empty;

	}
}

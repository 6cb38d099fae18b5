using UnityEngine;

namespace Universal.Tutorial
{
    /// <summary>
    /// 引导界面里可刷新的子物体：按 mark 与引导文件的 RefreshUIData 对应，刷新图片或文本
    /// </summary>
    public class TutorialUIItemData : MonoBehaviour
    {
        public TutorialMark mark;
        /// <summary>
        /// 0 图片 1 文本
        /// </summary>
        public int type;
        public bool display;
        /// <summary>
        /// 不为空时文本直接取此字符串（经 L10NMgr）
        /// </summary>
        public string resourcePath = string.Empty;
    }
}

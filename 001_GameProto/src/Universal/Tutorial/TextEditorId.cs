namespace Universal.Tutorial
{
    /// <summary>
    /// 引导界面文本子物体的标记（TutorialUIItemData.mark），与 TuorialLoadRes 读取的 TutorialMark 取值相同
    /// </summary>
    public enum TextEditorId
    {
        /// <summary>进度文字 "(当前/总数)"，驱动 TuorialCircleArry</summary>
        GIFT_GET = (int)TutorialMark.Dialogue_Schedule_Text,
        /// <summary>对话文字，由 TutorialResponse 逐字播放</summary>
        DESCRIBE = (int)TutorialMark.Dialogue_Msg_Text,
    }
}

namespace Universal.Tutorial
{
    /// <summary>
    /// 引导节点的界面方式，存于引导文件的 tutorialUiType：Lock 为强制引导（遮罩挡住其余点击），
    /// Unlock 为非强制提示（无遮罩，不挡点击）
    /// </summary>
    public enum TutorialUIType
    {
        Lock = 0,
        Unlock = 1,
    }
}

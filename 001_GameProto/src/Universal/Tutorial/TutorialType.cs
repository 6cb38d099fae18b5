/*
 * Kinds of guide step. The numbers are explicit, so stored values keep their meaning only while
 * members keep their numbers.
 */
namespace Universal.Tutorial
{
    /// <summary>
    /// 引导节点的类型，存于引导文件的 tutorialType，决定显示哪些 formationList 槽位
    /// </summary>
    public enum TutorialType
    {
        Click = 0,// 手指点击，点击被引导层接住
        Click_Penetrate = 1,// 手指点击，点击穿透到下面的按钮
        Move = 2,// 手指拖动
        Dialogue = 3,// 对话框
        Dialogue_Click = 4,// 对话框加手指点击
        LimitRaycastPenetrate = 5,// 只在手指范围内穿透，遮罩透明
    }
}

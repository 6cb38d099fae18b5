/*
 * Gives UI buttons methods that advance, roll back or hide the tutorial step for the configured
 * section and index, passing each request to TutorialModel.
 */
using UnityEngine;
using Universal.Tutorial;
using Universal;

/// <summary>
/// 绑定页面按钮事件
/// </summary>
public class TutorialButtonEvent : MonoBehaviour
{

    //记录是那个页面
    [SerializeField,EnumLabel("我是的类型")] 
    public TutorialSection intervalId;

    //恒为之后的步骤
    [SerializeField]
    public int index;
    
    /// <summary>
    /// 页面中带有前往下一步的
    /// </summary>
    public void GoNextStepTutorial()
    {
        // Advancing is skipped once the section counts as complete, so clicks after the end do
        // nothing.
        if (!TutorialModel.IsTutorialComplete(intervalId))
        {
            TutorialModel.NextStep(intervalId, index);
        }
    }

    /// <summary>
    /// 回退
    /// </summary>
    public void RollbackNoMandatoryTutorial()
    {
        TutorialModel.PreviousStep(intervalId,index);
    }

    /// <summary>
    /// 倒计时超时自动结束引导关闭对应的页面
    /// 虽然代码是一样的
    /// 但感觉还是区分开好一点
    /// </summary>
    public void TimeOutTutorial()
    {
        // Hides the section's current step without moving; index is not used here.
        TutorialModel.HideCurrentStep(intervalId);
    }

    //表现层动态拆出的引导，类型是关闭全屏图片
    public void GoNextStepTutorialOpenFullSceneMask()
    {
        // The body is identical to GoNextStepTutorial; only the method name bound in the UI
        // differs.
        if (!TutorialModel.IsTutorialComplete(intervalId))
        {
            TutorialModel.NextStep(intervalId,index);
        }
    }
}

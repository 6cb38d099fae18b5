/*
 * Lets a UI button send the configured section back one step by passing intervalId and index to
 * TutorialModel.PreviousStep, the same call TutorialButtonEvent makes for rollback.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Universal.Tutorial
{
    /// <summary>
    /// 绑定页面按钮事件
    /// </summary>
    public class TutorialRollback : MonoBehaviour
    {
        //记录是那个页面
        [SerializeField]
        public TutorialSection intervalId;

        //恒为之后的步骤
        [SerializeField]
        public int index;

        /// <summary>
        /// 回退
        /// </summary>
        public void RollbackNoMandatoryTutorial()
        {
            TutorialModel.PreviousStep(intervalId,index);
        }
    }
}

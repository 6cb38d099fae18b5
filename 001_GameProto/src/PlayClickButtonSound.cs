/*
 * Animator state behaviour that plays a click sound on entering any state, and a close sound first
 * when the animator's object name contains Close or close.
 */
using UnityEngine;

/// <summary>
/// 动作播放
/// </summary>
public class PlayClickButtonSound : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (animator.name.Contains("Close") || animator.name.Contains("close"))
        {
            SoundMgr.PlayUIClose();
        }

        SoundMgr.PlayClickButton();
    }
}

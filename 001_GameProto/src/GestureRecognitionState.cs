/********************************************************
 *  Function:       手势识别状态
 * ******************************************************/
public enum GestureRecognitionState
{
    Ready,          // The gesture recognizer is ready to begin recognition.
    Started,        // Recognition has started but the completion or failure thresholds have not been reached yet.
    InProgress,     // Repeating state, the recognizer will send a message on every frame while this state is active. Only continuous gestures can be in this state.
    Failed,         // Recognition was not completed. Can be caused either by a gesture-specific condition (e.g a swipe was too slow) or by an external condition (the fingers were lifted).
    Ended,          // Ending state for discrete gestures (such as tap).
    /// <summary>
    /// Alias of Ended, both 4, so a switch can list only one of them, and FailAndRetry continues
    /// the sequence at 5.
    /// </summary>
    Recognized = Ended,     // shortcut name: discrete gesture recognized
    FailAndRetry,   // Special failure state for gestures that were failed but might succeed again later. This state is not visible to the user.
}

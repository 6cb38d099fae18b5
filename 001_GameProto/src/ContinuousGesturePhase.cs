/// <summary>
/// Gesture phases.
/// </summary>
public enum ContinuousGesturePhase
{
    /// <summary>
    /// None has the implicit value zero, so it is the default phase.
    /// </summary>
    None,
    Started,    // registered just as the recognition process begins
    Updated,    // registered while the recognition processis still going on
    Ended       // registered when the recognition process is completed
}

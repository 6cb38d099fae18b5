/// <summary>
/// Plunder UI periods in order, from ObservationPeriod (0) through BattleOverPeriod.
/// </summary>
public enum PlunderInProgressUIState
{
    ObservationPeriod = 0,
    SafetyPeriod,
    ProbabilityTriggerPeriod,
    BattlePeriod,
    BattleOverPeriod
}

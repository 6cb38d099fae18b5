/*
 * Pollution settings: attack and pollute probabilities, pollute time, dead level, stay time.
 */
using UnityEngine;
public interface IPollute
{
    int AttackProbability { get; }
    int PolluteProbability { get; }
    int PolluteTime { get; }

    int DeadLevel { get; }
    int StayTime { get; }
}

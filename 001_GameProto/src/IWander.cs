/*
 * Wandering contract: a settable Vector3 target position and a Wander call.
 */
using UnityEngine;
public interface IWander
{
    Vector3 TargetPos { get; set; }

    void Wander();
}

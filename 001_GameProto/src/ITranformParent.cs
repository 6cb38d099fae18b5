/*
 * Exposes a settable Unity Transform named Parent on the implementer.
 */
using UnityEngine;

public interface ITranformParent
{
    Transform Parent { get; set; }
}

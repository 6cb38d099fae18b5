/*
 * Abstract component holding a mute flag, which derived players override so the flag reaches their
 * audio sources.
 */
using UnityEngine;

public abstract class BasePlayer : MonoBehaviour
{
    private bool mute;

    public virtual bool Mute 
    {
        set
        {
            mute = value;
        }
        get { return mute; }
    }
}

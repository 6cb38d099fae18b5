/*
 * Base player that owns one AudioSource. The source is added in Awake and muted there when
 * initMute is set, and Mute and Stop are forwarded to it.
 */
using UnityEngine;

public class SinglePlayer : BasePlayer
{
    public bool initMute;

    public override bool Mute
    {
        get
        {
            return base.Mute;
        }
        set
        {
            base.Mute = value;

            this.audioSource.mute = value;
        }
    }

    protected AudioSource audioSource;

    protected virtual void Awake()
    {
        // Mute and Stop rely on Awake having run, since the source is created only here.
        if (this.audioSource == null)
        {
            this.audioSource = gameObject.AddComponent<AudioSource>();

            if (initMute)
            {
                this.audioSource.mute = initMute;
            }
        }
    }

    public virtual void Stop()
    {
        this.audioSource.Stop();
    }
}

/*
 * Base for players that own several AudioSources on one GameObject. They are created in Awake from
 * poolCount, and Mute is forwarded to each of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiPlayer : BasePlayer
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

            for (int i = 0; i < audioSources.Count; i++)
            {
                audioSources [i].mute = value;
            }
        }
    }

    public int poolCount = 3;//个数

    protected List<AudioSource> audioSources = new List<AudioSource>();

    protected virtual void Awake()
    {
        // Sources are added only while the list is empty, so poolCount is read once here and later
        // changes to it add no sources.
        if(audioSources.Count==0)
        {
            for (int i = 0; i < poolCount; i++)
            {
                audioSources.Add(gameObject.AddComponent<AudioSource>());

                if (initMute)
                {
                    audioSources[i].mute = initMute;
                }
            }
        }
       
    }
}

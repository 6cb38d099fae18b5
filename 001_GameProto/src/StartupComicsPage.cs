/*
 * Base for the startup comic pages: each page implements Play and Stop, and raises
 * Event_AnimationNormalEnd when its animation finishes on its own. The helpers hide or show an
 * Image by changing only its alpha.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public abstract class StartupComicsPage : MonoBehaviour
{
    public Action<StartupComicsPage> Event_PageButtonOnClick;
    public Action<StartupComicsPage> Event_AnimationNormalEnd;

    public abstract void Play();
    public abstract void Stop();

    protected virtual void Awake(){}

    protected void SetImageInVisible(Image image)
    {
        var color = image.color;
        color.a = 0;
        image.color = color;
    }

    protected void SetImageVisible(Image image)
    {
        var color = image.color;
        color.a = 1;
        image.color = color;
    }
}

using System;
using UnityEngine;

/// <summary>
/// Base of every screen opened by name through UIMgr. UIMgr makes the screen once (OnCreate), and
/// calls OnShow / OnShow(param) each time it is shown and OnHide each time it is hidden.
/// </summary>
public class UIBase : MonoBehaviour
{
    /// <summary>
    /// Raised after each show of this screen (after OnShow).
    /// </summary>
    public event Action Event_Show;

    /// <summary>
    /// Raised after each hide of this screen (after OnHide).
    /// </summary>
    public event Action Event_Hide;

    /// <summary>
    /// The name the screen is opened by (its prefab's name).
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Called once, when the screen is first made.
    /// </summary>
    public virtual void OnCreate()
    {
    }

    /// <summary>
    /// Called on UIMgr.ShowUI(name).
    /// </summary>
    public virtual void OnShow()
    {
    }

    /// <summary>
    /// Called on UIMgr.ShowUI(name, param) instead of OnShow().
    /// </summary>
    public virtual void OnShow(object param1)
    {
    }

    public virtual void OnHide()
    {
    }

    /// <summary>
    /// Called when a closed screen is opened again (before OnShow), not when an open one is shown
    /// again.
    /// </summary>
    public virtual void OnSetActiveTrue()
    {
    }

    /// <summary>
    /// Called when the screen above this one closes and this one is on top again.
    /// </summary>
    public virtual void OnBecameTopCauseByOtherUIClose()
    {
    }

    public void Show()
    {
        UIMgr.ShowUI(Name);
    }

    public void Hide()
    {
        UIMgr.HideUI(Name);
    }

    internal void RaiseShow()
    {
        if (Event_Show != null)
        {
            Event_Show();
        }
    }

    internal void RaiseHide()
    {
        if (Event_Hide != null)
        {
            Event_Hide();
        }
    }
}

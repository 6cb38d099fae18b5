/*
 * Runs the startup comic as a chain of pages shown one after another. OnCreate subscribes to every
 * page's end event and hides the skip button. OnShow restarts at page 0, and each finished page
 * hands on to the next until the last one hides the screen. A saved first-play flag moves from 0
 * to 1 on the first show and from 1 to 2 on the first hide, so each analytics event is sent only
 * once. OnHide puts back the shared wave material settings, unloads the six page bundles and
 * switches to the login music.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartupComicsUICtrl : UIBase
{
    public StartupComicsPage[] pages;

    public Button skipButton;

    public Material waveMaterial;

    private int pageIndex;

    public override void OnShow()
    {
        base.OnShow();
        this.pageIndex = 0;
        for (int i = 0; i < this.pages.Length; i++)
        {
            this.pages[i].gameObject.SetActive(i == this.pageIndex);
        }
        this.pages[0].Play();
        // Only a flag of 0 sends the first-open event; setting it to 1 makes the first-end event
        // in OnHide eligible.
        if (PlayerProfile.LoadFristPlayStartupComics() == 0)
        {
            TDGAModel.UserDefineEvent(SelfEvent.FRIST_OPEN_ANIMATION, string.Empty);
            PlayerProfile.SaveFristPlayStartupComics(1);
        }
        // The skip button is offered only when a guest account record is stored; otherwise
        // SetSkipButtonEnabled(false) also logs the startup-comic event.
        this.SetSkipButtonEnabled(PlayerProfile.LoadGuestAccountData() != null);
    }

    public override void OnCreate()
    {
        base.OnCreate();
        for (int i = 0; i < this.pages.Length; i++)
        {
            this.pages[i].Event_AnimationNormalEnd += this.OnPageAnimationNormalEnd;
        }
        this.skipButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnSkipButtonClick));
        this.skipButton.gameObject.SetActive(false);
    }

    public override void OnHide()
    {
        base.OnHide();
        // The wave material is a shared asset, so these values are written back after the comic
        // may have changed them.
        this.waveMaterial.SetFloat("_WaveSpeed", 0.5f);
        this.waveMaterial.SetFloat("_WaveAmplitude", 6f);
        this.waveMaterial.SetFloat("_WaveIdentity", 3f);
        ResMgr.UnloadAssetBundle("starupcomicspage1");
        ResMgr.UnloadAssetBundle("starupcomicspage2");
        ResMgr.UnloadAssetBundle("starupcomicspage3");
        ResMgr.UnloadAssetBundle("starupcomicspage4");
        ResMgr.UnloadAssetBundle("starupcomicspage5");
        ResMgr.UnloadAssetBundle("starupcomicspage6");
        GameMgr.Instance.VerifyGameAssets();
        SoundMgr.PlayLoginAndBaseCampBGM();
        if (PlayerProfile.LoadFristPlayStartupComics() == 1)
        {
            TDGAModel.UserDefineEvent(SelfEvent.FRIST_END_ANIMATION, string.Empty);
            PlayerProfile.SaveFristPlayStartupComics(2);
        }
    }

    public void SetSkipButtonEnabled(bool enabled)
    {
        // Logs an analytics event each time skipping is disabled, not when it is enabled.
        if (!enabled)
        {
            TDGAModel.UserDefineEvent(SelfEvent.STARTUP_COMIC, string.Empty);
        }
        this.skipButton.gameObject.SetActive(enabled);
    }

    public void Skip()
    {
        // Stops both the current page and page 0, because page 0 stays visible behind page 1 while
        // that page plays.
        this.pages[this.pageIndex].Stop();
        this.pages[this.pageIndex].gameObject.SetActive(false);
        this.pages[0].gameObject.SetActive(false);
        this.pages[0].Stop();
        base.Hide();
    }

    private void OnSkipButtonClick()
    {
        this.Skip();
    }

    private void OnPageAnimationNormalEnd(StartupComicsPage page)
    {
        // When page 0 ends it stays shown under page 1; when any later page ends, both it and page
        // 0 are hidden.
        if (this.pageIndex > 0)
        {
            page.gameObject.SetActive(false);
            this.pages[0].gameObject.SetActive(false);
        }
        // With six pages, the end of index 5 closes the screen; any earlier page advances the
        // index and plays the next page.
        if (this.pageIndex == this.pages.Length - 1)
        {
            base.Hide();
            SoundMgr.PlayLoginAndBaseCampBGM();
        }
        else
        {
            this.pageIndex++;
            this.pages[this.pageIndex].gameObject.SetActive(true);
            this.pages[this.pageIndex].Play();
        }
    }
}

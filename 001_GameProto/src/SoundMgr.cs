/*
 * Static front for all audio. Each PlayXxx wrapper passes a fixed clip name to PlayMusic,
 * PlayUISound or PlaySound. Each of these first makes sure the three player components exist on
 * one persistent GameObject, then fetches the clip through a cache keyed by name. The mute flags
 * live in static fields and are pushed into the players both when the players are created and
 * whenever a mute property is set. The music flag is read from PlayerProfile lazily, once, before
 * its first use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's music and sounds. Music (one track at a time, faded) goes through a BGMPlayer, UI
/// sounds through a SoundPlayer, game sounds through a MultiSoundPlayer (a few at once). Each
/// clip is loaded by its name through ResMgr. Music mute starts from the saved setting
/// (PlayerProfile); the callers save changes.
/// </summary>
public static class SoundMgr
{
    private static BGMPlayer bgmPlayer;

    private static SoundPlayer uiSoundPlayer;

    private static MultiSoundPlayer soundPlayer;

    /// <summary>
    /// Read from PlayerProfile once by LoadMute; the setter updates only this field and the player,
    /// not the profile.
    /// </summary>
    private static bool musicMute;

    /// <summary>
    /// Not read from the profile; it stays false until SoundMute is set.
    /// </summary>
    private static bool soundMute;

    /// <summary>
    /// Guards LoadMute so the saved music setting is read at most once per run.
    /// </summary>
    private static bool muteLoaded = false;

    /// <summary>
    /// Clips by name; an entry holding null (a failed load or a destroyed clip) is loaded again on
    /// the next request.
    /// </summary>
    private static readonly Dictionary<string, AudioClip> clipDic = new Dictionary<string, AudioClip>();

    public static bool MusicMute
    {
        get
        {
            LoadMute();
            return musicMute;
        }
        set
        {
            // LoadMute must run before the write, otherwise a later first LoadMute would overwrite
            // the value just set with the saved one.
            LoadMute();
            musicMute = value;
            // Ensures bgmPlayer exists before its Mute is set; when CreatePlayers builds the
            // players it already applies musicMute.
            CreatePlayers();
            bgmPlayer.Mute = value;
        }
    }

    public static bool SoundMute
    {
        get
        {
            LoadMute();
            return soundMute;
        }
        set
        {
            LoadMute();
            soundMute = value;
            CreatePlayers();
            uiSoundPlayer.Mute = value;
            soundPlayer.Mute = value;
        }
    }

    private static void LoadMute()
    {
        if (!muteLoaded)
        {
            muteLoaded = true;
            musicMute = PlayerProfile.LoadMusicMuteBoolValue();
        }
    }

    /// <summary>
    /// Makes the players' object if there is none (or it was destroyed).
    /// </summary>
    private static void CreatePlayers()
    {
        // Only bgmPlayer is checked because the three players are always added together. Unity's
        // null test also treats a destroyed component as null, so a destroyed object gets rebuilt
        // here.
        if (bgmPlayer != null)
        {
            return;
        }
        LoadMute();
        GameObject go = new GameObject("SoundMgr");
        // Keeps the players alive across scene loads, so the static references stay valid and
        // music continues.
        Object.DontDestroyOnLoad(go);
        bgmPlayer = go.AddComponent<BGMPlayer>();
        uiSoundPlayer = go.AddComponent<SoundPlayer>();
        soundPlayer = go.AddComponent<MultiSoundPlayer>();
        bgmPlayer.Mute = musicMute;
        uiSoundPlayer.Mute = soundMute;
        soundPlayer.Mute = soundMute;
    }

    private static AudioClip GetClip(string clipName)
    {
        AudioClip clip;
        // Example: the first request for "Merge" misses, loads the clip through ResMgr and stores
        // it. Later requests reuse the stored clip unless it is null.
        if (!clipDic.TryGetValue(clipName, out clip) || clip == null)
        {
            clip = ResMgr.Load<AudioClip>(clipName);
            clipDic[clipName] = clip;
        }
        return clip;
    }

    private static void PlayMusic(string clipName)
    {
        CreatePlayers();
        bgmPlayer.Play(GetClip(clipName));
    }

    private static void PlayUISound(string clipName)
    {
        CreatePlayers();
        uiSoundPlayer.PlayOnce(GetClip(clipName));
    }

    private static void PlaySound(string clipName)
    {
        CreatePlayers();
        // Game sounds go to the MultiSoundPlayer, which StopAllSound stops with StopAll rather
        // than Stop.
        soundPlayer.PlayOnce(GetClip(clipName));
    }

    public static void StopAllSound()
    {
        // Creates the players if needed, so the stop calls never run on missing components.
        CreatePlayers();
        bgmPlayer.Stop();
        uiSoundPlayer.Stop();
        soundPlayer.StopAll();
    }

    #region 音乐

    /// <summary>
    /// The string is the only link to the asset, so renaming a clip resource means changing the
    /// matching wrapper.
    /// </summary>
    public static void PlayChapterSelectBGM() { PlayMusic("ChapterSelectBGM"); }

    public static void PlayHasEnemyChapterBGM() { PlayMusic("HasEnemyChapterBGM"); }

    public static void PlayLoginAndBaseCampBGM() { PlayMusic("LoginAndBaseCampBGM"); }

    public static void PlayPlunderBGM() { PlayMusic("PlunderBGM"); }

    public static void PlayCutscenesAnimation() { PlayMusic("CutscenesAnimation"); }

    #endregion

    #region UI音效

    /// <summary>
    /// UI sounds share the single SoundPlayer's PlayOnce.
    /// </summary>
    public static void PlayClickButton() { PlayUISound("ClickButton"); }

    public static void PlayUIClose() { PlayUISound("UIClose"); }

    public static void PlayCheck() { PlayUISound("Check"); }

    public static void PlayError() { PlayUISound("Error"); }

    public static void PlayStagePage() { PlayUISound("StagePage"); }

    #endregion

    #region 游戏音效

    /// <summary>
    /// Game sounds go through the MultiSoundPlayer's PlayOnce, separate from the UI player, so
    /// muting or stopping is handled per player.
    /// </summary>
    public static void PlayAddLife() { PlaySound("AddLife"); }

    public static void PlayAttackWin() { PlaySound("AttackWin"); }

    public static void PlayComic1Monster() { PlaySound("Comic1Monster"); }

    public static void PlayComic2Light() { PlaySound("Comic2Light"); }

    public static void PlayComic3Enter() { PlaySound("Comic3Enter"); }

    public static void PlayComic3Fireball1() { PlaySound("Comic3Fireball1"); }

    public static void PlayComic3Fireball2() { PlaySound("Comic3Fireball2"); }

    public static void PlayComic3Fireball3() { PlaySound("Comic3Fireball3"); }

    public static void PlayComic3Shock() { PlaySound("Comic3Shock"); }

    public static void PlayComic4Hit1() { PlaySound("Comic4Hit1"); }

    public static void PlayComic4Hit2() { PlaySound("Comic4Hit2"); }

    public static void PlayComic4Hit3() { PlaySound("Comic4Hit3"); }

    public static void PlayComic5Gather() { PlaySound("Comic5Gather"); }

    public static void PlayComic6Merga() { PlaySound("Comic6Merga"); }

    public static void PlayFailure() { PlaySound("Failure"); }

    public static void PlayFailure2() { PlaySound("Failure2"); }

    public static void PlayFinishTask() { PlaySound("FinishTask"); }

    public static void PlayGetCrown() { PlaySound("GetCrown"); }

    public static void PlayGetCrystal() { PlaySound("GetCrystal"); }

    public static void PlayGetResource() { PlaySound("GetResource"); }

    public static void PlayGiftRecieve() { PlaySound("GiftRecieve"); }

    public static void PlayJoinAlliance() { PlaySound("JoinAlliance"); }

    public static void PlayLegendCollection() { PlaySound("LegendCollection"); }

    public static void PlayMerge() { PlaySound("Merge"); }

    public static void PlayMoreTime() { PlaySound("MoreTime"); }

    public static void PlayNormalCollection() { PlaySound("NormalCollection"); }

    public static void PlayPlunderShowReward() { PlaySound("PlunderShowReward"); }

    public static void PlaySellAndKill() { PlaySound("SellAndKill"); }

    public static void PlayStarAppear() { PlaySound("StarAppear"); }

    public static void PlaySuccess() { PlaySound("Success"); }

    public static void PlayTechnologyUpgrade() { PlaySound("TechnologyUpgrade"); }

    public static void PlayUnlockItem() { PlaySound("UnlockItem"); }

    public static void PlayUnsealTree() { PlaySound("UnsealTree"); }

    public static void PlayVipUpgrade() { PlaySound("VipUpgrade"); }

    public static void PlayWarning() { PlaySound("Warning"); }

    #endregion
}

/*
 * Self-repair panel offering a light and a full repair of the local game data. Start fills the
 * labels with Chinese texts when the game language is Chinese and English otherwise, then wires
 * the buttons. Show activates the panel and stores one callback per repair. Each repair button
 * wipes local files, reports an analytics event, runs its callback at most once and hides the
 * panel, while Hide drops both callbacks. The light repair removes the Cache folder and every
 * top-level .db file in the persistent data path; the full one also removes the AssetBundle
 * folder.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.IO;

public class ManualFixUI : MonoBehaviour
{
    public TextMeshProUGUI title;
    public TextMeshProUGUI simpleFixTitle;
    public TextMeshProUGUI completeFixTitle;

    public TextMeshProUGUI simpleFixNote;
    public TextMeshProUGUI completeFixNote;

    public Button simpleFixbutton;
    public TextMeshProUGUI simpleFixButtonText;

    public Button completeFixbutton;
    public TextMeshProUGUI completeFixButtonText;

    public Button closeButton;

    private Action simpleFixCallback;
    private Action completeFixCallback;

    private void Start()
    {
        if (L10NMgr.gameLanguageType == LanguageTypeEnum.Chinese)
        {
            title.text = "自助修复";
            simpleFixTitle.text = "轻度修复";
            completeFixTitle.text = "重度修复";

            simpleFixNote.text = "    当您进入游戏后，频繁\n出现报错页面时，请尝试此\n按钮，并重新进入游戏。";
            completeFixNote.text = "    当您完全无法进入登录界\n面时，请尝试此按钮，并重新\n进入游戏。";

            simpleFixButtonText.text = "修复";
            completeFixButtonText.text = "修复";
        }
        else
        {
            title.text = "Manual Fix";
            simpleFixTitle.text = "Simple Fix";
            completeFixTitle.text = "Complete Fix";

            simpleFixNote.text = "If you've met a lot of error after entering the game,\n\nPlease try this button to fix the game and restart";
            completeFixNote.text = "If you cannot login into the game,\n\nPlease try this button and restart the game";

            simpleFixButtonText.text = "Fix";
            completeFixButtonText.text = "Fix";
        }

        simpleFixbutton.onClick.AddListener(OnSimpleFixButtonClick);
        completeFixbutton.onClick.AddListener(OnCompleteFixButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    /// <summary>
    /// A later call replaces the callbacks stored by an earlier one.
    /// </summary>
    public void Show(System.Action simpleFixCallback, System.Action completeFixCallback)
    {
        gameObject.SetActive(true);

        this.simpleFixCallback = simpleFixCallback;
        this.completeFixCallback = completeFixCallback;
    }

    public void Hide()
    {
        gameObject.SetActive(false);

        // Clearing here means that closing without repairing never leaves a callback behind for a
        // later click.
        simpleFixCallback = null;
        completeFixCallback = null;
    }

    /// <summary>
    /// 点击简易修复按钮
    /// </summary>
    private void OnSimpleFixButtonClick()
    {
        SimpleFix();

        TDGAModel.UserDefineEvent(SelfEvent.MILD_REPAIR, string.Empty);

        if (simpleFixCallback != null)
        {
            simpleFixCallback();
            simpleFixCallback = null;
        }

        Hide();
    }

    /// <summary>
    /// 点击完全修复按钮
    /// </summary>
    private void OnCompleteFixButtonClick()
    {
        SimpleFix();

        TDGAModel.UserDefineEvent(SelfEvent.ADVANCE_REPAIR, string.Empty);

        // Runs after the light repair's deletions, so the callback below sees the cache, the
        // databases and the bundle folder all gone.
        string assetBundleCachePath = Application.persistentDataPath + "/AssetBundle";

        if (Directory.Exists(assetBundleCachePath))
        {
            Directory.Delete(assetBundleCachePath, true);
        }

        if (completeFixCallback != null)
        {
            completeFixCallback();
            completeFixCallback = null;
        }

        Hide();
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    private void OnCloseButtonClick()
    {
        Hide();
    }

    /// <summary>
    /// 简易修复
    /// </summary>
    private void SimpleFix()
    {
        //是否存在Cache文件夹
        string cachePath = Application.persistentDataPath + "/Cache";
        if (Directory.Exists(cachePath))
        {
            Directory.Delete(cachePath, true);
        }

        // The local cache's database connection is closed before the .db files are deleted, so no
        // open connection holds them.
        LocalCache.CloseDBConnection();

        string persistentDataPath = Application.persistentDataPath;
        // Only files directly in the persistent data path match; .db files in subfolders are kept.
        string[] dbPaths = Directory.GetFiles(persistentDataPath, "*.db", SearchOption.TopDirectoryOnly);
        foreach (var v in dbPaths)
        {
            File.Delete(v);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the game's assets by name. A file that ResUpdateMgr downloaded into
/// persistentDataPath/AssetBundle (a data table or text, as "Name.json" or "Folder/Name.txt")
/// takes the place of the asset of that name that ships with the game; everything else comes
/// from Resources.
/// </summary>
public static class ResMgr
{
    /// <summary>
    /// The downloaded files become known; raised by Init.
    /// </summary>
    public static event Action Event_LocalResInitFinish;

    /// <summary>
    /// The downloaded files could not be read; the reason is passed on.
    /// </summary>
    public static event Action<string> Event_LocalResInitFailed;

    /// <summary>
    /// Asset name (path under the folder, without extension) to downloaded file.
    /// </summary>
    private static readonly Dictionary<string, string> downloadedFileDic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Assets already made from downloaded files, by name.
    /// </summary>
    private static readonly Dictionary<string, UnityEngine.Object> loadedAssetDic = new Dictionary<string, UnityEngine.Object>(StringComparer.OrdinalIgnoreCase);

    public static string AssetBundlePath
    {
        get { return Application.persistentDataPath + "/AssetBundle"; }
    }

    public static void Init()
    {
        string failedReason = ScanDownloadedFiles();
        if (failedReason == null)
        {
            if (Event_LocalResInitFinish != null)
            {
                Event_LocalResInitFinish();
            }
        }
        else if (Event_LocalResInitFailed != null)
        {
            Event_LocalResInitFailed(failedReason);
        }
    }

    /// <summary>
    /// Takes in what was downloaded since Init. Raises no event: GameMgr goes on by itself after
    /// it, and a second Event_LocalResInitFinish would start the login over.
    /// </summary>
    public static void ReInit()
    {
        string failedReason = ScanDownloadedFiles();
        if (failedReason != null)
        {
            Debug.LogError("ResMgr.ReInit: " + failedReason);
        }
    }

    /// <returns>null, or why the folder could not be read</returns>
    private static string ScanDownloadedFiles()
    {
        downloadedFileDic.Clear();
        loadedAssetDic.Clear();
        string root = AssetBundlePath;
        try
        {
            if (!Directory.Exists(root))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string relativePath = Path.GetRelativePath(root, file).Replace('\\', '/');
                if (relativePath == ResUpdateMgr.MANIFEST_NAME)
                {
                    continue;
                }
                string extension = Path.GetExtension(relativePath);
                downloadedFileDic[relativePath.Substring(0, relativePath.Length - extension.Length)] = file;
            }
        }
        catch (Exception e)
        {
            return e.Message;
        }
        return null;
    }

    /// <summary>
    /// The asset of that name: a downloaded table (ScriptableObject, from JSON) or text, else the
    /// one in Resources. null when there is none.
    /// </summary>
    public static T Load<T>(string name) where T : UnityEngine.Object
    {
        UnityEngine.Object asset;
        if (loadedAssetDic.TryGetValue(name, out asset) && asset is T)
        {
            return (T)asset;
        }
        string file;
        if (downloadedFileDic.TryGetValue(name, out file))
        {
            T downloaded = LoadFromFile<T>(file);
            if (downloaded != null)
            {
                loadedAssetDic[name] = downloaded;
                return downloaded;
            }
        }
        return Resources.Load<T>(name);
    }

    private static T LoadFromFile<T>(string file) where T : UnityEngine.Object
    {
        try
        {
            if (typeof(T) == typeof(TextAsset))
            {
                return new TextAsset(File.ReadAllText(file)) as T;
            }
            if (typeof(ScriptableObject).IsAssignableFrom(typeof(T)))
            {
                ScriptableObject table = ScriptableObject.CreateInstance(typeof(T));
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), table);
                return table as T;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("ResMgr: {0} could not be read ({1}); the shipped asset is used", file, e.Message));
        }
        return null;
    }

    /// <summary>
    /// Lets go of what was loaded from the downloaded file of that name; the next Load reads it
    /// again.
    /// </summary>
    public static void UnloadAssetBundle(string bundleName)
    {
        loadedAssetDic.Remove(bundleName);
    }
}

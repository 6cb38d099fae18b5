using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Brings the downloadable assets up to date from the asset server at the url Init is given.
/// The server root holds manifest.txt: one line per file, "path md5" (path relative to the root,
/// '/' between folders; md5 of the file's bytes, hex). A file whose md5 differs from the one
/// downloaded before (or that is missing) is downloaded into persistentDataPath/AssetBundle, and
/// the manifest is kept there too. With verification on, the files already there are checked
/// against their md5 first, and a damaged one is downloaded again. No manifest on the server, or
/// an unreachable server, means nothing to download. The download runs off the main thread; its
/// events come on the main thread, Event_DownloadFinish last.
/// </summary>
public static class ResUpdateMgr
{
    public const string MANIFEST_NAME = "manifest.txt";

    /// <summary>
    /// Verification runs on the next Init and is then switched off until set again (LoginUI sets
    /// it when it closes).
    /// </summary>
    public static bool EnableVertify = true;

    public static event Action Event_DownloadFinish;

    /// <summary>
    /// (file number from 1, file count, file path, percent of that file)
    /// </summary>
    public static event Action<int, int, string, int> Event_Downloading;

    /// <summary>
    /// (file number from 1, file count)
    /// </summary>
    public static event Action<int, int> Event_Verifying;

    private static readonly HttpClient httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };

    public static void Init(string url)
    {
        string serverRoot = url.TrimEnd('/') + "/";
        string localRoot = ResMgr.AssetBundlePath;
        bool verify = EnableVertify;
        EnableVertify = false;
        // Queued here on the main thread, so the runner that delivers the events exists.
        ThreadUtil.QueueActionToMainThread(delegate { });
        Task.Run(() => UpdateAssets(serverRoot, localRoot, verify));
    }

    private static void UpdateAssets(string serverRoot, string localRoot, bool verify)
    {
        try
        {
            Dictionary<string, string> serverManifest = DownloadManifest(serverRoot);
            if (serverManifest != null)
            {
                string localManifestPath = Path.Combine(localRoot, MANIFEST_NAME);
                Dictionary<string, string> localManifest = File.Exists(localManifestPath) ? ParseManifest(File.ReadAllText(localManifestPath)) : new Dictionary<string, string>();
                List<string> downloadList = new List<string>();
                List<string> verifyList = new List<string>();
                foreach (KeyValuePair<string, string> item in serverManifest)
                {
                    string localHash;
                    if (!localManifest.TryGetValue(item.Key, out localHash) || localHash != item.Value || !File.Exists(Path.Combine(localRoot, item.Key)))
                    {
                        downloadList.Add(item.Key);
                    }
                    else if (verify)
                    {
                        verifyList.Add(item.Key);
                    }
                }
                if (verifyList.Count > 0)
                {
                    Post(() => LoginUIModel.ChangeLoadingSliderTextType(LoadingSliderTextType.Vertifying));
                    for (int i = 0; i < verifyList.Count; i++)
                    {
                        if (FileHash(Path.Combine(localRoot, verifyList[i])) != serverManifest[verifyList[i]])
                        {
                            downloadList.Add(verifyList[i]);
                        }
                        int current = i + 1;
                        Post(() => Event_Verifying?.Invoke(current, verifyList.Count));
                    }
                }
                if (downloadList.Count > 0)
                {
                    Post(() => LoginUIModel.ChangeLoadingSliderTextType(LoadingSliderTextType.Downloading));
                    Directory.CreateDirectory(localRoot);
                    for (int i = 0; i < downloadList.Count; i++)
                    {
                        if (DownloadFile(serverRoot, localRoot, downloadList[i], i + 1, downloadList.Count))
                        {
                            localManifest[downloadList[i]] = serverManifest[downloadList[i]];
                            // Saved after each file, so what is done stays done if the game stops.
                            SaveManifest(localManifest, localManifestPath);
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("ResUpdateMgr: " + e.Message);
        }
        Post(() => Event_DownloadFinish?.Invoke());
    }

    /// <returns>the server's manifest, or null when it has none or can't be reached</returns>
    private static Dictionary<string, string> DownloadManifest(string serverRoot)
    {
        try
        {
            HttpResponseMessage response = httpClient.GetAsync(serverRoot + MANIFEST_NAME).Result;
            if (!response.IsSuccessStatusCode)
            {
                Debug.Log("ResUpdateMgr: no manifest at " + serverRoot + " (" + (int)response.StatusCode + "), nothing to download");
                return null;
            }
            return ParseManifest(response.Content.ReadAsStringAsync().Result);
        }
        catch (Exception e)
        {
            Debug.LogWarning("ResUpdateMgr: asset server " + serverRoot + " not reached (" + (e.InnerException ?? e).Message + "), nothing to download");
            return null;
        }
    }

    private static Dictionary<string, string> ParseManifest(string text)
    {
        Dictionary<string, string> manifest = new Dictionary<string, string>();
        foreach (string rawLine in text.Split('\n'))
        {
            string line = rawLine.Trim();
            int space = line.LastIndexOf(' ');
            if (line.Length == 0 || line.StartsWith("#") || space <= 0)
            {
                continue;
            }
            manifest[line.Substring(0, space).Trim()] = line.Substring(space + 1).ToLowerInvariant();
        }
        return manifest;
    }

    private static void SaveManifest(Dictionary<string, string> manifest, string path)
    {
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> item in manifest)
        {
            lines.Add(item.Key + " " + item.Value);
        }
        File.WriteAllLines(path, lines);
    }

    private static string FileHash(string path)
    {
        using (FileStream stream = File.OpenRead(path))
        using (MD5 md5 = MD5.Create())
        {
            return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
        }
    }

    /// <summary>
    /// Downloads one file beside the target, then moves it in place. A failed file keeps what
    /// was there and is tried again next time.
    /// </summary>
    private static bool DownloadFile(string serverRoot, string localRoot, string path, int current, int total)
    {
        string target = Path.Combine(localRoot, path);
        string temp = target + ".download";
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (HttpResponseMessage response = httpClient.GetAsync(serverRoot + path, HttpCompletionOption.ResponseHeadersRead).Result)
            {
                response.EnsureSuccessStatusCode();
                long length = response.Content.Headers.ContentLength ?? -1;
                using (Stream input = response.Content.ReadAsStreamAsync().Result)
                using (FileStream output = File.Create(temp))
                {
                    byte[] buffer = new byte[81920];
                    long received = 0;
                    int lastPercent = -1;
                    int read;
                    do
                    {
                        read = input.Read(buffer, 0, buffer.Length);
                        output.Write(buffer, 0, read);
                        received += read;
                        int percent = read == 0 ? 100 : length > 0 ? (int)(received * 100 / length) : 0;
                        if (percent != lastPercent)
                        {
                            lastPercent = percent;
                            Post(() => Event_Downloading?.Invoke(current, total, path, percent));
                        }
                    } while (read > 0);
                }
            }
            File.Move(temp, target, true);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogWarning("ResUpdateMgr: " + path + " not downloaded (" + (e.InnerException ?? e).Message + ")");
            if (File.Exists(temp))
            {
                File.Delete(temp);
            }
            return false;
        }
    }

    private static void Post(Action action)
    {
        ThreadUtil.QueueActionToMainThread(action);
    }
}

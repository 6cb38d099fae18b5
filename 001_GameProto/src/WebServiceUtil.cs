using System;
using System.Net.Http;

/// <summary>
/// Plain HTTP requests to web services (game control). The request runs off the main thread;
/// the callback runs on the main thread with (succeeded, body or error text).
/// </summary>
public static class WebServiceUtil
{
    private static readonly HttpClient httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(15) };

    public static void HttpWebRequestAsync(string url, Action<bool, string> callback)
    {
        // Queued once on the calling (main) thread first, so the runner exists before the reply.
        ThreadUtil.QueueActionToMainThread(delegate { });
        httpClient.GetAsync(url).ContinueWith(task =>
        {
            bool isSucceed = false;
            string result;
            try
            {
                HttpResponseMessage response = task.Result;
                result = response.Content.ReadAsStringAsync().Result;
                isSucceed = response.IsSuccessStatusCode;
            }
            catch (Exception e)
            {
                result = (e.InnerException ?? e).Message;
            }
            ThreadUtil.QueueActionToMainThread(delegate
            {
                if (callback != null)
                {
                    callback(isSucceed, result);
                }
            });
        });
    }
}

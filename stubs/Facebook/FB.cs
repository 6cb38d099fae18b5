// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB and the Graph API call): nothing
// reaches Facebook. Init completes at once; a Graph API request for the user ("/me...") answers
// with a local test identity, any other request with an error.
namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IGraphResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    public interface IGraphResult
    {
        string RawResult { get; }
        string Error { get; }
    }

    public static class FB
    {
        private class GraphResult : IGraphResult
        {
            public string RawResult { get; set; }
            public string Error { get; set; }
        }

        public static void Init(InitDelegate onInitComplete = null)
        {
            if (onInitComplete != null)
                onInitComplete();
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null)
        {
            GraphResult result = new GraphResult();
            if (query.StartsWith("/me") || query.StartsWith("me"))
                result.RawResult = "{\"id\":\"local-facebook\",\"name\":\"Local Facebook\",\"picture\":{\"data\":{\"url\":\"\"}}}";
            else
                result.Error = "Graph API request not available: " + query;
            UnityEngine.Debug.Log("FB.API " + query + ": " + (result.Error ?? "local test identity"));
            if (callback != null)
                callback(result);
        }
    }
}

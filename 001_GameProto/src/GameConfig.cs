/// <summary>
/// Reads build settings from the JSON text asset "config" under Resources and serves them through
/// static properties. Every property calls Init while config is still null, so whichever property
/// is read first triggers the parse. Later reads return the cached values.
/// </summary>
public class GameConfig
{
    /// <summary>
    /// Plain holder for the parsed values, one field per JSON key read in Init.
    /// </summary>
    public class Config
    {
        // 构建时间
        public string buildTimestamp;

        // 踩点key
        public string talkingDataKey;

        //TalkingData服务器ChannelID
        public string talkingDataId;

        // DEBUG菜单开关
        public bool debugEnabled;

        // Log开关
        public bool logEnabled;

        public bool isPublish;

        public bool internationalVersion;

        public bool testFlight;

        // 游戏服务器地址、端口
        public string gameServerHost;

        public int gameServerPort;

        // 资源服务器地址
        public string assetServerUrl;
    }

    /// <summary>
    /// Null until the first property read. Because it is public, assigning it from elsewhere means
    /// Init never runs.
    /// </summary>
    public static Config config = null;

    static void Init()
    {
        config = new Config();
        // config is assigned before loading, so if loading or parsing throws, later reads find a
        // non-null Config and return its default values instead of trying again.
        var txtAsset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("config");
        var configJson = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(txtAsset.text);
        // String settings go through ToString, so a non-string JSON value is turned into its text
        // rather than rejected.
        config.buildTimestamp = configJson["BuildTimestamp"].ToString();
        config.talkingDataKey = configJson["TalkingDataAppKey"].ToString();
        config.talkingDataId = configJson["TalkingDataChannelID"].ToString();
        // Flags are unboxed with a direct bool cast, so each of these keys must hold a JSON true
        // or false.
        config.debugEnabled = (bool)configJson["DebugEnabled"];
        config.logEnabled = (bool)configJson["LogEnabled"];
        config.isPublish = (bool)configJson["IsPublish"];
        config.internationalVersion = (bool)configJson["InternationalVersion"];
        config.testFlight = (bool)configJson["TestFlight"];
        config.gameServerHost = configJson["GameServerHost"].ToString();
        // Convert.ToInt32 accepts the port whether the parser produced an integer or a floating
        // number, and rounds the latter.
        config.gameServerPort = System.Convert.ToInt32(configJson["GameServerPort"]);
        config.assetServerUrl = configJson["AssetServerUrl"].ToString();
    }

    public static string BuildTimestamp
    {
        get
        {
            if (config == null) Init();
            return config.buildTimestamp;
        }
    }

    public static bool IsPublish
    {
        get
        {
            if (config == null) Init();
            return config.isPublish;
        }
    }

    public static bool isTestFlight
    {
        get
        {
            if (config == null)
                Init();
            return config.testFlight;
        }
    }

    public static bool DebugEnabled
    {
        get
        {
            if (config == null) Init();
            return config.debugEnabled;
        }
    }

    public static bool LogEnabled
    {
        get
        {
            if (config == null) Init();
            return config.logEnabled;
        }
    }

    public static string TalkingDataAppKey
    {
        get
        {
            if (config == null) Init();
            return config.talkingDataKey;
        }
    }

    public static string TalkingDataChannelID
    {
        get
        {
            if (config == null) Init();
            return config.talkingDataId;
        }
    }

    public static bool InternationalVersion
    {
        get
        {
            if (config == null)
                Init();
            return config.internationalVersion;
        }
    }

    public static string GameServerHost
    {
        get
        {
            if (config == null) Init();
            return config.gameServerHost;
        }
    }

    public static int GameServerPort
    {
        get
        {
            if (config == null) Init();
            return config.gameServerPort;
        }
    }

    public static string AssetServerUrl
    {
        get
        {
            if (config == null) Init();
            return config.assetServerUrl;
        }
    }
}

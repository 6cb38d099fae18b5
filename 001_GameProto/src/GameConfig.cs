public class GameConfig
{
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
    }

    public static Config config = null;

    static void Init()
    {
        config = new Config();
        var txtAsset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("config");
        var configJson = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(txtAsset.text);
        config.buildTimestamp = configJson["BuildTimestamp"].ToString();
        config.talkingDataKey = configJson["TalkingDataAppKey"].ToString();
        config.talkingDataId = configJson["TalkingDataChannelID"].ToString();
        config.debugEnabled = (bool)configJson["DebugEnabled"];
        config.logEnabled = (bool)configJson["LogEnabled"];
        config.isPublish = (bool)configJson["IsPublish"];
        config.internationalVersion = (bool)configJson["InternationalVersion"];
        config.testFlight = (bool)configJson["TestFlight"];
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
}

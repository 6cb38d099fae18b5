/*
 * Runs the login screen, owning the child panels and a loading bar and reacting to static events
 * from the login model, the resource updater, the map loader and the game-data loader. A change of
 * loading stage hides every child panel, sets the stage text and shows the bar; download, verify
 * and map-loading events then move the bar. When game data finishes, a first login with a
 * non-third-party account leads to the bind panel, and any other case starts the game. A fix
 * button opens a repair dialog whose two callbacks either request game control again or quit.
 */
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LoginUI :UIBase
{
    public BindTipPanel bindTipPanel;
    public FirstLoginUI firstloginPanel;
    public InputAccountPanel inputAccountPanel;
    public GuestEnterGamePanel guestEnterGamePanel;
    public BindThirdpartyPanel bindThirdpartyPanel;
    public GameObject loadingBar;
    public LogoutPanel logoutPanel;

    public ManualFixUI manualFixUI;

    //Loading界面进度美术更新
    public Image loadingProgress;   //实时进度阴影
    public RectTransform loadingCover1;   //进度条
    public Image loadingCover2;   //缓冲进度
    public TextMeshProUGUI loadingText;   //Loading文本

    //版本修复按钮
    public Button fixButton;
    public TextMeshProUGUI fixButtonText;

    public override void OnCreate()
    {
        LoginUIModel.Event_ChangeLoadingSliderTextType += ChangeLoadingSliderText;
        LoginUIModel.Event_RegisterSucceed += ShowStartGamePanel;
        LoginUIModel.Event_FirstLogin +=ShowFirstLoginPanel;
        //游戏的下载界面事件
        ResUpdateMgr.Event_Downloading += ResUpdateMgr_Downloading;
        ResUpdateMgr.Event_Verifying += ResUpdateMgr_Verifying;
        MapMgr.Event_LoadingMapContent += MapMgr_LoadingMapContent;//地图加载事件
        LoadGameDataMgr.Event_LoadGameDataOver += LoadGameDataOver;//加载玩家数据完成

        //按钮事件
        fixButton.onClick.AddListener(FixButtonOnClick);

        manualFixUI.Hide();
    }

    public override void OnShow(object param)
    {
        base.OnShow(param);

        // param must be a boxed LoginType; any other type, or null, throws when it is unboxed.
        RefreshUI((LoginType)param);
        SoundMgr.PlayLoginAndBaseCampBGM();
        fixButtonText.text = L10NMgr.GetText(20000018);
    }

    public override void OnHide()
    {
        base.OnHide();
        ResUpdateMgr.EnableVertify = true;
    }

    /// <summary>
    ///  关闭界面
    /// </summary>
    public void CloseUI()
    {
        Hide();
    }

    /// <summary>
    ///  刷新界面状态
    /// </summary>
    /// <param name="type"></param>
    public void RefreshUI(LoginType type)
    {
        // Only Idle and Logout change anything; other LoginType values leave the panels as they
        // are.
        switch (type)
        {
            case LoginType.Idle:
                HideAllChildPanel();
                break;

            case LoginType.Logout:
                ShowLogoutPanel();
                break;
        }
    }

    public void ChangeLoadingSliderText(LoadingSliderTextType type)
    {   
        // Hiding every child panel also hides the loading bar, which is turned back on at the end
        // of this method.
        HideAllChildPanel();
        switch (type)
        {
            // Vertifying and LoadingGameData1 start a new stage, so the bar is reset to 0, while
            // the other stages keep the current fill. A type with no case here, such as
            // Downloading, only hides the panels and shows the bar.
            case LoadingSliderTextType.Vertifying:
                loadingText.text = L10NMgr.GetText(20000006);
                SetLoadingSliderValue(0f);
                break;
            case LoadingSliderTextType.Logining:
                loadingText.text = L10NMgr.GetText(20000001);
                break;
            case LoadingSliderTextType.LoadingGameData1:
                loadingText.text = L10NMgr.GetText(20000002);
                SetLoadingSliderValue(0f);
                break;
            case LoadingSliderTextType.LoadingGameData2:
                loadingText.text = L10NMgr.GetText(20000003);
                break;
            case LoadingSliderTextType.LoadingGameData3:
                loadingText.text = L10NMgr.GetText(20000004);
                break;
        }
        loadingBar.gameObject.SetActive(true);
    }


    private void ResUpdateMgr_Downloading(int currentFile, int totalFileCount, string downloadingFile, int downloadingPercent)
    {
        // Ignored unless the current stage is Downloading, so download events do not overwrite
        // another stage's text.
        if(LoginUIModel.CurrentLoadingSliderTextType == LoadingSliderTextType.Downloading)
        {
            // A percent from 0 to 100 becomes a fill from 0 to 1; for example, 45 gives 0.45.
            float progress = (float)downloadingPercent / 100f;
            SetLoadingSliderValue(progress);
            loadingText.text = L10NMgr.GetText(20000006);

            // The shown text is the localized file counter followed by the file name and a
            // two-digit percent; for example, 5 shows as 05%.
            loadingText.text =  string.Format(L10NMgr.GetText(20000017), currentFile, totalFileCount)
                                +string.Format("\n{0}:{1:D2}%", downloadingFile, downloadingPercent);
        }
    }

    private void ResUpdateMgr_Verifying(int currentFile, int totalFileCount)
    {
        if (LoginUIModel.CurrentLoadingSliderTextType == LoadingSliderTextType.Vertifying)
        {
            // Fill is files checked over the total; for example, 3 of 12 gives 0.25.
            float progress = (float)currentFile / (float)totalFileCount;
            SetLoadingSliderValue(progress);
        }
    }


    private void MapMgr_LoadingMapContent(int currentValue, int totalValue)
    {
        // Unlike the download and verify handlers, map progress is not gated by the current stage.
        float progress = (float)currentValue / (float)totalValue;
        SetLoadingSliderValue(progress);
    }

    /// <summary>
    /// 设置下载进度条的值
    /// </summary>
    private void SetLoadingSliderValue(float progress)
    {
        loadingProgress.fillAmount = progress;
        loadingCover2.fillAmount = progress;
        // The cover width scales from 0 to 741 with progress at a fixed height of 12; for example,
        // 0.5 gives 370.5.
        loadingCover1.sizeDelta = new Vector2(741f * progress, 12);
    }
    /// <summary>
    /// 加载玩家数据完毕
    /// </summary>
    public void LoadGameDataOver()
    {
        // The first-login flag is cleared before branching, so a later load completion goes
        // straight to StartGame.
        if(LoginUIModel.IsFirstLogin)
        {
            LoginUIModel.IsFirstLogin = false;
            if (LoginUIModel.IsThirdpartyAccount())
            {
                LoginUIModel.StartGame();
            }
            else
            {
                BindThirdpartyPanel();
            }
        }
        else
        {
            LoginUIModel.StartGame();
        }
    }



    /// <summary>
    /// 展示 创建角色进入游戏的面板
    /// </summary>
    public void ShowStartGamePanel()
    {
        loadingBar.gameObject.SetActive(false);
        firstloginPanel.HideUI();
        logoutPanel.HideUI();
        // The first-login panel's ShowUI is passed as the back callback, so Back on the guest
        // panel returns there.
        guestEnterGamePanel.ShowUI(firstloginPanel.ShowUI);
    }



    /// <summary>
    /// 绑定第三方账号
    /// </summary>
    public void BindThirdpartyPanel()
    {   
        loadingBar.gameObject.SetActive(false);
        bindThirdpartyPanel.ShowUI();
        bindTipPanel.gameObject.SetActive(true);
    }

    public void ShowLogoutPanel()
    {
        HideAllChildPanel();
        logoutPanel.ShowUI();
    }

    /// <summary>
    /// Used by stage changes and by Logout to start from an empty screen; the loading bar and bind
    /// tip are hidden along with the panels.
    /// </summary>
    public void HideAllChildPanel()
    {
        firstloginPanel.HideUI();
        inputAccountPanel.HideUI();
        guestEnterGamePanel.HideUI();
        loadingBar.gameObject.SetActive(false);
        bindThirdpartyPanel.HideUI();
        bindTipPanel.gameObject.SetActive(false);
        logoutPanel.HideUI();
    }

    public void ShowFirstLoginPanel()
    {
        loadingBar.gameObject.SetActive(false);
        firstloginPanel.ShowUI();
    }

    private void FixButtonOnClick()
    {
        // The simple repair callback asks GameMgr for game control again; the complete repair
        // callback quits the application.
        manualFixUI.Show(SimpleFixCallback, CompleteFixCallback);
        TDGAModel.UserDefineEvent(SelfEvent.AUTO_REPAIR, string.Empty);
    }

    private void SimpleFixCallback()
    {
        GameMgr.Instance.RequestGameControl();
    }

    private void CompleteFixCallback()
    {
        Application.Quit();
    }
}

/*
 * Shows a guest's generated account and password and lets the player type or randomize a name
 * before game data loads. ShowUI stores a back callback that runs once when the back button is
 * pressed, and HideUI drops it. Typed characters are filtered as they arrive. On start, a blank or
 * all-space name is rejected with a tip. Otherwise the name goes to the account and the player
 * model, game data starts loading, the loading text switches to its logging-in state and the panel
 * hides.
 */
using GameProto;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GuestEnterGamePanel : MonoBehaviour
{
   /// <summary>
   /// The cap is in UTF-8 bytes, not characters: 21 ASCII letters fit, but only 7 three-byte CJK
   /// characters (21 bytes) fit, because an eighth would make 24.
   /// </summary>
   public const int inputTextMaxLimit = 21;

    public Button backBtn;
    public Button randomNameBtn;
    public Button startBtn;

    public ShowPreviousPanelDelegate Event_ShowPreviousPanel;

    public TextMeshProUGUI accountText;
    public TextMeshProUGUI accountValue;
    public TextMeshProUGUI passwordText;
    public TextMeshProUGUI passwordValueText;
    public Text nameText;
    public TextMeshProUGUI startText;
    public InputField inputName;

    void Awake()
    {
        backBtn.onClick.AddListener(BackToPreviousPanel);
        randomNameBtn.onClick.AddListener(GetRandomName);
        startBtn.onClick.AddListener(StartGame);
    
        inputName.placeholder.GetComponent<Text>().text = L10NMgr.GetText(23700001);
        accountText.text = L10NMgr.GetText(27800015);
        passwordText.text = L10NMgr.GetText(27800016);
        nameText.text = L10NMgr.GetText(20200003);
        startText.text = L10NMgr.GetText(20200004);
        inputName.onValidateInput += OnValidateInput;
    }

    void BackToPreviousPanel()
    {
        if (Event_ShowPreviousPanel != null)
        {
            Event_ShowPreviousPanel();
            // Cleared after the call so a second press before ShowUI sets a new callback does not
            // run it again; HideUI clears it as well.
            Event_ShowPreviousPanel = null;
        }
        HideUI();
    }

    void GetRandomName()
    {
        inputName.text = LoginUIModel.GetRandomName();
    }

    void StartGame()
    {
        if(string.IsNullOrEmpty(inputName.text))
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(20200005));
            return;
        }

        // Catches names made only of spaces, which pass the empty check above; both cases show the
        // same tip.
        if (CheckStringInValid(inputName.text))
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(20200005));
            return;
        }

        LoginUIModel.UserAccount.UserName = inputName.text;
        PlayerModel.ModifyName(inputName.text, false);
        LoginUIModel.StartLoadGameData();
        LoginUIModel.ChangeLoadingSliderTextType(LoadingSliderTextType.Logining);
        HideUI();
    }


    public void ShowUI(ShowPreviousPanelDelegate eventShow)
    {
        Event_ShowPreviousPanel = null;
        Event_ShowPreviousPanel = eventShow;

        accountValue.text = LoginUIModel.UserAccount.account.ToString();
        passwordValueText.text = LoginUIModel.UserAccount.password.ToString();
        inputName.text = LoginUIModel.UserAccount.UserName;

        gameObject.SetActive(true);
        // Runs while the saved flag is 0: the event is recorded and 1 is saved, so later openings
        // skip it while the stored value stays 1.
        if (PlayerProfile.LoadFristRegisterInterface() == 0)
        {
            //第一次进入注册界面的事件
            TDGAModel.UserDefineEvent(SelfEvent.FRIST_REGISTRATIOB_INTERFACE, string.Empty);
            PlayerProfile.SaveFristRegisterInterface(1);
        }
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
        Event_ShowPreviousPanel = null;
    }


    public char OnValidateInput(string text, int charIndex, char addedChar)
    {
        // Measures the text as it would be with the new character included; returning '\0' makes
        // the InputField drop that character.
        if (System.Text.Encoding.UTF8.GetBytes(text + addedChar).Length > inputTextMaxLimit)
        {
            return '\0';
        }

        if (!GlobalVariable.IsValidChar(addedChar))
        {
            return '\0';
        }

        return addedChar;
    }


    /// <summary>
    /// 名字是否非法
    /// </summary>
    public bool CheckStringInValid(string name)
    {
        // Only ordinary space characters are stripped, so tabs or other whitespace still count as
        // content.
        name = name.Replace(" ", string.Empty);
        if (string.IsNullOrEmpty(name))
        {
            return true;
        }
        return false;
    }
}

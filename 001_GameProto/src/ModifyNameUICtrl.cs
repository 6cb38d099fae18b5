/*
 * Rename dialog where the player types a new name and confirms it with a free or a gem-paid
 * button. OnShow picks which button to show from ChangeNameCount, fills in the gem price and
 * clears the input. The paid path first checks the gem balance; if it is short, the dialog hides
 * and opens "CurrencyNotEnoughUI". Both paths end in ModifyName. Each typed character is checked
 * against a UTF-8 length limit and GlobalVariable.IsValidChar.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class ModifyNameUICtrl : UIBase
{
    /// <summary>
    /// The limit is in UTF-8 bytes, not characters: 21 ASCII letters fit, but only 7 characters
    /// that take 3 bytes each.
    /// </summary>
    public const int Name_String_Count = 21;
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public Button closeButton;
    public InputField inputFiled;
    public Text defaultText;
    public Button freeButton;
    public TextMeshProUGUI freeText;

    public Button paidButton;
    public TextMeshProUGUI paidText;
    

    public override void OnCreate()
    {
        base.OnCreate();

        titleText.text = L10NMgr.GetText(27700001);
        freeText.text = L10NMgr.GetText(27700006);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        freeButton.onClick.AddListener(OnFreeButtonClick);
        paidButton.onClick.AddListener(OnPaidButtonClick);
        inputFiled.onValidateInput += Response_InputFiledValidate;

        defaultText.text = L10NMgr.GetText(27700005);
    }

    public override void OnShow()
    {
        base.OnShow();

        paidText.text = L10NMgr.GetText( 27700006) + ComUtil.Expression_Gem + PlayerModel.ModifyNameExpand;
        ComUtil.SetCurrencyCount(PlayerDataType.CurrentGem, PlayerModel.ModifyNameExpand, paidText);
        // Exactly one button is visible: the free one while ChangeNameCount is below 1, the paid
        // one once it reaches 1.
        freeButton.gameObject.SetActive(PlayerModel.Data.ChangeNameCount < 1);
        paidButton.gameObject.SetActive(PlayerModel.Data.ChangeNameCount >= 1);

        inputFiled.text = null;

        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
    }

    void OnFreeButtonClick()
    {
        ModifyName();
    }
    void OnPaidButtonClick()
    {
        if (PlayerModel.Data.CurrentGem >= PlayerModel.ModifyNameExpand)
        {
            ModifyName();
        }
        else
        {
            Hide();
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
        }
    }
    void OnCloseButtonClick()
    {
        Hide();
    }

    void OnMaskButtonClick()
    {
        Hide();
    }

    private bool CheckString()
    {
        return true;
    }

    private void ModifyName()
    {
        // An empty name keeps the dialog open and shows a tip instead.
        if (!string.IsNullOrEmpty(inputFiled.text))
        {
            PlayerModel.ModifyName(inputFiled.text, true);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23700005));
            Hide();
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(27700007));
        }
    }

    private char Response_InputFiledValidate(string text, int charIndex, char addedChar)
    {
        // Counts the bytes of the current text plus the new character. Returning '\0' makes the
        // InputField drop the character.
        if (System.Text.Encoding.UTF8.GetBytes(text + addedChar).Length > Name_String_Count)
        {
            return '\0';
        }
        else if (!GlobalVariable.IsValidChar(addedChar))
        {
            return '\0';
        }
        else
        {
            return addedChar;
        }
    }
}

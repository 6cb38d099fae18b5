/*
 * Fills in a rank-explanation panel for the plunder arena. Awake wires the buttons and writes
 * fixed localized labels. Update keeps rewriting the weekly time line from the shared
 * PlunderArenaUIModel state. Init lays out the seven tier rows and the five sub-levels of one tier
 * for a given trophy count: it puts every tier row back to its unselected look, highlights one
 * tier, moves the arrow, panel and description under it, then fills the sub-level scores and marks
 * the current step. Init can run many times, from other code or from the test button that parses
 * the input field.
 */
using GameProto;
using System.Collections.Generic;
using TMPro;
using Universal;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class PlunderDesUICtrl : BindableMonoBehaviour
{
    /// <summary>
    /// Index 0 is the font material for unselected tier titles and index 1 for the selected one;
    /// Init reads both, so the array needs at least two entries.
    /// </summary>
    public Material[] twoMaterial;//0：默认  1:选中

    /// <summary>
    /// The test button and input field let a trophy count typed by hand be fed straight into Init.
    /// </summary>
    public Button ceShiButton;
    public InputField inputField;

    public Button closeButton;
    public GameObject plunderMainUI;

    //奖牌说明
    public TextMeshProUGUI plunderTitleText;
    public TextMeshProUGUI plunderDesText;
    public TextMeshProUGUI plunderTimeText;

    public TextMeshProUGUI bronzeDesText;
    public TextMeshProUGUI bronzeMountText;
    public Image bronzeImage;

    public TextMeshProUGUI silverDesText;
    public TextMeshProUGUI silverMountText;
    public Image silverImage;

    public TextMeshProUGUI glodDesText;
    public TextMeshProUGUI glodMountText;
    public Image glodImage;

    public TextMeshProUGUI platinumDesText;
    public TextMeshProUGUI platinumMountText;
    public Image platinumImage;

    public TextMeshProUGUI diamondDesText;
    public TextMeshProUGUI diamondMountText;
    public Image diamondImage;

    public TextMeshProUGUI grandmasterDesText;
    public TextMeshProUGUI grandmasterMountText;
    public Image grandmasterImage;

    public TextMeshProUGUI kingDesText;
    public TextMeshProUGUI kingMountText;
    public Image kingImage;

    //级别说明
    public TextMeshProUGUI desText;
    public TextMeshProUGUI oneDesText;
    public TextMeshProUGUI oneMountText;
    public TextMeshProUGUI twoDesText;
    public TextMeshProUGUI twoMountText;
    public TextMeshProUGUI threeDesText;
    public TextMeshProUGUI threeMountText;
    public TextMeshProUGUI fourDesText;
    public TextMeshProUGUI fourMountText;
    public TextMeshProUGUI fiveDesText;
    public TextMeshProUGUI fiveMountText;

    /// <summary>
    /// arrowImage, arrowPanel and desText are moved under the selected tier by Init.
    /// </summary>
    public Image arrowImage;
    public Image arrowPanel;

    /// <summary>
    /// currentImage, currentText and currentDesText form the marker that takes the place of the
    /// current step in the five-step strip.
    /// </summary>
    public Image currentImage;
    public TextMeshProUGUI currentText;
    public TextMeshProUGUI currentDesText;

    private void Awake()
    {
        ceShiButton.onClick.AddListener(OnCeShiButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        plunderTitleText.text = L10NMgr.GetText(30400001);
        // The warning expression from ComUtil is put in front of the localized description.
        plunderDesText.text = ComUtil.Expression_Warning_1 + L10NMgr.GetText(30400002);
        plunderTimeText.text = L10NMgr.GetText(30400003);

        // The step labels are fixed Roman numerals and are not localized; Init shows the same
        // numerals on currentDesText for the current step.
        oneDesText.text = "I";
        twoDesText.text = "II";
        threeDesText.text = "III";
        fourDesText.text = "IV";
        fiveDesText.text = "V";
        desText.text = L10NMgr.GetText(30400011);

    }

    private void Update()
    {
        // This runs every frame, so the countdown stays current. While the rank data or its Week
        // is still null, the time line keeps the text set in Awake.
        if (PlunderArenaUIModel.plunderRankAllData != null && PlunderArenaUIModel.plunderRankAllData.Week != null)
        {
            // Any status other than Open picks the other localized label. Both branches show the
            // remaining WeekTime inside a size-30 rich-text tag.
            if (PlunderArenaUIModel.plunderRankAllData.Week.Status != PLUNDER_RANK_STATUS.Open)
            {
                plunderTimeText.text = L10NMgr.GetText(29500006) + ": " + string.Format("<size=30>{0}</size>", GlobalVariable.GetShieldTimeStr(PlunderArenaUIModel.WeekTime));
            }
            else
            {
                plunderTimeText.text = L10NMgr.GetText(29500005) + ": " + string.Format("<size=30>{0}</size>", GlobalVariable.GetShieldTimeStr(PlunderArenaUIModel.WeekTime));
            }
        }
    }

    void OnCloseButtonClick()
    {
        // Plays the hide animation on this panel and turns the main plunder view back on at once,
        // without waiting for the animation to finish.
        TransformExpansion.PlayUIAnimation(transform, UIAnimationEnum.Hide);
        plunderMainUI.gameObject.SetActive(true);
    }

    void OnCeShiButtonClick()
    {
        // int.Parse throws a FormatException on empty or non-numeric text, and Init then does not
        // run.
        Init(int.Parse(inputField.text));
    }

    /// <summary>
    /// Takes the player's trophy count and plays the appear animation on every call.
    /// </summary>
    public void Init(int torphyMount)
    {
        TransformExpansion.PlayUIAnimation(transform, UIAnimationEnum.Appear);
        List<RankData> plunderRankData = TableDataMgr.GetAllRankDatas(false);
        // selctOnIndex ends as the id of the last rank whose needScore is at most torphyMount. The
        // loop stops at the first higher score, so it relies on the list being in ascending score
        // order, and it stays 0 if no rank is reached. Example: scores 0, 100 and 200 with ids 1,
        // 2 and 3, and 150 trophies, give 2.
        int selctOnIndex = 0;
        for (int i = 0; i < plunderRankData.Count; i++)
        {
            if (plunderRankData[i].needScore <= torphyMount)
            {
                selctOnIndex = plunderRankData[i].id;
            }
            else
            {
                break;
            }
        }
        //修改青铜
        bronzeMountText.text = plunderRankData[0].needScore.ToString();
        // Each tier row shows the needScore of the first rank in its group of five, reading
        // entries 0, 5, 10 up to 30, so the list needs at least 31 entries. Every row is then
        // reset to the unselected look (brown text, material 0, Plunder_Panel sprite, score
        // visible), so a highlight left by an earlier Init call does not remain.
        bronzeDesText.text = L10NMgr.GetText(30400004);
        bronzeDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        bronzeMountText.transform.parent.gameObject.SetActive(true);
        bronzeImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        bronzeDesText.fontMaterial = twoMaterial[0];

        //修改白银
        silverMountText.text = plunderRankData[5].needScore.ToString();
        silverDesText.text = L10NMgr.GetText(30400005);
        silverDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        silverMountText.transform.parent.gameObject.SetActive(true);
        silverImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        silverDesText.fontMaterial = twoMaterial[0];

        //修改黄金
        glodMountText.text = plunderRankData[10].needScore.ToString();
        glodDesText.text = L10NMgr.GetText(30400006);
        glodDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        glodMountText.transform.parent.gameObject.SetActive(true);
        glodImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        glodDesText.fontMaterial = twoMaterial[0];

        //修改铂金
        platinumMountText.text = plunderRankData[15].needScore.ToString();
        platinumDesText.text = L10NMgr.GetText(30400007);
        platinumDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        platinumMountText.transform.parent.gameObject.SetActive(true);
        platinumImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        platinumDesText.fontMaterial = twoMaterial[0];

        //修改钻石
        diamondMountText.text = plunderRankData[20].needScore.ToString();
        diamondDesText.text = L10NMgr.GetText(30400008);
        diamondDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        diamondMountText.transform.parent.gameObject.SetActive(true);
        diamondImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        diamondDesText.fontMaterial = twoMaterial[0];

        //修改宗师
        grandmasterMountText.text = plunderRankData[25].needScore.ToString();
        grandmasterDesText.text = L10NMgr.GetText(30400009);
        grandmasterDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        grandmasterMountText.transform.parent.gameObject.SetActive(true);
        grandmasterImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        grandmasterDesText.fontMaterial = twoMaterial[0];

        //修改王者
        kingMountText.text = plunderRankData[30].needScore.ToString();
        kingDesText.text = L10NMgr.GetText(30400010);
        kingDesText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1f);
        kingMountText.transform.parent.gameObject.SetActive(true);
        kingImage.sprite = UGUISpriteAtlasMgr.LoadSprite("Plunder_Panel", "Inavde");
        kingDesText.fontMaterial = twoMaterial[0];


        //修改点亮行
        int currentindex = (selctOnIndex - 1) % 5;
        // Ranks come in groups of five per tier: levelIndex is the tier (0 bronze up to 6 king)
        // and currentindex is the step within it. Example: id 7 gives (7-1)/5 = 1, which is
        // silver, and (7-1)%5 = 1, which is step II. For id 0, C# truncates toward zero, so
        // levelIndex is 0 (bronze) and currentindex is -1.
        int levelIndex = 0;
        levelIndex = (selctOnIndex - 1) / 5;

        // Each case moves the arrow, arrowPanel and desText under one tier, hides that tier's
        // score, and swaps in material 1, the light text color and the plunder_choice_pane sprite.
        // The -1 case and default both highlight bronze, so a levelIndex above 6 still highlights
        // one tier.
        switch (levelIndex)
        {
            case -1:
            case 0:
                arrowImage.rectTransform.anchoredPosition = new Vector2(-399.8f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(-262, -278);
                //隐藏不显示的条
                bronzeMountText.transform.parent.gameObject.SetActive(false);

                desText.rectTransform.anchoredPosition = new Vector2(-426, -167);
                bronzeDesText.fontMaterial = twoMaterial[1];
                bronzeDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                bronzeImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 1:
                arrowImage.rectTransform.anchoredPosition = new Vector2(-281.7f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(-262, -278);

                desText.rectTransform.anchoredPosition = new Vector2(-284, -167);
                silverDesText.fontMaterial = twoMaterial[1];
                silverDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                silverMountText.transform.parent.gameObject.SetActive(false);
                silverImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 2:
                arrowImage.rectTransform.anchoredPosition = new Vector2(-147.7f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(-145, -278);

                desText.rectTransform.anchoredPosition = new Vector2(-141, -167);
                glodDesText.fontMaterial = twoMaterial[1];
                glodDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                glodMountText.transform.parent.gameObject.SetActive(false);
                glodImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 3:
                arrowImage.rectTransform.anchoredPosition = new Vector2(-9.5f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(-6, -278);

                desText.rectTransform.anchoredPosition = new Vector2(2, -167);
                platinumDesText.fontMaterial = twoMaterial[1];
                platinumDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                platinumMountText.transform.parent.gameObject.SetActive(false);
                platinumImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 4:
                arrowImage.rectTransform.anchoredPosition = new Vector2(139f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(141, -278);

                desText.rectTransform.anchoredPosition = new Vector2(144, -167);
                diamondDesText.fontMaterial = twoMaterial[1];
                diamondDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                diamondMountText.transform.parent.gameObject.SetActive(false);
                diamondImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 5:
                arrowImage.rectTransform.anchoredPosition = new Vector2(277f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(280, -278);

                desText.rectTransform.anchoredPosition = new Vector2(286, -167f);
                grandmasterDesText.fontMaterial = twoMaterial[1];
                grandmasterDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                grandmasterMountText.transform.parent.gameObject.SetActive(false);
                grandmasterImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            case 6:
                arrowImage.rectTransform.anchoredPosition = new Vector2(422f, -205.9f);
                arrowPanel.rectTransform.anchoredPosition = new Vector2(322, -278);

                desText.rectTransform.anchoredPosition = new Vector2(430, -167f);
                kingDesText.fontMaterial = twoMaterial[1];
                kingDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                kingMountText.transform.parent.gameObject.SetActive(false);
                kingImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
            default:
                arrowImage.rectTransform.anchoredPosition = new Vector2(-399.8f, -205.9f);

                arrowPanel.rectTransform.anchoredPosition = new Vector2(-262, -278);

                desText.rectTransform.anchoredPosition = new Vector2(-432.7f, -167);
                bronzeDesText.fontMaterial = twoMaterial[1];
                bronzeDesText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);

                bronzeMountText.transform.parent.gameObject.SetActive(false);
                bronzeImage.sprite = UGUISpriteAtlasMgr.LoadSprite("plunder_choice_pane", "Inavde");
                break;
        }

        //选择模式说明
        oneMountText.text = TableDataMgr.GetSingleRankData((levelIndex * 5) + 1).needScore.ToString();
        // The five step slots show the scores of rank ids levelIndex*5+1 through levelIndex*5+5 of
        // the chosen tier; for silver (levelIndex 1) those are ids 6 to 10.
        twoMountText.text = TableDataMgr.GetSingleRankData((levelIndex * 5) + 2).needScore.ToString();
        threeMountText.text = TableDataMgr.GetSingleRankData((levelIndex * 5) + 3).needScore.ToString();
        fourMountText.text = TableDataMgr.GetSingleRankData((levelIndex * 5) + 4).needScore.ToString();
        fiveMountText.text = TableDataMgr.GetSingleRankData((levelIndex * 5) + 5).needScore.ToString();
        // All five slots are shown again first, because the switch below hides only the current
        // one and an earlier call may have hidden a different slot.
        oneMountText.gameObject.SetActive(true);
        oneDesText.gameObject.SetActive(true);
        twoMountText.gameObject.SetActive(true);
        twoDesText.gameObject.SetActive(true);
        threeMountText.gameObject.SetActive(true);
        threeDesText.gameObject.SetActive(true);
        fourMountText.gameObject.SetActive(true);
        fourDesText.gameObject.SetActive(true);
        fiveMountText.gameObject.SetActive(true);
        fiveDesText.gameObject.SetActive(true);

        // The current step's slot is hidden and the marker takes its place: currentImage moves
        // there, currentDesText takes the slot's numeral, and currentText shows the raw trophy
        // count rather than the threshold. When currentindex is -1, no case matches, so no slot is
        // hidden and the marker keeps its earlier text and position.
        switch (currentindex)
        {
            case 0:
                oneMountText.gameObject.SetActive(false);
                oneDesText.gameObject.SetActive(false);

                currentDesText.text = "I";
                currentText.text = torphyMount.ToString();
                currentImage.rectTransform.anchoredPosition = new Vector2(-138f, -13.702f);
                break;
            case 1:
                twoMountText.gameObject.SetActive(false);
                twoDesText.gameObject.SetActive(false);

                currentDesText.text = "II";
                currentText.text = torphyMount.ToString();
                currentImage.rectTransform.anchoredPosition = new Vector2(-71f, -13.702f);
                break;
            case 2:
                threeMountText.gameObject.SetActive(false);
                threeDesText.gameObject.SetActive(false);

                currentDesText.text = "III";
                currentText.text = torphyMount.ToString();
                currentImage.rectTransform.anchoredPosition = new Vector2(-5f, -13.702f);
                break;
            case 3:
                fourMountText.gameObject.SetActive(false);
                fourDesText.gameObject.SetActive(false);

                currentDesText.text = "IV";
                currentText.text = torphyMount.ToString();
                currentImage.rectTransform.anchoredPosition = new Vector2(65f, -13.702f);
                break;
            case 4:
                fiveMountText.gameObject.SetActive(false);
                fiveDesText.gameObject.SetActive(false);

                currentDesText.text = "V";
                currentText.text = torphyMount.ToString();
                currentImage.rectTransform.anchoredPosition = new Vector2(137.6f, -13.702f);
                break;
        }
    }

}

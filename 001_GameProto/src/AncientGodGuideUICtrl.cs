/*
 * Shows a paged guide dialog for the current chapter's tips, typing each message out letter by
 * letter. Setting MessageIndex drives everything: it loads the page's icon and localized text,
 * updates the progress dots and starts the typing coroutine. After 0.2 seconds the coroutine
 * enables click-to-skip and shows the navigation buttons for the page's position, but the buttons
 * only become interactable once typing ends or is skipped. Colour-tagged spans are swapped for '&'
 * placeholders before typing so each span appears whole. Closing the dialog raises the static
 * Event_AncientGodGuideUIHide.
 */
using Universal;
using Universal.UIAnimation;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class AncientGodGuideUICtrl : UIBase {
    /// <summary>
    /// Static hook raised after the dialog is hidden by the end button; a null value means no
    /// listener.
    /// </summary>
    public static Action Event_AncientGodGuideUIHide;

    public TextMeshProUGUI titleText;
    public Image icon;
    public TextMeshProUGUI megText;
    public Button leftButton;
    public Image leftImage;
    public Image[] progressBgImageList;
    public Image[] progressImageList;
    public Button rightButton;
    public Button endButton;

    /// <summary>
    /// Set by a mouse click in Update and read by the typing loop to jump straight to the full
    /// text; each button handler resets it.
    /// </summary>
    private bool isSkip;
    /// <summary>
    /// Gates Update's click detection: false from HideAllButton until the 0.2 second delay in
    /// PlayDialogueAnimation has passed.
    /// </summary>
    private bool isCanSkip;

    private TipsData data;

    private int messageIndex;
    private int MessageIndex {
        get {
            return messageIndex;
        }
        set {
            messageIndex = value;
            // Tips without icons get one empty icon name per message, so data.icon[messageIndex]
            // stays in range for every page.
            if (data.icon == null) {
                data.icon = new string[data.desList.Length];
                for (int i = 0; i < data.desList.Length; i++) {
                    data.icon[i] = string.Empty;
                }
            }
            icon.sprite = UGUISpriteAtlasMgr.LoadSprite(data.icon[messageIndex], string.Empty);
            icon.SetNativeSize();

            string content = L10NMgr.GetText(data.desList[messageIndex]);
            // A "{0}" in the localized text is filled with the player's user name; text without it
            // is used unchanged.
            if (content.Contains("{0}")) {
                megText.text = string.Format(content, PlayerModel.Data.UserName);
            } else {
                megText.text = content;
            }


            // Page 0 fades the left button to half alpha, matching OnLeftButtonClick ignoring
            // clicks there.
            leftImage.color = messageIndex == 0 ? new Color(1f, 1f, 1f, 0.5f) : Color.white;

            // Slots past the message count lose their background; the others keep it, and only the
            // current page's foreground dot is active. progressBgImageList must be at least as
            // long as progressImageList.
            for (int i = 0; i < progressImageList.Length; i++) {
                if (i < data.desList.Length) {
                    progressBgImageList[i].gameObject.SetActive(true);

                    progressImageList[i].gameObject.SetActive(i == messageIndex);
                    PlayRedPointAnimation(progressImageList[i]);
                } else {
                    progressBgImageList[i].gameObject.SetActive(false);
                }
            }

            StartCoroutine(PlayDialogueAnimation(megText.text));
        }
    }

    private List<string> matchingString = new List<string>();
    static readonly Regex s_PlayerName = new Regex(@"<color=([^>\n\s]+)>(.*?)(</color>)|&", RegexOptions.Singleline);

    public override void OnCreate() {
        leftButton.onClick.AddListener(OnLeftButtonClick);
        rightButton.onClick.AddListener(OnRightButtonClick);
        endButton.onClick.AddListener(OnEndButtonClick);
    }

    public override void OnShow() {
        this.HideAllButton();
        data = ChapterModel.CurChapterTips;

        // Must run after data is assigned, since the setter reads data.desList and data.icon.
        MessageIndex = 0;

        titleText.text = L10NMgr.GetText(data.title);
    }

    private void OnLeftButtonClick() {
        if (messageIndex != 0) {
            HideAllButton();
            this.isSkip = false;
            MessageIndex--;
        }
    }

    private void OnRightButtonClick() {
        HideAllButton();
        this.isSkip = false;
        MessageIndex++;
    }



    private void OnEndButtonClick() {
        HideAllButton();
        this.isSkip = false;
        UIMgr.HideUI("AncientGodGuideUI");

        if (Event_AncientGodGuideUIHide != null) {
            Event_AncientGodGuideUIHide();
        }
    }


    /// <summary>
    /// 隐藏所有按钮
    /// </summary>
    private void HideAllButton() {
        this.isCanSkip = false;
        endButton.gameObject.SetActive(false);
        leftButton.gameObject.SetActive(false);
        rightButton.gameObject.SetActive(false);
        endButton.interactable = false;
        leftButton.interactable = false;
        rightButton.interactable = false;
    }


    private void Update() {
        if (this.isCanSkip && Input.GetMouseButtonDown(0)) {
            this.isSkip = true;
        }
    }


    /// <summary>
    /// 播放对白动画
    /// </summary>
    /// <param name="content">Content.</param>
    private IEnumerator PlayDialogueAnimation(string content) {

        Timer.AddDelayFunc(0.2f, () => {
            this.isCanSkip = true;
            if (messageIndex == data.desList.Length - 1) {
                rightButton.gameObject.SetActive(false);
                if (messageIndex > 0) {
                    leftButton.gameObject.SetActive(true);
                } else {
                    leftButton.gameObject.SetActive(false);
                }
                endButton.gameObject.SetActive(true);
            } else
          if (messageIndex == 0) {
                endButton.gameObject.SetActive(false);
                leftButton.gameObject.SetActive(true);
                rightButton.gameObject.SetActive(true);

            } else {
                endButton.gameObject.SetActive(false);
                leftButton.gameObject.SetActive(true);
                rightButton.gameObject.SetActive(true);

            }
        }, true);

        megText.text = content;

        // Width is measured on the full text before it is cleared, so short text stays centred
        // while it types in. With a preferred width of 300, x is (460 - 300) / 2 = 80.
        if (megText.preferredWidth < 460) {
            megText.rectTransform.anchoredPosition = new Vector2((460 - megText.preferredWidth) / 2f, -90);
        } else {
            megText.rectTransform.anchoredPosition = new Vector2(0, -90);
        }


        megText.text = string.Empty;
        // Example: "Hi <color=red>Bob</color>!" becomes "Hi &!", which types H, i, space, then the
        // whole coloured span in one step, then "!".
        string showString = JudgingAttributesStringType(content);
        string sr = string.Empty;
        int findIndex = 0;
        // 在循环中逐个略过字母
        foreach (var letter in showString) {
            if (isSkip) {
                megText.text = content;
                isSkip = false;
                break;
            }
            // Placeholders expand in match order, so findIndex tracks how many '&' characters have
            // been consumed.
            if (letter == '&') {
                sr += matchingString[findIndex];
                findIndex++;
            } else {
                sr += letter;
            }

            megText.text = sr;



            yield return new WaitForSeconds(0.05f);
        }

        // Reached after full typing or a skip; only now can the buttons visible since the 0.2
        // second delay be clicked.
        endButton.interactable = true;
        leftButton.interactable = true;
        rightButton.interactable = true;
    }

    /// <summary>
    /// 判斷字符類型
    /// </summary>
    /// <param name="outputText">Output text.</param>
    public string JudgingAttributesStringType(string outputText) {
        // Colour-tagged spans and literal '&' characters are collected in order and each is
        // replaced by a single '&'; the typing loop expands them in the same order.
        this.matchingString.Clear();
        foreach (Match match in s_PlayerName.Matches(outputText)) {
            this.matchingString.Add(match.Value);
        }
        for (int i = 0; i < matchingString.Count; i++) {
            // Replace swaps every occurrence, so a repeated span is replaced on its first pass;
            // its duplicate list entry holds the same text, which keeps the '&' count and
            // expansion order aligned.
            outputText = outputText.Replace(matchingString[i], "&");
        }
        return outputText;
    }

    private void PlayRedPointAnimation(Image image) {
        var sequence = DOTween.Sequence();

        // Pulses the dot to 1.1 scale for 0.1 seconds and back to 1 for another 0.1 seconds; it
        // runs on every slot within the message count, hidden or not.
        Tween upTween = image.transform.DOScale(1.1f, 0.1f);
        Tween downTween = image.transform.DOScale(1, 0.1f);

        sequence.Append(upTween);
        sequence.Append(downTween);



    }



}

/*
 * Renders one chat message as a list row. Messages whose userId matches the logged-in account go
 * in the right panel, and all others go in the left. Assigning Data drives the whole display: it
 * moves the translation subscription to the new message, picks a side, and fills avatar, name,
 * VIP, level and time. It then shows either an expression sprite or a text bubble. UpdateChatText
 * measures bubble text and sets the row's inherited Size. When a left-side message finishes
 * translating later, DataTranslateFinish redraws its bubble.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class ChatItem : APWrapContentForMixingItem
{
    #region Inspector methods

   
    /// <summary>
    /// Raised with this item when the left avatar button is clicked; the click sound plays only if
    /// at least one handler is attached.
    /// </summary>
    public  Action<ChatItem> Event_OnMsgButtonClick;//点击
   
    /// <summary>
    /// Parent of the left-side widgets, shown for messages from other users; rightPanel plays the
    /// same role for the logged-in user's own messages.
    /// </summary>
    public Transform leftPanel;
    
    //left
    public Image chatBgImage_L;

    public Text chatTextText_L;

    public Image vipIconImage_L;

    public TextMeshProUGUI timeText_L;

    public Text playerNameText_L;

    public TextMeshProUGUI playerLevelText_L;

    public Image peopleIconImage_L;

    /// <summary>
    /// Shown instead of the text bubble when the message type is Image; its sprite is loaded from
    /// the Chat atlas using currentString as the sprite name.
    /// </summary>
    public Image expressionImage_L;

    //right
    public Transform rightPanel;

    public Image chatBgImage_R;

    public Text chatTextText_R;

    public Image vipIconImage_R;

    public TextMeshProUGUI timeText_R;

    public Text playerNameText_R;

    public TextMeshProUGUI playerLevelText_R;

    public Image peopleIconImage_R;

    public Image expressionImage_R;
    
    //箭头
    public Image ArrowImage_L;

    public Image ArrowImage_R;

    public Button msgButton_L;
    
    public Button msgButton_R;

    public Transform msgPostion;
    #endregion

    #region Private properties

    /// <summary>
    /// Message currently shown; the Data setter keeps this item subscribed to this message's
    /// Event_Translated and to no other.
    /// </summary>
    private PlayerChatData data;
    #endregion

    /// <summary>
    /// Both chat Text objects must carry a FontChangeScript, otherwise GetComponent returns null
    /// and SetFont throws during Awake.
    /// </summary>
    private void Awake()
    {
        msgButton_L.onClick.AddListener(OnMsgButton_LClick);
        
        msgButton_R.onClick.AddListener(OnMsgButton_RClick);
        
        chatTextText_L.GetComponent<FontChangeScript>().SetFont();
        
        chatTextText_R.GetComponent<FontChangeScript>().SetFont();
    }

    void OnMsgButton_RClick()
    {
        
    }
    void OnMsgButton_LClick()
    {
       
        if (Event_OnMsgButtonClick != null)
        {
            Event_OnMsgButtonClick(this);
            
            SoundMgr.PlayClickButton();
        }
    }
    
    public PlayerChatData Data
    {
        get
        {
             return data;
        }
        set
        {
            // Unsubscribing from the previous message first stops this row from redrawing when a
            // message it no longer shows finishes translating.
            if (data != null)
            {
                data.Event_Translated -= DataTranslateFinish;
            }
            data = value;
            // A null value only clears the subscription; panels and texts keep showing the
            // previous message.
            if (data != null)
            {
                data.Event_Translated += DataTranslateFinish;
                if (Data.userId == LoginUIModel.UserAccount.userID)
                {
                    leftPanel.gameObject.SetActive(false);
                    rightPanel.gameObject.SetActive(true);
                    InitRUI();
                }
                else
                {
                    rightPanel.gameObject.SetActive(false);
                    leftPanel.gameObject.SetActive(true);
                    InitLUI();
                }
                
                // Expression messages get a fixed row height rather than one measured from text;
                // the init methods never call UpdateChatText for Image type, so this Size stays.
                if (data.type == ChatStringAttributes.Image)
                {
                    Size = new Vector2(ChatUIModel.INIT_WIDTH, ChatUIModel.CHAT_TEXT_PosY +ChatUIModel.Expression_Image_Height);
                 chatBgImage_L.GetComponent<RectTransform>().sizeDelta = new Vector2(128,ChatUIModel.Expression_Image_Height);
                }
                
            }

        }
    }
    #region Private properties
    //左侧初始化
    private void InitLUI()
    {
        // One Icon value holds both ids: the pair's Key is the avatar id and its Value is the
        // frame id, used to build sprite names such as avatar_{id} and avatar_frame_{id}.
        var avatarFrame = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.playerData.Icon);
        int avatarID = avatarFrame.Key;
        int avatarFrameId = avatarFrame.Value;
        
        msgButton_L.image.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", avatarFrameId));

        msgButton_L.image.SetNativeSize();

        UIUtil.ApplyTexturePivotToImage(msgButton_L.image);

        peopleIconImage_L.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", avatarID));

        peopleIconImage_L.SetNativeSize();

        if (data.type == ChatStringAttributes.Image)
        {
            ArrowImage_L.gameObject.SetActive(false);
            expressionImage_L.gameObject.SetActive(true);
         
            chatTextText_L.gameObject.SetActive(false);
         
            chatBgImage_L.gameObject.SetActive(false);

            timeText_L.text = TimerMgr.GetTimeString(data.time);

            playerNameText_L.text = data.playerData.Name;

            // VIP level 0 hides the VIP icon and shifts the name to x 239; with a VIP icon the
            // name sits at x 311.
            if (data.playerData.VipLevel == 0)
            {
                vipIconImage_L.enabled = false;
                playerNameText_L.GetComponent<RectTransform>().anchoredPosition = new Vector2(239f,-19.4f);
            }
            else
            {
                vipIconImage_L.sprite = GlobalVariable.GetVipSprite((int) data.playerData.VipLevel);

                vipIconImage_L.enabled = true;

                playerNameText_L.GetComponent<RectTransform>().anchoredPosition = new Vector2(311f, -17.73f);

            }

            playerLevelText_L.text = data.essentialData.Level.ToString();

            expressionImage_L.sprite = UGUISpriteAtlasMgr.LoadSprite(data.currentString, "Chat");
        }
        else
        {
            
            ArrowImage_L.gameObject.SetActive(true);
            
            expressionImage_L.gameObject.SetActive(false);
         
            chatTextText_L.gameObject.SetActive(true);
         
            chatBgImage_L.gameObject.SetActive(true);

            timeText_L.text = TimerMgr.GetTimeString(data.time);

            playerNameText_L.text = data.playerData.Name;

            if (data.playerData.VipLevel == 0)
            {
                vipIconImage_L.enabled = false;
                playerNameText_L.GetComponent<RectTransform>().anchoredPosition = new Vector2(239f,-19.4f);
            }
            else
            {
                vipIconImage_L.sprite = GlobalVariable.GetVipSprite((int) data.playerData.VipLevel);

                vipIconImage_L.enabled = true;

                playerNameText_L.GetComponent<RectTransform>().anchoredPosition = new Vector2(311f, -17.73f);

            }

            playerLevelText_L.text = data.essentialData.Level.ToString();

            // A successful translation is shown in place of the original text. Whichever string is
            // used passes through CheckChatMsg, and the result is stored back on the message, so
            // later redraws start from the filtered text.
            if (data.translteState==TranslateState.TranslateSucceed)
            {
                data.translateString = GlobalVariable.CheckChatMsg(data.translateString);

                UpdateChatText(data.translateString, chatTextText_L, chatBgImage_L);
            }
            else
            {
                data.currentString = GlobalVariable.CheckChatMsg(data.currentString);

                UpdateChatText(data.currentString,chatTextText_L,chatBgImage_L);
            }
            
        
        } 
    }
    //右侧初始化
    private void InitRUI()
    {
        //头像
        
        msgButton_R.image.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", PlayerModel.Data.AvatarBoxID));

        msgButton_R.image.SetNativeSize();
 
        // The right side takes its avatar and frame ids from PlayerModel.Data, the local player's
        // current ids, not from the ids stored in the message.
        peopleIconImage_R.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", PlayerModel.Data.AvatarID));

        peopleIconImage_R.SetNativeSize();

        
        UIUtil.ApplyTexturePivotToImage(msgButton_R.image);
        
        
        if (data.type == ChatStringAttributes.Image)
        {
            ArrowImage_R.gameObject.SetActive(false);
            
            expressionImage_R.gameObject.SetActive(true);
 
            chatTextText_R.gameObject.SetActive(false);
            
            timeText_R.text = TimerMgr.GetTimeString(data.time);

            playerNameText_R.text = data.playerData.Name;

            if (data.playerData.VipLevel == 0)
            {
                vipIconImage_R.enabled = false;
                playerNameText_R.GetComponent<RectTransform>().anchoredPosition = new Vector2(-222,-10.8f);
            }
            else
            {
                vipIconImage_R.sprite = GlobalVariable.GetVipSprite((int) data.playerData.VipLevel);

                vipIconImage_R.enabled = true;

                playerNameText_R.GetComponent<RectTransform>().anchoredPosition = new Vector2(-289, -4f);
            }

            playerLevelText_R.text = data.essentialData.Level.ToString();

            expressionImage_R.sprite = UGUISpriteAtlasMgr.LoadSprite(data.currentString, "Chat");
        
            chatBgImage_R.gameObject.SetActive(false);
        }
        else
        { 
        
            ArrowImage_R.gameObject.SetActive(true);
            
            expressionImage_R.gameObject.SetActive(false);
        
            chatTextText_R.gameObject.SetActive(true);
            
            chatBgImage_R.gameObject.SetActive(true);
            
            timeText_R.text = TimerMgr.GetTimeString(data.time);

            playerNameText_R.text = data.playerData.Name;

            if (data.playerData.VipLevel == 0)
            {
                vipIconImage_R.enabled = false;
                playerNameText_R.GetComponent<RectTransform>().anchoredPosition = new Vector2(-222,-10.8f);
            }
            else
            {
                vipIconImage_R.sprite = GlobalVariable.GetVipSprite((int) data.playerData.VipLevel);

                vipIconImage_R.enabled = true;

                playerNameText_R.GetComponent<RectTransform>().anchoredPosition = new Vector2(-289, -4f);
            }

            playerLevelText_R.text = data.essentialData.Level.ToString();

            // Right-side text passes left = false, which makes UpdateChatText also set
            // chatTextText_R's alignment.
            if (data.translteState==TranslateState.TranslateSucceed)
            {
                data.translateString = GlobalVariable.CheckChatMsg(data.translateString);

                UpdateChatText(data.translateString, chatTextText_R, chatBgImage_R,false);
            }
            else
            {
                data.currentString = GlobalVariable.CheckChatMsg(data.currentString);

                UpdateChatText(data.currentString,chatTextText_R,chatBgImage_R,false);
            }
            
           
        }
    }

    /// <summary>
    /// Runs when the shown message's translation completes. Only messages from other users are
    /// redrawn, and only in the left bubble; own messages keep their original text.
    /// </summary>
    private void DataTranslateFinish()
    {
        if (Data.userId != LoginUIModel.UserAccount.userID && data.translteState == TranslateState.TranslateSucceed)
        {
            // The redraw is queued to the main thread because Unity UI may only be touched there.
            // The lambda reads data when it runs, so it draws whatever message this row holds at
            // that moment.
            ThreadUtil.QueueActionToMainThread(() =>
            {
                data.translateString = GlobalVariable.CheckChatMsg(data.translateString);

                UpdateChatText(data.translateString, chatTextText_L,chatBgImage_L);
            });
        }
    }

    #endregion
    /// <summary>
    /// Sizes a bubble to its text and sets the row height. Measuring a single character first gives
    /// the one-line height, which is used when the real text measures 0 high, as an empty string
    /// can.
    /// </summary>
    public void UpdateChatText(string oneData,Text chatText,Image BgImage,bool left = true)
    {
        chatText.text = "l";
        
        float MinHeight = chatText.preferredHeight;
            
        chatText.text = oneData;
        
        float Height = chatText.preferredHeight;

        if (Height==0)
        {
            Height = MinHeight;
        }
           
        // Only the text height changes; the width keeps its current value, so text wraps within
        // it.
        chatText.GetComponent<RectTransform>().sizeDelta = new Vector2(chatText.GetComponent<RectTransform>().sizeDelta.x,Height);

        // Taller than 30, the bubble takes the full text rect width plus 20; otherwise it fits the
        // measured text width plus 20. Both add 25 to the height, e.g. text 100 wide and 28 high
        // gives a 120 x 53 bubble.
        if (Height > 30)
        {
            // Right-side alignment is set on chatTextText_R: upper-left for tall text, upper-right
            // for short text.
            if (!left)
            {
                chatTextText_R.alignment = TextAnchor.UpperLeft;
            }
            if (left)
            {
                BgImage.GetComponent<RectTransform>().sizeDelta = new Vector2(chatText.GetComponent<RectTransform>().sizeDelta.x + 20, Height + 25);
            }
            else
            {
                BgImage.GetComponent<RectTransform>().sizeDelta = new Vector2(chatText.GetComponent<RectTransform>().sizeDelta.x + 20, Height + 25);
            }

        }
        else
        {
            if (!left)
            {
                chatTextText_R.alignment = TextAnchor.UpperRight;
            }
            if (left)
            {
                BgImage.GetComponent<RectTransform>().sizeDelta = new Vector2(chatText.preferredWidth + 20, Height + 25);
            }
            else
            {
                BgImage.GetComponent<RectTransform>().sizeDelta = new Vector2(chatText.preferredWidth + 20, Height + 25);
            }
        }

        // Row height is the larger of INIT_HEIGHT and text height plus CHAT_TEXT_PosY, and the
        // width is always INIT_WIDTH.
        if (Height+ChatUIModel.CHAT_TEXT_PosY>ChatUIModel.INIT_HEIGHT)
        {
            Size = new Vector2(ChatUIModel.INIT_WIDTH, Height + ChatUIModel.CHAT_TEXT_PosY);
        }
        else
        {
            Size = new Vector2(ChatUIModel.INIT_WIDTH, ChatUIModel.INIT_HEIGHT);
        }
}
}

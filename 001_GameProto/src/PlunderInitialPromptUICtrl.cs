/*
 * Shows a summary prompt of plunder history entries. PlunderInitialPromptItem renders one entry's
 * player name, elapsed time and avatar. PlunderInitialPromptUICtrl fills a growing pool of these
 * items from PlunderInitialPromptUIModel.bothPlunderDic each time it is shown. OnShow also clears
 * the model's show flag, sums the trophy changes into one signed, colored figure, and sends the
 * eCTS_GAMESER_RESET_PLUNDER_SHOW request with no body. The close image and the confirm button
 * both play the hide animation and call Hide once it finishes.
 */
using GameProto;
using System;
using System.Collections.Generic;
using TMPro;
using Universal;
using Universal.Tutorial;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class PlunderInitialPromptItem : BindableMonoBehaviour
{
    public Text playerNameText;
    public TextMeshProUGUI playerTimeText;
    public TextMeshProUGUI playerLevelText;
    public Image avatarImage;
    public Image avatarFrameImage;
    private Plunder_history data;
    public Plunder_history Data
    {
        get
        {
            return data;
        }
        // Setting Data refreshes the visuals only for a non-null entry; assigning null just clears
        // the field and leaves the old text and sprites on screen.
        set
        {
            data = value;
            if (data != null)
            {
                Init();
            }
        }
    }

    public void Init()
    {
        this.playerNameText.text = data.PlayerData.Name;
        // Elapsed time is the current TimerMgr seconds minus the entry's StartTime, so StartTime
        // is read as seconds on the same clock.
        this.playerTimeText.text = GlobalVariable.GetPlunderTimeStr(TimerMgr.GetSeconds() - (long)data.StartTime);
        //初始化头像
        KeyValuePair<int, int> avatarDate = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.PlayerData.Icon);
        // The player's single Icon number packs both the avatar and its frame: the key of the pair
        // is the avatar id and the value is the frame id, each used to build a sprite name.
        int iconID = avatarDate.Key;
        int frameID = avatarDate.Value;

        this.avatarImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", iconID), string.Empty);
        this.avatarImage.SetNativeSize();
        this.avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", frameID), string.Empty);
        this.avatarFrameImage.SetNativeSize();
        // The frame is resized to its sprite's native size before UIUtil applies the texture pivot
        // to it.
        UIUtil.ApplyTexturePivotToImage(this.avatarFrameImage);
    }
}


public class PlunderInitialPromptUICtrl : UIBase
{
    public Transform panel;
    public Image closeImage;

    public TextMeshProUGUI mgsText;
    public TextMeshProUGUI torPhyMountText;
    public TextMeshProUGUI confirmButtonText;
    public Button confirmButtonClick;

    public GameObject Predef;

    /// <summary>
    /// The item pool is reused across shows and only grows: clones are appended when there are more
    /// entries than items.
    /// </summary>
    public List<PlunderInitialPromptItem> sixPlunderList = new List<PlunderInitialPromptItem>();

    public override void OnCreate()
    {
        confirmButtonClick.onClick.AddListener(OnConfirmButtonClick);

        EventTriggerListener closeButton = EventTriggerListener.Get(closeImage.gameObject);
        closeButton.onDown = CloseImageDown;
        confirmButtonText.text = L10NMgr.GetText(29700006);
        mgsText.text = L10NMgr.GetText(29700001);
    }

    void CloseImageDown(GameObject go)
    {
        TransformExpansion.OnUIComplete(TransformExpansion.PlayUIAnimation(panel, UIAnimationEnum.Hide), () =>
        {
            Hide();
        });
    }
    void OnConfirmButtonClick()
    {
        TransformExpansion.OnUIComplete(TransformExpansion.PlayUIAnimation(panel, UIAnimationEnum.Hide), () =>
        {
            Hide();
        });
    }
    public override void OnShow()
    {
        PlunderInitialPromptUIModel.showPlunderInitialPromptUI = false;
        TransformExpansion.PlayUIAnimation(panel, UIAnimationEnum.Appear);

        int torphyMountJudge = 0;
        // Entries map to items by index. Existing items get new Data, and each extra entry gets a
        // clone of Predef placed under the same parent, with worldPositionStays false and scale
        // reset to one.
        for (int i = 0; i < PlunderInitialPromptUIModel.bothPlunderDic.Count; i++)
        {
            if (i >= sixPlunderList.Count)
            {
                GameObject newPlunder = UnityEngine.Object.Instantiate(Predef);
                newPlunder.GetComponent<PlunderInitialPromptItem>().Data = PlunderInitialPromptUIModel.bothPlunderDic[i];
                newPlunder.gameObject.SetActive(true);
                newPlunder.transform.SetParent(Predef.transform.parent, false);
                newPlunder.transform.localScale = Vector3.one;
                sixPlunderList.Add(newPlunder.GetComponent<PlunderInitialPromptItem>());
            }
            else
            {
                sixPlunderList[i].Data = PlunderInitialPromptUIModel.bothPlunderDic[i];
            }
            torphyMountJudge += PlunderInitialPromptUIModel.bothPlunderDic[i].TrophyChange;
        }

        // A negative total shows in red with its own minus sign. Zero or more gets a plus sign and
        // the light color; for example, changes of -10 and +25 show +15.
        if (torphyMountJudge < 0)
        {
            this.torPhyMountText.text = torphyMountJudge.ToString();
            this.torPhyMountText.color = new Color(0.99607843f, 0.36862746f, 0.36862746f, 1f);
        }
        else
        {
            this.torPhyMountText.text = "+" + torphyMountJudge.ToString();
            this.torPhyMountText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1f);
        }

        // The response is handed to RquestCallBack, which does nothing with it.
        NetMgr.Send(NetAPIDef.eCTS_GAMESER_RESET_PLUNDER_SHOW, null, RquestCallBack);
    }

    void RquestCallBack(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
    }

    public override void OnHide()
    {
    }
}

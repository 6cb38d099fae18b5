/*
 * Shows one announcement in the list. The Data setter fills the title, brief text, icon and time,
 * and the details button raises Event_SelectAnnoncement with this item.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AnnouncementsItem : APWrapContentItem
{
    public Image decorationImage;
    public TextMeshProUGUI timeText;
    public Text titleText;
    public Text briefDescText;
    public Button detailsButton;
    public TextMeshProUGUI detailsText;


    public System.Action<AnnouncementsItem> Event_SelectAnnoncement;
    public void Awake()
    {
        detailsText.text = L10NMgr.GetText(28300008);
        detailsButton.onClick.AddListener(OnDetailsButtonClick);


    }

    private AnnountmentsData data;

    /// <summary>
    /// Requires a non-null value, since the setter reads its fields at once; the sprite is fitted
    /// into the image's existing sizeDelta.
    /// </summary>
    public AnnountmentsData Data
    {
        get
        {
            return data;
        }
        set
        {
            data = value;
            briefDescText.text = data.briefIntrodction;
            titleText.text = data.title;
            Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(data.iconName, string.Empty);
            UIUtil.SetSpritePreserveAspectAndSize(decorationImage, sprite, decorationImage.rectTransform.sizeDelta);
            ComUtil.ShowTimeText(timeText, data.time);


        }
    }


    void OnDetailsButtonClick()
    {
        // Nothing happens when no listener is attached.
        if (Event_SelectAnnoncement!=null)

        {
            Event_SelectAnnoncement(this);
        }


    }


}

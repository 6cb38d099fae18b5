/*
 * Shows one chapter reward card that the player can flip to draw a reward, either free or paid in
 * gems. A controller calls InitData to reset the card face-down, and a click then draws a
 * MapObjectData with GetLotteryData. After the draw, ItemOpenPageStart plays a flip animation
 * whose midpoint callback swaps in the drawn reward's art and text. ClickContionButton reveals an
 * unpicked card in grey, using the second reward pool. The gem price comes from a const-value
 * table entry that starts at 1006 and rises by one after each paid draw; that entry also picks
 * which paid pool is drawn from.
 */
using System;
using DG.Tweening;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class ChapterRwardSelectItem : MonoBehaviour
{
    /// <summary>
    /// Raised with this card after a successful draw, before the flip animation starts.
    /// </summary>
    public Action<ChapterRwardSelectItem> Event_ChapterRewardSelectItemClick;

    public Action Event_ChapterRewardItemHelpClick;

    const string CARD_FRONT_BG = "chapter_pass_itme_bg_front";
    const string CARD_FRONT_BG_COLOR = "9C8058FF";

    const string CARD_FRONT_BG_GREY = "chapter_pass_itme_bg_front_grey";
    const string CARD_FRONT_BG_CREY_COLOR = "4A4E52FF";

    const string CARD_BACK_BG = "chapter_pass_itme_bg_back";
    const string CARD_BACK_BG_COLOR = "764E31FF";

    const string CARD_BACK_BG_GREY = "chapter_pass_itme_bg_back_grey";
    const string CARD_BACK_BG_GREY_COLOR = "4A4E52FF";

    const string FREE_CARD_BACK_NAMETEXT_COLOR = "343434FF";
    const string FREE_CARD_ELSE_NAMETEXT_COLOR = "774F32FF";

    const string FREE_LOG_NAME = "chapter_pass_item_free_logo";
    const string EGG_LOG_NAME = "chapter_pass_item_egg_logo";
    /// <summary>
    /// Free or DiamondBuy; set before InitData, which branches on it for visibility, the back art
    /// and the draw pools.
    /// </summary>
    public ChapterRewardSelectItemType type;
    public int index;

    public Image bgImage;
    public Image iconImage;
    public Image leftImgae;
    public Image rightImgae;

    public GameObject diamondBuyGameObject;
    public GameObject leftDesGameObject;
    public GameObject rightDesGameObject;
    public Button itemButton;
    public Button helpButton;

    public TMPro.TextMeshProUGUI levelText;
    public TMPro.TextMeshProUGUI nameText;
    public TMPro.TextMeshProUGUI qualityText;
    public TMPro.TextMeshProUGUI diamondCountText;

    [HideInInspector]
    public bool isSelect = false;

    /// <summary>
    /// Last drawn reward; the flip callback reads it to fill the revealed face.
    /// </summary>
    private MapObjectData data;
    public MapObjectData Data { get { return data; } }

    /// <summary>
    /// First const-value table entry used for the paid price; InitData always resets the card to
    /// it.
    /// </summary>
    const int CONST_VALUE_INDEX = 1006;
    /// <summary>
    /// Current const-value entry; it sets the gem price shown and, in GetLotteryData, which paid
    /// pool is used (1006 to 1009).
    /// </summary>
    private int constValueTableIndex;
    public int ConstValueTableIndex
    {
        get
        {
            return constValueTableIndex;
        }
        set
        {
            // Assigning this property both loads the matching ConstValue and refreshes the price
            // label. If the lookup returns null, the old price text is left as it is.
            constValueTableIndex = value;
            constValue = TableDataMgr.GetSingleConstValue(constValueTableIndex);
            if (constValue == null)
            {
                return;
            }
            diamondCountText.text = constValue.value.ToString();
        }
    }

    private ConstValue constValue;
    /// <summary>
    /// Number of draws at entry 1006 that come from payReward3 before payReward1 takes over; the
    /// count is kept in PlayerProfile.
    /// </summary>
    const int HIGH_PROBABILITY = 10;

    private Graphic[] graphics;

    private void Awake()
    {
        // Cached once; GetComponentsInChildren without includeInactive only finds children active
        // at this moment. This list is used later for alpha changes and fades.
        graphics = transform.GetComponentsInChildren<Graphic>();
        helpButton.onClick.AddListener(OnHelpButtonClick);
        itemButton.onClick.AddListener(OnItemButtonClick);
    }

    public void InitData()
    {
        isSelect = false;
        itemButton.interactable = true;
        // Clears materials left on child graphics, such as the grey material a previous
        // ClickContionButton reveal put on the icon.
        ItemMaterialNull();

        nameText.color = ColorExtend.ParseHexString(FREE_CARD_ELSE_NAMETEXT_COLOR);
        leftDesGameObject.SetActive(false);

        switch (type)
        {
            case ChapterRewardSelectItemType.Free:
                rightDesGameObject.SetActive(false);
                diamondBuyGameObject.SetActive(false);
                break;
            case ChapterRewardSelectItemType.DiamondBuy:
                diamondBuyGameObject.SetActive(true);
                rightDesGameObject.SetActive(true);
                break;
        }
        // Resets the price to entry 1006, so a reused card starts again at the first paid tier.
        RefreshDiamondText(CONST_VALUE_INDEX);
        // Keeps each graphic's RGB but sets alpha to 1 (Color.white's alpha), undoing the partial
        // alpha set during an earlier reveal.
        ChangeItemColor(Color.white);
        bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite(CARD_BACK_BG, AtlasDef.ChapterAtlas);
        leftImgae.color = ColorExtend.ParseHexString(CARD_BACK_BG_COLOR);
        rightImgae.color = ColorExtend.ParseHexString(CARD_BACK_BG_COLOR);
        if (type == ChapterRewardSelectItemType.Free)
        {
            FreeBuyItemRefresh();
        }
        else
        {
            DiamondBuyItemRefresh();
        }
    }

    /// <summary>
    /// Only values up to 1009 are applied; a larger value leaves the index, price and text
    /// unchanged.
    /// </summary>
    public void RefreshDiamondText(int value)
    {
        if (value <= 1009)
        {
            ConstValueTableIndex = value;
        }
    }

    /// <summary>
    /// Sets up the free card's back face with the free logo fitted into a 100x100 box and a fixed
    /// quality label.
    /// </summary>
    private void FreeBuyItemRefresh()
    {
        nameText.text = L10NMgr.GetText(21500006);
        Sprite sprite;
        sprite = UGUISpriteAtlasMgr.LoadSprite(FREE_LOG_NAME, AtlasDef.ChapterAtlas);
        UIUtil.SetSpritePreserveAspectAndSize(iconImage, sprite, new Vector2(100, 100));
        qualityText.gameObject.SetActive(true);
        qualityText.text = L10NMgr.GetText(21500002);
        qualityText.color = ColorExtend.ParseHexString("F1DE37FF");
    }

    /// <summary>
    /// Sets up the paid card's back face with the egg logo, with the quality label hidden and the
    /// gem price shown.
    /// </summary>
    private void DiamondBuyItemRefresh()
    {
        nameText.text = L10NMgr.GetText(21500006);
        Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(EGG_LOG_NAME, AtlasDef.ChapterAtlas);
        UIUtil.SetSpritePreserveAspectAndSize(iconImage, sprite, new Vector2(100, 100));
        qualityText.gameObject.SetActive(false);
        diamondBuyGameObject.SetActive(true);
    }

    /// <summary>
    /// The draw runs after the gem check, so a player who lacks gems is sent to the shop and
    /// nothing is drawn.
    /// </summary>
    private void OnItemButtonClick()
    {
        // When gems are short, the shop opens and nothing else happens: no draw, no event, and the
        // button stays clickable.
        if (type == ChapterRewardSelectItemType.DiamondBuy)
        {
            if (constValue.value > PlayerModel.Data.CurrentGem)
            {
                ShopUICtrl ctrl = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
                ctrl.RefrshUI(ShopTag.PaidGoodsShop);
                return;
            }
            GetLotteryData();
            // Moves to the next price tier after a paid draw, e.g. 1006 -> 1007, so the next paid
            // draw costs entry 1007's value and uses payReward2.
            ConstValueTableIndex++;
        }
        else
        {
            GetLotteryData();
        }
        isSelect = true;
        itemButton.interactable = false;
        if (Event_ChapterRewardSelectItemClick != null)
        {
            Event_ChapterRewardSelectItemClick.Invoke(this);
        }
        ItemOpenPageStart(true);
    }

    /// <summary>
    /// isClickItem true is the player's own pick. false comes from ClickContionButton and uses
    /// freeReward2 or payReward5, with no rarity check on the paid path. The result is stored in
    /// data.
    /// </summary>
    private void GetLotteryData(bool isClickItem = true)
    {
        if (type == ChapterRewardSelectItemType.Free)
        {
            if (isClickItem)
            {
                data = ChapterModel.CurrentLevelData.freeReward1.GetOutputResult();
            }
            else
            {
                data = ChapterModel.CurrentLevelData.freeReward2.GetOutputResult();
            }
        }
        else
        {
            if (!isClickItem)
            {
                GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward5, isClickItem);
                return;
            }
            switch (constValueTableIndex)
            {
                case CONST_VALUE_INDEX:
                    int count = PlayerProfile.LoadChapterGetDiamondBuyRewaredCount();
                    // Example: a stored count of 3 is below 10, so the count is saved as 4 and the
                    // draw comes from payReward3. Once the count reaches 10, each later draw at
                    // 1006 uses payReward1.
                    if (count < HIGH_PROBABILITY)
                    {
                        PlayerProfile.SaveChapterGetDiamondBuyRewaredCount(count + 1);
                        GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward3, isClickItem);
                    }
                    else
                    {
                        GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward1, isClickItem);
                    }
                    break;
                case 1007:
                    GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward2, isClickItem);
                    break;
                case 1008:
                    GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward3, isClickItem);
                    break;
                case 1009:
                    GetDiamondBuyRange(ChapterModel.CurrentLevelData.payReward4, isClickItem);
                    break;
            }
        }
    }

    /// <summary>
    /// Draws from outData and stores the result in data. For a player's pick, a rarity-4 result is
    /// kept only if PlayerProfile.CanGetEicpRewards allows it, and then the profile counter is
    /// increased. Otherwise the method calls itself again and redraws until it gets a result that
    /// is not rarity 4, or a rarity-4 result that is allowed.
    /// </summary>
    private MapObjectData GetDiamondBuyRange(OutputData outData, bool isClickItem = true)
    {
        this.data = outData.GetOutputResult();
        if (data.rarity == 4 && isClickItem)
        {
            if (PlayerProfile.CanGetEicpRewards())
            {
                PlayerProfile.AddChapterGetDiamondBuyRawaredCount();
                return data;
            }
        }
        else
        {
            return data;
        }
        return GetDiamondBuyRange(outData, isClickItem);
    }

    /// <summary>
    /// Flip animation. It squashes the card to zero width over 0.15 s (1.2, 0.8, 0), swaps the face
    /// content while it has no width, waits 0.05 s, then grows back over 0.11 s. isItemClick picks
    /// the normal front or the grey front.
    /// </summary>
    private void ItemOpenPageStart(bool isItemClick)
    {
        var seq = DOTween.Sequence();
        seq.Append(transform.DOScaleX(1.2f, 0.1f));
        seq.Append(transform.DOScaleX(0.8f, 0.02f));
        seq.Append(transform.DOScaleX(0, 0.03f));

        // Runs at zero width so the swap from back to front content can't be seen; it reads data,
        // so a draw must happen before the sequence starts.
        seq.AppendCallback(() =>
        {
            if (isItemClick)
            {
                bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite(CARD_FRONT_BG, AtlasDef.ChapterAtlas);
                leftImgae.color = ColorExtend.ParseHexString(CARD_FRONT_BG_COLOR);
                rightImgae.color = ColorExtend.ParseHexString(CARD_FRONT_BG_COLOR);
                iconImage.material = null;
            }
            else
            {
                // Unpicked reveal: the grey material on the icon and grey front art mark the card
                // as not chosen.
                iconImage.material = GlobalVariable.GetGreyMaterial();
                bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite(CARD_FRONT_BG_GREY, AtlasDef.ChapterAtlas);
                leftImgae.color = ColorExtend.ParseHexString(CARD_FRONT_BG_CREY_COLOR);
                rightImgae.color = ColorExtend.ParseHexString(CARD_FRONT_BG_CREY_COLOR);
            }
            iconImage.gameObject.SetActive(true);
            qualityText.gameObject.SetActive(true);
            qualityText.text = GlobalVariable.RarityToString(data.rarity);
            qualityText.color = GlobalVariable.RarityToColor(data.rarity);
            iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("" + data.id);
            leftDesGameObject.SetActive(true);
            rightDesGameObject.SetActive(false);
            if (type == ChapterRewardSelectItemType.DiamondBuy)
            {
                qualityText.gameObject.SetActive(true);
                diamondBuyGameObject.SetActive(false);
            }
            nameText.color = ColorExtend.ParseHexString(FREE_CARD_ELSE_NAMETEXT_COLOR);
            nameText.text = L10NMgr.GetText(data.name);
            levelText.text = string.Format(L10NMgr.GetText(23300006), data.level);
            // Sets every cached graphic's alpha to ComUtil.Color_A's alpha; the joined DOFade
            // calls below then bring them back to 1.
            ChangeItemColor(ComUtil.Color_A);
        });

        seq.AppendInterval(0.05f);
        seq.Append(transform.DOScaleX(1.2f, 0.08f));
        // Each fade is joined to the 1.2 scale step, so all graphics fade in over the same 0.08 s.
        foreach (var item in graphics)
        {
            seq.Join(item.DOFade(1, 0.08f));
        }

        seq.Append(transform.DOScaleX(1.0f, 0.03f));
    }

    /// <summary>
    /// Copies only the alpha of color onto each cached graphic and keeps its own RGB.
    /// </summary>
    private void ChangeItemColor(Color color)
    {
        foreach (var item in graphics)
        {
            Color _color = item.color;
            _color.a = color.a;
            item.color = _color;
        }
    }

    private void OnHelpButtonClick()
    {
        if (Event_ChapterRewardItemHelpClick != null)
        {
            Event_ChapterRewardItemHelpClick.Invoke();
        }
    }

    /// <summary>
    /// Reveals this card in grey without marking it selected and without raising the click event.
    /// The draw uses the second reward pool.
    /// </summary>
    public void ClickContionButton()
    {
        itemButton.interactable = false;
        GetLotteryData(false);
        ItemOpenPageStart(false);
    }

    /// <summary>
    /// Turns the card to a grey back with the icon, quality and description hidden, and locks the
    /// button.
    /// </summary>
    public void FreeItemBackGrey()
    {
        bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite(CARD_BACK_BG_GREY, AtlasDef.ChapterAtlas);
        leftImgae.color = ColorExtend.ParseHexString(CARD_BACK_BG_GREY_COLOR);
        rightImgae.color = ColorExtend.ParseHexString(CARD_BACK_BG_GREY_COLOR);
        leftDesGameObject.SetActive(false);
        rightDesGameObject.SetActive(false);
        iconImage.gameObject.SetActive(false);
        qualityText.gameObject.SetActive(false);
        nameText.color = ColorExtend.ParseHexString(FREE_CARD_BACK_NAMETEXT_COLOR);
        nameText.text = L10NMgr.GetText(21500009);
        itemButton.interactable = false;
    }

    public void FreeItemFrontGrey()
    {

    }

    public void ItemMaterialNull()
    {
        foreach (var item in graphics)
        {
            item.material = null;
        }
    }
}

/*
 * Renders one paid-goods entry in a scrolling shop list and reports clicks on it. Assigning Data
 * runs RefreshUI, which fills the sprites, texts and tag label from the item's PurchaseData row.
 * RefreshUI then calls RefreshReward, which lays out the reward icons and moves the VIP score and
 * name panel between two fixed positions. Clicks pass the current data to
 * Event_OnGoodsButtonClick, and Update shows the glow particle only while the item's x lies in a
 * range taken from its grandparent's x.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

public class PaidGoodsItem : APWrapContentItem
{
    public Button goodsButton;

    public Image bgImage;

    public Image labelImage;

    public TextMeshProUGUI labelText;

    public Image goodsBg;

    public Image goodsIcon;

    public TextMeshProUGUI diamondCount;

    public TextMeshProUGUI vipScoreCount;

    public Image goodsNameBg;

    public TextMeshProUGUI goodsName;

    public GameObject rewardContent;

    public List<Image> rewardImageList;

    public List<TextMeshProUGUI> rewardCountList;

    public TextMeshProUGUI priceText;

    /// <summary>
    /// Values of TableData.tag: 0 hides the label and 3 switches to the alternate colour and
    /// backgrounds, while any other non-zero value gets the default label look.
    /// </summary>
    private const int Tag_Null = 0;
    private const int Tag_Special = 1;
    private const int Tag_Hot = 2;
    private const int Tag_OnlyOne = 3;

    private static Color Label_Color_Tag_2 = ColorExtend.ParseHexString("D5A045FF");
    private static Color label_Color_Tag_3 = ColorExtend.ParseHexString("A14668FF");

    /// <summary>
    /// Anchored positions for the VIP score and the name panel: RefreshReward applies the
    /// *_NoReward pair when the reward array has entries and the *_HaveReward pair when it is
    /// empty.
    /// </summary>
    private static Vector2 Vip_Score_Position_NoReward = new Vector2(33, -33);
    private static Vector2 Goods_Name_Position_NoReward = new Vector2(2, -74);
    private static Vector2 Vip_Score_Position_HaveReward = new Vector2(33, -60);
    private static Vector2 Goods_Name_Position_HaveReward = new Vector2(2, -127);

    /// <summary>
    /// 物品类中的数据
    /// </summary>
    private PaidGoodsItemData data;
    /// <summary>
    /// Assigning null stores it without refreshing, so the previous contents stay on screen and a
    /// later click passes null to the event.
    /// </summary>
    public PaidGoodsItemData Data
    {
        get { return data; }
        set
        {
            data = value;
            if (data != null)
            {
                RefreshUI();
            }
        }
    }

    /// <summary>
    /// 当物品点击事件
    /// </summary>
    public event Action<PaidGoodsItemData> Event_OnGoodsButtonClick;

    private float standardPosition;

    private GameObject particle;

    private Transform standardTrans;

    private void Awake()
    {
        goodsButton.onClick.AddListener(OnGoodsButtonClick);
        AnimMgr.PlayBreathAnimation(labelText.transform, 1.2f, 0.5f);
        // The glow particle must be the first child of goodsIcon, because GetChild(0) throws if
        // the icon has no children.
        particle = goodsIcon.transform.GetChild(0).gameObject;
    }

    /// <summary>
    /// 光特效
    /// </summary>
    void Update()
    {
        if (particle != null)
        {
            // The grandparent is looked up lazily and the particle stays off until it is found.
            // The glow is on while this x lies between the grandparent's x and its absolute value:
            // a grandparent at x = -5 lights items with x from -5 to 5.
            if (standardTrans != null)
            {
                this.standardPosition = standardTrans.transform.position.x;
                if (this.transform.position.x <= Mathf.Abs(standardPosition) &&
                    this.transform.position.x >= standardPosition)
                {
                    particle.SetActive(true);
                }
                else
                {
                    particle.SetActive(false);
                }
            }
            else
            {
                particle.SetActive(false);
                if (this.transform.parent != null && this.transform.parent.parent != null)
                {
                    standardTrans = this.transform.parent.parent;
                }
            }
        }
    }

    void RefreshUI()
    {
        // The default backgrounds are reset on every refresh, so sprites set for a tag 3 item do
        // not remain when Data is assigned again.
        bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite("handbook_bg_2", AtlasDef.Shop);

        goodsBg.sprite = UGUISpriteAtlasMgr.LoadSprite("goods_bg_2", AtlasDef.Shop);

        goodsNameBg.sprite = UGUISpriteAtlasMgr.LoadSprite("goods_des_bg_2", AtlasDef.Shop);

        diamondCount.text = ComUtil.Expression_Gem + ComUtil.Text_Space + data.TableData.diamondCount;

        //加载物品图片
        goodsIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(data.TableData.productIcon, AtlasDef.Shop);

        if (data.TableData.tag == Tag_Null)
        {
            labelImage.gameObject.SetActive(false);
        }
        else
        {
            labelImage.gameObject.SetActive(true);

            // Any non-zero tag starts with the first label colour and the localized tagName; tag 3
            // then overrides the colour and swaps in the alternate backgrounds.
            labelImage.color = Label_Color_Tag_2;
            labelText.text = L10NMgr.GetText(data.TableData.tagName);

            if (data.TableData.tag == Tag_OnlyOne)
            {
                labelImage.color = label_Color_Tag_3;
                bgImage.sprite = UGUISpriteAtlasMgr.LoadSprite("handbook_bg_4", AtlasDef.Shop);
                goodsBg.sprite = UGUISpriteAtlasMgr.LoadSprite("goods_bg_1", AtlasDef.Shop);
                goodsNameBg.sprite = UGUISpriteAtlasMgr.LoadSprite("goods_des_bg_1", AtlasDef.Shop);
            }
        }

        vipScoreCount.text = data.TableData.vipExp.ToString();
        // The VIP score text is hidden when vipExp is 0.
        vipScoreCount.gameObject.SetActive(!(data.TableData.vipExp == 0));

        goodsName.text = L10NMgr.GetText(data.TableData.productName);

        priceText.text = L10NMgr.GetText(data.TableData.priceText);

        RefreshReward();
    }

    private void RefreshReward()
    {
        // reward is read as flat [sprite id, count] pairs, so length / 2 image slots are filled
        // and the rest hidden. For {101, 5, 102, 10} the first two slots show sprites "101" and
        // "102" with x5 and x10, and an odd trailing value is ignored.
        if (data.TableData.reward.Length > 0)
        {
            vipScoreCount.GetComponent<RectTransform>().anchoredPosition = Vip_Score_Position_NoReward;

            goodsNameBg.rectTransform.anchoredPosition = Goods_Name_Position_NoReward;
            
            rewardContent.gameObject.SetActive(true);
            for (int i = 0; i < rewardImageList.Count; i++)
            {
                int count = data.TableData.reward.Length / 2;
                if (i < count)
                {
                    rewardImageList[i].gameObject.SetActive(true);
                    rewardImageList[i].sprite =
                        UGUISpriteAtlasMgr.LoadSprite(data.TableData.reward[i * 2].ToString(), string.Empty);

                    // For type 2 the count is multiplied by continueDays, so 5 with 30 days shows
                    // x150.
                    if (data.TableData.type == 2) // 如果是新月礼包
                    {
                        rewardCountList[i].text = ComUtil.Text_x +
                                                  data.TableData.reward[i * 2 + 1] *
                                                  data.TableData.continueDays; //剩余天数x每天可以领取的钻石数
                    }
                    else
                    {
                        rewardCountList[i].text = ComUtil.Text_x + data.TableData.reward[i * 2 + 1];
                    }
                }
                else
                {
                    rewardImageList[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            rewardContent.gameObject.SetActive(false);

            vipScoreCount.GetComponent<RectTransform>().anchoredPosition = Vip_Score_Position_HaveReward;

            goodsNameBg.rectTransform.anchoredPosition = Goods_Name_Position_HaveReward;
        }
    }

    private void OnGoodsButtonClick()
    {
        // The null check skips the call when no handler is subscribed.
        if (Event_OnGoodsButtonClick != null)
        {
            Event_OnGoodsButtonClick(data);
        }
    }
}

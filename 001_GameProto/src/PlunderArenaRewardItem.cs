/*
 * Shows one reward tier and its items. Setting RewardData runs Init, which looks up RankRewardData
 * by RewardId and writes the range text. It shows the medal or default look based on the first
 * rank of the range, then sizes the nested APWrapContent to the tier's item count. The nested list
 * then calls Event_OnRefreshWrapContentItem for each slot, which passes the matching Common_item
 * to that slot's PlunderArenaRewardDesItem.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using GameProto;
public class PlunderArenaRewardItem : BindableMonoBehaviour
{
    public Image defaultImage;
    public Image specialImage;
    public TextMeshProUGUI randText;
    public TextMeshProUGUI randDesText;
    public TextMeshProUGUI randDes2Text;

    public APWrapContent apWrapContent;

    private Plunder_rank_reward rewardData;

    public Plunder_rank_reward RewardData
    {
        get
        {
            return rewardData;
        }
        set
        {
            rewardData = value;
            if(rewardData != null)
            {
                Init();
            }
        }
    }

    public void Init()
    {
        
        RankRewardData rankData = TableDataMgr.GetSingleRankRewardData((int)rewardData.RewardId);
        string[] contents = GlobalVariable.GetRankingString(rankData.range);
        // Needs an APWrapContentItem on the same object; index 0 is shown as "1".
        randText.text = (GetComponent<APWrapContentItem>().Index + 1).ToString();
        randDesText.text = contents[0];
        randDes2Text.text = contents[1];
        // The first rank of the range picks the look. A range starting at 2 shows the rank sprite
        // for 2 and hides the default image, its parent's Image and the number.
        if (rankData.range[0] <= 3)
        {
            defaultImage.transform.GetComponent<Image>().enabled = false;
            defaultImage.gameObject.SetActive(false);
            specialImage.gameObject.SetActive(true);
            defaultImage.transform.parent.GetComponent<Image>().enabled = false;
            specialImage.sprite = GlobalVariable.GetRankSprite(rankData.range[0]);
            randText.gameObject.SetActive(false);
        }
        else
        {
            defaultImage.transform.GetComponent<Image>().enabled = true;
            specialImage.gameObject.SetActive(false);
            defaultImage.gameObject.SetActive(true);
            defaultImage.transform.parent.GetComponent<Image>().enabled = true;
            randText.gameObject.SetActive(true);
        }
        // Each refresh of a slot afterwards reads RewardData.DataList, so RewardData must stay
        // set.
        apWrapContent.RefreshWrapContent(RewardData.DataList.Count, true);
    }

    public void Awake()
    {
        apWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        apWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
    }
    private void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // arg2 is an index into DataList, and each slot must carry a PlunderArenaRewardDesItem.
        arg1.GetComponent<PlunderArenaRewardDesItem>().Data = RewardData.DataList[arg2];
    }

    private void Event_OnCreateWrapContentItem(GameObject obj)
    {
        // Slots need no setup when created; they are filled on refresh.
        return;
    }
}

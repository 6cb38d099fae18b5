/*
 * Shows up to one reward slot per configured transform under a mail. Awake wraps each slot
 * transform in a RewardItem that finds its icon, count text and received label by child name.
 * ShowReward shows one slot per reward and hides the rest, greying slots when the mail is already
 * received; ReceieveRewared greys every slot at once.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;

public class MailRewardInterface : MonoBehaviour {
    public GameObject lineGameObject;
    public List<Transform> rewardTranList = new List<Transform>();
    private List<RewardItem> rewardItemList = new List<RewardItem>();

    private void Awake() {
        // Slots are built once here, so rewardTranList must be filled before Awake.
        for (int i = 0; i < rewardTranList.Count; i++) {
            RewardItem curReward = new RewardItem();
            curReward.Init(rewardTranList[i]);
            rewardItemList.Add(curReward);
        }
    }
    public void ReceieveRewared() {
        for (int i = 0; i < rewardItemList.Count; i++) {
            rewardItemList[i].ReceieveRewared();
        }
    }
    public void ShowReward(MailData data) {
        // The divider line appears only when the mail has at least one reward.
        lineGameObject.SetActive(data.rewardList.Count > 0);
        for (int i = 0; i < rewardItemList.Count; i++) {
            // Rewards beyond the slot count are not shown; slots beyond the reward count are
            // hidden.
            if (i < data.rewardList.Count) {
                rewardItemList[i].CacheGameObject.SetActive(true);
                RewardItem curReward = rewardItemList[i];
                MailData.ItemStruct curItem = data.rewardList[i];



                curReward.SetIconAndCount(curItem.id.ToString(), data.rewardList[i].count, data.isReceive);

            } else {
                rewardItemList[i].CacheGameObject.SetActive(false);
            }
        }
    }




    class RewardItem {
        private Transform itemTran;
        private Image icon;
        private TextMeshProUGUI countText;
        private TextMeshProUGUI tipText;
        private GameObject recevedTran;

        public GameObject CacheGameObject {
            get {
                return itemTran.gameObject;
            }
        }
        public void Init(Transform tran) {
            this.itemTran = tran;
            // Each slot needs child objects named ItemIcon, ItemCountText and RecevedText.
            this.icon = tran.Find("ItemIcon").GetComponent<Image>();
            this.countText = tran.Find("ItemCountText").GetComponent<TextMeshProUGUI>();
            recevedTran = tran.Find("RecevedText").gameObject;
            // The received marker and its label text are the same child object.
            tipText = tran.Find("RecevedText").GetComponent<TextMeshProUGUI>();

            
        }

        public void ReceieveRewared() {
            icon.material = GlobalVariable.GetGreyMaterial();
            recevedTran.SetActive(true);
            tipText.text = L10NMgr.GetText(28400014);
     
        }

        public void SetIconAndCount(string iconName, int count, bool isReceive) {
            // Unreceived rewards clear the material and hide the label, undoing a grey state left
            // from an earlier mail in the same slot.
            if (isReceive) {
                ReceieveRewared();
            } else {
                   icon.material = null;
                recevedTran.SetActive(false);
            }

            int intdata = 0;
            bool ifTrue = int.TryParse(iconName, out intdata);
            // Only an id that parses as 3 uses icon_diamond from the mail atlas; any other id is
            // used as a sprite name in the default lookup. Either sprite is fitted within 109 by
            // 106.
            if (ifTrue && intdata == 3) {
                Sprite sprite = UGUISpriteAtlasMgr.LoadSprite("icon_diamond", AtlasDef.AnncouncementsAndMailAtlas);
                UIUtil.SetSpritePreserveAspectAndSize(icon, sprite, new Vector2(109, 106));
                     countText.text = ComUtil.GetStringAdd(ComUtil.Text_x, count);

            } else {
                Sprite sprite = UGUISpriteAtlasMgr.LoadSprite(iconName, string.Empty);
                UIUtil.SetSpritePreserveAspectAndSize(icon, sprite, new Vector2(109, 106));
                countText.text = ComUtil.GetStringAdd(ComUtil.Text_x, count);
            }
        }



    }

}

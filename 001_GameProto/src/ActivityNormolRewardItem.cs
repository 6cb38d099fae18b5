using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward slot of an activity: the item's icon and count.
/// </summary>
public class ActivityNormolRewardItem : MonoBehaviour
{
    public Image itemIcon;
    public TextMeshProUGUI countText;

    public void Init(int id, int count)
    {
        if (id == (int)GameProto.Common_id.Diamond)
        {
            itemIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_diamond", AtlasDef.AnncouncementsAndMailAtlas);
        }
        else
        {
            itemIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(id.ToString(), string.Empty);
        }
        countText.text = ComUtil.Text_x + count;
    }
}

/*
 * Shows one reward entry: setting Data to a non-null Common_item runs Init, which picks an icon
 * from the item Id as a string and prints its Count.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using  GameProto;
public class PlunderArenaRewardDesItem : BindableMonoBehaviour
{

    public Image iconImage;
    public TextMeshProUGUI mountText;
    private Common_item data;

    public Common_item Data
    {
        get
        {
            return data;
        }
        set
        {
            data = value;
            if (data != null)
            {
                Init();
            }
        }
    }

    void Init()
    {
        iconImage.sprite = GlobalVariable.GetMapObejctSprite(data.Id.ToString());
        mountText.text = data.Count.ToString();
    }
}

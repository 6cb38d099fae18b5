/*
 * Shows one line of VIP description text. Setting ShowString writes the text and shows the tip
 * image only when the item's wrap-content index is 0, the list's first row.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class VIPDesItem : MonoBehaviour
{
    public TextMeshProUGUI desText;
    private string showString;
    public int index;
    public Image tipImage;

    public string ShowString
    {
        get
        {
            return showString;
        }

        set
        {
            showString = value;
            Init();
        }
    }

    public void Init()
    {
        desText.text = ShowString;
        if (GetComponent<APWrapContentItem>().Index == 0)
        {
            tipImage.gameObject.SetActive(true);
        }
        else
        {
            tipImage.gameObject.SetActive(false);
        }
    }
}

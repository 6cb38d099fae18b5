/*
 * Displays one privilege gift icon with its amount and reports clicks by gift ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class VIPGiftItem : MonoBehaviour
{
    public Action<int> Event_IconButtonClick;
    public TextMeshProUGUI mountText;
    public Button iconButton;
    public Transform eggGroup;
    public GameObject eggNest;
    private PrivilegeGiftData data;

    private List<PolyImage> eggNestImage = new List<PolyImage>();

    private void Awake()
    {
        // Collects the nest's PolyImages, inactive ones included.
        eggNest.GetComponentsInChildren<PolyImage>(true, eggNestImage);
        iconButton.onClick.AddListener(OnIconButtonClick);
    }

    void OnIconButtonClick()
    {
        if(Event_IconButtonClick != null)
        {
            // Reads data.id, so Data must be set before the first click.
            Event_IconButtonClick(data.id);
        }
    }
    public PrivilegeGiftData Data
    {
        get { return data; }
        set
        {
            data = value;
            // A null value is stored but leaves the previous display unchanged.
            if(data != null)
            {
                Init();
            }
        }
    }

    private void Init()
    {
        // The amount label shows only for more than one; for example, mount 3 gives "x3".
        if(data.mount > 1)
        {
            mountText.gameObject.SetActive(true);
            mountText.text = "x" + data.mount;
        }
        else
        {
            mountText.gameObject.SetActive(false);
        }
        
        eggNest.SetActive(false);
        iconButton.GetComponent<PolyImage>().color = new Color(1, 1, 1, 1);
            // The icon sprite is looked up by the gift ID as a string.
            iconButton.image.sprite = GlobalVariable.GetMapObejctSprite(data.id.ToString());
    }
}

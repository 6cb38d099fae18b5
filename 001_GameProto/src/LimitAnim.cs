/*
 * Sets the lock image to one of two limited-time shop sprites, with one method for each sprite.
 */
using UnityEngine;
using UnityEngine.UI;



public class LimitAnim : MonoBehaviour {
	public Image lockImage;
	public void ShowFirstSprite()
    {
		lockImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_shop_type_limited_time");
	}
	public void ShowSecondSprite()
	{
		lockImage.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_shop_type_limited_time_1");
	}
}

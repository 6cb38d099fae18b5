/*
 * Swaps the shop lock image between the flash_lock and shop_lock atlas sprites, one method each.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopUnlockAnim : MonoBehaviour
{
	public Image lockImage;

	public void ShowFirstSprite()
	{
		lockImage.sprite = UGUISpriteAtlasMgr.LoadSprite("flash_lock");
	}

	public void ShowSecondSprite()
	{
		lockImage.sprite = UGUISpriteAtlasMgr.LoadSprite("shop_lock");
	}
}

/*
 * Shows or hides each chapter chest slot and picks its frame sprite from ChestModel's state
 * tables. Refresh walks the slots by index and reads the slot-state dictionary and the chest
 * dictionary at that same index. Both dictionaries and slotImages must therefore cover every index
 * below slots.Length.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChapterChestUI : MonoBehaviour
{
	public GameObject[] slots;

	public Image[] slotImages;

	public void Refresh()
	{
		for (int i = 0; i < this.slots.Length; i++)
		{
			if (ChestModel.ChapterChestSlotStateDic[i] == ChapterChestSlotState.Unlock)
			{
				this.slots[i].SetActive(true);
				if (ChestModel.ChapterChestDic[i].state == ChestState.Empty)
				{
					this.slotImages[i].enabled = false;
				}
				else if (ChestModel.ChapterChestDic[i].state == ChestState.Lock)
				{
					this.slotImages[i].enabled = true;
					// Indices 0 to 2 use the regular slot art, and index 3 and above use the VIP
					// variant; for example, slot 4 in the Lock state gets the VIP idle sprite.
					if (i < 3)
					{
						this.slotImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_chest_slot_idle", string.Empty);
					}
					else
					{
						this.slotImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_chest_vip_slot_idle", string.Empty);
					}
				}
				else if (ChestModel.ChapterChestDic[i].state == ChestState.Unlocking || ChestModel.ChapterChestDic[i].state == ChestState.Unlock)
				{
					this.slotImages[i].enabled = true;
					if (i < 3)
					{
						this.slotImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_chest_slot_unlocking", string.Empty);
					}
					else
					{
						this.slotImages[i].sprite = UGUISpriteAtlasMgr.LoadSprite("icon_chapter_chest_vip_slot_unlocking", string.Empty);
					}
				}
				this.slotImages[i].SetNativeSize();
			}
			else
			{
				this.slots[i].SetActive(false);
			}
		}
	}
}

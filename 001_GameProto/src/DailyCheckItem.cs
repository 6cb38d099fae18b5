/*
 * Fills one calendar cell from its DailyCheckGameData when Data is assigned: day number, first
 * reward, weekend double tag, received marks and the highlight for the day that can be claimed
 * now.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One day cell of the check-in calendar. A null day (padding before the month's first weekday)
/// shows an empty cell.
/// </summary>
public class DailyCheckItem : APWrapContentItem
{
	public GameObject content;
	public TextMeshProUGUI dayText;
	public Image itemIcon;
	public TextMeshProUGUI countText;
	public GameObject doubleTag;
	public Transform receivedBG;
	public Image receivedIcon;
	public Image canReceiveImage;

	private DailyCheckGameData data;

	public DailyCheckGameData Data
	{
		get { return data; }
		set
		{
			data = value;
			content.SetActive(data != null);
			if (data == null)
			{
				return;
			}

			// Index is zero-based, so Index 0 shows as day "1".
			dayText.text = (data.Index + 1).ToString();
			// Only the first reward is shown; with an empty list the icon and count keep whatever
			// the cell showed before.
			if (data.RewardList.Count > 0)
			{
				itemIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(data.RewardList[0].ID.ToString());
				countText.text = ComUtil.Text_x + data.RewardList[0].Count;
			}
			doubleTag.SetActive(data.IsWeekendDay);

			receivedBG.localScale = Vector3.one * 0.68f;
			receivedBG.gameObject.SetActive(data.IsReceived);
			receivedIcon.gameObject.SetActive(data.IsReceived);
			// Only an unreceived day whose index equals CheckActivityModel.CurrentCheckIndex is
			// highlighted as claimable.
			canReceiveImage.gameObject.SetActive(!data.IsReceived && data.Index == CheckActivityModel.CurrentCheckIndex);
		}
	}
}

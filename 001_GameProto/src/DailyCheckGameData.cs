using System.Collections.Generic;
using GameProto;

/// <summary>
/// One day of the monthly check-in: its rewards, whether it is checked, and whether it falls on a
/// weekend (month-card users get double then).
/// </summary>
public class DailyCheckGameData
{
	private int index;
	private bool isWeekendDay;
	private List<CommonBaseData> rewardList = new List<CommonBaseData>();

	public DailyCheckGameData(Sign_in_common_data data, int index, bool isWeekendDay)
	{
		this.index = index;
		this.isWeekendDay = isWeekendDay;
		IsReceived = data.ReceiveFlag;

		foreach (Common_item item in data.Reward)
		{
			rewardList.Add(new CommonBaseData(item));
		}
	}

	public int Index
	{
		get { return index; }
	}

	public bool IsReceived { get; set; }

	public bool IsWeekendDay
	{
		get { return isWeekendDay; }
	}

	public List<CommonBaseData> RewardList
	{
		get { return rewardList; }
	}
}

using System;
using System.Collections.Generic;
using GameProto;

/// <summary>
/// One timed chest of the day. Its status only moves forward (locked, counting down, claimable,
/// received), and each change is announced.
/// </summary>
public class HourWelfareData
{
	private int onlyID;
	private CheckActivityModel.RewardStatus status;
	private List<CommonBaseData> rewardList = new List<CommonBaseData>();

	public event Action<HourWelfareData> Event_OnRewardStatusChanged;

	public HourWelfareData(Sign_in_common_data data, int index)
	{
		onlyID = index;
		status = data.ReceiveFlag ? CheckActivityModel.RewardStatus.Received : CheckActivityModel.RewardStatus.CannotReceive;

		foreach (Common_item item in data.Reward)
		{
			rewardList.Add(new CommonBaseData(item));
		}
	}

	public int OnlyID
	{
		get { return onlyID; }
	}

	public CheckActivityModel.RewardStatus Status
	{
		get { return status; }
		set
		{
			if (status <= value)
			{
				status = value;

				if (Event_OnRewardStatusChanged != null)
				{
					Event_OnRewardStatusChanged(this);
				}
			}
		}
	}

	public List<CommonBaseData> Reward
	{
		get { return rewardList; }
	}
}

using GameProto;

/// <summary>
/// One day of the novice welfare: its reward and whether it is claimable. Days up to the current
/// one can be claimed together until they are received.
/// </summary>
public class NoviceWelfareGameData
{
	private int index;
	private CommonBaseData reward;
	private CheckActivityModel.RewardStatus status;

	public NoviceWelfareGameData(Sign_in_common_data data, int index)
	{
		this.index = index;
		if (data.Reward.Count > 0)
		{
			reward = new CommonBaseData(data.Reward[0]);
		}

		if (data.ReceiveFlag)
		{
			status = CheckActivityModel.RewardStatus.Received;
		}
		else if (index <= CheckActivityModel.CurrentCheckIndex)
		{
			status = CheckActivityModel.RewardStatus.CanReceive;
		}
		else
		{
			status = CheckActivityModel.RewardStatus.CannotReceive;
		}
	}

	public int Index
	{
		get { return index; }
	}

	public CommonBaseData Reward
	{
		get { return reward; }
	}

	public CheckActivityModel.RewardStatus Status
	{
		get { return status; }
		set { status = value; }
	}
}

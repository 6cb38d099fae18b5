/*
 * Serializable record of one activity's settings (localized names and descriptions, time window,
 * price, rewards and merge target); Clone gives a shallow copy whose rewardDataList array is
 * shared.
 */
using System;

[Serializable]
public class ActivityData
{
	public int id;

	public int activityType;

	public string nameCn;

	public string nameEn;

	public string desCn;

	public string desEn;

	public int startTime;

	public int endTime;

	public int maxMount;

	public float price;

	public string rechargeCode;

	public int discount;

	public int vipExp;

	public int[] rewardDataList;

	public string url;

	public int stepId;

	public int prizepoolType;

	public int saveTimes;

	public int mergeArticleID;

	public int mergeArticleLevel;

	public ActivityData Clone()
	{
		return (ActivityData)base.MemberwiseClone();
	}
}

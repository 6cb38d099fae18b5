/*
 * Serializable per-level alliance science entry; Clone makes a shallow copy that shares the
 * singleCost array.
 */
using System;

[Serializable]
public class AllianceScienceData
{
	public int id;

	public int type;

	public int level;

	public int currency;

	public int cost;

	public int[] singleCost;

	public int attackIncrease;

	public int hpIncrease;

	public AllianceScienceData Clone()
	{
		return (AllianceScienceData)base.MemberwiseClone();
	}
}

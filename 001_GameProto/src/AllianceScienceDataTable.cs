/*
 * Holds alliance science rows as a ScriptableObject asset, with the list serialized by Unity.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 联盟科技表
/// </summary>
public class AllianceScienceDataTable : ScriptableObject
{
    public List<AllianceScienceData> allianceScienceDataTable;
}

/// <summary>
/// Holds one chapter's saved progress and cached play state. A chapter counts as unlocked when its
/// index is below ChapterModel.LockedChaterStartIndex; with a start of 5, index 4 is unlocked and
/// index 5 is not.
/// </summary>
public class LocalChapterInfo
{
	public bool IsUnlocked
	{
		get
		{
			return this.index < ChapterModel.LockedChaterStartIndex;
		}
	}

	public int index;

	public int pass_count;

	public int str_count;

	public int fastest_pass_time;

	public int maximum_pass_count;

	public int chest_stage;

	public int chest_stage_count;

	public int is_ancient_god;

	public int has_cache;

	public MapDataCache map_data;

	public int cache_time;

	public int cache_score;

	public int cache_add_time;

	public EntityAndMonsterDataCache entity_data;

	public int continuous_cache_count;

	public int get_diamond_count;

	public MapGridPurificationDataCache purification_data;

	public int add_time_count;
}

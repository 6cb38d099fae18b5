/*
 * Checks the data tables through TableDataMgr once they are bound. It reads single rows by id,
 * with null for an unknown id, and all rows in id order. It also reads text in the chosen language
 * and VIP levels worked out from the VIP exp column. The constructor binds the tables before every
 * test.
 */
using System.Linq;
using GameProto;
using Xunit;

/// <summary>
/// The data tables as the game binds them (TableDataEventMgr → ResMgr.Load → Resources/XxxDataTable.json).
/// </summary>
public class TableTests
{
	public TableTests()
	{
		TableDataEventMgr.BindAllEvent();
	}

	[Fact]
	public void TableFromItsJsonGivesRowsByIdAndAllRows()
	{
		VIPData vip = TableDataMgr.GetSingleVIPData(1);
		Assert.Equal(300, vip.exp);
		Assert.Equal(new[] { 50101, 1 }, vip.eggsReward);
		// Id 99 has no row, so the lookup gives null rather than throwing.
		Assert.Null(TableDataMgr.GetSingleVIPData(99));
		Assert.Equal(new[] { 0, 1, 2, 3 }, TableDataMgr.GetAllVIPDatas(false).Select(v => v.id));
		// ChapterModel drops the first row of its list; the table keeps it.
		TableDataMgr.GetAllLevelDatas().RemoveAt(0);
		Assert.Equal(0, TableDataMgr.GetAllLevelDatas(false)[0].id);
	}

	[Fact]
	public void TextIdGivesTheTextOfTheGameLanguage()
	{
		LanguageTypeEnum saved = L10NMgr.gameLanguageType;
		// The same text id gives a different string for each language.
		L10NMgr.gameLanguageType = LanguageTypeEnum.Chinese;
		Assert.Equal("关闭", L10NMgr.GetText(20300013));
		L10NMgr.gameLanguageType = LanguageTypeEnum.English;
		Assert.Equal("Close", L10NMgr.GetText(20300013));
		L10NMgr.gameLanguageType = saved;
	}

	[Fact]
	public void VipScoreRaisesTheVipLevelByTheTableExp()
	{
		int exp0 = TableDataMgr.GetSingleVIPData(0).exp;
		int exp1 = TableDataMgr.GetSingleVIPData(1).exp;
		PlayerModel.LoadGameDataFromServer(1000, 1000, new Player_data(), new Essential_data { Level = 1 }, new AP_data(), 0);
		// A score of row 0's exp plus row 1's exp plus 7 passes two levels: VipLevel becomes 2 and
		// VipScore keeps only the 7 left over.
		PlayerModel.Data.VipScore = exp0 + exp1 + 7;
		Assert.Equal(2, PlayerModel.Data.VipLevel);
		Assert.Equal(7, PlayerModel.Data.VipScore);
	}
}

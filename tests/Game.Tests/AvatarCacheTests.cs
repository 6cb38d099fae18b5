using Xunit;

public class AvatarCacheTests
{
	[Fact]
	public void FramesSavedAndLoadedBackKeepTheirOwnCounts()
	{
		const int uid = 90909;
		TableDataEventMgr.BindAllEvent();
		Camp.NewCache(uid);
		try
		{
			// A head and a frame share id 1 but differ in count and unlock state.
			var head = new AvatarData(new HeadIconData { id = 1, needCount = 10 });
			var frame = new AvatarData(new HeadBoxData { id = 1, needCount = 10 });
			UserInforModel.headList.Clear(); UserInforModel.HeadDic.Clear();
			UserInforModel.frameList.Clear(); UserInforModel.FrameDic.Clear();
			UserInforModel.headList.Add(head); UserInforModel.HeadDic.Add(1, head);
			UserInforModel.frameList.Add(frame); UserInforModel.FrameDic.Add(1, frame);
			head.InitializeCurrentCount(3); head.InitializeUnlockTag(true);
			frame.InitializeCurrentCount(7);
			Camp.Save("SaveAvatarData");
			Camp.Save("SaveAvatarFrameData");

			head.InitializeCurrentCount(0); frame.InitializeCurrentCount(0); head.InitializeUnlockTag(false);
			UserInforModel.LoadGameDataFromCache();

			Assert.Equal(3, UserInforModel.HeadDic[1].CurrentCount);
			Assert.True(UserInforModel.HeadDic[1].IsUnlocked);
			Assert.Equal(7, UserInforModel.FrameDic[1].CurrentCount);
			Assert.False(UserInforModel.FrameDic[1].IsUnlocked);
		}
		finally
		{
			// The avatars as the game has them, for the tests after this one.
			UserInforModel.InitializeTableData();
			Camp.Leave(uid);
		}
	}
}

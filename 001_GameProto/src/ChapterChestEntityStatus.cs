/// <summary>
/// Values are distinct bits (1, 2, 4, 16, 256), and none is zero.
/// </summary>
public enum ChapterChestEntityStatus
{
    Fence_Lock = 1,
    Fence_Unlock = 2,
    Fence_HaveCehstAndChestLock = 4,
    Fence_HaveChestAndChestUnlock = 16,
    Fence_HaveChestAndChestCanGet = 256
}

// The game's state is static (NetMgr, EngineLoop, PlayerPrefs, the models): test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

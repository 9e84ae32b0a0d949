// The game's state is static (GameMain.data, UIRoot.instance, the engine's scene): one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The stand-in's window, its settings pane and the library's static registries are shared, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// ValdeFenAPI.GlobalAPI is one static: the tests that set it up run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

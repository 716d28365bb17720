using Xunit;

// The tool keeps its state in static CDefine*/T_ globals, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// The forms share one bridge and one settings file, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

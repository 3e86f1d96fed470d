using Xunit;

// The Windows Forms tests share one display; the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

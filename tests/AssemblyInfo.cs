using Xunit;

// The application-server stand-in is shared by all tests, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

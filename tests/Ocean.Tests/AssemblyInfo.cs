using Xunit;

// The engine stand-in, the static data tables and the server's tables are process-wide state, so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

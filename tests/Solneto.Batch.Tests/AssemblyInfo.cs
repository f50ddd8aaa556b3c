using Xunit;

// The tests start servers on loopback ports and point process-wide settings (the local data folder) at
// temporary folders: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

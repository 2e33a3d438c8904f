using Xunit;

// The stand-in device is one per process (the folder NORSANEX_DEVICE_DIR names), so tests that
// attach it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

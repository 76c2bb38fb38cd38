using Xunit;

// The parts share process-wide state (the registry, the one CUIControl, the simulated UPS files),
// so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

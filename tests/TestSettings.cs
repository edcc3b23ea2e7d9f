using Xunit;

// The parts keep their state in statics (MRO_CONTEXT, TalledorContext, TalledorServiceBuilder, MCM's managers),
// as the app does in its one process: test classes run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

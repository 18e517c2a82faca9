// The parts keep their file paths, database paths and message broker in statics (Files, MainDbContext.DatabasePath,
// GlobalMessagePipe), so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

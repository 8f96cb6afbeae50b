using Xunit;

// The tests build forms, and Mono's Windows Forms wants them on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

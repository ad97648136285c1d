using Xunit;

// Mono's Windows Forms and libgdiplus crash (SIGSEGV) when forms are created from several test threads at
// once, as the controls, shell and interop tests do: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

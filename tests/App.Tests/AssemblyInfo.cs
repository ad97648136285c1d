using Xunit;

// libgdiplus (text layout through pango) is not thread-safe: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

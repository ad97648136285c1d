using Xunit;

namespace App.Tests.Controls
{
    // Mono's Windows Forms is not safe to drive from several test threads at once: the tests that create
    // controls run one at a time, after the parallel ones.
    [CollectionDefinition("UI", DisableParallelization = true)]
    public class UiCollection
    {
    }
}

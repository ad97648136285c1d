// GDI+ and fontconfig under Mono crash when test classes that draw run on several threads at
// once ("malloc(): unaligned tcache chunk", "FcFontSetMatch: Assertion"), so classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// WinForms under Mono draws through libgdiplus/cairo, which crashes when two test classes create
// controls on two threads at once; the tests therefore run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using System.Runtime.CompilerServices;

// The tests drive the module through its own (internal) classes: its extension, data and factories.
[assembly: InternalsVisibleTo("REX.Tests")]

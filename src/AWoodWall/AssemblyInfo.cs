using System.Runtime.CompilerServices;

// The tests drive the storey, its results and the report through the module's own (internal) classes.
[assembly: InternalsVisibleTo("REX.Tests")]

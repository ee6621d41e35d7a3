using System.Runtime.CompilerServices;

// The tests drive the module's extension, data and factories.
[assembly: InternalsVisibleTo("REX.Tests")]

using System.Runtime.CompilerServices;

// The tests call the program's Main through its internal Program class.
[assembly: InternalsVisibleTo("REX.Tests")]

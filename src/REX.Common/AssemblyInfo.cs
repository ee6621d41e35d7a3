using System.Runtime.CompilerServices;

// The tests reach the framework's internal helpers (serialization, XML).
[assembly: InternalsVisibleTo("REX.Tests")]

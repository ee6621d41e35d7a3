using System.Runtime.CompilerServices;

// The tests drive the connector's external event handler with a callback of their own.
[assembly: InternalsVisibleTo("REX.Tests")]

using System.Runtime.CompilerServices;

// The tests drive the strategy and its rigid links as the exchange import does.
[assembly: InternalsVisibleTo("REX.Tests")]

using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("REX.Tests")]

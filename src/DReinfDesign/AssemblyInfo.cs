using System.Runtime.CompilerServices;

// The tests drive the transfer through the module's own (internal) classes: its extension, selection and analysis-host status.
[assembly: InternalsVisibleTo("REX.Tests")]

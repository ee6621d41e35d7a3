using System.Runtime.CompilerServices;

// DReinfDesign starts the module when its version is at least the one its settings ask (1.0).
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

// The tests drive the module through its own (internal) classes: its extension, data and factories.
[assembly: InternalsVisibleTo("REX.Tests")]

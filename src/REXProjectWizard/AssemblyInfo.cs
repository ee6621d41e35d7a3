using System.Runtime.CompilerServices;

// The dialogs are internal to the wizard; its host example and the tests drive them.
[assembly: InternalsVisibleTo("ProjectWizardHost")]
[assembly: InternalsVisibleTo("REX.Tests")]

using System.Runtime.CompilerServices;

// The shared Autodesk.Common classes are internal; these assemblies were built with their own copies.
[assembly: InternalsVisibleTo("ABufferClean")]
[assembly: InternalsVisibleTo("ACalcRMngr")]
[assembly: InternalsVisibleTo("DTabControlSelector")]
[assembly: InternalsVisibleTo("prinorelNet")]
[assembly: InternalsVisibleTo("REX.Tests")]
[assembly: InternalsVisibleTo("DOptionSetOrganizer")]
[assembly: InternalsVisibleTo("REX.Common")]
[assembly: InternalsVisibleTo("DRobotSectLblMngr")]
[assembly: InternalsVisibleTo("DInventor2Robot")]
[assembly: InternalsVisibleTo("DReinfDesign")]
[assembly: InternalsVisibleTo("DReinfBeam")]

using System.Runtime.CompilerServices;

// The tests reach the framework's internal helpers (serialization, XML).
[assembly: InternalsVisibleTo("REX.Tests")]
// The beam-to-girder module shows its choices in the framework's ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnB2G")]
// The splice module lays out and fills the bar components (UserControlRobotElemWithLabels) and shows ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnSplice")]
// The beam-to-column module shows its choices in the framework's ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnB2C")]
// The column-in-footing module lays out and fills the column component (UserControlRobotElemWithLabels) and shows ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnColumnC")]
// The column base module lays out and fills the column and profile components (UserControlRobotElemWithLabels, UserCtrlProfile) and shows ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnColumnB")]
// The tube truss module shows its choices in the framework's ComboBoxImage and fills the profile component (UserCtrlProfile).
[assembly: InternalsVisibleTo("DSteelConnTubeTruss")]
// The tie module lays out and fills the bar components (UserControlRobotElemWithLabels) and shows ComboBoxImage.
[assembly: InternalsVisibleTo("DSteelConnTie")]
// The content generator module builds its trees on the framework's CompositeLevel (REX.Common.Modules.XML).
[assembly: InternalsVisibleTo("DRevitContentGenerator")]
// The beam-to-column end-plate module shows its choices in the framework's ComboBoxImage and lays out the bar components.
[assembly: InternalsVisibleTo("DSteelConnB2CEP")]
// The RC design transfer parents its window on the host's (HWnd) and keeps its element groups' reinforcement settings (RobotReinfSettings).
[assembly: InternalsVisibleTo("DReinfDesign")]
// The RC beam module builds on the shared reinforcement classes (RnfBar, RnfStirrup, AREXRnfUtil, REXBar, REXHook, ...).
[assembly: InternalsVisibleTo("DReinfBeam")]
// The RC column module reads the framework's reinforcement types (REXBar, REXHook, REXCover, RnfBar, RnfStirrup, ...) and shows ComboBoxImage.
[assembly: InternalsVisibleTo("DReinfColumn")]
// The spread footing module's pages show the framework's RC bars, hooks, covers (REX.Common.Structural.Concrete) and ComboBoxImage.
[assembly: InternalsVisibleTo("DReinfFootingSpread")]

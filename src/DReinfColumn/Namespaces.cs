// The analysis-host geometry page's edit box, named by the extension without its namespace.
global using REXEditBox = REX.Controls.Forms.REXEditBox;

// Namespaces the module's files name in their using lines and take nothing from (a newer generation's drawing,
// storage and geometry libraries the built files do not reach).
namespace Autodesk.Revit.DB.Macros { }
namespace REX.API.Drawing.Data.Drawing { }
namespace REX.API.Drawing.Data.Drawing.RebarDrawing { }
namespace REX.API.Drawing.Data.Families { }
namespace REX.API.Drawing.Data.Structs { }
namespace REX.API.Drawing.Tools.GraphicalInteraction { }
namespace REX.API.Drawing.Tools.GraphicalInteraction.Collectors { }
namespace REX.API.Drawing.Tools.GraphicalInteraction.Collectors.ElementSelection { }
namespace REX.API.Drawing.Tools.GraphicalInteraction.Stuctures { }
namespace REX.API.Drawing.Tools.GraphicalInteraction.Views { }
namespace REX.API.Reinforcement.ReinforcementAreasProperties { }
namespace REX.Common.Drawing { }
namespace REX.Common.Drawing.Tools { }
namespace REX.Common.Drawing.Tools.Export { }
namespace REX.Common.Revit.Cover { }
namespace REX.Common.Revit.Reinf { }
namespace REX.Common.Revit.Reinforcement { }
namespace REX.Common.REX { }
namespace REX.Common.REX.Database { }
namespace REX.Common.Storage { }
namespace REX.Common.Structural.Geometry { }
namespace REX.ContentGenerator.API { }
namespace REX.ContentGenerator.Structural.Details.Columns { }
namespace REX.DReinfColumn.Commands { }
namespace REX.DReinfColumn.Schemas { }
namespace REX.DReinfColumn.Template { }
namespace REX.Geometry.Revit { }
namespace REX.Geometry.Structure { }

// Namespaces the pages name in their using lines and take nothing from.
namespace B2CData { }
namespace REX.DSteelConnB2CEP.B2C { }
namespace REX.DSteelConnB2CEP.Languages { }
namespace REX.DSteelConnB2CEP.Tools { }
namespace REX.DSteelConnB2CEP.Resources.Images { }
namespace REX.ProfileTables { }
namespace REX.Common.GraphicalComputing { }
namespace REX.Common.Identification { }
namespace REX.Common.Config { }
namespace REX.API.Common.REXData.Element { }
// Named by the BIM host's factory (RevitB2CEPFactory).
namespace Autodesk.REX.Framework.Components { }

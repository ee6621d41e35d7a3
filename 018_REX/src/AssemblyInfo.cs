using System.Reflection;
using System.Runtime.CompilerServices;
using Autodesk.REX.Framework;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("DReinfDesign")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Contoso Structures, Inc.")]
[assembly: AssemblyProduct("DReinfDesign")]
[assembly: AssemblyCopyright("Copyright © 2026 Contoso Structures, Inc. All rights reserved.")]
[assembly: AssemblyTrademark("Contoso Structures, Inc.")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("2027.0.0.5402")]
[assembly: AssemblyFileVersion("2027.0.0.5402")]
[assembly: RexFramework()]

using System;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// Klasa interfejsu bezpośredniego wywołania z Revit
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	[Journaling(JournalingMode.NoCommandData)]
	public class DirectRevitAccess : IExternalCommand
	{
		Application AppRef;

		/// <summary>
		/// Metoda wykonujaca uruchomienie rozszerzenia w trybie direct access Revita
		/// </summary>
		/// <param name="commandData">dane polecenia Revita</param>
		/// <param name="message">referencja do komunikatuz Revita</param>
		/// <param name="elements">elementy zewnetrzne</param>
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The resolver is attached before ExecuteEx so the framework assemblies loaded during
			// it can be found; each call adds another handler.
			System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);
			return ExecuteEx(commandData, ref message, elements);
		}

		/// <summary>
		/// Reinitializes the configuration on every resolve request, then asks the framework to
		/// locate the assembly for the configured version name.
		/// </summary>
		private Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			REXConfiguration.Initialize(Assembly.GetExecutingAssembly());
			return REXAssemblies.Resolve(sender, args, REXConfiguration.Control.VersionName, Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Metoda wykonujaca uruchomienie rozszerzenia w trybie direct access Revita
		/// </summary>
		/// <param name="commandData">dane polecenia Revita</param>
		/// <param name="message">referencja do komunikatuz Revita</param>
		/// <param name="elements">elementy zewnetrzne</param>
		public Result ExecuteEx(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// One host transaction wraps the whole session; every exit path below either commits
			// or rolls it back.
			Transaction trans = new Transaction(commandData.Application.ActiveUIDocument.Document, "DSteelConnTie");
			
			try
			{
				AppRef = new Application();
				
				// Finish mode with automatic control and a null parent runs the extension as a
				// direct command without a surrounding host window.
				REXContext Context = new REXContext();
				Context.Control.Mode = REXMode.Finish;
				Context.Control.ControlMode = REXControlMode.Auto;
				Context.Product.Type = REXInterfaceType.Revit;

				trans.Start();
				Context.Product.Objects.Add("ExternalCommandData", commandData);
				Context.Product.Objects.Add("Elements", elements);
				Context.Product.Data.Add("Message", message);

				// Any display unit system other than metric is treated as imperial.
				if (commandData.Application.ActiveUIDocument.Document.DisplayUnitSystem == DisplayUnit.METRIC)
					Context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
				else
					Context.Control.UnitsSystem = REXUnitsSystemType.EMPERIAL;
				Context.Control.Parent = null;

				// The dialog is shown only when the engine loads and the extension is created;
				// otherwise the result read below is whatever the context holds.
				if (new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName).LoadEngine(ref Context) && AppRef.Create(ref Context))
					AppRef.Show();

				// Both a successful run and a user close keep the model changes.
				if (Context.Extension.Result == REXResultType.Success || Context.Extension.Result == REXResultType.Closed)
				{
					trans.Commit();
					return Result.Succeeded;
				}
				else if (Context.Extension.Result == REXResultType.Cancelled)
				{
					// A cancel rolls back and maps to Cancelled; a reported failure, or no result,
					// falls to Failed below.
					trans.RollBack();
					return Result.Cancelled;
				}
				else
				{
					trans.RollBack();
					return Result.Failed;
				}
			}
			catch (Exception ex)
			{
				// Any exception is passed back to the host through message and undoes the
				// transaction.
				message = ex.Message;
				trans.RollBack();
				return Result.Failed;
			}
		}
	}
}

/*
 * Revit external command that runs the extension in direct, interactive mode inside one manually
 * managed transaction, then commits or rolls it back according to the result the extension
 * reports.
 */
namespace REX.DReinfDesign;

using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using REX.Common;
using Autodesk.REX.Framework;

[TransactionAttribute(TransactionMode.Manual)]
[RegenerationAttribute(RegenerationOption.Manual)]
[JournalingAttribute(JournalingMode.NoCommandData)]
public class DirectRevitAccess : IExternalCommand
{
    private Application App;

    /// <summary>
    /// The context is preset from the command data before the transaction starts. The transaction
    /// is started before the engine loads and the dialog is shown, so any model changes made while
    /// the extension runs fall inside it.
    /// </summary>
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        Transaction Trans = new Transaction(commandData.Application.ActiveUIDocument.Document, "DReinfDesign");
        try
        {
            App = new Application();
            REXContext Context = new REXContext();
            Context.Control.Mode = REXMode.eDIRECT;
            Context.Control.ControlMode = REXControlMode.eINTERACTIVE_MANAGED;
            REXDirectRevitAccess DRA = new REXDirectRevitAccess();
            DRA.PresetContext(ref commandData, ref message, ref elements, ref Context);
            Trans.Start();

            Context.Control.Parent = null;
            REXEnvironment REXEnv = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            if (REXEnv.LoadEngine(ref Context))
            {
                Object Obj;
                // Uses a window handle passed under "REX_Parent" as the dialog's parent; otherwise
                // Parent stays null.
                if (Context.Control.References.TryGetValue("REX_Parent", out Obj))
                    Context.Control.Parent = new HWnd((IntPtr)Obj);

                if (App.Create(ref Context))
                    App.Show();
            }

            // eOK and eOK_CHANGED commit and report success, eCANCEL rolls back as a cancel, and
            // any other result rolls back as a failure.
            if (Context.Extension.Result == REXResultType.eOK || Context.Extension.Result == REXResultType.eOK_CHANGED)
            {
                Trans.Commit();
                return Result.Succeeded;
            }
            else if (Context.Extension.Result == REXResultType.eCANCEL)
            {
                Trans.RollBack();
                return Result.Cancelled;
            }
            else
            {
                Trans.RollBack();
                return Result.Failed;
            }
        }
        catch (Exception ex)
        {
            // The exception text is returned to Revit through message, and the transaction is
            // rolled back.
            message = ex.Message;
            Trans.RollBack();
            return Result.Failed;
        }
    }
}

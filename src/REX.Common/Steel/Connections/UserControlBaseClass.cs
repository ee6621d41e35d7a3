using Autodesk.REX.Framework;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Base of a connection's dialog pages. Each step (InitializeControl, SetLayout, SetDialog, SetData, Query) runs
    /// the part of the context: _Robot in the analysis host, _Revit or _ASD in those hosts, else _CodeIndependent (no
    /// host joint code); a part the page does not give does the step's _Common part. A module derives its own
    /// UserControlBaseClass from this one with its data and extension.
    /// </summary>
    public class UserControlBaseClass<TData, TExtension> : REXExtensionControl
        where TData : REXConnectionData<TData>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        /// <summary>The smallest length a page accepts where a length must be positive (base units).</summary>
        protected const double EPS = 1e-6;

        /// <summary>For the designer only.</summary>
        public UserControlBaseClass()
        {
        }

        public UserControlBaseClass(REXExtension Ext)
            : base(Ext)
        {
        }

        public new TExtension ThisExtension
        {
            get { return (TExtension)base.ThisExtension; }
        }

        public TExtension ThisMainExtension
        {
            get { return (TExtension)base.ThisExtension; }
        }

        public TData ThisData
        {
            get { return ThisMainExtension.ThisData; }
        }

        /// <summary>The extension's dialog fields manager (units, ranges, values of the edit boxes).</summary>
        public REXDFM DFM
        {
            get { return base.ThisExtension.DFM; }
        }

        private REXInterfaceType Product
        {
            get { return base.ThisExtension.ThisApplication.Context2.Product.Type; }
        }

        /// <summary>Where the page runs: in the analysis host, in the BIM host, in the drawing host, or with no host code.</summary>
        private enum Place { Robot, Revit, ASD, CodeIndependent }

        private Place Context
        {
            get
            {
                if (ThisMainExtension.IsRobotContext) return Place.Robot;
                if (Product == REXInterfaceType.Revit) return Place.Revit;
                if (Product == REXInterfaceType.ASD) return Place.ASD;
                return Place.CodeIndependent;
            }
        }

        public void InitializeControl()
        {
            switch (Context)
            {
                case Place.Robot: InitializeControl_Robot(); break;
                case Place.Revit: InitializeControl_Revit(); break;
                default: InitializeControl_CodeIndependent(); break;
            }
        }

        public void SetLayout()
        {
            switch (Context)
            {
                case Place.Robot: SetLayout_Robot(); break;
                case Place.Revit: SetLayout_Revit(); break;
                case Place.ASD: SetLayout_ASD(); break;
                default: SetLayout_CodeIndependent(); break;
            }
        }

        public void SetDialog()
        {
            switch (Context)
            {
                case Place.Robot: SetDialog_Robot(); break;
                case Place.Revit: SetDialog_Revit(); break;
                case Place.ASD: SetDialog_ASD(); break;
                default: SetDialog_CodeIndependent(); break;
            }
        }

        public void SetData()
        {
            switch (Context)
            {
                case Place.Robot: SetData_Robot(); break;
                case Place.Revit: SetData_Revit(); break;
                case Place.ASD: SetData_ASD(); break;
                default: SetData_CodeIndependent(); break;
            }
        }

        /// <summary>A request to the page by name (its answer, or null).</summary>
        public object Query(string query, params object[] args)
        {
            switch (Context)
            {
                case Place.Robot: return Query_Robot(query, args);
                case Place.Revit: return Query_Revit(query, args);
                default: return Query_CodeIndependent(query, args);
            }
        }

        // A context's part does the common part unless the page gives its own; the BIM and drawing hosts have no
        // joint code, so their parts default to the code-independent one.

        protected virtual void InitializeControl_Common() { }
        protected virtual void InitializeControl_Robot() { InitializeControl_Common(); }
        protected virtual void InitializeControl_CodeIndependent() { InitializeControl_Common(); }
        protected virtual void InitializeControl_Revit() { InitializeControl_CodeIndependent(); }

        protected virtual void SetLayout_Common() { }
        protected virtual void SetLayout_Robot() { SetLayout_Common(); }
        protected virtual void SetLayout_CodeIndependent() { SetLayout_Common(); }
        protected virtual void SetLayout_Revit() { SetLayout_CodeIndependent(); }
        protected virtual void SetLayout_ASD() { SetLayout_CodeIndependent(); }

        protected virtual void SetDialog_Common() { }
        protected virtual void SetDialog_Robot() { SetDialog_Common(); }
        protected virtual void SetDialog_CodeIndependent() { SetDialog_Common(); }
        protected virtual void SetDialog_Revit() { SetDialog_CodeIndependent(); }
        protected virtual void SetDialog_ASD() { SetDialog_CodeIndependent(); }

        protected virtual void SetData_Common() { }
        protected virtual void SetData_Robot() { SetData_Common(); }
        protected virtual void SetData_CodeIndependent() { SetData_Common(); }
        protected virtual void SetData_Revit() { SetData_CodeIndependent(); }
        protected virtual void SetData_ASD() { SetData_CodeIndependent(); }

        protected virtual object Query_Common(string query, params object[] args) { return null; }
        protected virtual object Query_Robot(string query, params object[] args) { return Query_Common(query, args); }
        protected virtual object Query_CodeIndependent(string query, params object[] args) { return Query_Common(query, args); }
        protected virtual object Query_Revit(string query, params object[] args) { return Query_CodeIndependent(query, args); }
    }
}

using System.Collections.Generic;
using Autodesk.ASD.Root;

namespace REX.ModelSynch
{
    /// <summary>The detailing program's objects: its engine over the drawing (the REX document) and the CAD application.</summary>
    public class CadObjProxy
    {
        private readonly object Galrivo;
        private readonly object AutoCAD;

        public CadObjProxy(object galrivo, object autoCAD)
        {
            Galrivo = galrivo;
            AutoCAD = autoCAD;
        }

        public object GetGalrivo()
        {
            return Galrivo;
        }

        public object GetAutoCAD()
        {
            return AutoCAD;
        }
    }

    /// <summary>The detailing program as the synchronization's application: its REX context is its engine.</summary>
    public class CadAppProxy : IAppProxy
    {
        private readonly CadObjProxy Cad;

        public CadAppProxy(CadObjProxy cad)
        {
            Cad = cad;
        }

        public object GetApplicationObject()
        {
            return Cad.GetAutoCAD();
        }

        public object GetRexContext()
        {
            return Cad.GetGalrivo();
        }

        public List<string> GetDocumentsPaths()
        {
            return new List<string> { ((IRbctDotAutoCAD)Cad.GetAutoCAD()).GetActiveDocumentPath() };
        }

        /// <summary>The CAD application keeps its one drawing: only that one is open.</summary>
        public bool Open(string path)
        {
            return GetDocumentsPaths().Contains(System.IO.Path.GetFullPath(path));
        }
    }
}

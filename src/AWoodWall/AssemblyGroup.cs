/*
 * Holds a list of wall assemblies inside a frame; drawing is left entirely to the base Frame,
 * which draws nothing.
 */
using System.Collections.Generic;

namespace REX.AWoodWall
{
    class AssemblyGroup : Frame
    {
        protected List<WallAssembly> _WallAssemblies = new List<WallAssembly>();
        public List<WallAssembly> WallAssemblies
        {
            get { return _WallAssemblies; }
        }
        public AssemblyGroup()
        {

        }
        public override bool Draw(Renderer vwr)
        {
            return base.Draw(vwr);
        }
    }
}

using Autodesk.REX.Framework;
using REX.UI;

namespace REX.Engine
{
    /// <summary>
    /// The engine's tools: the progress of the extensions' work (Progress, and Prograss, the same
    /// one under its other spelling) and a second progress for a task running beside it
    /// (ProgressTask). The engine runs no progress threads.
    /// </summary>
    public class REXSystemTools : IREXSystemTools
    {
        private readonly REXUIFactory Factory;
        private REXSystemProgress ProgressRef;
        private REXSystemProgress ProgressTaskRef;

        public REXSystemTools(REXUIFactory Factory)
        {
            this.Factory = Factory;
        }

        public IREXProgress Progress
        {
            get
            {
                if (ProgressRef == null)
                {
                    ProgressRef = new REXSystemProgress(Factory);
                }
                return ProgressRef;
            }
        }

        public IREXProgress Prograss
        {
            get { return Progress; }
        }

        public IREXProgress ProgressTask
        {
            get
            {
                if (ProgressTaskRef == null)
                {
                    ProgressTaskRef = new REXSystemProgress(Factory);
                }
                return ProgressTaskRef;
            }
        }

        public IREXProgressThread PrograssThread
        {
            get { return null; }
        }

        public IREXProgressThread ProgressThread
        {
            get { return null; }
        }
    }
}

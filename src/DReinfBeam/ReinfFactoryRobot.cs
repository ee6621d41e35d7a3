using REX.Common;
using REX.Common.Robot;
using RobotOM;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The analysis host's factory: the module works on the host's RC beam (the active one, or the
    /// one the drawing API hands over); the data keeps its stored parameters.
    /// </summary>
    internal class ReinfFactoryRobot : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// The host's RC beam the module works on (null when none).
        /// </summary>
        protected IRConcrBeam m_RcBeam = null;

        public ReinfFactoryRobot(REXExtension Extension)
            : base(Extension)
        {
        }

        /// <summary>
        /// Marks the data as the analysis host's and takes the transfer settings.
        /// </summary>
        public virtual void OnCreate()
        {
            Extension ext = (Extension)ThisExtension;
            if (ext.Data.SourceProgram == eSourceProgram.NotSet)
                ext.Data.SourceProgram = eSourceProgram.RSA;
            if (m_Settings == null)
                m_Settings = new RobotReinfSettings();
        }

        public virtual bool OnDataLoaded(bool Result)
        {
            return Result;
        }

        /// <summary>
        /// The beam's name goes into the data's identification.
        /// </summary>
        public virtual void OnSetDialogs()
        {
            Extension ext = (Extension)ThisExtension;
            if (m_RcBeam != null && ext.Data.Ident.Name == "")
                ext.Data.Ident.Name = m_RcBeam.Name;
        }

        /// <summary>
        /// Keeps the module's data on the host's beam (its parameters, found again by the beam's
        /// unique id) and names the drawing after the beam.
        /// </summary>
        public virtual void OnRun()
        {
            Extension ext = (Extension)ThisExtension;
            m_AsdObjectId = "";
            if (m_RcBeam == null)
                return;
            if (ext.Robot.Parameters.SaveToHost(m_RcBeam.UniqueId))
                m_AsdObjectId = m_RcBeam.UniqueId.ToString();
        }

        public virtual bool OnClear()
        {
            return false;
        }

        public virtual void OnDataBack()
        {
        }

        public virtual void OnClose()
        {
            m_RcBeam = null;
        }
    }
}

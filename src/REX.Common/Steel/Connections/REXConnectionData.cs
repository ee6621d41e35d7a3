using System.Drawing;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Base of a steel connection's data: the joint code, the materials the context offers, the dialog's place on
    /// screen, where the connection came from, and what is serialized (the connection, and its additional parameters).
    /// </summary>
    public abstract class REXConnectionData<T> : REXData where T : REXConnectionData<T>
    {
        /// <summary>The active steel joints code of the host.</summary>
        public JointCodeNumber code;
        public string CodeName = "";

        /// <summary>The materials the context offers (steel grades of the host).</summary>
        public string[] availableMaterials = new string[0];

        /// <summary>The dialog's place on screen, kept between runs (see RobotLayout.DialogLocation).</summary>
        public Point Location;

        /// <summary>Parameters written after the connection when SerializeContext includes them; may be null.</summary>
        public REXSerializableObject AdditionalParameters;

        protected REXConnectionData(REXExtension Ext)
            : base(Ext)
        {
            SerializeContext = ESerializeContext.ConnectionOnly;
        }

        public ESerializeContext SerializeContext { get; set; }

        /// <summary>The context the data was made in; content names are converted from and to it.</summary>
        public ESteelConnectionContext SourceContext { get; set; }

        public bool IfSerializeConnection()
        {
            return true;
        }

        public bool IfSerializeAdditional()
        {
            return SerializeContext != ESerializeContext.ConnectionOnly;
        }

        /// <summary>Takes over the connection parameters of another data object.</summary>
        public virtual void ActualizeParameters(T Data)
        {
        }

        /// <summary>Whether another connection's geometry fits this one's (so its parameters may be taken over).</summary>
        public virtual bool IfGeometryFit(T Data)
        {
            return true;
        }

        /// <summary>Converts the general content names to the names of the source context.</summary>
        public virtual void ConvertContent2Context(IContentConverter ContentConverter)
        {
        }

        /// <summary>Converts the source context's content names to general ones.</summary>
        public virtual void ConvertContent2General(IContentConverter ContentConverter)
        {
        }
    }
}

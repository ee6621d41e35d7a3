using System.Drawing;
using System.Resources;
using Autodesk.REX.Framework;

namespace REX.Engine
{
    /// <summary>
    /// The engine's own texts, images and icons, by name; the engine's icon is "REX". A name the
    /// engine has no resource for gives null.
    /// </summary>
    public class REXSystemResources : IREXSystemResources
    {
        private const string EngineIconName = "REX";

        private static readonly ResourceManager Manager = new ResourceManager("REX.Engine.Resources", typeof(REXSystemResources).Assembly);

        public string Text(string Name)
        {
            return Manager.GetString(Name);
        }

        public object Image(string Name)
        {
            return Manager.GetObject(Name) as Image;
        }

        public object Icon(string Name)
        {
            return Manager.GetObject(Name) as Icon;
        }

        public object EngineIcon()
        {
            return Icon(EngineIconName);
        }

        public object EngineIcon(string Name)
        {
            return Icon(Name);
        }
    }
}

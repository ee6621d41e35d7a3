using System.Collections.Generic;
using System.Collections.ObjectModel;
using REX.API;

namespace REX.Elements.Main
{
    /// <summary>
    /// Elements of one type grouped under one name. The name comes from the common mark of the
    /// elements, else from the naming chosen for NamingElementType (ElementsNaming).
    /// </summary>
    internal class ElementsGroup : IElementGroup
    {
        private readonly List<IElement> ElementsList = new List<IElement>();

        public ElementsGroup(ElementType Type)
        {
            ElementType = Type;
            NamingElementType = Type;
        }

        public string Name { get; set; }

        public ReadOnlyCollection<IElement> Elements
        {
            get { return ElementsList.AsReadOnly(); }
        }

        /// <summary>
        /// The type of the group's elements; a combination of types when the host could not tell
        /// which one they are.
        /// </summary>
        public ElementType ElementType { get; private set; }

        /// <summary>
        /// The type whose naming names the group, the one chosen for an ambiguous type.
        /// </summary>
        public ElementType NamingElementType { get; set; }

        /// <summary>
        /// The mark all elements share, "" when they have none or different ones.
        /// </summary>
        public string Mark
        {
            get
            {
                string Common = null;
                foreach (IElement Element in ElementsList)
                {
                    string Mark = Element.Mark ?? "";
                    if (Common == null)
                    {
                        Common = Mark;
                    }
                    else if (Common != Mark)
                    {
                        return "";
                    }
                }
                return Common ?? "";
            }
        }

        public bool HasMark
        {
            get { return Mark != ""; }
        }

        internal void Add(IElement Element)
        {
            ElementsList.Add(Element);
        }
    }

    /// <summary>
    /// Tells of a naming whose chosen name changed.
    /// </summary>
    internal class NamingSettingEventArgs : System.EventArgs
    {
        public NamingSettingEventArgs(NamingSetting Setting)
        {
            this.Setting = Setting;
        }

        public NamingSetting Setting { get; private set; }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using REX.API;
using REX.Elements.Resources.Strings;

namespace REX.Elements.Main
{
    /// <summary>
    /// The elements of a design in groups. Grouped puts alike elements of one type into one group
    /// (the Compare given with the elements, else equal type and mark); Single gives each element
    /// its own group. The groups are named by the naming mechanism and the change is reported
    /// (ElementsCollectionChanged).
    /// </summary>
    internal class ElementsCollection : IElementCollection
    {
        public enum GroupingStates
        {
            Single,
            Grouped,
        }

        private List<IElement> ElementsList = new List<IElement>();
        private Func<IElement, IElement, bool> CompareRef;
        private List<ElementsGroup> GroupsList = new List<ElementsGroup>();
        private GroupingStates GroupingStateRef = GroupingStates.Grouped;
        private ElementsNaming NamingRef;

        public event EventHandler ElementsCollectionChanged;

        public GroupingStates GroupingState
        {
            get { return GroupingStateRef; }
            set
            {
                GroupingStateRef = value;
                Regroup();
            }
        }

        /// <summary>
        /// A lone group of one element is named with the element's identifiers.
        /// </summary>
        public bool UseIdsInName { get; set; }

        public IEnumerable<IElementGroup> Groups
        {
            get { return GroupsList.Cast<IElementGroup>(); }
        }

        public bool AnyGroupWithoutMark
        {
            get { return GroupsList.Any(Group => !Group.HasMark); }
        }

        public void SetElements(IEnumerable<IElement> Elements, Func<IElement, IElement, bool> Compare)
        {
            ElementsList = new List<IElement>(Elements ?? Enumerable.Empty<IElement>());
            CompareRef = Compare;
            Regroup();
        }

        public void SetNamingMechanism(ElementsNaming Naming)
        {
            NamingRef = Naming;
            RenameGroups();
        }

        public void RenameGroups()
        {
            if (NamingRef != null)
            {
                NamingRef.ApplyNamingToGroups(Groups, UseIdsInName);
            }
        }

        private bool Alike(IElement First, IElement Second)
        {
            if (First.ElementType != Second.ElementType)
            {
                return false;
            }
            if (CompareRef != null)
            {
                return CompareRef(First, Second);
            }
            return (First.Mark ?? "") == (Second.Mark ?? "");
        }

        private void Regroup()
        {
            List<ElementsGroup> Grouped = new List<ElementsGroup>();
            foreach (IElement Element in ElementsList)
            {
                ElementsGroup Group = null;
                if (GroupingStateRef == GroupingStates.Grouped)
                {
                    Group = Grouped.FirstOrDefault(G => Alike(G.Elements[0], Element));
                }
                if (Group == null)
                {
                    Group = new ElementsGroup(Element.ElementType);
                    Grouped.Add(Group);
                }
                Group.Add(Element);
            }
            GroupsList = Grouped;
            RenameGroups();
            ElementsCollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        #region report

        /// <summary>
        /// One line per group: type, name, number of elements, identifiers; tab separated, with a
        /// header line.
        /// </summary>
        public void SaveToTxt(string FileName)
        {
            StringBuilder Text = new StringBuilder();
            Text.AppendLine(string.Join("\t", new[] { Texts.ElementType, Texts.GroupName, Texts.GroupSize, Texts.ElementID }));
            foreach (string[] Row in ReportRows())
            {
                Text.AppendLine(string.Join("\t", Row));
            }
            File.WriteAllText(FileName, Text.ToString());
        }

        /// <summary>
        /// The same report as a table of an HTML page.
        /// </summary>
        public void SaveToHtml(string FileName)
        {
            StringBuilder Html = new StringBuilder();
            Html.AppendLine("<html><body><table border=\"1\">");
            Html.Append("<tr>");
            foreach (string Header in new[] { Texts.ElementType, Texts.GroupName, Texts.GroupSize, Texts.ElementID })
            {
                Html.Append("<th>" + WebUtility.HtmlEncode(Header) + "</th>");
            }
            Html.AppendLine("</tr>");
            foreach (string[] Row in ReportRows())
            {
                Html.Append("<tr>");
                foreach (string Cell in Row)
                {
                    Html.Append("<td>" + WebUtility.HtmlEncode(Cell) + "</td>");
                }
                Html.AppendLine("</tr>");
            }
            Html.AppendLine("</table></body></html>");
            File.WriteAllText(FileName, Html.ToString());
        }

        private IEnumerable<string[]> ReportRows()
        {
            foreach (ElementsGroup Group in GroupsList)
            {
                int Count = 0;
                foreach (IElement Element in Group.Elements)
                {
                    Count += (Element.ElementID != null && Element.ElementID.Count > 0) ? Element.ElementID.Count : 1;
                }
                yield return new[] { GetElementTypeName(Group.NamingElementType), Group.Name ?? "", Count.ToString(), GetElementsTextIdList(Group) };
            }
        }

        #endregion
        #region element types

        /// <summary>
        /// The name of a type (its "ET" text); a combination of types gives their names joined by
        /// " / ".
        /// </summary>
        public static string GetElementTypeName(ElementType Type)
        {
            List<string> Names = new List<string>();
            foreach (ElementType Single in Enum.GetValues(typeof(ElementType)))
            {
                if (Single != ElementType.Unknown && (Type & Single) == Single)
                {
                    Names.Add(Texts.ResourceManager.GetString("ET" + Single, Texts.Culture) ?? Single.ToString());
                }
            }
            return Names.Count > 0 ? string.Join(" / ", Names.ToArray()) : Type.ToString();
        }

        /// <summary>
        /// The type whose name is given (GetElementTypeName), Unknown for any other text.
        /// </summary>
        public static ElementType GetElementType(string Name)
        {
            foreach (ElementType Single in Enum.GetValues(typeof(ElementType)))
            {
                if (GetElementTypeName(Single) == Name)
                {
                    return Single;
                }
            }
            return ElementType.Unknown;
        }

        /// <summary>
        /// The identifiers of all elements of the group, separated by ", ".
        /// </summary>
        public static string GetElementsTextIdList(IElementGroup Group)
        {
            List<string> Ids = new List<string>();
            foreach (IElement Element in Group.Elements)
            {
                if (Element.ElementID != null)
                {
                    foreach (object Id in Element.ElementID)
                    {
                        Ids.Add(Convert.ToString(Id));
                    }
                }
            }
            return string.Join(", ", Ids.ToArray());
        }

        #endregion
    }
}

/*
 * Property grid that shows the parameters of the selected family level and relays selection
 * changes and edits to its observers. Initialize picks a PropertyEditor for the category;
 * sendMessage then fills the grid through it and forwards the level, or clears the grid and
 * forwards null. When the user changes a value, every observer receives the current level again
 * and can rebuild from the edited data. Initialize must run before any message, since the editor
 * is null until then.
 */
using System.Collections.Generic;
using System.Drawing;

using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

using REX.DRevitContentGenerator.Main;
using REX.DRevitContentGenerator.Resources.Strings;

using REX.Common;
using REX.Common.Engine.Controls;

using RevitDB = Autodesk.Revit.DB;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	internal class ContentPropertyGrid : REXPropertyGrid, Observer, Subject, IPropertyGrid, IDataLinkLoadSave
	{
        List<Observer> ObserverList;
		PropertyEditor editor;

		Extension ThisExtension;

        ECategoryType type;
		/// <summary>
		/// Level last filled into the grid; null when the editor is missing or the last message was
		/// not a level, so edit notifications then carry null.
		/// </summary>
		ContentCompositeLevel CurrentFamily;

		public ContentPropertyGrid() : base()
		{
			this.ObserverList = new List<Observer>();
			EventValueChanged += new REXPropertyGrid.ValueChanged(ContentPropertyGrid_EventValueChanged);
			SetToolstripToolTipTexts(Texts.General_Alphabetic, Texts.General_categorized);

			// Screens at roughly 192 DPI or more (about 200% scaling) get large toolbar buttons.
			if (Graphics.FromHwnd(System.IntPtr.Zero).DpiY / 96.0 > 1.99)
			{
				base.LargeButtons = true;
			}
		}

		private void ContentPropertyGrid_EventValueChanged(object Value, string UniqueName)
		{
			foreach (Observer obs in this.ObserverList)
			{
				obs.sendMessage(CurrentFamily, this);
			}
		}

		public void AddEmptyProperty(string name, string category, string description)
		{
            this.AddProperty(name, name, category, description, true, true, "");
		}
		
		/// <summary>
		/// With empty set, the value is replaced by an empty, read-only, visible entry keyed by the
		/// display name.
		/// </summary>
		public void AddProperty(string name, string uniqueName, string category, string description, bool readOnly, bool visible, object value, bool empty)
        {
            if (empty)
            {
                this.AddProperty(name, name, category, description, true, true, "");
            }
            else
            {
                this.AddProperty(name, uniqueName, category, description, readOnly, visible, value);
            }
        }

        /// <summary>
        /// Throws if ext is not this add-in's Extension; the editor's converter comes from its
        /// Manager.
        /// </summary>
        public void Initialize(REXExtension ext, ECategoryType type)
		{
			this.ThisExtension = (Extension)ext;
            this.type = type;
            this.InitEditor(type, this.ThisExtension.Manager.REXConverter, ext);
		}

        /// <summary>
        /// Categories without a case, such as RebarShape, leave editor unset, so the grid is never
        /// filled.
        /// </summary>
        private void InitEditor(ECategoryType type, REXFamilyConverter conv, REXExtension ext)
        {
			switch (type)
			{
				case ECategoryType.DBSection:
					this.editor = new DBSectionPropertyEditor(this, conv, ext);
					break;
				case ECategoryType.ParamSection:
					this.editor = new ParamSectionPropertyEditor(this, conv, ext, true);
					break;
                case ECategoryType.DBMaterial:
                    this.editor = new DBMaterialPropertyEditor(this, conv, ext);
                    break;
                case ECategoryType.DBRebarType:
                    this.editor = new DBRebarTypePropertyEditor(this, conv, ext);
                    break;
                default:
					break;
			}
		}

		public void sendMessage(object message, Subject subject)
		{
			ContentCompositeLevel cL = message as ContentCompositeLevel;
			// Cleared first, so a non-level message, or a level with no editor, leaves no stale
			// level for edit notifications.
			CurrentFamily = null;
			if (cL != null)
			{
				if (this.editor != null)
				{
                    editor.FillProperty(cL, cL.GetFamilyToPrint());
					CurrentFamily = cL;
				}

				// Observers are notified even when no editor filled the grid.
				foreach (Observer observer in ObserverList)
				{
					observer.sendMessage(cL, this);
				}
			}
			else
			{
				// Empties the grid and passes null on so that observers clear as well.
				RemoveAllProperties();
				foreach (Observer observer in ObserverList)
				{
					observer.sendMessage(null, this);
				}
			}
		}

		public void registerInterest(Observer obs)
		{
			if ((obs != null) && (!ObserverList.Contains(obs))) ObserverList.Add(obs);
		}
	}
}

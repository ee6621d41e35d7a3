/*
 * Lets the user pick a region and then a database for one category, and sends the loaded database
 * content to observers. Initialize loads the region tree and selects the first region. That
 * selection fills the database list and selects its first entry, whose handler loads and
 * broadcasts the database, so Initialize must run before any combo box event.
 */
using REX.DRevitContentGenerator.Main;

using REX.ContentGenerator.Families;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	public partial class ControlDataBaseSelection : UserControl, Subject
	{

		#region Members

		private List<Observer> ObserverList;
		/// <summary>
		/// A root created only to hold the loaded region tree, so regions can be looked up by name.
		/// </summary>
		private ContentCompositeLevel Regions;

		private SingleDBManager dbManager;
		ECategoryType type;
		Extension ThisExtension;

		#endregion
		public ControlDataBaseSelection()
		{
			InitializeComponent();
			ObserverList = new List<Observer>();
			
		}

		#region IElementControl Members

		public void Initialize(REX.Common.REXExtension ext, ECategoryType type)
		{
			ThisExtension = ext as Extension;

			this.type = type;

			dbManager = ThisExtension.Manager.DBManager.GetDBManager(type);

			// The category's tree (its level is the region level) is the region listed; its
			// databases are the entries of the database list.
			Regions = new ContentCompositeLevel();
			Regions.AddChild(dbManager.Load());

			comboBox_region.Items.Clear();
			foreach (ContentCompositeLevel c in Regions)
			{
				comboBox_region.Items.Add(c.name);
			}
			comboBox_region.SelectedIndex = 0;
			
		}


		#endregion

		#region Subject Members


		public void registerInterest(Observer obs)
		{
			if (obs == null || ObserverList.Contains(obs))
				return;
			ObserverList.Add(obs);
		}


		#endregion

		private void comboBox_region_SelectedIndexChanged(object sender, EventArgs e)
		{
			ContentCompositeLevel current = Regions.GetChildOfName(comboBox_region.Text) as ContentCompositeLevel;

			comboBox_db.Items.Clear();
			foreach (ContentCompositeLevel item in current)
			{
				comboBox_db.Items.Add(item.name);
			}
			// Clearing the items resets the selection to -1, so setting index 0 always raises the
			// database handler.
			comboBox_db.SelectedIndex = 0;
		}

		private void comboBox_db_SelectedIndexChanged(object sender, EventArgs e)
		{
			ContentCompositeLevel regionCurrent = Regions.GetChildOfName(comboBox_region.Text) as ContentCompositeLevel;
			if (regionCurrent != null)
			{
				ContentCompositeLevel dbCurrent = regionCurrent.GetChildOfName(comboBox_db.Text) as ContentCompositeLevel;
				if (dbCurrent != null)
				{
					// The text of the chosen database level's Tag is the key passed to
					// GetAllDatabase. ContentTreeView searches the result for the category's child
					// level.
					ContentCompositeLevel cl = dbManager.GetAllDatabase(dbCurrent.Tag.ToString());
					foreach (Observer obs in ObserverList)
					{
						obs.sendMessage(cl, this);
					}
				}
			}
		}

		

	}
}

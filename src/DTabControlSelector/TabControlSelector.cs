/*
 * Exposes the selector form to COM. The host shows it under a native parent window, fills the list
 * and selects items in it. Notifications go through a callback sink, which is set either directly
 * or through the single connection point this class contains.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Autodesk.Common.AResourcesControl;

namespace Autodesk.Common.DTabControlSelector
{
    [Guid("691CFC43-4AE9-4B96-8E49-5CEB55F01312")]
    public class TabControlSelector : Autodesk.Common.DTabControlSelector.Resources.Dialogs.TabCtrlSelectorForm, ITabControlSelector,
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
	{
		private ConnectionPoint connectionPoint;

		#region "ITabControlSelector"
		/// <summary>
		/// Stores the new height first, then lets SetIdealSize place the form from the new
		/// position.
		/// </summary>
		public void MasterDialogMoved(int xNew, int yNew, int cyNew)
		{
			masterDialogHeight = cyNew;
			SetIdealSize(xNew, yNew);
		}

		/// <summary>
		/// Wraps the raw handle in OwnerWindow so that Show can take it as the owner; settings are
		/// applied only after the form is shown.
		/// </summary>
		public void CreateSelector(int hParentOwner)
		{
			this.Show(new OwnerWindow(new IntPtr(hParentOwner)));
			ApplySettings();
		}

		public bool IsSelectorShown()
		{
			return SelectorShown;
		}

		public void DestroySelector()
		{
			bClosingBlocked = false;
			this.Close();
		}

		public void AddItem(string strLabel)
		{
			ItemList.Items.Add(strLabel);
			SetIdealSize();
		}

		public void DeleteAllItems()
		{
			ItemList.Items.Clear();
			SetIdealSize();
		}

		/// <summary>
		/// Out-of-range indices are ignored. The flag suppresses callbacks while the selection is
		/// set from code, and finally resets it even if the assignment throws.
		/// </summary>
		public void SelectItem(int nItem)
		{
			if(nItem < ItemList.Items.Count && nItem >= 0)
			{
				try
				{
					bDoNotCallCallbacks = true;
					ItemList.SelectedIndex = nItem;
				}
				finally
				{
					bDoNotCallCallbacks = false;
				}
			}
		}

		public int GetCurrentSelItem()
		{
			return ItemList.SelectedIndex;
		}


		public void SetCallbacks(ITabControlSelectorCallbacks callbacks_)
		{
			callbacks = callbacks_; // Generates a RCW from the ITabControlSelectorCallbacks object, which is the sink
		}
		#endregion

		#region "IConnectionPointContainer"
		public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Hands out the connection point only for the callbacks interface ID; any other ID yields
		/// null.
		/// </summary>
		public void FindConnectionPoint(ref Guid riid, out System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP)
		{
			if(riid == typeof(ITabControlSelectorCallbacks).GUID)
			{
				ppCP = connectionPoint;
			}
			else
			{
				ppCP = null;
			}
		}

		protected override ConnectionPoint GetConnectionPoint()
		{
			return connectionPoint;
		}
		#endregion

		public TabControlSelector() : base()
		{
			connectionPoint = new ConnectionPoint(this);
		}

		private class OwnerWindow : IWin32Window
		{
			private readonly IntPtr handle;

			public OwnerWindow(IntPtr handle)
			{
				this.handle = handle;
			}

			public IntPtr Handle
			{
				get { return handle; }
			}
		}

	}
}

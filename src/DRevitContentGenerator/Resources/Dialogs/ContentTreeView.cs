/*
 * Shows one category's part of a content level hierarchy as a tree, linking each node and its
 * ContentCompositeLevel both ways through node.Tag and the level's node field. A
 * ContentCompositeLevel message rebuilds the tree from the category's child level, and a
 * ShapeParameters message is copied into the tree's type levels. Selecting a node sends its level
 * to the registered observers. Checking a node copies the check to its whole subtree and into each
 * level's value, and the freeze flag stops check changes made in code from starting that copying.
 */
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Main;

using REX.Common.Modules.XML;

using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	class ContentTreeView : TreeView, Observer, Subject, IElementControl, IContentTreeView, IDataProviderCategory
	{
		#region Members

		private List<Observer> ObserverList;
		ECategoryType type;
		ContentCompositeLevel CurrentCL;

		Extension ThisExtension;
		
		#endregion

		#region Interfaces

		/// <summary>
		/// While set, OnAfterCheck returns at once, so Checked values assigned in code do not
		/// cascade or move the selection.
		/// </summary>
		bool freeze;
		bool selected;

		#endregion

		public ContentTreeView()
			: base()
		{
			ObserverList = new List<Observer>();
			HideSelection = false;
			freeze = false;
			Nodes.Clear();

		}
		#region Events

		
		/// <summary>
		/// mesage od RE
		/// </summary>
		/// <param name="message">kompozitní stav</param>
		public void sendMessage(Object message, Subject subject)
		{
			ContentCompositeLevel cl = message as ContentCompositeLevel;
			ContentPropertyGrid grid = subject as ContentPropertyGrid;
			ControlShapeParameters parameters = subject as ControlShapeParameters;

			// A level forwarded by ContentPropertyGrid or ControlShapeParameters is excluded here,
			// so it does not rebuild the tree.
			if (cl != null && grid == null && parameters == null)
			{
				//první zpráva, vytvoří strom z upraveného stavu
				ContentCompositeLevel category = cl.GetChildOfName(GeneralFunctions.GetCategoryName(Category)) as ContentCompositeLevel;
				CurrentCL = category;
				this.FillTree(category);

			}
			else
			{
				ShapeParameters parameters1 = message as ShapeParameters;
				if (parameters1 != null)
				{
					if (CurrentCL != null)
					{
						// Only levels exactly two steps below the category level are visited. Each
						// type level with a family gets its own new ShapeParameters built from the
						// received one.
						foreach (CompositeLevel clevel in this.CurrentCL)
						{
							foreach (ContentCompositeLevel innerCl in clevel)
							{
								if (innerCl.family != null && innerCl.level == GeneralFunctions.levType)
								{
									innerCl.Tag = new ShapeParameters(parameters1);
								}
							}
						}
					}
				}
			}
		}
		#endregion
		
		public void registerInterest(Observer obs)
		{
			if (obs == null || ObserverList.Contains(obs))
				return;
			ObserverList.Add(obs);
		}

		public void Freeze()
		{
			freeze = true;
		}
		public void Unfreeze()
		{
			freeze = false;
		}

		#region IElementControl Members

		public void Initialize(REX.Common.REXExtension ext, ECategoryType type)
		{
			ThisExtension = ext as Extension;

			this.type = type;
			// pouz pokud neni vybrané modus nějakého typu
			this.CheckBoxes = (ThisExtension.Manager.DialogSettings.DialogMode
				== REX.ContentGenerator.Dialog.EContentDialogMode.NEW_FAMILY || ThisExtension.Manager.DialogSettings.DialogMode == REX.ContentGenerator.Dialog.EContentDialogMode.NEW_TYPE);

			
		}


		#endregion
		
		#region Helper Functions

		public void EnsureSelectedNodeVisible()
		{
			if (SelectedNode != null)
				SelectedNode.EnsureVisible();
		}
 

		/// <summary>
		/// Rebuilds the whole tree depth-first with freeze set, so the Checked values taken from
		/// the levels do not cascade. If no level carried the select flag, the selection falls back
		/// to the first root node.
		/// </summary>
		public void FillTree(ContentCompositeLevel cl)
		{
			Nodes.Clear();

			Freeze();
			cl.tree = this;
			this.selected = false;
			foreach (CompositeLevel cur in cl)
			{
				this.AddNode((ContentCompositeLevel)cur, Nodes);
			}
			if (Nodes.Count > 0 && !selected)
				SelectFirstDeeperNode(Nodes[0]);
			Unfreeze();
		}
		private void Expand2Level(string level)
		{
			if (CurrentCL != null)
				Expand2Level(level, CurrentCL);
		}
		private void Expand2Level(string level, ContentCompositeLevel ccl)
		{
			if (ccl.level == level)
			{
				ccl.node.Collapse();
				return;
			}
			if (ccl.node != null)
				ccl.node.Expand();
			foreach (ContentCompositeLevel item in ccl)
			{
				this.Expand2Level(level, item);
			}

		}
		/// <summary>
		/// Follows first children down while the node is expanded and selects the first collapsed
		/// node on that path. For example, with the first root expanded and its first child
		/// collapsed, that child is selected.
		/// </summary>
		private void SelectFirstDeeperNode(TreeNode tn)
		{
			if (!tn.IsExpanded)
			{
				SelectedNode = tn;
				return;
			}
			SelectFirstDeeperNode(tn.Nodes[0]);
		}
		public void SelectNode(TreeNode tn)
		{
			if (tn != null)
			{
				this.SelectedNode = tn;
			}
			else
			{
				//select family category
				foreach (Observer item in ObserverList)
				{
					item.sendMessage(null, this);
				}
			}
		}

		/// <summary>
		/// Rebar shape, coupler and anchor categories map to the family level, and every other
		/// category maps to the type level.
		/// </summary>
		private string GetLevel2Extend()
		{
			switch (this.Category)
			{
				case ECategoryType.RebarShape:
				case ECategoryType.RebarCouplerType:
				case ECategoryType.RebarAnchorType:
					return GeneralFunctions.levFamily;
				case ECategoryType.RebarBarType:
				case ECategoryType.AreaRebarType:
				case ECategoryType.PathRebarType:
				case ECategoryType.MEPSpaceType:
					return GeneralFunctions.levType;
			}
			return GeneralFunctions.levType;
		}

		public void AddNode(ContentCompositeLevel cl, TreeNodeCollection parent)
		{
			try{

			TreeNode tn = parent.Add(cl.GetName());
			cl.node = tn;
			tn.Tag = cl;
			cl.tree = this;
			if (cl.select)
			{
				SelectedNode = tn;
				tn.EnsureVisible();
				this.selected = true;
				// Selecting the node can raise OnAfterSelect, which sets the flag back to true, so
				// it is cleared only after the selection. If several levels carry the flag, the
				// last one reached depth-first stays selected.
				cl.select = false;
			}
			tn.Checked = cl.value;
			foreach (ContentCompositeLevel item in cl)
			{
				AddNode(item, tn.Nodes);
			}
			}
			catch
			{
				
			}

		}
		public void CheckNodeAndChilds(TreeNode node, bool val)
		{
			node.Checked = val;
			ContentCompositeLevel cl = node.Tag as ContentCompositeLevel;
			if (cl != null)
				cl.value = val;
			foreach (TreeNode item in node.Nodes)
			{
				CheckNodeAndChilds(item, val);
			}
		}
		/// <summary>
		/// Leaves the node itself as it is, because OnAfterCheck calls this for a node whose state
		/// has already changed.
		/// </summary>
		public void CheckChilds(TreeNode node, bool val)
		{
			foreach (TreeNode item in node.Nodes)
			{
				CheckNodeAndChilds(item, val);
			}
		}

		/// <summary>
		/// Also recurses into unchecked nodes, so a checked type level under an unchecked parent is
		/// still collected.
		/// </summary>
		public void AddSelectedFamilies2List(List<ContentCompositeLevel> list, TreeNode tn)
		{
			ContentCompositeLevel cl = tn.Tag as ContentCompositeLevel;
			if (tn.Checked)
				if (cl != null && cl.family != null && cl.level == GeneralFunctions.levType)
					list.Add(cl);
			foreach (TreeNode item in tn.Nodes)
			{
				AddSelectedFamilies2List(list, item);
			}
		}
		#endregion

		#region ControlEventHandlers

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			base.OnAfterExpand(e);
			ContentCompositeLevel cl = e.Node.Tag as ContentCompositeLevel;
			if (cl != null)
				cl.expanded = e.Node.IsExpanded;
		}

		/// <summary>
		/// Freeze is held while the children are updated because each Checked assignment raises
		/// AfterCheck again. Checking a node also selects it, so observers receive its level.
		/// </summary>
		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			if (freeze)
				return;
			//it calls automaticaly when it si selected or when it is checked "edit box)
			freeze = true;
			base.OnAfterCheck(e);
			CheckChilds(e.Node, e.Node.Checked);
			SelectedNode = e.Node;

			ContentCompositeLevel cl = e.Node.Tag as ContentCompositeLevel;
			if (cl != null)
				cl.value = e.Node.Checked;
			freeze = false;

		}
		/// <summary>
		/// The flag lets a later FillTree select this level again.
		/// </summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			ContentCompositeLevel cl = e.Node.Tag as ContentCompositeLevel;
			if (cl != null)
			{
				cl.select = true;
				foreach (Observer item in ObserverList)
				{
					item.sendMessage(cl, this);
				}
			}
		}

		#endregion
		public void UpdateTreeView()
		{
		}
		public ContentCompositeLevel GetSelectedFamily()
		{
			return SelectedNode.Tag as ContentCompositeLevel;
		}

		/// <summary>
		/// Returns an empty list when no qualifying node is checked.
		/// </summary>
		public List<ContentCompositeLevel> GetSelectedFamilies()
		{
			List<ContentCompositeLevel> retVal = new List<ContentCompositeLevel>();

			foreach (TreeNode tn in this.Nodes)
			{
				AddSelectedFamilies2List(retVal, tn);
			}

			return retVal;
		}

		#region Properties

		public ECategoryType Category
		{
			get { return type; }
		}

		#endregion

		#region IElementControl Members


		public void Initialize()
		{
		}

		#endregion

	}
}

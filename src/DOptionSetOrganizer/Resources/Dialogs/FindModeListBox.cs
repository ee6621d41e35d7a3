/*
 * Turns a list box into an incremental-search list. Typing a letter or digit opens an embedded
 * text box, and each edit selects the first item whose trimmed, upper-cased text starts with the
 * typed text, searching forward from the selection and wrapping around. OnKeyDown arms a flag that
 * ProcessKeyMessage consumes, so a character reaches the box only after a key-down without Ctrl or
 * Alt. localizeTxt moves the box to the top or bottom edge, away from the selection. Items can
 * also be queued and swapped in together by Synchronize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
	[ComVisibleAttribute(false)]
	public class FindModeListBox : ListBox
	{
		/// <summary>
		/// Copied from SelectedIndex on every change in OnSelectedIndexChanged.
		/// </summary>
		public int SelectedIdx = -1;
		/// <summary>
		/// Set by a key-down without Ctrl or Alt. Cleared after one character message is handled.
		/// </summary>
		protected bool letKeyPress = false;
		private int selIdx = -1;

		public void AddToTempList(object obj) { tempList.AddLast(obj); }

		private LinkedList<object> tempList = new ();
		public int TempCount { get { return tempList.Count; } }

		/// <summary>
		/// Queued items replace the whole list in a single AddRange, in queue order. If nothing is
		/// queued, the list ends up empty. The queue is then cleared, so each batch is applied
		/// once.
		/// </summary>
		public void Synchronize()
		{

			int cnt = 0;
			var itms = new object[tempList.Count];

			foreach (var i in tempList) { itms[cnt] = i; cnt++; }

			this.Items.Clear();
			this.Items.AddRange(itms);
			tempList.Clear();
		}

		public FindModeListBox ()
		{
			InitializeComponent();

			this.Controls.Add(txt);
			txt.LostFocus += new EventHandler(txt_LostFocus);
			txt.GotFocus += new EventHandler(txt_GotFocus);
			txt.TextChanged += new EventHandler(txt_TextChanged);
			txt.KeyDown += new KeyEventHandler(txt_KeyDown);
			txt.LocationChanged += new EventHandler(txt_LocationChanged);
		}

		private void txt_LocationChanged(object sender, EventArgs e)
		{	
		
			if ((txt.Top != 0) || (txt.Top != ClientRectangle.Bottom - txt.Height))
			{
				localizeTxt();
			}
		}

		private void txt_KeyDown(object sender, KeyEventArgs e)
		{
			// Returning focus to the list makes txt_LostFocus hide the box. The typed text stays.
			if (e.KeyCode == Keys.Escape)
			{
				Focus();
				return;

			}		

			if (e.KeyCode == Keys.Enter)
			{
				int i = SelectedIndex;

				if (i >= 0 && i < Items.Count)
				{
					string a = txt.Text.ToUpper();

					// Both sides are upper-cased. For item "  Alpha", typing "alpha" matches and
					// focus returns to the list. Typing "al" instead replaces the text with
					// "Alpha" and selects all of it.
					if (GetItemText(i).Equals(a))
					{
						Focus();
						return;
					}
					
					object b = Items[i]; 
	
					string s = b.ToString();

					txt.Text = s.TrimStart();

					txt.Select(0, txt.Text.Length);
				}

				return;
			}
		
			if (e.KeyCode == Keys.Down)
			{	
				selectNextItem();
				return;
			}
		
			if (e.KeyCode == Keys.Up)
			{
				selectPrevItem();
			}			
		}
		
		private void txt_TextChanged(object sender, EventArgs e)
		{
			int i = SelectedIndex;
			string a = txt.Text.ToUpper();
		

			if (i >= 0 && i < Items.Count)
			{	
				string s = GetItemText(i);
			
				// A prefix match on the current item keeps the selection, so adding letters does
				// not jump away from it.
				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						selIdx = SelectedIndex;
						localizeTxt();
						return;
					}
				}
			}
			else
			{
				i = -1;
			}

			// If no item matches, nothing stays selected. For example, with index 2 of 5 selected
			// and no match there, indexes 3 and 4 are tried first, then 0 and 1.
			ClearSelected();

			for (int k = i + 1; k < Items.Count; k++)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}

			for (int k = 0; k < i && k < Items.Count; k++)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}

			localizeTxt();
		}

		private void selectNextItem()
		{
			int i = SelectedIndex;
			
			if (i < 0 || i >= Items.Count)
			{
				localizeTxt();
				return;
			}

			string a = txt.Text.ToUpper();

			for (int k = i + 1; k < Items.Count; k++)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						ClearSelected();
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}
									
			for (int k = 0; k < i && k < Items.Count; k++)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						ClearSelected();
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}

			localizeTxt();
		}

		private void selectPrevItem()
		{
			int i = SelectedIndex;
					
			if (i < 0 || i >= Items.Count)
			{
				localizeTxt();
				return;
			}

			string a = txt.Text.ToUpper();

			// Searches backward to index 0, then from the last item down to just past the current
			// one, so Up wraps to the bottom.
			for (int k = i - 1; k >= 0; k--)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						ClearSelected();
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}
									
			for (int k = Items.Count - 1; k > i && k < Items.Count; k--)
			{				
				string s = GetItemText(k);

				if (s.Length >= a.Length)
				{
					if (s.Substring(0, a.Length).Equals(a))
					{
						ClearSelected();
						 SelectedIndex = selIdx = k;
						localizeTxt();
						return;
					}
				}
			}

			localizeTxt();
		}

		protected override bool ProcessKeyMessage (ref Message mess)
		{
			// These two message codes carry a character in WParam, as the cast shows. Each one
			// passes only once after a plain key-down, and a letter or digit also opens the search
			// box. Without the flag, the message is reported as handled and goes no further.
			if (mess.Msg == 0x102 || mess.Msg == 0x106)
			{
				if (letKeyPress)
				{
					try
					{
						KeyPressEventArgs e = 
							new KeyPressEventArgs((char)((long)mess.WParam));

						if (Char.IsLetterOrDigit(e.KeyChar)) startTxt(e.KeyChar);
					}
					catch { }

					letKeyPress = false;
					return base.ProcessKeyMessage(ref mess);
				}
				else
				{
					return true;
				}
			}

			return base.ProcessKeyMessage(ref mess);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!e.Control && !e.Alt) letKeyPress = true;

			base.OnKeyDown(e);
		}

		protected void startTxt(char z)
		{
			
			txt.Visible = true;

			 // With no selection, the character is appended to any text left in the box. With a
			 // selection, the box gets that item's trimmed text instead, and the character is not
			 // added.
			 if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
			{
				if (txt.Text.Length == 0)
				{
					txt.Focus();
					txt.Text += z;
					txt.Select(1, 0);
				}
				else
				{
					txt.Text += z;
					txt.Focus();
				}

				return;
			}

			object obj = Items[SelectedIndex];
	
			string s = obj.ToString();

			txt.Text = s.TrimStart();

			txt.Focus();
		}

		protected string GetItemText(int itm)
		{
			// Leading spaces are dropped and case is folded, so the prefix checks against
			// txt.Text.ToUpper() ignore case.
			return Items[itm].ToString().TrimStart().ToUpper();
		}

		private void txt_LostFocus(object sender, EventArgs e)
		{
			txt.Visible = false;
			Invalidate();
		}

		private void txt_GotFocus(object sender, EventArgs e)
		{
			txt.Visible = true;
		}

		private void localizeTxt()
		{
			if (SelectedIndex < 0 || SelectedIndex >= Items.Count)
			{
				txt.Top = 0;
			}
			else
			{
				// lgt is the number of whole rows that fit in the client area. For example, a
				// height of 160 and an ItemHeight of 16 give 10 rows. A selection 7 rows below
				// TopIndex exceeds 5, so the box moves to the top; otherwise it goes to the
				// bottom.
				int lgt = ClientRectangle.Height / ItemHeight;

				if (SelectedIndex - TopIndex > lgt / 2)
					txt.Top = 0;	 
				else
					txt.Top = ClientRectangle.Bottom - txt.Height;
			}

			txt.Width = ClientRectangle.Width;
			txt.Left = 0;
		}

		protected override void OnSelectedIndexChanged (EventArgs e)
		{
			SelectedIdx = SelectedIndex;
			base.OnSelectedIndexChanged(e);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private IContainer components;
		private TextBox txt;

		private void InitializeComponent ()
		{
			this.txt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txt
			// 
			this.txt.Dock = System.Windows.Forms.DockStyle.Top;
			this.txt.Location = new System.Drawing.Point(0, 0);
			this.txt.Name = "txt";
			this.txt.Size = new System.Drawing.Size(100, 20);
			this.txt.TabIndex = 0;
			this.txt.Visible = false;
			this.ResumeLayout(false);
		}
	}
}

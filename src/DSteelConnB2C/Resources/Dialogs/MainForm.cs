/*
 * Hosts the extension's main panel above a bar of buttons and links, and turns each click into a
 * REXCommand sent through ThisExtension.Command. OK sends Finish, Apply sends UpdateModel and
 * keeps the dialog open, and Close and the form's own closing both send QuitExtension. The closing
 * handler lets the form close or not according to the bool the command returns. Moving the form
 * records its position in the extension data. Only the constructor that takes an extension calls
 * InitializeComponent, so only that one builds the controls.
 */
using REX.DSteelConnB2C.Resources.Dialogs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Layout;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	public class MainForm : REXExtensionForm
	{
		/// <summary>
		/// InitializeComponent leaves this null, so Dispose passes over it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Panel Buttons;
		private System.Windows.Forms.Button ButtonClose;
		private System.Windows.Forms.LinkLabel Help;
		private System.Windows.Forms.LinkLabel About;
		private System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.Button ButtonApply;

		/// <summary>
		/// No controls are created here, so every control field stays null.
		/// </summary>
		public MainForm()
			: base()
		{
		}

		public MainForm( REXExtension Ext )
			: base( Ext )
		{
			InitializeComponent();

			// Apply is offered only in the EngineeringPlus product, where the About link is hidden
			// instead.
			if( ThisExtension.ThisApplication.Context2.Product.Type != REXInterfaceType.EngineeringPlus )
			{
				ButtonApply.Hide();
			}
			else
			{
				About.Visible = false;
			}
		}

		private void ButtonApply_Click( object sender, EventArgs e )
		{
			// None keeps the dialog open after Apply, even though Apply is also the AcceptButton.
			DialogResult = DialogResult.None;
			REXCommand com = new REXCommand( REXCommandType.UpdateModel );
			ThisExtension.Command( ref com );
		}

		private void ButtonOK_Click( object sender, EventArgs e )
		{
			// ButtonOK already carries DialogResult.OK from the designer. It is set again before
			// Finish is sent.
			DialogResult = DialogResult.OK;
			REXCommand com = new REXCommand( REXCommandType.Finish );
			ThisExtension.Command( ref com );
		}

		private void ButtonClose_Click( object sender, EventArgs e )
		{
			// The button's own DialogResult also closes a modal form, so MainForm_FormClosing then
			// sends a second QuitExtension, this time with CommandObject true.
			DialogResult = DialogResult.Cancel;
			REXCommand com = new REXCommand( REXCommandType.QuitExtension );
			com.CommandObject = false;
			ThisExtension.Command( ref com );
		}

		private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			DialogResult = DialogResult.Cancel;
			REXCommand com = new REXCommand( REXCommandType.QuitExtension );
			com.CommandObject = true;
			// Closing goes ahead only when the command returns true; the result must be a bool or
			// the cast throws.
			if( (bool)ThisExtension.Command( ref com ) )
			{
				e.Cancel = false;
				return;
			}
			e.Cancel = true;
		}

		private void Help_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			REXCommand com = new REXCommand( REXCommandType.Help );
			ThisExtension.Command( ref com );
		}

		private void About_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			REXCommand com = new REXCommand( REXCommandType.About );
			ThisExtension.Command( ref com );
		}

		private void MainForm_Move( object sender, EventArgs e )
		{
			// The position is stored and passed to Robot only in EngineeringPlus; elsewhere moving
			// the form records nothing.
			if( ThisApplication.Context2.Product.Type == REXInterfaceType.EngineeringPlus )
			{
				Extension ext = (Extension)ThisExtension;
				ext.Data.Global.Location.X = Location.X;
				ext.Data.Global.Location.Y = Location.Y;

				// Location is passed by ref, so DialogLocation may change the stored position.
				RobotLayout.DialogLocation( ext.RobotFactory.m_RobotApp, ref ext.Data.Global.Location, true );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// ButtonCancel gets no Click handler. It closes a modal form only through its
		/// DialogResult, which still runs MainForm_FormClosing and its QuitExtension check.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.Buttons = new System.Windows.Forms.Panel();
			this.ButtonApply = new System.Windows.Forms.Button();
			this.About = new System.Windows.Forms.LinkLabel();
			this.Help = new System.Windows.Forms.LinkLabel();
			this.ButtonClose = new System.Windows.Forms.Button();
			this.MainPanel = new System.Windows.Forms.Panel();
			this.Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonOK
			// 
			resources.ApplyResources( this.ButtonOK, "ButtonOK" );
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler( this.ButtonOK_Click );
			// 
			// ButtonCancel
			// 
			resources.ApplyResources( this.ButtonCancel, "ButtonCancel" );
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// Buttons
			// 
			this.Buttons.Controls.Add( this.ButtonApply );
			this.Buttons.Controls.Add( this.About );
			this.Buttons.Controls.Add( this.Help );
			this.Buttons.Controls.Add( this.ButtonClose );
			this.Buttons.Controls.Add( this.ButtonCancel );
			this.Buttons.Controls.Add( this.ButtonOK );
			resources.ApplyResources( this.Buttons, "Buttons" );
			this.Buttons.Name = "Buttons";
			// 
			// ButtonApply
			// 
			resources.ApplyResources( this.ButtonApply, "ButtonApply" );
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler( this.ButtonApply_Click );
			// 
			// About
			// 
			resources.ApplyResources( this.About, "About" );
			this.About.Name = "About";
			this.About.TabStop = true;
			this.About.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.About_LinkClicked );
			// 
			// Help
			// 
			resources.ApplyResources( this.Help, "Help" );
			this.Help.Name = "Help";
			this.Help.TabStop = true;
			this.Help.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.Help_LinkClicked );
			// 
			// ButtonClose
			// 
			resources.ApplyResources( this.ButtonClose, "ButtonClose" );
			this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonClose.Name = "ButtonClose";
			this.ButtonClose.UseVisualStyleBackColor = true;
			this.ButtonClose.Click += new System.EventHandler( this.ButtonClose_Click );
			// 
			// MainPanel
			// 
			resources.ApplyResources( this.MainPanel, "MainPanel" );
			this.MainPanel.Name = "MainPanel";
			// 
			// MainForm
			// 
			this.AcceptButton = this.ButtonApply;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonClose;
			this.Controls.Add( this.MainPanel );
			this.Controls.Add( this.Buttons );
			this.Name = "MainForm";
			this.Move += new System.EventHandler( this.MainForm_Move );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainForm_FormClosing );
			this.Buttons.ResumeLayout( false );
			this.Buttons.PerformLayout();
			this.ResumeLayout( false );
		}
		#endregion
	}
}

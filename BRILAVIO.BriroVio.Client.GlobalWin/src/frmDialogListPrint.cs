/*
 * Asks before printing a list whether to print only the selected rows or the whole list. OK and
 * Storno close the form through their own DialogResult values, and after OK the caller reads
 * PrintSelectionOnly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	public class frmDialogListPrint : frmDialog
	{
		#region public properties

		protected override Type Type
		{
			get { return typeof(frmDialogListPrint); }
		}

		public bool PrintSelectionOnly
		{
			// The cast requires EditValue to hold a bool, so read this only after the user has
			// chosen one of the two radio items.
			get { return (bool)this.rdgChoice.EditValue; }
		}

		#endregion public properties
		#region constructor

		public frmDialogListPrint()
		{
			InitializeComponent();
			this.IconImageIndex = 9;
			OnConstructor();
		}

		#endregion constructor

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton sbtStorno;
		private DevExpress.XtraEditors.SimpleButton sbtOK;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rdgChoice;
		private DevExpress.XtraLayout.LayoutControlItem lciChoice;
		private DevExpress.XtraLayout.LayoutControlItem lciOk;
		private DevExpress.XtraLayout.LayoutControlItem lciStorno;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// sbtOK gets DialogResult.OK, so it closes the form without checking that an option was
		/// chosen.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogListPrint));
			this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
			this.rdgChoice = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
			this.lciChoice = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgChoice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciChoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.rdgChoice);
			this.layoutControl.Controls.Add(this.sbtStorno);
			this.layoutControl.Controls.Add(this.sbtOK);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciChoice,
            this.lciOk,
            this.lciStorno,
            this.emptySpaceItem1});
			this.layoutControlGroup.Size = new System.Drawing.Size(392, 152);
			// 
			// sbtStorno
			// 
			resources.ApplyResources(this.sbtStorno, "sbtStorno");
			this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbtStorno.Name = "sbtStorno";
			this.sbtStorno.StyleController = this.layoutControl;
			// 
			// rdgChoice
			// 
			this.rdgChoice.EditAble = true;
			resources.ApplyResources(this.rdgChoice, "rdgChoice");
			this.rdgChoice.Name = "rdgChoice";
			this.rdgChoice.Properties.Columns = 1;
			this.rdgChoice.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgChoice.Properties.Items"), resources.GetString("rdgChoice.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgChoice.Properties.Items2"), resources.GetString("rdgChoice.Properties.Items3"))});
			this.rdgChoice.StyleController = this.layoutControl;
			// 
			// sbtOK
			// 
			resources.ApplyResources(this.sbtOK, "sbtOK");
			this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sbtOK.Name = "sbtOK";
			this.sbtOK.StyleController = this.layoutControl;
			// 
			// lciChoice
			// 
			this.lciChoice.Control = this.rdgChoice;
			resources.ApplyResources(this.lciChoice, "lciChoice");
			this.lciChoice.Location = new System.Drawing.Point(0, 0);
			this.lciChoice.Name = "lciChoice";
			this.lciChoice.Size = new System.Drawing.Size(390, 117);
			this.lciChoice.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciChoice.TextSize = new System.Drawing.Size(44, 20);
			// 
			// lciOk
			// 
			this.lciOk.Control = this.sbtOK;
			resources.ApplyResources(this.lciOk, "lciOk");
			this.lciOk.Location = new System.Drawing.Point(194, 117);
			this.lciOk.Name = "lciOk";
			this.lciOk.Size = new System.Drawing.Size(100, 33);
			this.lciOk.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciOk.TextSize = new System.Drawing.Size(0, 0);
			this.lciOk.TextToControlDistance = 0;
			this.lciOk.TextVisible = false;
			// 
			// lciStorno
			// 
			this.lciStorno.Control = this.sbtStorno;
			resources.ApplyResources(this.lciStorno, "lciStorno");
			this.lciStorno.Location = new System.Drawing.Point(294, 117);
			this.lciStorno.Name = "lciStorno";
			this.lciStorno.Size = new System.Drawing.Size(96, 33);
			this.lciStorno.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciStorno.TextSize = new System.Drawing.Size(0, 0);
			this.lciStorno.TextToControlDistance = 0;
			this.lciStorno.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 117);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(194, 33);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.sbtStorno;
			this.Name = "frmDialogListPrint";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgChoice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciChoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

/*
 * Lets the user name and save a serialized layout for the agenda, list and history given in
 * layoutInfo, either as a new layout or over an existing one. The constructor fills the name combo
 * from currentItems, and picking an existing name copies that layout's flags into the two radio
 * groups. Pressing OK runs Execute, which validates the input, builds newItem, and looks up the
 * current user's layouts with the same name to ask about overwriting. It then saves through
 * FormManagerClient and sets DialogResult from the result. The caller reads NewItem after an OK
 * result.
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
	public class frmDialogListOrEditLayoutSave : frmDialog
	{
		#region private variables

		private FormLayoutInfo layoutInfo;
		private byte[] layoutValue;
		/// <summary>
		/// Kept in the same order as the combo items, so a combo index is also an index into this
		/// list.
		/// </summary>
		private List<ListOrEditLayoutItem> currentItems;
		/// <summary>
		/// Assigned as soon as Execute passes validation, before the save is attempted.
		/// </summary>
		private ListOrEditLayoutItem newItem;

		#endregion private variables
		#region public properties

		protected override Type Type
		{
			get { return typeof(frmDialogListOrEditLayoutSave); }
		}

		/// <summary>
		/// Not null once validation passed, even if the save then failed, so check DialogResult
		/// before using it.
		/// </summary>
		public ListOrEditLayoutItem NewItem
		{
			get { return newItem; }
		}

		#endregion public properties
		#region constructor

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton sbtStorno;
		private DevExpress.XtraEditors.SimpleButton sbtOK;
		private DevExpress.XtraEditors.ComboBoxEdit cbeName;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rdgVisibleForAll;
		private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup rdgBasic;
		private DevExpress.XtraLayout.LayoutControlItem lciVisibleForAll;
		private DevExpress.XtraLayout.LayoutControlItem lciBasic;
		private DevExpress.XtraLayout.LayoutControlItem lciName;
		private DevExpress.XtraLayout.LayoutControlItem lciOk;
		private DevExpress.XtraLayout.LayoutControlItem lciStorno;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		public frmDialogListOrEditLayoutSave(
			int iconImageIndex,
			FormLayoutInfo layoutInfo,
			byte[] layoutValue,
			List<ListOrEditLayoutItem> currentItems
			)
		{
			InitializeComponent();
			this.IconImageIndex = iconImageIndex;

			this.layoutInfo = layoutInfo;
			this.layoutValue = layoutValue;
			this.currentItems = currentItems;

			// The int 0 is not a bool, so DataInserted rejects both groups until the user picks an
			// option or selects an existing name.
			this.rdgVisibleForAll.EditValue = 0;
			this.rdgBasic.EditValue = 0;

			foreach (ListOrEditLayoutItem item in this.currentItems)
			{
				this.cbeName.Properties.Items.Add(item);
			}

			OnConstructor();
		}

		#endregion constructor

		#region private methods

		/// <summary>
		/// Returns false when the trimmed name is empty, when VisibleForAll holds no bool, or when
		/// Basic holds neither a bool nor null; null is a valid Basic value from its first radio
		/// item.
		/// </summary>
		private bool DataInserted()
		{
			bool result = true;
			if (this.cbeName.Text.Trim().Length == 0) { result = false; }
			if (!(this.rdgVisibleForAll.EditValue is bool)) { result = false; }
			if (!(this.rdgBasic.EditValue is bool) && this.rdgBasic.EditValue != null) { result = false; }
			return result;
		}

		private void Execute()
		{
			if (!DataInserted())
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(
					ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutSave"),
					ResourceManager.ObjectRM.GetString("ApplicationName"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1
					);
				return;
			}

			// Guid.Empty asks the save to insert a new layout; an existing IdLayout asks it to
			// overwrite that one.
			Guid editGuid = Guid.Empty;
			this.newItem = new ListOrEditLayoutItem(
				Guid.NewGuid(),
				(int)this.layoutInfo.Agenda.KodAgenda, 
				this.layoutInfo.List, 
				this.layoutInfo.History,
				this.cbeName.Text.Trim(),
				(bool)this.rdgVisibleForAll.EditValue,
				(bool?)this.rdgBasic.EditValue,
				AppManager.ObjectAM.IdUser,
				this.layoutValue
				);

			// Names are compared with ==, so the match is exact and case-sensitive; answering No
			// to any match returns and leaves the dialog open for another name.
			List<ListOrEditLayoutItem> newItems = new FormManagerClient().GetListOrEditLayoutItems(this.newItem.IdAgenda, this.newItem.List, this.newItem.History, this.newItem.IdUzivatel);
			foreach (ListOrEditLayoutItem item in newItems)
			{
				if (item.Name == this.newItem.Name)
				{
					if (DevExpress.XtraEditors.XtraMessageBox.Show(
						ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutSaveOverwrite"),
						ResourceManager.ObjectRM.GetString("ApplicationName"),
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Asterisk,
						MessageBoxDefaultButton.Button2
						) == DialogResult.Yes) { editGuid = item.IdLayout; } else { return; }
				}
			}

			ExecListOrEditLayoutResult saveResult = ExecListOrEditLayoutResult.Ok;

			saveResult = new FormManagerClient().SaveListOrEditLayoutItem(this.newItem, editGuid);
			// If the save reports AlreadyExists and the user agrees, it is retried with
			// Guid.Empty, saving newItem as a new layout; if the user declines, the switch below
			// handles AlreadyExists.
			if (saveResult == ExecListOrEditLayoutResult.AlreadyExists &&
				DevExpress.XtraEditors.XtraMessageBox.Show(
				ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutExec_Editable"),
				ResourceManager.ObjectRM.GetString("ApplicationName"),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Asterisk,
				MessageBoxDefaultButton.Button2
				) == DialogResult.Yes)
			{ saveResult = new FormManagerClient().SaveListOrEditLayoutItem(this.newItem, Guid.Empty); }

			switch (saveResult)
			{
				case ExecListOrEditLayoutResult.ForbiddenEditing:
					DevExpress.XtraEditors.XtraMessageBox.Show(
						ResourceManager.ObjectRM.GetString("Echo_Exec_ListOrEditLayoutExec_NotEditableSave"),
						ResourceManager.ObjectRM.GetString("ApplicationName"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1
						);
					// Setting DialogResult closes the modal dialog.
					this.DialogResult = DialogResult.Cancel;
					break;
				case ExecListOrEditLayoutResult.AlreadyExists:
					// Leaves the dialog open with the name selected so the user can type another
					// one.
					this.cbeName.SelectAll();
					this.cbeName.Focus();
					break;
				case ExecListOrEditLayoutResult.Ok:
					this.DialogResult = DialogResult.OK;
					break;
				default:
					break;
			}
		}

		#endregion private methods
		#region events

		private void cbeName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A typed name gives SelectedIndex -1, which keeps the current radio values.
			if (this.cbeName.SelectedIndex >= 0)
			{
				this.rdgVisibleForAll.EditValue = currentItems[this.cbeName.SelectedIndex].VisibleForAll;
				this.rdgBasic.EditValue = currentItems[this.cbeName.SelectedIndex].Basic;
			}
		}

		private void cbeName_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			// A negative index means no list row is being drawn, and indexing currentItems with it
			// would throw.
			if (e.Index < 0) 
				return;
			// Layouts owned by other users are drawn in silver.
			if (this.currentItems[e.Index].IdUzivatel != AppManager.ObjectAM.IdUser)
			{
				e.Appearance.ForeColor = System.Drawing.Color.Silver;
			}
		}

		private void sbtOK_Click(object sender, EventArgs e)
		{
			// sbtOK has no DialogResult of its own, so the form closes only when Execute sets one.
			Execute();
		}
		#endregion events

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// rdgBasic gets three items whose first value is null, matching the bool? passed to
		/// ListOrEditLayoutItem; the item values come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogListOrEditLayoutSave));
			this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
			this.rdgVisibleForAll = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.cbeName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
			this.rdgBasic = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
			this.lciVisibleForAll = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciBasic = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciStorno = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgVisibleForAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgBasic.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciVisibleForAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBasic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.Controls.Add(this.rdgVisibleForAll);
			this.layoutControl.Controls.Add(this.sbtStorno);
			this.layoutControl.Controls.Add(this.cbeName);
			this.layoutControl.Controls.Add(this.sbtOK);
			this.layoutControl.Controls.Add(this.rdgBasic);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciVisibleForAll,
            this.lciBasic,
            this.lciName,
            this.lciOk,
            this.lciStorno,
            this.emptySpaceItem1});
			this.layoutControlGroup.Size = new System.Drawing.Size(392, 216);
			// 
			// sbtStorno
			// 
			resources.ApplyResources(this.sbtStorno, "sbtStorno");
			this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbtStorno.Name = "sbtStorno";
			this.sbtStorno.StyleController = this.layoutControl;
			// 
			// rdgVisibleForAll
			// 
			this.rdgVisibleForAll.EditAble = true;
			resources.ApplyResources(this.rdgVisibleForAll, "rdgVisibleForAll");
			this.rdgVisibleForAll.Name = "rdgVisibleForAll";
			this.rdgVisibleForAll.Properties.Columns = 1;
			this.rdgVisibleForAll.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgVisibleForAll.Properties.Items"), resources.GetString("rdgVisibleForAll.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgVisibleForAll.Properties.Items2"), resources.GetString("rdgVisibleForAll.Properties.Items3"))});
			this.rdgVisibleForAll.StyleController = this.layoutControl;
			// 
			// cbeName
			// 
			resources.ApplyResources(this.cbeName, "cbeName");
			this.cbeName.Name = "cbeName";
			this.cbeName.Properties.AllowFocused = false;
			this.cbeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeName.Properties.Buttons"))))});
			this.cbeName.Properties.DropDownRows = 5;
			this.cbeName.Properties.MaxLength = 1000;
			this.cbeName.StyleController = this.layoutControl;
			this.cbeName.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.cbeName_DrawItem);
			this.cbeName.SelectedIndexChanged += new System.EventHandler(this.cbeName_SelectedIndexChanged);
			// 
			// sbtOK
			// 
			resources.ApplyResources(this.sbtOK, "sbtOK");
			this.sbtOK.Name = "sbtOK";
			this.sbtOK.StyleController = this.layoutControl;
			this.sbtOK.Click += new System.EventHandler(this.sbtOK_Click);
			// 
			// rdgBasic
			// 
			this.rdgBasic.EditAble = true;
			resources.ApplyResources(this.rdgBasic, "rdgBasic");
			this.rdgBasic.Name = "rdgBasic";
			this.rdgBasic.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rdgBasic.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgBasic.Properties.Items1"), resources.GetString("rdgBasic.Properties.Items2")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgBasic.Properties.Items3"), resources.GetString("rdgBasic.Properties.Items4"))});
			this.rdgBasic.StyleController = this.layoutControl;
			// 
			// lciVisibleForAll
			// 
			this.lciVisibleForAll.Control = this.rdgVisibleForAll;
			resources.ApplyResources(this.lciVisibleForAll, "lciVisibleForAll");
			this.lciVisibleForAll.Location = new System.Drawing.Point(194, 31);
			this.lciVisibleForAll.Name = "lciVisibleForAll";
			this.lciVisibleForAll.Size = new System.Drawing.Size(196, 150);
			this.lciVisibleForAll.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciVisibleForAll.TextSize = new System.Drawing.Size(53, 20);
			// 
			// lciBasic
			// 
			this.lciBasic.Control = this.rdgBasic;
			resources.ApplyResources(this.lciBasic, "lciBasic");
			this.lciBasic.Location = new System.Drawing.Point(0, 31);
			this.lciBasic.Name = "lciBasic";
			this.lciBasic.Size = new System.Drawing.Size(194, 150);
			this.lciBasic.TextLocation = DevExpress.Utils.Locations.Top;
			this.lciBasic.TextSize = new System.Drawing.Size(53, 20);
			// 
			// lciName
			// 
			this.lciName.Control = this.cbeName;
			resources.ApplyResources(this.lciName, "lciName");
			this.lciName.Location = new System.Drawing.Point(0, 0);
			this.lciName.Name = "lciName";
			this.lciName.Size = new System.Drawing.Size(390, 31);
			this.lciName.TextLocation = DevExpress.Utils.Locations.Left;
			this.lciName.TextSize = new System.Drawing.Size(53, 20);
			// 
			// lciOk
			// 
			this.lciOk.Control = this.sbtOK;
			resources.ApplyResources(this.lciOk, "lciOk");
			this.lciOk.Location = new System.Drawing.Point(194, 181);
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
			this.lciStorno.Location = new System.Drawing.Point(294, 181);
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
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 181);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(194, 33);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.sbtStorno;
			this.Name = "frmDialogListOrEditLayoutSave";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgVisibleForAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdgBasic.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciVisibleForAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBasic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciStorno)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}

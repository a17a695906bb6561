/*
 * Shows one drop-down per weekday, Monday to Sunday, where each day can be a work day, a work-free
 * day or a work-silent day. EditValue exposes the seven choices as a seven-byte array. The
 * constructor builds the layout, fills every list through Localize, enables editing and selects a
 * default week. SetValue can only find items by value once those lists are filled. GetValue reads
 * the selections into bytes 0 (Monday) to 6 (Sunday), SetValue maps the same positions back to the
 * combos, and any combo change is forwarded to the base control's property-changed call.
 */
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
	/// <summary>
	/// Wochentag Kontrolle
	/// </summary>
	public class DayOfWeekControl : SpecialControl
	{
		#region "Klassenvariablen"
		//--------------
		//Klassenvariablen
		#endregion
		bool editable = false;

		#region "Eigenschaften"
		//--------------
		//Eigenschaften
		public override object EditValue
		{
			// A null or DBNull value is ignored and leaves the current selections in place. Any
			// other value must be a byte array with at least seven entries, or the cast or
			// SetValue throws.
			set
			{
				if (value == null || value == DBNull.Value)
					return;

				if (GetValue() == (byte[])value)
					return;
				
				SetValue((byte[])value);
			}
			// Every read builds a new array, so changing the returned array does not change the
			// combos.
			get
			{
				return GetValue();
			}
		}
		#endregion
		#region "Methoden"
		//--------------
		//Methoden
		/// <summary>
		/// Localisieren
		/// </summary>
		private void Localize()
		{
			//Labels
			lblMonday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Monday");
			lblTuesday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Tuesday");
			lblWenesday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Wenesday");
			lblThursday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Thursday");
			lblFriday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Friday");
			lblSaturday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Saturday");
			lblSunday.Text = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_Sunday");

			//ComboBoxen
			string WorkDay = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkDay");
			string WorkFreeDay = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkFreeDay");
			string WorkSilentDay = ResourceManager.ObjectRM.GetString("Attendance_DayOfWeekControl_WorkSilentDay");

			// Each item shows the localized text and carries its TypDne value, which GetValue
			// reads and SetValue searches for. The lists are only appended to, so a second call to
			// Localize would list each choice twice.
			cmbMonday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbMonday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbMonday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbTuesday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbTuesday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbTuesday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbWenesday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbWenesday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbWenesday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbThursday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbThursday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbThursday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbFriday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbFriday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbFriday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbSaturday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbSaturday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbSaturday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));

			cmbSunday.Properties.Items.Add(new ImageComboBoxItem(WorkDay, TypDne.Work, -1));
			cmbSunday.Properties.Items.Add(new ImageComboBoxItem(WorkFreeDay, TypDne.WorkFreeDay, -1));
			cmbSunday.Properties.Items.Add(new ImageComboBoxItem(WorkSilentDay, TypDne.WorkSilentDay, -1));
		}
		/// <summary>
		/// BildeBytes
		/// </summary>
		/// <returns></returns>
		private byte[] GetValue()
		{
			// Position i holds day i counted from Monday, so index 0 is Monday and index 6 is
			// Sunday. With the constructor's default the result is Work five times, then
			// WorkFreeDay, then WorkSilentDay, each as a byte.
			byte[] b = new byte[7];

			// If a combo has no selection or its value cannot be read as a byte, the catch writes
			// 0 for that day instead of failing the whole read.
			try
			{
				b[0] = (byte)((ImageComboBoxItem)cmbMonday.SelectedItem).Value;
			}
			catch
			{
				b[0] = 0;
			}
			try
			{
				b[1] = (byte)((ImageComboBoxItem)cmbTuesday.SelectedItem).Value;
			}
			catch
			{
				b[1] = 0;
			}
			try
			{
				b[2] = (byte)((ImageComboBoxItem)cmbWenesday.SelectedItem).Value;
			}
			catch
			{
				b[2] = 0;
			}
			try
			{
				b[3] = (byte)((ImageComboBoxItem)cmbThursday.SelectedItem).Value;
			}
			catch
			{
				b[3] = 0;
			}
			try
			{
				b[4] = (byte)((ImageComboBoxItem)cmbFriday.SelectedItem).Value;
			}
			catch
			{
				b[4] = 0;
			}
			try
			{
				b[5] = (byte)((ImageComboBoxItem)cmbSaturday.SelectedItem).Value;
			}
			catch
			{
				b[5] = 0;
			}
			try
			{
				b[6] = (byte)((ImageComboBoxItem)cmbSunday.SelectedItem).Value;
			}
			catch
			{
				b[6] = 0;
			}
			return b;
		}
		/// <summary>
		/// BildWertZuweisung
		/// </summary>
		/// <param name="Value"></param>
		private void SetValue(byte[] Value)
		{
			// Each day is looked up by its TypDne value in that day's list. A value with no
			// matching item leaves that day's current selection unchanged, and entries beyond
			// index 6 are ignored.
			ImageComboBoxItem item;

			//Montag
			item = (ImageComboBoxItem)cmbMonday.Properties.Items.GetItem((TypDne)Value[0]);
			if (item != null)
				cmbMonday.SelectedItem = item;
			//Dienstag
			item = (ImageComboBoxItem)cmbTuesday.Properties.Items.GetItem((TypDne)Value[1]);
			if (item != null)
				cmbTuesday.SelectedItem = item;
			//Mittwoch
			item = (ImageComboBoxItem)cmbWenesday.Properties.Items.GetItem((TypDne)Value[2]);
			if (item != null)
				cmbWenesday.SelectedItem = item;
			//Donnerstag
			item = (ImageComboBoxItem)cmbThursday.Properties.Items.GetItem((TypDne)Value[3]);
			if (item != null)
				cmbThursday.SelectedItem = item;
			//Freitag
			item = (ImageComboBoxItem)cmbFriday.Properties.Items.GetItem((TypDne)Value[4]);
			if (item != null)
				cmbFriday.SelectedItem = item;
			//Samstag
			item = (ImageComboBoxItem)cmbSaturday.Properties.Items.GetItem((TypDne)Value[5]);
			if (item != null)
				cmbSaturday.SelectedItem = item;
			//Sonntag
			item = (ImageComboBoxItem)cmbSunday.Properties.Items.GetItem((TypDne)Value[6]);
			if (item != null)
				cmbSunday.SelectedItem = item;
		}
		#endregion
		#region "Layoutverwaltung"
		//--------------
		//Layoutverwaltung
		/// <summary>
		/// Gibt die aktuelle Layoutdefinition zurück
		/// </summary>
		/// <returns></returns>
		public override FormLayoutDefinition GetLayout()
		{
			// The control keeps no layout, so GetLayout returns null and SetLayout ignores its
			// argument.
			return null;
		}

		public override void SetLayout(FormLayoutDefinition layoutDefinition)
		{
		}
		#endregion

		/// <summary>
		/// Switches all seven combos together. The getter returns the stored flag, not the combos'
		/// own Enabled state, so the two only stay in step while changes go through this setter.
		/// </summary>
		public override bool EditAble
		{
			set
			{
				cmbMonday.Enabled = value;
				cmbTuesday.Enabled = value;
				cmbWenesday.Enabled = value;
				cmbThursday.Enabled = value;
				cmbFriday.Enabled = value;
				cmbSaturday.Enabled = value;
				cmbSunday.Enabled = value;
				this.editable = value;
			}
			get
			{
				return editable;
			}
		}
		/// <summary>
		/// Shared handler for all seven combos, so a change to any single day calls
		/// ThrowPropertyChangedEvent once.
		/// </summary>
		void EditValueChanged(object sender, EventArgs e)
		{
			ThrowPropertyChangedEvent();
		}
		public DayOfWeekControl()
		{
			InitializeComponent();

			// The handlers are attached right after the combos are created, so every later change
			// to a day is forwarded.
			this.cmbMonday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbTuesday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbWenesday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbThursday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbFriday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbSaturday.EditValueChanged += new EventHandler(EditValueChanged);
			this.cmbSunday.EditValueChanged += new EventHandler(EditValueChanged);
			// Must run before SetValue, because SetValue finds items by value in the lists filled
			// here. With empty lists every lookup returns null and nothing would be selected.
			Localize();
			EditAble = true;
			// Default week: Monday to Friday are Work, Saturday is WorkFreeDay and Sunday is
			// WorkSilentDay.
			SetValue(new byte[] { (byte)TypDne.Work, (byte)TypDne.Work, (byte)TypDne.Work, (byte)TypDne.Work, (byte)TypDne.Work, (byte)TypDne.WorkFreeDay, (byte)TypDne.WorkSilentDay });
		}

		#region "Designer"
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbSunday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbSaturday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbFriday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbThursday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbWenesday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbTuesday;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbMonday;
		/// <summary>
		/// Layout items whose Text is the caption to the left of each combo; Localize replaces the
		/// designer text with the resource strings.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem lblMonday;
		private DevExpress.XtraLayout.LayoutControlItem lblTuesday;
		private DevExpress.XtraLayout.LayoutControlItem lblWenesday;
		private DevExpress.XtraLayout.LayoutControlItem lblThursday;
		private DevExpress.XtraLayout.LayoutControlItem lblFriday;
		private DevExpress.XtraLayout.LayoutControlItem lblSaturday;
		private DevExpress.XtraLayout.LayoutControlItem lblSunday;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		/// <summary>
		/// Verwendete Ressourcen bereinigen
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal, and the base then disposes the
			// rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks seven rows of 31 pixels each at y 0, 31 and so on up to 186, then a 10-pixel
		/// empty item at 217. That gives 7 x 31 + 10 = 227, the control's height. Each combo sits 6
		/// pixels into its row (Monday at y 6, Tuesday at 37) at x 72, with a 61-pixel caption to
		/// its left.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.cmbSunday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbSaturday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbFriday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbThursday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbWenesday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbTuesday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.cmbMonday = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lblMonday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblTuesday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblWenesday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblThursday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblFriday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblSaturday = new DevExpress.XtraLayout.LayoutControlItem();
			this.lblSunday = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbSunday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSaturday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFriday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbThursday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWenesday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTuesday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMonday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTuesday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWenesday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThursday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFriday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSaturday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSunday)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.layoutControl1.Controls.Add(this.cmbSunday);
			this.layoutControl1.Controls.Add(this.cmbSaturday);
			this.layoutControl1.Controls.Add(this.cmbFriday);
			this.layoutControl1.Controls.Add(this.cmbThursday);
			this.layoutControl1.Controls.Add(this.cmbWenesday);
			this.layoutControl1.Controls.Add(this.cmbTuesday);
			this.layoutControl1.Controls.Add(this.cmbMonday);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(519, 227);
			this.layoutControl1.TabIndex = 7;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// cmbSunday
			// 
			this.cmbSunday.EditAble = true;
			this.cmbSunday.EndEditOnSelectedValueChange = true;
			this.cmbSunday.Location = new System.Drawing.Point(72, 192);
			this.cmbSunday.Name = "cmbSunday";
			this.cmbSunday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbSunday.Size = new System.Drawing.Size(442, 20);
			this.cmbSunday.StyleController = this.layoutControl1;
			this.cmbSunday.TabIndex = 10;
			// 
			// cmbSaturday
			// 
			this.cmbSaturday.EditAble = true;
			this.cmbSaturday.EndEditOnSelectedValueChange = true;
			this.cmbSaturday.Location = new System.Drawing.Point(72, 161);
			this.cmbSaturday.Name = "cmbSaturday";
			this.cmbSaturday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbSaturday.Size = new System.Drawing.Size(442, 20);
			this.cmbSaturday.StyleController = this.layoutControl1;
			this.cmbSaturday.TabIndex = 9;
			// 
			// cmbFriday
			// 
			this.cmbFriday.EditAble = true;
			this.cmbFriday.EndEditOnSelectedValueChange = true;
			this.cmbFriday.Location = new System.Drawing.Point(72, 130);
			this.cmbFriday.Name = "cmbFriday";
			this.cmbFriday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbFriday.Size = new System.Drawing.Size(442, 20);
			this.cmbFriday.StyleController = this.layoutControl1;
			this.cmbFriday.TabIndex = 8;
			// 
			// cmbThursday
			// 
			this.cmbThursday.EditAble = true;
			this.cmbThursday.EndEditOnSelectedValueChange = true;
			this.cmbThursday.Location = new System.Drawing.Point(72, 99);
			this.cmbThursday.Name = "cmbThursday";
			this.cmbThursday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbThursday.Size = new System.Drawing.Size(442, 20);
			this.cmbThursday.StyleController = this.layoutControl1;
			this.cmbThursday.TabIndex = 7;
			// 
			// cmbWenesday
			// 
			this.cmbWenesday.EditAble = true;
			this.cmbWenesday.EndEditOnSelectedValueChange = true;
			this.cmbWenesday.Location = new System.Drawing.Point(72, 68);
			this.cmbWenesday.Name = "cmbWenesday";
			this.cmbWenesday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbWenesday.Size = new System.Drawing.Size(442, 20);
			this.cmbWenesday.StyleController = this.layoutControl1;
			this.cmbWenesday.TabIndex = 6;
			// 
			// cmbTuesday
			// 
			this.cmbTuesday.EditAble = true;
			this.cmbTuesday.EndEditOnSelectedValueChange = true;
			this.cmbTuesday.Location = new System.Drawing.Point(72, 37);
			this.cmbTuesday.Name = "cmbTuesday";
			this.cmbTuesday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbTuesday.Size = new System.Drawing.Size(442, 20);
			this.cmbTuesday.StyleController = this.layoutControl1;
			this.cmbTuesday.TabIndex = 5;
			// 
			// cmbMonday
			// 
			this.cmbMonday.EditAble = true;
			this.cmbMonday.EndEditOnSelectedValueChange = true;
			this.cmbMonday.Location = new System.Drawing.Point(72, 6);
			this.cmbMonday.Name = "cmbMonday";
			this.cmbMonday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbMonday.Size = new System.Drawing.Size(442, 20);
			this.cmbMonday.StyleController = this.layoutControl1;
			this.cmbMonday.TabIndex = 4;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lblMonday,
			this.lblTuesday,
			this.lblWenesday,
			this.lblThursday,
			this.lblFriday,
			this.lblSaturday,
			this.lblSunday,
			this.emptySpaceItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(519, 227);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lblMonday
			// 
			this.lblMonday.Control = this.cmbMonday;
			this.lblMonday.CustomizationFormText = "layoutControlItem1";
			this.lblMonday.FillControlToClientArea = false;
			this.lblMonday.Location = new System.Drawing.Point(0, 0);
			this.lblMonday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblMonday.MinSize = new System.Drawing.Size(127, 31);
			this.lblMonday.Name = "lblMonday";
			this.lblMonday.Size = new System.Drawing.Size(519, 31);
			this.lblMonday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblMonday.Text = "lblMonday";
			this.lblMonday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblMonday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblTuesday
			// 
			this.lblTuesday.Control = this.cmbTuesday;
			this.lblTuesday.CustomizationFormText = "layoutControlItem2";
			this.lblTuesday.Location = new System.Drawing.Point(0, 31);
			this.lblTuesday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblTuesday.MinSize = new System.Drawing.Size(127, 31);
			this.lblTuesday.Name = "lblTuesday";
			this.lblTuesday.Size = new System.Drawing.Size(519, 31);
			this.lblTuesday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblTuesday.Text = "lblTuesday";
			this.lblTuesday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblTuesday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblWenesday
			// 
			this.lblWenesday.Control = this.cmbWenesday;
			this.lblWenesday.CustomizationFormText = "layoutControlItem3";
			this.lblWenesday.Location = new System.Drawing.Point(0, 62);
			this.lblWenesday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblWenesday.MinSize = new System.Drawing.Size(127, 31);
			this.lblWenesday.Name = "lblWenesday";
			this.lblWenesday.Size = new System.Drawing.Size(519, 31);
			this.lblWenesday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblWenesday.Text = "lblWenesday";
			this.lblWenesday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblWenesday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblThursday
			// 
			this.lblThursday.Control = this.cmbThursday;
			this.lblThursday.CustomizationFormText = "layoutControlItem4";
			this.lblThursday.Location = new System.Drawing.Point(0, 93);
			this.lblThursday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblThursday.MinSize = new System.Drawing.Size(127, 31);
			this.lblThursday.Name = "lblThursday";
			this.lblThursday.Size = new System.Drawing.Size(519, 31);
			this.lblThursday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblThursday.Text = "lblThursday";
			this.lblThursday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblThursday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblFriday
			// 
			this.lblFriday.Control = this.cmbFriday;
			this.lblFriday.CustomizationFormText = "layoutControlItem5";
			this.lblFriday.Location = new System.Drawing.Point(0, 124);
			this.lblFriday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblFriday.MinSize = new System.Drawing.Size(127, 31);
			this.lblFriday.Name = "lblFriday";
			this.lblFriday.Size = new System.Drawing.Size(519, 31);
			this.lblFriday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblFriday.Text = "lblFriday";
			this.lblFriday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblFriday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblSaturday
			// 
			this.lblSaturday.Control = this.cmbSaturday;
			this.lblSaturday.CustomizationFormText = "layoutControlItem6";
			this.lblSaturday.Location = new System.Drawing.Point(0, 155);
			this.lblSaturday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblSaturday.MinSize = new System.Drawing.Size(127, 31);
			this.lblSaturday.Name = "lblSaturday";
			this.lblSaturday.Size = new System.Drawing.Size(519, 31);
			this.lblSaturday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblSaturday.Text = "lblSaturday";
			this.lblSaturday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblSaturday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// lblSunday
			// 
			this.lblSunday.Control = this.cmbSunday;
			this.lblSunday.CustomizationFormText = "layoutControlItem7";
			this.lblSunday.Location = new System.Drawing.Point(0, 186);
			this.lblSunday.MaxSize = new System.Drawing.Size(0, 31);
			this.lblSunday.MinSize = new System.Drawing.Size(127, 31);
			this.lblSunday.Name = "lblSunday";
			this.lblSunday.Size = new System.Drawing.Size(519, 31);
			this.lblSunday.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lblSunday.Text = "lblSunday";
			this.lblSunday.TextLocation = DevExpress.Utils.Locations.Left;
			this.lblSunday.TextSize = new System.Drawing.Size(61, 20);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 217);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(519, 10);
			this.emptySpaceItem1.Text = "emptySpaceItem1";
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// DayOfWeekControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "DayOfWeekControl";
			this.Size = new System.Drawing.Size(519, 227);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbSunday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSaturday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFriday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbThursday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWenesday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTuesday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMonday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTuesday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWenesday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblThursday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFriday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSaturday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSunday)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

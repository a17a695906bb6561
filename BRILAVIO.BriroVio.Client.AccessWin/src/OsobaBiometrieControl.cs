/*
 * Shows and edits a person's fingerprint data: two validity dates, a block flag and a clickable
 * picture of both hands whose selected fingers mark the stored prints. Data arrives through
 * OnDataChange, which swaps the DataSource and refills the editors while ignoreEditChanges is set,
 * so that only user edits write back. Editor changes and finger clicks change the DataSource and
 * then call ThrowDataChangeEvent. Clicking a finger that has a print asks whether to delete it;
 * clicking a finger with no print opens a capture dialog. After each click, RefreshFingers redraws
 * the selection from the DataSource's items.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class OsobaBiometrieControl : BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckBlokace;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem lciPlatnostOd;
		private DevExpress.XtraLayout.LayoutControlItem lciPlatnostDo;
		private DevExpress.XtraLayout.LayoutControlItem lciBlokace;
		private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dePlatnostDo;
		private BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit dePlatnostOd;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		/// <summary>
		/// Filled by OnDataChange; stays null until then, and the DataSource getter replaces null
		/// with an empty object.
		/// </summary>
		private OsobaOtisky dataSource;
		/// <summary>
		/// True while OnDataChange writes into the editors, so that Control_EditValueChanged does
		/// not copy those values back.
		/// </summary>
		private bool ignoreEditChanges;
		private ControlHands controlHands;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		public OsobaBiometrieControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because EditAble reads and writes
			// controlHands.FocusFingers and controlHands is created there.
			EditAble = true;
			this.Load += new EventHandler(OsobaBiometrieControl_Load);
		}

		private void OsobaBiometrieControl_Load(object sender, EventArgs e)
		{
			dePlatnostOd.Enabled = dePlatnostDo.Enabled = !chckBlokace.Checked;
			dePlatnostOd.EditValue = DataSource.PlatnostOd;
			dePlatnostDo.EditValue = DataSource.PlatnostDo;
			chckBlokace.EditValue = DataSource.Blokace;

			// The handlers are attached only after the initial values are set, so loading raises
			// no data change.
			dePlatnostOd.EditValueChanged += new EventHandler(Control_EditValueChanged);
			dePlatnostDo.EditValueChanged += new EventHandler(Control_EditValueChanged);
			chckBlokace.EditValueChanged += new EventHandler(Control_EditValueChanged);
		}

		protected override Type Type
		{
			get { return typeof(OsobaBiometrieControl); }
		}

		/// <summary>
		/// The getter never returns null: before any data arrives it creates an empty object, which
		/// lets Load and the handlers read it safely.
		/// </summary>
		private OsobaOtisky DataSource
		{
			get
			{
				if (dataSource == null)
				{
					dataSource = new OsobaOtisky();
				}
				return dataSource;
			}
			set 
			{
				// Assigning the same reference again does nothing, so items are not subscribed
				// twice.
				if (dataSource == value)
				{
					return;
				}
				dataSource = value;

				// Only items present at assignment time get the ChangedData handler.
				foreach(FingerMarkItem fingerMarkItem in dataSource.FingerMarkItems)
				{
					fingerMarkItem.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(FingerMarkItem_ChangedData);
				}
				RefreshFingers();
			}
		}

		private void RefreshFingers()
		{
			// Tests the field rather than the property, so an early call does not create an empty
			// data object.
			if (dataSource == null) { return; }

            // The picture is cleared first so that deleted prints lose their highlight; after
            // that, each stored finger is selected again.
            controlHands.UnSelect();
            foreach (FingerMarkItem fmi in DataSource.FingerMarkItems)
            {
                controlHands.SelectFinger(fmi.FingerType);
            }
		}

		private FingerMarkItem FindFingerMarkItem(FingerType fingerType)
		{
			// Returns the first item with a matching finger type, or null if that finger has no
			// print.
			FingerMarkItem fmi = null;
			foreach (FingerMarkItem item in DataSource.FingerMarkItems)
			{
				if (item.FingerType == fingerType)
				{
					fmi = item;
					break;
				}
			}
			return fmi;
		}

		private void Control_EditValueChanged(object sender, EventArgs e)
		{
			if (ignoreEditChanges) { return; }
			DataSource.Blokace = chckBlokace.Checked;
			// A null EditValue becomes a null DateTime?, and an empty date editor stores no limit.
			DataSource.PlatnostOd = (DateTime?)dePlatnostOd.EditValue;
			DataSource.PlatnostDo = (DateTime?)dePlatnostDo.EditValue;
			ThrowDataChangeEvent();
		}

		private void FingerMarkItem_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
		{
		}

		private void OsobaBiometrieControl_SizeChanged(object sender, EventArgs e)
		{
			#region nastaveni polohy pro sirku

			// When the control is narrower than the hands picture, the picture is pinned to the
			// left edge. Otherwise it is centred with integer halving, so a spare width of 331 -
			// 311 = 20 gives Left 10, and a spare width of 21 also gives 10.
			if (this.Width <= controlHands.Width)
			{
				controlHands.Left = 0;
			}
			else
			{
				controlHands.Left = (int)Math.Round((decimal)((this.Width - controlHands.Width) / 2));
			}

			#endregion

			#region nastaveni polohy pro vysku

			if (this.Height <= controlHands.Height)
			{
				controlHands.Top = 0;
			}
			else
			{
				controlHands.Top = (int)Math.Round((decimal)((this.Height - controlHands.Height) / 2));
			}

			#endregion
		}

		private void controlHands_OnFingerClick(object sender, Access.Events.ControlHandsFingerClickEventArgs e)
		{
            // When editing is off, clicks are ignored, so prints can be neither deleted nor added.
            if (!EditAble) { return; }
			frmDialogOtisk frmOtisk;
			FingerMarkItem fmi = null;

			fmi = FindFingerMarkItem(e.FingerType);

			if (fmi != null)
			{
				// otazka na smazani
				String finger = GlobalWin.ResourceManager.ObjectRM.GetString(String.Format("Access_Biometrie_{0}", fmi.FingerType.ToString()));
				// The default button is No (Button2), so pressing Enter does not delete a print.
				if (DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(GlobalWin.ResourceManager.ObjectRM.GetString("Access_Biometrie_DeleteFingerMarkQuestion"), finger),
															GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// smazat
					DataSource.FingerMarkItems.Remove(fmi);
					ThrowDataChangeEvent();
				}
			}
			else
			{
				#region dialog zadani otisku
				// The casts to frmEdit and frmEditObjekt need the control to sit on such a form.
				// Any exception, including a failed cast or one from the dialog, ends up in the
				// error message below.
				try
				{
					frmOtisk = new frmDialogOtisk(((GlobalWin.frmEdit)this.ParentForm).EditRecord.IdRecord, (this.ParentForm as AccessWin.frmEditObjekt).parentFingerPrintManager);
					// nastaveni defaultnich hodnot
					frmOtisk.Prst = e.FingerType;
					frmOtisk.DialogResult = DialogResult.Cancel;

					// The existing prints are passed to the dialog along with the clicked finger.
					frmOtisk.SetZadaneOtisky(DataSource.FingerMarkItems);
					if (frmOtisk.ShowDialog() == DialogResult.OK)
					{
						// A new item is added only when the dialog reports valid prints. It holds
						// three samples (A, B, C), each with its quality.
						if (frmOtisk.OtiskyOk)
						{
							fmi = new FingerMarkItem(e.FingerType);
							fmi.MarkA = frmOtisk.OtiskA;
							fmi.MarkB = frmOtisk.OtiskB;
							fmi.MarkC = frmOtisk.OtiskC;
							fmi.QualityA = frmOtisk.KvalitaA;
							fmi.QualityB = frmOtisk.KvalitaB;
							fmi.QualityC = frmOtisk.KvalitaC;
							DataSource.FingerMarkItems.Add(fmi);
						}
						// Raised after any OK, even when no print was added.
						ThrowDataChangeEvent();
						controlHands.UnFocus();
					}
				}
				catch (Exception)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Access_OsobaBiometrieControl_DialogError"),
																GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
																MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				#endregion
			}
			RefreshFingers();
		}

		protected override string GetPrvekAlias()
		{
			return "OsobaBiometrie";
		}

		protected override string GetCaption()
		{
			// Looks up the key "AgendaItemPrvek_Osoba_OsobaBiometrie" and falls back to the alias
			// itself when the resource is missing.
			String nazev = String.Format("AgendaItemPrvek_Osoba_{0}", GetPrvekAlias());
			nazev = GlobalWin.ResourceManager.ObjectRM.GetString(nazev);
			if (nazev == null)
			{
				nazev = GetPrvekAlias();
			}
			return nazev;
		}

		protected override void OnDataChange()
		{
			this.DataSource = (OsobaOtisky)Data;
			// The finally block resets the flag even if filling an editor throws; otherwise every
			// later user edit would be ignored.
			ignoreEditChanges = true;
			try
			{
				dePlatnostOd.EditValue = DataSource.PlatnostOd;
				dePlatnostDo.EditValue = DataSource.PlatnostDo;
				chckBlokace.EditValue = DataSource.Blokace;
			}
			finally
			{
				ignoreEditChanges = false;
			}
		}

		public override BaseObjects.FormLayoutDefinition GetLayout()
		{
			// This control stores no layout definition, and SetLayout applies none.
			return null;
		}

		public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
		{
		}

        /// <summary>
        /// Editability is not stored here: it is read from and written to the hands picture's
        /// FocusFingers flag.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return controlHands.FocusFingers;
            }
            set
            {
                controlHands.FocusFingers = value;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OsobaBiometrieControl));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.controlHands = new BRILAVIO.BriroVio.Client.AccessWin.ControlHands();
			this.chckBlokace = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
			this.dePlatnostDo = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
			this.dePlatnostOd = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciPlatnostOd = new DevExpress.XtraLayout.LayoutControlItem();
			this.lciBlokace = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lciPlatnostDo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chckBlokace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostDo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostDo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostOd.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostOd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPlatnostOd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBlokace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPlatnostDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.controlHands);
			this.layoutControl1.Controls.Add(this.chckBlokace);
			this.layoutControl1.Controls.Add(this.dePlatnostDo);
			this.layoutControl1.Controls.Add(this.dePlatnostOd);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// controlHands
			// 
			resources.ApplyResources(this.controlHands, "controlHands");
			this.controlHands.FocusFingers = true;
			this.controlHands.Name = "controlHands";
			this.controlHands.OnFingerClick += new BRILAVIO.BriroVio.Client.Access.Events.ControlHandsFingerClickEventHandler(this.controlHands_OnFingerClick);
			// 
			// chckBlokace
			// 
			this.chckBlokace.EditAble = true;
			this.chckBlokace.EndEditOnCheckChange = true;
			resources.ApplyResources(this.chckBlokace, "chckBlokace");
			this.chckBlokace.Name = "chckBlokace";
			this.chckBlokace.Properties.Caption = resources.GetString("chckBlokace.Properties.Caption");
			this.chckBlokace.StyleController = this.layoutControl1;
			// 
			// dePlatnostDo
			// 
			this.dePlatnostDo.EditAble = true;
			this.dePlatnostDo.EditValue = null;
			this.dePlatnostDo.EndEditOnDateTimeChange = true;
			resources.ApplyResources(this.dePlatnostDo, "dePlatnostDo");
			this.dePlatnostDo.Name = "dePlatnostDo";
			this.dePlatnostDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dePlatnostDo.Properties.Buttons"))))});
			this.dePlatnostDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dePlatnostDo.StyleController = this.layoutControl1;
			// 
			// dePlatnostOd
			// 
			this.dePlatnostOd.EditAble = true;
			this.dePlatnostOd.EditValue = null;
			this.dePlatnostOd.EndEditOnDateTimeChange = true;
			resources.ApplyResources(this.dePlatnostOd, "dePlatnostOd");
			this.dePlatnostOd.Name = "dePlatnostOd";
			this.dePlatnostOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dePlatnostOd.Properties.Buttons"))))});
			this.dePlatnostOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dePlatnostOd.StyleController = this.layoutControl1;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPlatnostOd,
            this.lciBlokace,
            this.emptySpaceItem1,
            this.lciPlatnostDo,
            this.layoutControlItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(331, 241);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// lciPlatnostOd
			// 
			this.lciPlatnostOd.Control = this.dePlatnostOd;
			resources.ApplyResources(this.lciPlatnostOd, "lciPlatnostOd");
			this.lciPlatnostOd.Location = new System.Drawing.Point(0, 0);
			this.lciPlatnostOd.Name = "lciPlatnostOd";
			this.lciPlatnostOd.Size = new System.Drawing.Size(154, 24);
			this.lciPlatnostOd.TextSize = new System.Drawing.Size(58, 13);
			// 
			// lciBlokace
			// 
			this.lciBlokace.AllowHide = false;
			this.lciBlokace.Control = this.chckBlokace;
			resources.ApplyResources(this.lciBlokace, "lciBlokace");
			this.lciBlokace.Location = new System.Drawing.Point(0, 24);
			this.lciBlokace.Name = "lciBlokace";
			this.lciBlokace.Size = new System.Drawing.Size(311, 23);
			this.lciBlokace.TextSize = new System.Drawing.Size(58, 13);
			// 
			// emptySpaceItem1
			// 
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(154, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(11, 24);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// lciPlatnostDo
			// 
			this.lciPlatnostDo.Control = this.dePlatnostDo;
			resources.ApplyResources(this.lciPlatnostDo, "lciPlatnostDo");
			this.lciPlatnostDo.Location = new System.Drawing.Point(165, 0);
			this.lciPlatnostDo.Name = "lciPlatnostDo";
			this.lciPlatnostDo.Size = new System.Drawing.Size(146, 24);
			this.lciPlatnostDo.TextSize = new System.Drawing.Size(58, 13);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.controlHands;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 47);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(311, 174);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// OsobaBiometrieControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "OsobaBiometrieControl";
			this.SizeChanged += new System.EventHandler(this.OsobaBiometrieControl_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chckBlokace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostDo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostDo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostOd.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dePlatnostOd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPlatnostOd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBlokace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciPlatnostDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
	/// <summary>
	/// ListBox pro vkládání typů jídel výdejny.
	/// </summary>
	public class VydejnyTypyJidelControl : EmbeddedControl
	{
		#region Konstruktor

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public VydejnyTypyJidelControl()
		{
			// InitializeComponent has to run first. The next lines use the bar manager and both
			// buttons it creates, and setting EditAble calls RefreshButtons, which reads those
			// buttons.
			InitializeComponent();
			// Ikony z malých obrázků
			this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
			// Zajistíme lokalizaci
			barManagerToLocalize = this.barManager;

			// Výchozí hodnota
			this.EditAble = true;
		}
		#endregion

		#region Vlastnosti
		/// <summary>
		/// Type datového zdroje.
		/// </summary>
		protected override Type Type
		{
			get { return typeof(VydejnyTypyJidelControl); }
		}

		#endregion
		#region Privátní vlastnosti
		/// <summary>
		/// Datový zdroj pro ListBoxControl.
		/// </summary>
		private BindingSource BindingSource
		{
			get
			{
				// The binding source is created on first use and bound to the list box only then,
				// so the list box stays unbound until some member reads this property.
				if (bindingSource == null)
				{
					bindingSource = new BindingSource();
					this.lbcLinky.DataSource = bindingSource;
				}
				return bindingSource;
			}
		}
		private BindingSource bindingSource;

		/// <summary>
		/// Datový zdroj listu.
		/// </summary>
		private System.Collections.IList DataSource
		{
			get
			{
				// This is null until OnDataChange has assigned a list, because a new BindingSource
				// has no data source.
				return (System.Collections.IList)this.BindingSource.DataSource;
			}

			set
			{
				this.BindingSource.DataSource = value;
				// Passing false tells the list box that only the items changed, not their
				// properties.
				this.BindingSource.ResetBindings(false);
				this.RefreshButtons();
			}
		}

		/// <summary>
		/// Vrací formulář pro výběr typů jídel.
		/// </summary>
		private frmList ListForm
		{
			get
			{
				if (listForm == null)
				{
					// Seznam nabízený pro výběr
					listForm = new frmList(ModuleRegister.ObjectRegister.GetAgenda(this.VyberAgenda),
						ListFormShowState.EMBEDED, "BASE.Stav=1");
					// The handler is subscribed once, when the form is created. The same form is
					// reused for every Add, so each transfer reaches this handler only once.
					listForm.OnRecordTransfer += new RecordTransferEventHandler(ListForm_OnRecordTransfer);
				}
				return listForm;
			}
		}
		frmList listForm;

		/// <summary>
		/// Agenda, ze které se záznamy vybírají.
		/// </summary>
		protected virtual Global.KodAgenda VyberAgenda { get { return Global.KodAgenda.AG035_SpravaTypuJidel; } }
		#endregion

		#region Privátní metody
		/// <summary>
		/// Přenastaví stav tlačítek.
		/// </summary>
		private void RefreshButtons()
		{
			this.bbiAdd.Enabled = this.EditAble;
			// Remove is enabled only when editing is allowed and at least one item is selected.
			this.bbiRemove.Enabled = this.EditAble ? this.lbcLinky.SelectedItems.Count > 0 : false;
		}

		/// <summary>
		/// Otevře výběr typů jídel k přidání.
		/// </summary>
		private void Add()
		{
			this.ListForm.ShowDialog(this);
			this.ListForm.Focus();
		}

		/// <summary>
		/// Odstraní vybrané položky.
		/// </summary>
		private void Remove()
		{
			// Removing through the binding source edits the same list object that came in as Data,
			// so the parent sees the change without a copy.
			List<object> items = this.lbcLinky.GetSelection();

			foreach (object item in items)
			{
				this.BindingSource.Remove(item);
			}
			// There is one reset after the whole loop, and then the parent is told that the data
			// changed.
			this.BindingSource.ResetBindings(false);
			this.RefreshButtons();
			this.ThrowDataChangeEvent();
		}
		#endregion
		#region Eventhandlery
		/// <summary>
		/// Události Barů.
		/// </summary>
        private void Bar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (e.Item == this.bbiAdd) this.Add();
			if (e.Item == this.bbiRemove) this.Remove();
		}

		/// <summary>
		/// Převzetí vybraných záznamů.
		/// </summary>
		void ListForm_OnRecordTransfer(object sender, RecordTransferEventArgs e)
		{
			bool bInvalidate = false;

			if (this.DataSource == null)
			{
				this.DataSource = new List<TypJidla>();
			}

			foreach (ListRecord record in e.Records)
			{
				// Records whose IdRecord is already listed are skipped, including ones added
				// earlier in this batch, because Add writes into the same list. Picking ids 5, 7
				// and 7 with 5 already listed adds one item.
				if (this.DataSource.Cast<EditRecord>().Where(item => item.IdRecord == record.IdRecord).ToList().Count <= 0)
				{
					// The underlying list is the Data list (List<TypJidla> here), so EditRecord must return a
					// TypJidla or the add throws.
					this.BindingSource.Add(record.EditRecord());
					bInvalidate = true;
				}
			}

			// Nothing is reset and no change event is raised when every picked record was already
			// listed.
			if (bInvalidate)
			{
				this.BindingSource.ResetBindings(false);
				this.RefreshButtons();
				this.ThrowDataChangeEvent();
			}
		}

		/// <summary>
		/// Načtení.
		/// </summary>
        private void SpravceLinkyControl_Load(object sender, System.EventArgs e)
		{
		}
		#endregion


		#region Virtual members
		/// <summary>
		/// Parametrizace prvku.
		/// </summary>
		protected override string GetPrvekAlias()
		{
			return "DpVydejnaTypyJidel";
		}

		/// <summary>
		/// Caption aktuálního objektu.
		/// </summary>
		protected override string GetCaption()
		{
			// Here the resource key is "AgendaItemPrvek_Vydejna_DpVydejnaTypyJidel". When the
			// lookup gives null, the alias itself is the caption.
			string Caption = string.Format("AgendaItemPrvek_Vydejna_{0}", this.GetPrvekAlias());
			Caption = ResourceManager.ObjectRM.GetString(Caption);
			if (Caption == null) Caption = this.GetPrvekAlias();
			return Caption;
		}

		/// <summary>
		/// Voláno po provedení změny Data.
		/// </summary>
		protected override void OnDataChange()
		{
			// Data must be a list or this cast throws. A null Data leaves the list box
			// empty.
			this.DataSource =(System.Collections.IList)this.Data;
		}
		#endregion
		#region Abstract členy
		/// <summary>
		/// Returns current layout for saving.
		/// </summary>
		/// <returns>Layout definition.</returns>
		public override FormLayoutDefinition GetLayout()
		{
			return null;
		}

		/// <summary>
		/// Sets layout for the control.
		/// </summary>
		/// <param name="layoutDefinition">Layout definition for setting.</param>
		public override void SetLayout(FormLayoutDefinition layoutDefinition)
		{
		}
		#endregion
		#region Vlastnosti
		/// <summary>
		/// Je možno provést editaci?
		/// </summary>
        public override bool EditAble 
		{
			get
			{
				return this.editable;
			}

			set
			{
				this.editable = value;
				// Changing editability updates both buttons at once.
				this.RefreshButtons();
			}
		}
        /// <summary>
        /// Je možno provést editaci?
        /// </summary>
        private bool editable;
		#endregion


		#region Metody generované návrhářem komponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VydejnyTypyJidelControl));
			this.lbcLinky = new BRILAVIO.Controls.DevExpr.XtraEditors.ListBoxControl();
			this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
			this.bar = new DevExpress.XtraBars.Bar();
			this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiRemove = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.lbcLinky)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// lbcRole
			// 
			resources.ApplyResources(this.lbcLinky, "lbcRole");
			this.lbcLinky.EditAble = false;
			this.lbcLinky.Name = "lbcRole";
			this.lbcLinky.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiAdd,
            this.bbiRemove});
			this.barManager.MaxItemId = 2;
			// 
			// bar
			// 
			this.bar.BarName = "Main menu";
			this.bar.DockCol = 0;
			this.bar.DockRow = 0;
			this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
			this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar.OptionsBar.AllowQuickCustomization = false;
			this.bar.OptionsBar.DisableClose = true;
			this.bar.OptionsBar.DisableCustomization = true;
			this.bar.OptionsBar.DrawDragBorder = false;
			this.bar.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar, "bar");
			// 
			// bbiAdd
			// 
			resources.ApplyResources(this.bbiAdd, "bbiAdd");
			this.bbiAdd.Id = 0;
			this.bbiAdd.ImageIndex = 120;
			this.bbiAdd.Name = "bbiAdd";
			this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
			// 
			// bbiRemove
			// 
			resources.ApplyResources(this.bbiRemove, "bbiRemove");
			this.bbiRemove.Id = 1;
			this.bbiRemove.ImageIndex = 121;
			this.bbiRemove.Name = "bbiRemove";
			this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Bar_ItemClick);
			// 
			// RoleControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbcLinky);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "RoleControl";
			this.Load += new System.EventHandler(this.SpravceLinkyControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.lbcLinky)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// ListBox Control.
		/// </summary>
		private BRILAVIO.Controls.DevExpr.XtraEditors.ListBoxControl lbcLinky;

		/// <summary>
		/// BarManagerEnable
		/// </summary>
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;

		/// <summary>
		/// Bar roletkový
		/// </summary>
		private DevExpress.XtraBars.Bar bar;

		/// <summary>
		/// Add.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem bbiAdd;

		/// <summary>
		/// Odstranit.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem bbiRemove;

		/// <summary>
		/// Barmanager.DockingControls.
		/// </summary>
		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		/// <summary>
		/// Barmanager.DockingControls.
		/// </summary>
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		/// <summary>
		/// Barmanager.DockingControls.
		/// </summary>
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		/// <summary>
		/// Barmanager.DockingControls.
		/// </summary>
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion
	}

	/// <summary>
	/// ListBox pro vkládání výdejen typu jídla: týž seznam, záznamy z výdejen.
	/// </summary>
	public class TypJidlaVydejnyControl : VydejnyTypyJidelControl
	{
		protected override Global.KodAgenda VyberAgenda { get { return Global.KodAgenda.Vydejna; } }

		protected override string GetPrvekAlias() { return "DpTypJidlaVydejny"; }

		protected override string GetCaption()
		{
			return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_TypJidla_" + this.GetPrvekAlias()) ?? this.GetPrvekAlias();
		}
	}
}

/*
 * Edits a setting holder that pairs a kind, picked in a combo, with a setting object, edited in
 * one of six child panels, one per kind; only the panel for the chosen kind is shown. Assigning
 * EditValue goes through SetValue, which selects the kind and loads the holder's object into the
 * matching panel while the setting flag mutes change events. Reading EditValue goes through
 * GetValue, which builds a new holder from the combo and the shown panel. Choosing another kind in
 * the combo swaps in an empty object of that kind and raises a property change. Layout save and
 * load are passed on to the child panels, matched by identifier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using BRILAVIO.Controls.DevExpr.Interface;

using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaSettingControl : SpecialControl, ILayoutControlLoadSave
    {

        /// <summary>
        /// Value kept beside the setting object. It is read from and written to the Pruchod panel,
        /// and cleared whenever the kind changes in the combo.
        /// </summary>
        public Guid? Hodnota { get; set; }

        /// <summary>
        /// The order matters: InitializeComponent creates the combo before FillDropDown adds its
        /// items and hooks its change handler, and Localize then sets the combo's caption.
        /// </summary>
        public MzdovaSlozkaSettingControl()
        {
            InitializeComponent();

            this.FillDropDown();

            this.Localize();
        }
        /// <summary>
        /// Backing value for EditAble; the setter also pushes the value on to the combo and all six
        /// panels.
        /// </summary>
        private bool editable; 
        // Set while SetValue fills the panels: their change events then report no change of the value.
        private bool setting;

        // Child Control s nastavenim slozky
        SpecialControl childControl = null;
        // Handler drzici objekt
        Client.Attendance.MzdovaSlozkaSettingHolder settingHandle;

        /// <summary>
        /// Holds designer components; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GlobalWin.Controls.EditLayoutControl editLayoutControl;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cmbTypSlozky;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Each panel below is paired with the layout item after it. Visibility is switched on the
        /// layout items, not on the panels, by SetVisibilityMSSControls.
        /// </summary>
        private MzdovaSlozkaSettingPrescasControl mssPrescas;
        private DevExpress.XtraLayout.LayoutControlItem limssPrescas;
        private MzdovaSlozkaSettingPruchodControl mssPruchod;
        private DevExpress.XtraLayout.LayoutControlItem limssPruchod;
        private MzdovaSlozkaSettingRucniControl mssRucni;
        private DevExpress.XtraLayout.LayoutControlItem limssRucni;
        private MzdovaSlozkaSettingSmenaControl mssSmena;
        private DevExpress.XtraLayout.LayoutControlItem limssSmena;
        private MzdovaSlozkaSettingSouctovaControl mssSouctova;
        private DevExpress.XtraLayout.LayoutControlItem limssSouctova;
        private MzdovaSlozkaSettingZtizeneProstrediControl mssZtizeneProstredi;
        private DevExpress.XtraLayout.LayoutControlItem limssZtizeneProstredi;

        /// <summary>
        /// Returned by GetLayoutIdentifier; a parent control uses it to match this control's saved
        /// layout when restoring it.
        /// </summary>
        protected string layoutIdentifier = "MzdovaSlozkaSettingControl";

        #region "GUI operation"
        #region "EditValue"

        public override object EditValue
        {
            set
            {

                // DBNull reaches SetValue as null. SetValue then leaves the combo and panels as
                // they are and only reapplies the editability of the combo.
                if (value == System.DBNull.Value)
                {
                    if (this.GetValue() != null)
                        this.SetValue(null);
                }
                else
                {
                    Client.Attendance.TypSlozky tovalue;

                    // The current kind is read from the combo, so an empty selection counts as
                    // Nedefinovano.
                    if (this.cmbTypSlozky.SelectedItem != null)
                    {
                        int a = (int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)this.cmbTypSlozky.SelectedItem).Value;
                        tovalue = (Client.Attendance.TypSlozky)a;
                    }
                    else { tovalue = Client.Attendance.TypSlozky.Nedefinovano; }


                    // SetValue runs only when Hodnota, the kind or the setting object differs from
                    // what the control holds. Assigning an equal value therefore doesn't reload
                    // the panels or reset the combo.
                    if ((Hodnota != ((Client.Attendance.MzdovaSlozkaSettingHolder)value).Hodnota)
                        || (tovalue != ((Client.Attendance.MzdovaSlozkaSettingHolder)value).TypSlozky)
                         || (settingHandle.SettingObject != ((Client.Attendance.MzdovaSlozkaSettingHolder)value).SettingObject))
                        this.SetValue((Client.Attendance.MzdovaSlozkaSettingHolder)value);

                }
            }

            get
            {
                return GetValue();
            }
        }

        /// <summary>
        /// Builds a new holder on every call, so callers get a snapshot rather than the holder kept
        /// in settingHandle. It starts from the stored object and DpNadrazenaSlozka, then lets the
        /// shown panel's value replace the object.
        /// </summary>
        private Client.Attendance.MzdovaSlozkaSettingHolder GetValue()
        {
            Client.Attendance.MzdovaSlozkaSettingHolder o = new Client.Attendance.MzdovaSlozkaSettingHolder();
            o.SettingObject = this.settingHandle != null ? this.settingHandle.SettingObject : null;
            o.Hodnota = this.Hodnota;
            // nadřazená složka systémového součtu zůstává
            o.DpNadrazenaSlozka = this.settingHandle != null ? this.settingHandle.DpNadrazenaSlozka : null;
            // Standardni is the default here; only the Souctova case below replaces it.
            o.TypSouctoveSlozky = Client.Attendance.TypSouctoveSlozky.Standardni;

            // No combo item carries Nedefinovano, so that kind arises only when nothing is
            // selected.
            if (this.cmbTypSlozky.SelectedItem != null)
            {
                int a = (int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)this.cmbTypSlozky.SelectedItem).Value;

                o.TypSlozky = (Client.Attendance.TypSlozky)a;

                switch (o.TypSlozky )
                {
                    case Client.Attendance.TypSlozky.Prescas:
                        o.SettingObject = ((MzdovaSlozkaSettingPrescasControl)this.mssPrescas).EditValue;
                        break;
                    case Client.Attendance.TypSlozky.Rucni:
                        o.SettingObject = ((MzdovaSlozkaSettingRucniControl)this.mssRucni).EditValue;
                        break;
                    case Client.Attendance.TypSlozky.Pruchod:
                        o.SettingObject = ((MzdovaSlozkaSettingPruchodControl)this.mssPruchod).EditValue;
                        // Pruchod is the only kind whose Hodnota comes from its panel rather than
                        // from the Hodnota property.
                        o.Hodnota =  ((MzdovaSlozkaSettingPruchodControl)this.mssPruchod).Hodnota;
                        break;
                    case Client.Attendance.TypSlozky.Smena:
                        o.SettingObject= ((MzdovaSlozkaSettingSmenaControl)this.mssSmena).EditValue;
                        break;
                    case Client.Attendance.TypSlozky.ZtizeneProstredi:
                        o.SettingObject = ((MzdovaSlozkaSettingZtizeneProstrediControl)this.mssZtizeneProstredi).EditValue;
                        break;
                    case Client.Attendance.TypSlozky.Souctova:
                        o.SettingObject = ((MzdovaSlozkaSettingSouctovaControl)this.mssSouctova).EditValue;
                        // A Souctova object without TypSledovatSoucty is treated as Prescas.
                        Client.Attendance.TypSledovatSoucty soucty = ((Client.Attendance.MzdovaSlozkaSouctova)mssSouctova.EditValue).TypSledovatSoucty ?? Client.Attendance.TypSledovatSoucty.Prescas;
                        // The kind of sum is shifted by one when converted. For example, a
                        // TypSledovatSoucty numbered 2 gives the TypSouctoveSlozky numbered 3.
                        o.TypSouctoveSlozky = (Client.Attendance.TypSouctoveSlozky)((int)soucty + 1);

                        break;                    
                }

            }
            else { o.TypSlozky = Client.Attendance.TypSlozky.Nedefinovano; }
 
            return o;
        }

        // Nastaveni hodnoty
        private void SetValue(Client.Attendance.MzdovaSlozkaSettingHolder Value)
        {
            // Set first so that any combo change fired by the selection below doesn't raise
            // PropertyChanged or reset state through EditValueChanged.
            setting = true;
            if (Value != null)
            {
                // GetItem looks the item up by its stored value, which is the kind's number, not
                // by its position. The combo lists the kinds in a different order from the enum.
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item1 = (DevExpress.XtraEditors.Controls.ImageComboBoxItem)this.cmbTypSlozky.Properties.Items.GetItem((int)Value.TypSlozky);
                this.cmbTypSlozky.SelectedItem = item1;
                // The panel is filled after the kind is selected. If the combo's change handler
                // runs, it loads an empty object into the panel, and the switch below then loads
                // the holder's object over it.
                this.settingHandle = Value;

                this.Hodnota = Value.Hodnota;
                switch (Value.TypSlozky)
                {
                    case Client.Attendance.TypSlozky.Prescas:
                        ((MzdovaSlozkaSettingPrescasControl)this.mssPrescas).EditValue = Value.SettingObject;
                        break;
                    case Client.Attendance.TypSlozky.Rucni:
                        ((MzdovaSlozkaSettingRucniControl)this.mssRucni).EditValue = Value.SettingObject;
                        break;
                    case Client.Attendance.TypSlozky.Pruchod:
                        ((MzdovaSlozkaSettingPruchodControl)this.mssPruchod).EditValue = Value.SettingObject;
                        ((MzdovaSlozkaSettingPruchodControl)this.mssPruchod).Hodnota = Value.Hodnota;
                        break;
                    case Client.Attendance.TypSlozky.Smena:
                        ((MzdovaSlozkaSettingSmenaControl)this.mssSmena).EditValue = Value.SettingObject;
                        break;
                    case Client.Attendance.TypSlozky.ZtizeneProstredi:
                        ((MzdovaSlozkaSettingZtizeneProstrediControl)this.mssZtizeneProstredi).EditValue = Value.SettingObject;
                        break;
                    case Client.Attendance.TypSlozky.Souctova:
                        // A sum that has a parent component is treated as a system sum.
                        // IsSystemova is set before the value so the panel loads the value knowing
                        // this.
                        mssSouctova.IsSystemova = (Value.DpNadrazenaSlozka != null);
                        mssSouctova.EditValue = Value.SettingObject;
                        // Assigning the panel's own EditAble back to it runs its setter again,
                        // after IsSystemova and the value have changed.
                        mssSouctova.EditAble = mssSouctova.EditAble;
                        break;
                }
            }

            // The kind can be changed only while the record being edited is new. Loading a value
            // into an editable control on an existing record locks the combo.
            if (ParentForm != null)
            {
                if (this.EditAble == true)
                    this.cmbTypSlozky.EditAble = ((frmEdit)this.ParentForm).EditRecord.IsNew;
            }
            setting = false;
        }

        /// <summary>
        /// Only the combo's caption is localized here; the item texts are read from resources in
        /// FillDropDown.
        /// </summary>
        private void Localize()
        {
            this.layoutControlItem1.Text = GlobalWin.ResourceManager.ObjectRM.GetString("AgendaItemPrvek_MzdovaSlozka_Typ");
        }

        #endregion

        #region "DropDown"

        // Naplni combobox v editovaci casti
        private void FillDropDown()
        {
            // Vlozeni typu slozky
            this.cmbTypSlozky.Properties.Items.AddRange(
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
            { new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_Pruchod"), (int)Client.Attendance.TypSlozky.Pruchod, -1),
              new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_Prescas"), (int)Client.Attendance.TypSlozky.Prescas, -1),
              new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_Smena"), (int)Client.Attendance.TypSlozky.Smena, -1),
              new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_ZtizeneProstredi"), (int)Client.Attendance.TypSlozky.ZtizeneProstredi, -1),
              new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_Rucni"), (int)Client.Attendance.TypSlozky.Rucni, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(GlobalWin.ResourceManager.ObjectRM.GetString("Attendance_TypSlozky_Souctova"), (int)Client.Attendance.TypSlozky.Souctova, -1)});


            // Opens the list on the first click instead of requiring a click on the drop-down
            // button.
            this.cmbTypSlozky.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;

            ((BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit)this.cmbTypSlozky.UserControl).EditValueChanged += new EventHandler(MzdovaSlozkaSettingControl_EditValueChanged);

        }


        // Nastavi strukturu pro dane Setting a nastavi type MSS
        void MzdovaSlozkaSettingControl_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every combo change, including a change made from code. A new choice discards
            // the previous setting object rather than converting it.
            if (cmbTypSlozky.SelectedItem != null)
            {
                int a = (int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTypSlozky.SelectedItem).Value;

                Client.Attendance.TypSlozky typ = (Client.Attendance.TypSlozky)a;

                // The holder's kind is set only when the holder is created here. GetValue takes
                // the kind from the combo, not from settingHandle.
                if (this.settingHandle == null)
                {
                    this.settingHandle = new Client.Attendance.MzdovaSlozkaSettingHolder();
                    this.settingHandle.TypSlozky = typ;
                    this.settingHandle.Hodnota = this.Hodnota;
                }


                //clean all controls
                this.SetVisibilityMSSControls(typ);

                // Each kind gets a fresh empty object pushed into its panel, so GetValue reads an
                // empty setting until the user fills the panel.
                switch (typ)
                {
                    case Client.Attendance.TypSlozky.Pruchod:
                        {
                            // Switching kind always discards the previous settings and starts from
                            // an empty object of the new kind, with Hodnota cleared; the shown panel
                            // takes the empty object, as GetValue reads the panel.
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaPruchod();
                            this.Hodnota = null;
                            this.mssPruchod.EditValue = this.settingHandle.SettingObject;
                            this.mssPruchod.Hodnota = null;
                        }
                        break;
                    case Client.Attendance.TypSlozky.Prescas:
                        {
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaPrescas();
                            this.Hodnota = null;
                            this.mssPrescas.EditValue = this.settingHandle.SettingObject;
                        }
                        break;
                    case Client.Attendance.TypSlozky.Smena:
                        {
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaSmena();
                            this.Hodnota = null;
                            this.mssSmena.EditValue = this.settingHandle.SettingObject;
                        }
                        break;
                    case Client.Attendance.TypSlozky.ZtizeneProstredi:
                        {
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaZtizeneProstredi();
                            this.Hodnota = null;
                            this.mssZtizeneProstredi.EditValue = this.settingHandle.SettingObject;
                        }
                        break;
                    case Client.Attendance.TypSlozky.Rucni:
                        {
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaRucni();
                            this.Hodnota = null;
                            this.mssRucni.EditValue = this.settingHandle.SettingObject;
                        }
                        break;
                    case Client.Attendance.TypSlozky.Souctova:
                        {
                            this.settingHandle.SettingObject = new Client.Attendance.MzdovaSlozkaSouctova();
                            this.Hodnota = null;
                            this.mssSouctova.EditValue = this.settingHandle.SettingObject;
                        }
                        break;
                }


            }
            else
            {
                // With nothing selected, all panels are hidden and the object is dropped, so
                // GetValue returns Nedefinovano with an empty setting.
                if (this.settingHandle == null)
                {
                    this.settingHandle = new Client.Attendance.MzdovaSlozkaSettingHolder();
                    this.settingHandle.TypSlozky = Client.Attendance.TypSlozky.Nedefinovano;
                    this.settingHandle.Hodnota = this.Hodnota;
                }

                this.SetVisibilityMSSControls(Client.Attendance.TypSlozky.Nedefinovano);

                this.settingHandle.SettingObject = null;
                this.Hodnota = null;
            }
            // Raises PropertyChanged unless SetValue is in progress.
            this.EditValueChanged(sender, e);

        }


        // Smaze control editovaci casti
        public void SetVisibilityMSSControls(Client.Attendance.TypSlozky typ)
        {
            frmEdit parentForm = ((frmEdit)this.ParentForm);
            //Cisteni panelu
            DevExpress.XtraLayout.LayoutControlItem[] citemsForClean = new DevExpress.XtraLayout.LayoutControlItem[] { limssPrescas, limssPruchod, limssRucni, limssSmena, limssSouctova, limssZtizeneProstredi };
            // Every panel is hidden first, so at most one stays visible afterwards. Nedefinovano
            // matches no case below, so all six remain hidden.
            foreach (DevExpress.XtraLayout.LayoutControlItem cItem in citemsForClean)
            {
                if (cItem != null)
                {
                    cItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }

            switch (typ)
            {
                case Client.Attendance.TypSlozky.Prescas:
                    {
                        this.limssPrescas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;
                case Client.Attendance.TypSlozky.Smena:
                    {
                        this.limssSmena.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;
                case Client.Attendance.TypSlozky.ZtizeneProstredi:
                    {
                        this.limssZtizeneProstredi.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;
                case Client.Attendance.TypSlozky.Rucni:
                    {
                        this.limssRucni.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;
                case Client.Attendance.TypSlozky.Pruchod:
                    {

                        this.limssPruchod.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        // Hodnota editing is switched on only when Pruchod is shown; no other case
                        // changes it.
                        this.mssPruchod.AllowHodnotaEdit = true;
                    }
                    break;
                case Client.Attendance.TypSlozky.Souctova:
                    {
                        this.limssSouctova.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    break;
            } 

        }

        #endregion
        #endregion

		/// <summary>
		/// Returns this control's layout with one child layout for each panel that supports layout
		/// saving, whether or not it is visible. Each child layout is stamped with its panel's
		/// identifier so SetLayout can route it back.
		/// </summary>
		public override Client.BaseObjects.FormLayoutDefinition GetLayout()
		{
			Client.BaseObjects.FormLayoutDefinition layout = editLayoutControl.GetLayout();

			layout.ChildLayouts = new List<Client.BaseObjects.FormLayoutDefinition>();
			DevExpress.XtraLayout.LayoutControlItem[] controls = new DevExpress.XtraLayout.LayoutControlItem[] { limssPrescas, limssPruchod, limssRucni, limssSmena, limssSouctova, limssZtizeneProstredi };

			foreach (DevExpress.XtraLayout.LayoutControlItem it in controls)
			{
				// A panel that returns a null layout is left out of ChildLayouts.
				if (it.Control != null && it.Control is ILayoutControlLoadSave)
				{
					Client.BaseObjects.FormLayoutDefinition childLayout = (it.Control as ILayoutControlLoadSave).GetLayout();

					if (childLayout != null)
					{
						childLayout.Identifier = (it.Control as ILayoutControlLoadSave).GetLayoutIdentifier();
						layout.ChildLayouts.Add(childLayout);
					}
				}
			}

			return layout;
		}

		/// <summary>
		/// Applies the control's own layout first. Each saved child layout then goes to every panel
		/// whose identifier equals the one stored in GetLayout; child layouts with no matching
		/// panel are ignored.
		/// </summary>
		public override void SetLayout(Client.BaseObjects.FormLayoutDefinition layoutDefinition)
		{
			editLayoutControl.SetLayout(layoutDefinition);

			DevExpress.XtraLayout.LayoutControlItem[] controls = new DevExpress.XtraLayout.LayoutControlItem[] { limssPrescas, limssPruchod, limssRucni, limssSmena, limssSouctova, limssZtizeneProstredi };

			// Layouts saved without child layouts restore only this control's own arrangement.
			if (layoutDefinition.ChildLayouts == null)
				return;

			foreach (Client.BaseObjects.FormLayoutDefinition layout in layoutDefinition.ChildLayouts)
			{
				foreach (DevExpress.XtraLayout.LayoutControlItem it in controls)
				{
					if (it.Control != null && it.Control is ILayoutControlLoadSave && layout.Identifier == (it.Control as ILayoutControlLoadSave).GetLayoutIdentifier())
					{
						(it.Control as ILayoutControlLoadSave).SetLayout(layout);
					}
				}
			}
		}

    #region "EditAble"

        /// <summary>
        /// Reading returns the value last assigned; the combo may still be read-only when this is
        /// true.
        /// </summary>
        public override bool EditAble
        {
            get { return this.editable; }
            set 
            {
                // The combo first follows the value. When editing is turned on inside an edit form
                // that has a record, the combo is editable only for a new record, so an existing
                // record keeps its kind.
                this.cmbTypSlozky.EditAble = value;

                if (base.ParentForm != null)
                {
                    if (((GlobalWin.frmEdit)base.ParentForm).EditRecord != null)
                    {
                        if (value == true)
                            this.cmbTypSlozky.EditAble = ((GlobalWin.frmEdit)base.ParentForm).EditRecord.IsNew;
                    }
                }

                // All six panels follow the value, hidden ones included, so a panel shown later
                // already has the right editability.
                this.mssPrescas.EditAble = value;
                this.mssPruchod.EditAble = value;
                this.mssRucni.EditAble = value;
                this.mssSmena.EditAble = value;
                this.mssSouctova.EditAble = value;
                this.mssZtizeneProstredi.EditAble = value;

                this.editable = value;
            }
        }
        #endregion

        #region "EventHandles"
        /// <summary>
        /// Ignored while SetValue loads the panels. A Hodnota change is taken from the Pruchod
        /// panel, whose Hodnota GetValue also reads; any other property change is only passed on.
        /// </summary>
        private void MzdovaSlozkaSettingControl_PropertyInnerChanged(object sender, PropertyChangedEventArgs e)
        {
            if (setting) return;
            if (e.PropertyName == "Hodnota")
            {
                this.Hodnota = (sender as MzdovaSlozkaSettingPruchodControl).Hodnota;
            }

            base.ThrowPropertyChangedEvent();
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            if (!setting) base.ThrowPropertyChangedEvent();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
        }
        // Ulozeni nastaveni do GUI
        private void dlg_OnClickOK(object sender, MzdovaSlozkaSettingArgs e)
        {
            // The dialog's holder replaces the stored one. Hodnota is kept only for Pruchod and
            // cleared for the other kinds, which matches GetValue, where only Pruchod reads
            // Hodnota from its panel.
            settingHandle = e.SettingHolder;
            if (e.SettingHolder.TypSlozky == Client.Attendance.TypSlozky.Pruchod)
            {
                this.Hodnota = e.SettingHolder.Hodnota;
            }
            else
            {
                this.Hodnota = null;
            }
            // Listeners are told only when the dialog reports an edit.
            if (e.Edited)
                base.ThrowPropertyChangedEvent();
        }
        #endregion


		#region ILayoutControlLoadSave Members

		/// <summary>
		/// The explicit interface members forward to the overrides, so a caller holding the
		/// interface gets the child layouts too.
		/// </summary>
		Client.BaseObjects.FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
		{
			return GetLayout();
		}

		void ILayoutControlLoadSave.SetLayout(Client.BaseObjects.FormLayoutDefinition layoutDefinition)
		{
			SetLayout(layoutDefinition);
		}

		/// <summary>
		/// The value is the same for every instance of this control.
		/// </summary>
		string ILayoutControlLoadSave.GetLayoutIdentifier()
		{
			return layoutIdentifier;
		}

		#endregion

        /// <summary>
        /// Standard designer disposal: designer components are released only when disposing is
        /// requested, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

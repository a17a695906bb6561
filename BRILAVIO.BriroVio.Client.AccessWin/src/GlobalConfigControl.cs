/*
 * Shows one global configuration object in a DevExpress layout of editors and lets the user
 * program a master card through a card reader. When the base control receives new Data,
 * OnDataChange passes it to the DataSource setter, which binds each editor two-way to a property
 * of that object. Every edit raises the object's ChangedData, which this control passes on as its
 * own data change event. Load subscribes to events of the shared SnimacManagerControl.ObjectSM,
 * starts it and hooks the parent form's close and save events; FormClosed removes those
 * subscriptions again. The master button checks the reader connection and user rights, sends
 * SetProgramMaster, then waits in a modal dialog that a card read or a cancel ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Embedded editor for a GlobalniKonfigurace; the host hands it the object through Data and
    /// reads changes through the data change event it raises.
    /// </summary>
    public class GlobalConfigControl : EmbeddedControl
    {
        /// <summary>
        /// Backing value for EditAble; the layout control holds the real enabled state of the
        /// editors.
        /// </summary>
        private bool editable;
        /// <summary>
        /// Object currently bound to the editors; null until OnDataChange first runs with a
        /// non-null Data.
        /// </summary>
        private GlobalniKonfigurace dataSource;
        /// <summary>
        /// Modal wait dialog for master programming, created lazily by DialogProgramovaniMaster and
        /// kept for the life of the control.
        /// </summary>
        private frmDialogEcho dialogProgramovaniMaster;

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Layout control that hosts every editor and is their StyleController, so
        /// SetEditAbleSystem on it reaches all of them.
        /// </summary>
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl lc;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheSnimacOtiskPouzeNej;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speSnimacOtiskMinKvalita;
        private DevExpress.XtraLayout.LayoutControlItem lciSnimacOtiskMinKvalita;
        private DevExpress.XtraLayout.LayoutControlItem lciSnimacOtiskPouzeNej;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit teeAPRVlastni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speJas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheProgramovatHS;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton sibHSMaster;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit teePovoleneZakazky;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit teeTWNVlastni;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit comCitlivost;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit comAPRFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit comTWNFormat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Reports this concrete type to the EmbeddedControl base.
        /// </summary>
        protected override Type Type
        {
            get { return typeof(GlobalConfigControl); }
        }

        /// <summary>
        /// Setter rebinds all editors in one pass; the getter is the same object that Data held
        /// when it was last set.
        /// </summary>
        private GlobalniKonfigurace DataSource
        {
            get { return dataSource;  }
            set
            {
                // Assigning the same object again is a no-op, so its ChangedData handler is not
                // attached twice. A different object gets a new handler while the previous object
                // keeps its own.
                if (dataSource == value) return;
                // The field is stored before the bindings are made, since each new Binding reads
                // from this field.
                dataSource = value;

                // Snimac otisku prstu
                speSnimacOtiskMinKvalita.DataBindings.Clear();
                // Each editor drops its old binding before binding to the new object; binding the
                // same property twice would throw. OnPropertyChanged writes every edit into the
                // object at once, not on leaving the editor.
                speSnimacOtiskMinKvalita.DataBindings.Add(new Binding("EditValue", dataSource, "SnimacOtiskMinKvalita", true, DataSourceUpdateMode.OnPropertyChanged));
                cheSnimacOtiskPouzeNej.DataBindings.Clear();
                cheSnimacOtiskPouzeNej.DataBindings.Add(new Binding("EditValue", dataSource, "SnimacOtiskPouzeNej", true, DataSourceUpdateMode.OnPropertyChanged));
                comCitlivost.DataBindings.Clear();
                comCitlivost.DataBindings.Add(new Binding("EditValue", dataSource, "Citlivost", true, DataSourceUpdateMode.OnPropertyChanged));
                speJas.DataBindings.Clear();
                speJas.DataBindings.Add(new Binding("EditValue", dataSource, "Jas", true, DataSourceUpdateMode.OnPropertyChanged));
                //AktivniSnimrack
                comAPRFormat.DataBindings.Clear();
                comAPRFormat.DataBindings.Add(new Binding("EditValue", dataSource, "FormatAPR", true, DataSourceUpdateMode.OnPropertyChanged));
                teeAPRVlastni.DataBindings.Clear();
                teeAPRVlastni.DataBindings.Add(new Binding("EditValue", dataSource, "VlastniFormatAPR", true, DataSourceUpdateMode.OnPropertyChanged));
                cheProgramovatHS.DataBindings.Clear();
                cheProgramovatHS.DataBindings.Add(new Binding("EditValue", dataSource, "ProgramovatHS", true, DataSourceUpdateMode.OnPropertyChanged));
                teePovoleneZakazky.DataBindings.Clear();
                teePovoleneZakazky.DataBindings.Add(new Binding("EditValue", dataSource, "ZakazkyHS", true, DataSourceUpdateMode.OnPropertyChanged));
                // Pasivni snimrack
                comTWNFormat.DataBindings.Clear();
                comTWNFormat.DataBindings.Add(new Binding("EditValue", dataSource, "FormatTWN", true, DataSourceUpdateMode.OnPropertyChanged));
                teeTWNVlastni.DataBindings.Clear();
                teeTWNVlastni.DataBindings.Add(new Binding("EditValue", dataSource, "VlastniFormatTWN", true, DataSourceUpdateMode.OnPropertyChanged));
                
                // Every change in the bound configuration is forwarded as this control's data
                // change event.
                dataSource.ChangedData += new BaseObjects.BaseObjectPropertyChangeEvent(dataSource_ChangedData);
            }
  
        }

        /// <summary>
        /// Created once on first use and reused, so the cancel handler is attached only once.
        /// </summary>
        private frmDialogEcho DialogProgramovaniMaster
        {
            get
            {
                if (dialogProgramovaniMaster == null)
                {
                    // The dialog text uses the main form's font family at size 15, independent of
                    // this control's font.
                    dialogProgramovaniMaster = new frmDialogEcho(
                        ResourceManager.ObjectRM.GetString("Access_SnimacAutoDetekceDialog_Caption"), 
                        new Font(GlobalWin.FormManager.ObjectFM.MainForm.Font.FontFamily, 15));
                    // Cancel returns the reader to normal mode through
                    // dialogProgramovaniMaster_OnDialogCanceled.
                    dialogProgramovaniMaster.OnDialogCanceled += 
                        new Access.Events.DialogCanceledEventHandler(dialogProgramovaniMaster_OnDialogCanceled);
                }
                return dialogProgramovaniMaster;
            }
        }


        /// <summary>
        /// The sensitivity combo gets eight items with values 0 to 7, ordered from least to most,
        /// and both format combos get the same four APRFormatych items. Image index -1 means no
        /// image.
        /// </summary>
        public GlobalConfigControl()
        {
            // Must run first, because the editors filled below are created here.
            InitializeComponent();

            // Citlivost cteni otisku prstu
            comCitlivost.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_1Least"), 0, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_2"), 1, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_3"), 2, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_4"), 3, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_5"), 4, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_6"), 5, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_7"), 6, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_8Most"), 7, -1)});

            // Format AktivniSnimrack
            comAPRFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("3 Byte", (int)APRFormatych.Format24, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4 Byte", (int)APRFormatych.Format32, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 Byte", (int)APRFormatych.Format40, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Vlastní", (int)APRFormatych.FormatUser, -1)});

            // Format SnimrackPassive
            comTWNFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("3 Byte", (int)APRFormatych.Format24, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4 Byte", (int)APRFormatych.Format32, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 Byte", (int)APRFormatych.Format40, -1),
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Vlastní", (int)APRFormatych.FormatUser, -1)});

            // Goes through the EditAble setter so the layout applies the edit state to all its
            // editors.
            EditAble = true;
        }


        // Metoda vraci snimac aktivnich karet do normalniho rezimu
        private void dialogProgramovaniMaster_OnDialogCanceled(object sender, EventArgs e)
        {
            // Runs when the user cancels the master dialog and nothing was read.
            try
            {
                // Takes the shared card reader manager out of the programming mode that
                // SetProgramMaster entered.
                SnimacKaretManager.ObjectSKManager.SetNormal();    
            }
            catch (Exception exc)
            {
                // Any failure from SetNormal reaches the caller of the dialog's cancel event.
                throw exc;
            }
        }

        // pri jakekoliv zmene dat vyvola udalost zmeny dat
        private void dataSource_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
        {
            // Raised for every property change of the bound object, including those the two-way
            // bindings write while typing.
            ThrowDataChangeEvent();
        }


        /// <summary>
        /// Starts master card programming with the licence number and the order numbers typed in
        /// teePovoleneZakazky.
        /// </summary>
        private void sibHSMaster_Click(object sender, EventArgs e)
        {
            // The reader must be connected and the user config must allow card programming before
            // anything is sent to the reader; each failed check shows a warning and stops.
            if (!SnimacKaretManager.ObjectSKManager.IsAPRConnected)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_Config_AprNotConnected"),
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                return; // nejdrive je potreba pripojit snimrack
            }
            // The right comes from the application user config, not from the bound
            // GlobalniKonfigurace.
            if (!AppManager.ObjectAM.UserConfig.HSCardProgramming)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_Config_HSPrgUserConfigDenied"),
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return; // nejsou prava na programovani	
            }
            // Holds the comma-separated order numbers; it is assigned on the next statement.
            string[] strLicence = null;

            // Only the whole text is trimmed; Split(',') on an empty field yields one empty entry,
            // which the checks below turn into "0".
            strLicence = teePovoleneZakazky.Text.Trim().Split(',');

            try
            {
                // The licence number and the first three comma-separated order numbers are each
                // parsed as decimal int and passed as four-digit upper-case hex. A missing or
                // empty entry becomes "0", so "12,,7" gives "000C", "0000", "0007". Spaces around
                // a comma are not trimmed, and any non-numeric entry makes int.Parse throw before
                // SetProgramMaster is called. Entries after the third are ignored, and values
                // above 0xFFFF give more than four digits.
                if (SnimacKaretManager.ObjectSKManager.SetProgramMaster(
                                    string.Format("{0:X4}", int.Parse(LicenceManager.ObjectLM.GetLicenceInfo(false).LicenseNumber)),
                                    string.Format("{0:X4}", int.Parse((strLicence.Length > 0) ? ((strLicence[0] == string.Empty) ? "0" : strLicence[0]) : "0")),
                                    string.Format("{0:X4}", int.Parse((strLicence.Length > 1) ? ((strLicence[1] == string.Empty) ? "0" : strLicence[1]) : "0")),
                                    string.Format("{0:X4}", int.Parse((strLicence.Length > 2) ? ((strLicence[2] == string.Empty) ? "0" : strLicence[2]) : "0"))))
                {
                    // The dialog stays open until ObjectSM_OnIdentifikatorRead sees a card and
                    // closes it, or the user cancels it, which returns the reader to normal mode.
                    DialogProgramovaniMaster.ShowDialog(ParentForm);
                }
                else
                {
                    // SetProgramMaster returned false, so no dialog is shown and the reader is not
                    // waited on.
                    XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_Config_MasterCardError"),
                        ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception exc)
            {
                // Parse errors and reader errors both leave this handler and reach the WinForms
                // click dispatch.
                throw exc;
            }            
        }


        /// <summary>
        /// After the parent frmEdit saves the record, the application is told that the global
        /// configuration changed.
        /// </summary>
        private void GlobalConfigControl_EditRecordSaved(GlobalWin.frmEdit sender, EditRecordExecutedEventArgs e)
        {
            AppManager.ObjectAM.GlobalConfigChange();
        }

        #region Metody pro BaseControl

        /// <summary>
        /// Vrací aliad controlu - tento pro stringove resourcy oznacuj co se v ovladacim prvku nachazi
        /// </summary>
        /// <returns></returns>
        protected override string GetPrvekAlias()
        {
            // Fixed alias; GetCaption builds its resource key from it.
            return "GlobalConfigAccess";
        }

        /// <summary>
        /// Vrací caption - pro caption se pouziva prekald formatu AgendaItemPrvek_GlobalniKonfigurace_{GetPrvekAlias()}
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // The caption resource key is built from the alias; without that resource the alias
            // itself is shown.
            string caption = string.Format("AgendaItemPrvek_GlobalniKonfigurace_{0}", GetPrvekAlias());
            // A missing resource key makes GetString return null, which the next line handles.
            caption = ResourceManager.ObjectRM.GetString(caption);
            // Example: without "AgendaItemPrvek_GlobalniKonfigurace_GlobalConfigAccess" among the
            // resources, the caption is "GlobalConfigAccess".
            if (caption == null) caption = GetPrvekAlias();
            return caption;
        }

        /// <summary>
        /// Called by the base control whenever Data changes.
        /// </summary>
        protected override void OnDataChange()
        {
            // A Data object of another type makes the cast throw. A null Data while dataSource is
            // still null stops at the setter's equality check and changes nothing.
            DataSource = (GlobalniKonfigurace)Data;
        }

        /// <summary>
        /// This control keeps no layout of its own.
        /// </summary>
        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            // Returning null tells the caller there is no layout definition to store.
            return null;
        }

        /// <summary>
        /// Nothing to apply, matching GetLayout returning null.
        /// </summary>
        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        #endregion

        #region Vnejsi vlastnosti

        /// <summary>
        /// Also set to true by the constructor, so the control starts editable.
        /// </summary>
        public override bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                // Stored first so the getter already reports the new state while the layout
                // updates.
                editable = value;
                // The layout control applies the edit state to its editors.
                lc.SetEditAbleSystem(value);
            }
        }

        #endregion
        #region Obsluha udalosti

        /// <summary>
        /// Wired in InitializeComponent to cheProgramovatHS.CheckedChanged.
        /// </summary>
        private void cheProgramovatHS_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment makes both controls follow the check box: checked enables
            // both, unchecked disables both.
            teePovoleneZakazky.Enabled = sibHSMaster.Enabled = cheProgramovatHS.Checked;
        }

        /// <summary>
        /// Wired in InitializeComponent to comAPRFormat.SelectedIndexChanged.
        /// </summary>
        private void comAPRFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The custom format field is enabled only when the selected index equals the
            // FormatUser value, so the combo item order must match the APRFormatych values.
            teeAPRVlastni.Enabled = (comAPRFormat.SelectedIndex == (int)APRFormatych.FormatUser);
        }

        /// <summary>
        /// Same rule as comAPRFormat_SelectedIndexChanged, and it uses the APRFormatych values too,
        /// so its item order must match that enum.
        /// </summary>
        private void comTWNFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: selecting the fourth item "Vlastní" gives index 3, which enables
            // teeTWNVlastni only if FormatUser equals 3.
            teeTWNVlastni.Enabled = (comTWNFormat.SelectedIndex == (int)APRFormatych.FormatUser);
        }

        /// <summary>
        /// Subscribes to events of the shared reader manager and to the parent form's events;
        /// ParentForm_FormClosed undoes the reader subscriptions.
        /// </summary>
        private void GlobalConfigControl_Load(object sender, EventArgs e)
        {
            // Removing each handler before adding it keeps one subscription when Load runs more
            // than once.
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead += ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.OnReaderConnectionChanged -= ObjectSKManager_OnPripojeneSnimaceChanged;
            SnimacManagerControl.ObjectSM.OnReaderConnectionChanged += ObjectSKManager_OnPripojeneSnimaceChanged;

            // The handlers above are in place before the reader manager is started.
            SnimacManagerControl.ObjectSM.Start();

            // The control may be loaded without a parent form; then no close or save handlers are
            // attached. A parent that is not frmEdit would make the casts below null.
            if (ParentForm != null)
            {
                // The same remove-then-add pattern keeps one handler per form.
                ParentForm.FormClosed -= ParentForm_FormClosed;
                ParentForm.FormClosed += ParentForm_FormClosed;

                (ParentForm as frmEdit).EditRecordSaved -= GlobalConfigControl_EditRecordSaved;
                (ParentForm as frmEdit).EditRecordSaved += GlobalConfigControl_EditRecordSaved;
            }

            // Lets the reader manager update its ribbon page visibility after it was started.
            SnimacManagerControl.ObjectSM.RibonPageVisibilityRefresh();

            // The order-number field and the master button are usable only when programming is
            // switched on; this is repeated whenever reader connections change.
            teePovoleneZakazky.Enabled = sibHSMaster.Enabled = cheProgramovatHS.Checked;
        }

        /// <summary>
        /// Removes the reader subscriptions, so the shared manager no longer holds this control
        /// through its events once the form is closed.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SnimacManagerControl.ObjectSM.OnIdentifikatorRead -= ObjectSM_OnIdentifikatorRead;
            SnimacManagerControl.ObjectSM.OnReaderConnectionChanged -= ObjectSKManager_OnPripojeneSnimaceChanged;
            // Updates the ribbon visibility again, now with this control's handlers removed.
            SnimacManagerControl.ObjectSM.RibonPageVisibilityRefresh();
        }

        /// <summary>
        /// Raised by the shared reader manager when reader connections change.
        /// </summary>
        private void ObjectSKManager_OnPripojeneSnimaceChanged(object sender, EventArgs e)
        {
            teePovoleneZakazky.Enabled = sibHSMaster.Enabled = cheProgramovatHS.Checked;
            // Repaints the control so the changed enabled states are shown.
            Refresh();
        }

        // Obsluha udalosti prectene identifikace (behem programovani masterkarty)
        private void ObjectSM_OnIdentifikatorRead(object sender, Access.Events.IdentifikatorReadEventArgs e)
        {
            // Card reads outside master programming are ignored here; only while the dialog is
            // shown does a read end the programming and report whether the card came back as a
            // master card.
            if (DialogProgramovaniMaster.Visible)
            {
                // Closing the dialog ends its ShowDialog call in sibHSMaster_Click before the
                // result message appears.
                DialogProgramovaniMaster.Close();
                XtraMessageBox.Show(
                    ResourceManager.ObjectRM.GetString(e.IsMasterCard ? "Access_Config_MasterCardProgramedOK" : "Access_Config_MasterCardProgramedError"),
                    ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        // Clean
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class releases the rest.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer code: builds the editors and layout items, loads texts, sizes and masks from
        /// the resources, and wires the event handlers this class uses. speJas is limited to whole
        /// numbers up to 255 and speSnimacOtiskMinKvalita to whole numbers up to 100.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalConfigControl));
            this.lc = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.comTWNFormat = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.comAPRFormat = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.comCitlivost = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.teeTWNVlastni = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.teePovoleneZakazky = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.cheProgramovatHS = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.teeAPRVlastni = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.speJas = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.cheSnimacOtiskPouzeNej = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.speSnimacOtiskMinKvalita = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.sibHSMaster = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.lcg = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSnimacOtiskMinKvalita = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSnimacOtiskPouzeNej = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
            this.lc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comTWNFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comAPRFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comCitlivost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeTWNVlastni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teePovoleneZakazky.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheProgramovatHS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeAPRVlastni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speJas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheSnimacOtiskPouzeNej.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSnimacOtiskMinKvalita.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSnimacOtiskMinKvalita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSnimacOtiskPouzeNej)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // lc
            // 
            this.lc.Controls.Add(this.comTWNFormat);
            this.lc.Controls.Add(this.comAPRFormat);
            this.lc.Controls.Add(this.comCitlivost);
            this.lc.Controls.Add(this.teeTWNVlastni);
            this.lc.Controls.Add(this.teePovoleneZakazky);
            this.lc.Controls.Add(this.cheProgramovatHS);
            this.lc.Controls.Add(this.teeAPRVlastni);
            this.lc.Controls.Add(this.speJas);
            this.lc.Controls.Add(this.cheSnimacOtiskPouzeNej);
            this.lc.Controls.Add(this.speSnimacOtiskMinKvalita);
            this.lc.Controls.Add(this.sibHSMaster);
            resources.ApplyResources(this.lc, "lc");
            this.lc.Name = "lc";
            this.lc.Root = this.lcg;
            // 
            // comTWNFormat
            // 
            this.comTWNFormat.EditAble = true;
            this.comTWNFormat.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.comTWNFormat, "comTWNFormat");
            this.comTWNFormat.Name = "comTWNFormat";
            this.comTWNFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comTWNFormat.Properties.Buttons"))))});
            this.comTWNFormat.StyleController = this.lc;
            this.comTWNFormat.SelectedIndexChanged += new System.EventHandler(this.comTWNFormat_SelectedIndexChanged);
            // 
            // comAPRFormat
            // 
            this.comAPRFormat.EditAble = true;
            this.comAPRFormat.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.comAPRFormat, "comAPRFormat");
            this.comAPRFormat.Name = "comAPRFormat";
            this.comAPRFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comAPRFormat.Properties.Buttons"))))});
            this.comAPRFormat.StyleController = this.lc;
            this.comAPRFormat.SelectedIndexChanged += new System.EventHandler(this.comAPRFormat_SelectedIndexChanged);
            // 
            // comCitlivost
            // 
            this.comCitlivost.EditAble = true;
            this.comCitlivost.EndEditOnSelectedValueChange = true;
            resources.ApplyResources(this.comCitlivost, "comCitlivost");
            this.comCitlivost.Name = "comCitlivost";
            this.comCitlivost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comCitlivost.Properties.Buttons"))))});
            this.comCitlivost.StyleController = this.lc;
            // 
            // teeTWNVlastni
            // 
            this.teeTWNVlastni.EditAble = true;
            resources.ApplyResources(this.teeTWNVlastni, "teeTWNVlastni");
            this.teeTWNVlastni.EndEditOnTextChange = true;
            this.teeTWNVlastni.Name = "teeTWNVlastni";
            this.teeTWNVlastni.Properties.Mask.EditMask = resources.GetString("teeTWNVlastni.Properties.Mask.EditMask");
            this.teeTWNVlastni.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teeTWNVlastni.Properties.Mask.MaskType")));
            this.teeTWNVlastni.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teeTWNVlastni.Properties.Mask.PlaceHolder")));
            this.teeTWNVlastni.StyleController = this.lc;
            // 
            // teePovoleneZakazky
            // 
            this.teePovoleneZakazky.EditAble = true;
            resources.ApplyResources(this.teePovoleneZakazky, "teePovoleneZakazky");
            this.teePovoleneZakazky.EndEditOnTextChange = true;
            this.teePovoleneZakazky.Name = "teePovoleneZakazky";
            this.teePovoleneZakazky.Properties.Mask.EditMask = resources.GetString("teePovoleneZakazky.Properties.Mask.EditMask");
            this.teePovoleneZakazky.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teePovoleneZakazky.Properties.Mask.MaskType")));
            this.teePovoleneZakazky.StyleController = this.lc;
            // 
            // cheProgramovatHS
            // 
            this.cheProgramovatHS.EditAble = true;
            this.cheProgramovatHS.EndEditOnCheckChange = true;
            resources.ApplyResources(this.cheProgramovatHS, "cheProgramovatHS");
            this.cheProgramovatHS.Name = "cheProgramovatHS";
            this.cheProgramovatHS.Properties.Caption = resources.GetString("cheProgramovatHS.Properties.Caption");
            this.cheProgramovatHS.StyleController = this.lc;
            this.cheProgramovatHS.CheckedChanged += new System.EventHandler(this.cheProgramovatHS_CheckedChanged);
            // 
            // teeAPRVlastni
            // 
            this.teeAPRVlastni.EditAble = true;
            resources.ApplyResources(this.teeAPRVlastni, "teeAPRVlastni");
            this.teeAPRVlastni.EndEditOnTextChange = true;
            this.teeAPRVlastni.Name = "teeAPRVlastni";
            this.teeAPRVlastni.Properties.Mask.EditMask = resources.GetString("teeAPRVlastni.Properties.Mask.EditMask");
            this.teeAPRVlastni.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teeAPRVlastni.Properties.Mask.MaskType")));
            this.teeAPRVlastni.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teeAPRVlastni.Properties.Mask.PlaceHolder")));
            this.teeAPRVlastni.StyleController = this.lc;
            // 
            // speJas
            // 
            this.speJas.EditAble = true;
            resources.ApplyResources(this.speJas, "speJas");
            this.speJas.EndEditOnTextChange = true;
            this.speJas.Name = "speJas";
            this.speJas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speJas.Properties.IsFloatValue = false;
            this.speJas.Properties.Mask.EditMask = resources.GetString("speJas.Properties.Mask.EditMask");
            this.speJas.Properties.MaxValue = new decimal(new int[] {
                255,
                0,
                0,
                0});
            this.speJas.StyleController = this.lc;
            // 
            // cheSnimacOtiskPouzeNej
            // 
            this.cheSnimacOtiskPouzeNej.EditAble = true;
            this.cheSnimacOtiskPouzeNej.EndEditOnCheckChange = true;
            resources.ApplyResources(this.cheSnimacOtiskPouzeNej, "cheSnimacOtiskPouzeNej");
            this.cheSnimacOtiskPouzeNej.Name = "cheSnimacOtiskPouzeNej";
            this.cheSnimacOtiskPouzeNej.Properties.Caption = resources.GetString("cheSnimacOtiskPouzeNej.Properties.Caption");
            this.cheSnimacOtiskPouzeNej.StyleController = this.lc;
            // 
            // speSnimacOtiskMinKvalita
            // 
            this.speSnimacOtiskMinKvalita.EditAble = true;
            resources.ApplyResources(this.speSnimacOtiskMinKvalita, "speSnimacOtiskMinKvalita");
            this.speSnimacOtiskMinKvalita.EndEditOnTextChange = true;
            this.speSnimacOtiskMinKvalita.Name = "speSnimacOtiskMinKvalita";
            this.speSnimacOtiskMinKvalita.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speSnimacOtiskMinKvalita.Properties.IsFloatValue = false;
            this.speSnimacOtiskMinKvalita.Properties.Mask.EditMask = resources.GetString("speSnimacOtiskMinKvalita.Properties.Mask.EditMask");
            this.speSnimacOtiskMinKvalita.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speSnimacOtiskMinKvalita.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speSnimacOtiskMinKvalita.Properties.MaxValue = new decimal(new int[] {
                100,
                0,
                0,
                0});
            this.speSnimacOtiskMinKvalita.StyleController = this.lc;
            // 
            // sibHSMaster
            // 
            this.sibHSMaster.AcceptEditAbleSettingForEnabled = true;
            this.sibHSMaster.EditAble = true;
            resources.ApplyResources(this.sibHSMaster, "sibHSMaster");
            this.sibHSMaster.Name = "sibHSMaster";
            this.sibHSMaster.StyleController = this.lc;
            this.sibHSMaster.Click += new System.EventHandler(this.sibHSMaster_Click);
            // 
            // lcg
            // 
            resources.ApplyResources(this.lcg, "lcg");
            this.lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup1,
                this.layoutControlGroup2,
                this.layoutControlGroup3,
                this.emptySpaceItem2});
            this.lcg.Location = new System.Drawing.Point(0, 0);
            this.lcg.Name = "Root";
            this.lcg.Size = new System.Drawing.Size(547, 342);
            this.lcg.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciSnimacOtiskMinKvalita,
                this.lciSnimacOtiskPouzeNej,
                this.layoutControlItem10,
                this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(527, 92);
            // 
            // lciSnimacOtiskMinKvalita
            // 
            this.lciSnimacOtiskMinKvalita.Control = this.speSnimacOtiskMinKvalita;
            resources.ApplyResources(this.lciSnimacOtiskMinKvalita, "lciSnimacOtiskMinKvalita");
            this.lciSnimacOtiskMinKvalita.Location = new System.Drawing.Point(0, 0);
            this.lciSnimacOtiskMinKvalita.MaxSize = new System.Drawing.Size(235, 24);
            this.lciSnimacOtiskMinKvalita.MinSize = new System.Drawing.Size(235, 24);
            this.lciSnimacOtiskMinKvalita.Name = "lciSnimacOtiskMinKvalita";
            this.lciSnimacOtiskMinKvalita.Size = new System.Drawing.Size(235, 24);
            this.lciSnimacOtiskMinKvalita.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSnimacOtiskMinKvalita.TextSize = new System.Drawing.Size(177, 13);
            // 
            // lciSnimacOtiskPouzeNej
            // 
            this.lciSnimacOtiskPouzeNej.Control = this.cheSnimacOtiskPouzeNej;
            resources.ApplyResources(this.lciSnimacOtiskPouzeNej, "lciSnimacOtiskPouzeNej");
            this.lciSnimacOtiskPouzeNej.Location = new System.Drawing.Point(235, 0);
            this.lciSnimacOtiskPouzeNej.Name = "lciSnimacOtiskPouzeNej";
            this.lciSnimacOtiskPouzeNej.Size = new System.Drawing.Size(268, 24);
            this.lciSnimacOtiskPouzeNej.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comCitlivost;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(235, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.speJas;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(235, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(235, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(235, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem5,
                this.simpleSeparator1,
                this.layoutControlItem6,
                this.layoutControlItem7,
                this.layoutControlItem1,
                this.layoutControlItem4,
                this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 92);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(527, 129);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cheProgramovatHS;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(503, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(177, 13);
            // 
            // simpleSeparator1
            // 
            resources.ApplyResources(this.simpleSeparator1, "simpleSeparator1");
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 34);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(503, 2);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.sibHSMaster;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(296, 59);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(207, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(207, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(207, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.teePovoleneZakazky;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 59);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(296, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comAPRFormat;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(251, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.teeAPRVlastni;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(251, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(177, 13);
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(503, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem20,
                this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 221);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(527, 68);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.comTWNFormat;
            resources.ApplyResources(this.layoutControlItem20, "layoutControlItem20");
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(251, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(177, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.teeTWNVlastni;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(251, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(177, 13);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 289);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(527, 33);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // GlobalConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lc);
            this.Name = "GlobalConfigControl";
            this.Load += new System.EventHandler(this.GlobalConfigControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
            this.lc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comTWNFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comAPRFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comCitlivost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeTWNVlastni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teePovoleneZakazky.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheProgramovatHS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeAPRVlastni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speJas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheSnimacOtiskPouzeNej.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSnimacOtiskMinKvalita.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSnimacOtiskMinKvalita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSnimacOtiskPouzeNej)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

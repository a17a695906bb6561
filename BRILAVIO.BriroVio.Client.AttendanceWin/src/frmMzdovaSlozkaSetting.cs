/*
 * Edits a MzdovaSlozkaSettingHolder in a ribbon dialog by hosting one editor control in
 * pnlSettingControl, chosen by TypSlozky. ReloadSettings stores the inputs, and LoadSetting swaps
 * the hosted control and hooks its PropertyChanged so that any change sets Edited, which enables
 * the save button. Saving copies the control's EditValue back into Setting through SaveValues,
 * closes the form and raises OnClickOK. The four navigation buttons compute a new index, ask what
 * to do with unsaved changes, and raise OnNavigationCurentPosChange so the subscriber can reload
 * another item through ReloadSettings. Each child control's layout is kept in ControlLayouts,
 * keyed by its identifier: it is captured before the control is removed and reapplied after the
 * next one is added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.Utils;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Ribbon dialog that hosts a single replaceable editor and passes edit results and navigation
    /// requests out through events.
    /// </summary>
    public class frmMzdovaSlozkaSetting : frmRibbonDialog 
    {
        #region Control
        /// <summary>
        /// The editor currently hosted in pnlSettingControl. It stays null for
        /// TypSlozky.Odecitatelna and is replaced on every LoadSetting.
        /// </summary>
        private Control control = null;
        #endregion
        private bool allowHodnotaEdit = true;
        private bool edited = false;
        /// <summary>
        /// Dirty flag tied to the save button: setting it to false disables saving, and the child
        /// control's PropertyChanged sets it to true.
        /// </summary>
        public bool Edited
        {
            get { return edited; }
            set 
            { 
                edited = value; 
                this.bbiZaznamUlozit.SetEnabledSystem(value);
            }
        }
        private MzdovaSlozkaSettingHolder _setting = null;
        /// <summary>
        /// Created lazily, so a null holder passed to ReloadSettings becomes a fresh empty
        /// MzdovaSlozkaSettingHolder rather than a null reference.
        /// </summary>
        protected MzdovaSlozkaSettingHolder Setting
        {
            get
            {
                if (_setting == null)
                    _setting = new MzdovaSlozkaSettingHolder();
                return _setting;
            }
            set { _setting = value; }
        }
        /// <summary>
        /// Handed to the child control after an `as` cast to the type that fits TypSlozky, so a
        /// value of the wrong type arrives there as null.
        /// </summary>
        private object defaultSetting = null;
        /// <summary>
        /// Passed to each child control's constructor when LoadSetting builds it.
        /// </summary>
        private bool defaultEnabled = false;
        public TypSlozky TypSlozky { get; set; }
        public bool EditAble { get; set; }

        /// <summary>
        /// Chains with no default setting and navigation indices of -1, which makes
        /// RefreshNavigation hide the navigation buttons.
        /// </summary>
        public frmMzdovaSlozkaSetting(Boolean bEditable, TypSlozky typ, BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSettingHolder setting, Boolean allowHodnotaEdit)
            : this(bEditable, typ, setting, allowHodnotaEdit, null, false, -1 ,-1)
        {}

        /// <summary>
        /// Same as the constructor above, with value editing for Hodnota allowed.
        /// </summary>
        public frmMzdovaSlozkaSetting(Boolean bEditable, TypSlozky typ, BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSettingHolder setting)
            : this(bEditable, typ, setting, true, null, false, -1, -1)
        { }

        /// <summary>
        /// mzdovaSlozkaCur and mzdovaSlozkaCount are a zero-based index and a total. Passing -1 for
        /// either one hides navigation.
        /// </summary>
        public frmMzdovaSlozkaSetting(Boolean bEditable, TypSlozky typSlozky, BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSettingHolder setting, Boolean allowHodnotaEdit, object defaultSetting, Boolean allowChangeOfDefaultChecks, int mzdovaSlozkaCur, int mzdovaSlozkaCount)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created controls exist before any
            // stored dialog layout is applied.
            FormManager.ObjectFM.LoadDialogLayout(this);

            // Must be set before ReloadSettings, because LoadSetting copies EditAble into the new
            // child control.
            this.EditAble = bEditable;
            this.ReloadSettings(setting, typSlozky, allowHodnotaEdit, defaultSetting, allowChangeOfDefaultChecks);
            // Clears the flag again after loading, so the dialog always opens with save disabled.
            this.Edited = false;

            // Assigned after the setting is loaded and before RefreshNavigation, which reads both
            // values.
            this.mzdovaSlozkaCur = mzdovaSlozkaCur;
            this.mzdovaSlozkaCount = mzdovaSlozkaCount;
            this.RefreshNavigation();

            // All four navigation buttons share one handler, which tells them apart through
            // e.Item.
            this.bbiZobrazitPrvni.ItemClick += new ItemClickEventHandler(navigationButton_ItemClick);
            this.bbiZobrazitPredchozi.ItemClick += new ItemClickEventHandler(navigationButton_ItemClick);
            this.bbiZobrazitPosledni.ItemClick += new ItemClickEventHandler(navigationButton_ItemClick);
            this.bbiZobrazitNasledujici.ItemClick += new ItemClickEventHandler(navigationButton_ItemClick);

            // Hides and disables the record-level commands this single-setting dialog does not
            // support.
            this.bbiZobrazitHistorie.SetEnabledSystem(false);
            this.bbiZobrazitHistorie.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.bbiZaznamNovy.SetEnabledSystem(false);
            this.bbiZaznamNovy.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.bbiZaznamSmazat.SetEnabledSystem(false);
            this.bbiZaznamSmazat.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.bbiZaznamKopie.SetEnabledSystem(false);
            this.bbiZaznamKopie.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            this.bbiZaznamObnovitData.SetEnabledSystem(false);
            this.bbiZaznamObnovitData.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);

            // Close leaves without saving or prompting, and save is the only path that writes back
            // and raises OnClickOK.
            this.bbiOknoZavrit.ItemClick += new ItemClickEventHandler(bbiOknoZavrit_ItemClick);
            bbiZaznamUlozit.ButtonStyle = BarButtonStyle.Default;
            this.bbiZaznamUlozit.ItemClick += new ItemClickEventHandler(bbiZaznamUlozit_ItemClick);

            // All five edit commands share one handler that forwards to the focused control.
            this.bbiUpravyKopirovat.ItemClick += new ItemClickEventHandler(this.upravyButton_ItemClick);
            this.bbiUpravyVlozit.ItemClick += new ItemClickEventHandler(this.upravyButton_ItemClick);
            this.bbiUpravyVybratVse.ItemClick += new ItemClickEventHandler(this.upravyButton_ItemClick);
            this.bbiUpravyVyjmout.ItemClick += new ItemClickEventHandler(this.upravyButton_ItemClick);
            this.bbiUpravyVymazat.ItemClick += new ItemClickEventHandler(this.upravyButton_ItemClick);
            
            
        }

        /// <summary>
        /// Public so that an already open dialog can show a different holder. It resets the dirty
        /// flag before rebuilding, and it leaves the navigation index unchanged.
        /// </summary>
        public void ReloadSettings(MzdovaSlozkaSettingHolder setting, TypSlozky typSlozky, Boolean allowHodnotaEdit, object defaultSetting, Boolean allowChangeOfDefaultChecks)
        {
            this.TypSlozky = typSlozky;
            this.Setting = setting;
            this.allowHodnotaEdit = allowHodnotaEdit;
            this.defaultSetting = defaultSetting;
            this.defaultEnabled = allowChangeOfDefaultChecks;
            this.Edited = false;

            this.LoadSetting();
        }

        void upravyButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This local variable hides the field of the same name. Each branch acts only when the
            // focused control implements IClipboardSupport, so otherwise the click does nothing.
            Control control = Support.FindFocusedControl(this);

            if (e.Item == this.bbiUpravyVyjmout && control is BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)
                ((BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)control).Cut();

            if (e.Item == this.bbiUpravyKopirovat && control is BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)
                ((BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)control).Copy();

            if (e.Item == this.bbiUpravyVlozit && control is BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)
                ((BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)control).Paste();

            if (e.Item == this.bbiUpravyVymazat && control is BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)
                ((BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)control).DeleteSelection();

            if (e.Item == this.bbiUpravyVybratVse && control is BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)
                ((BRILAVIO.Controls.DevExpr.Interface.IClipboardSupport)control).SelectAll();
        }

        /// <summary>
        /// Total number of items the caller can navigate through. A value of -1 disables
        /// navigation.
        /// </summary>
        private int mzdovaSlozkaCount;
        /// <summary>
        /// Zero-based index of the item shown now. It is updated after each navigation step.
        /// </summary>
        private int mzdovaSlozkaCur;
        private string mzdovaSlozkaNazev;
        private string modelNazev;
        
        
        
        
        
        /// <summary>
        /// Maps the clicked button to a target index. For example, with mzdovaSlozkaCur = 3 and
        /// mzdovaSlozkaCount = 10, the buttons give 0, 2, 9 or 4. Unsaved changes are handled
        /// before the position event is raised.
        /// </summary>
        void navigationButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            int newPositionValue = -1;
            if (e.Item == bbiZobrazitPrvni)
                newPositionValue = 0;
            if (e.Item == bbiZobrazitPredchozi)
                newPositionValue = mzdovaSlozkaCur - 1;
            if (e.Item == bbiZobrazitPosledni)
                newPositionValue = mzdovaSlozkaCount - 1;
            if (e.Item == bbiZobrazitNasledujici)
                newPositionValue = mzdovaSlozkaCur + 1;

            if (Edited)
            {
                // Yes saves and raises OnClickOK before moving on, No drops the changes and moves
                // on, and Cancel stays on the current item.
                DialogResult dialogResult = XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_frmEdit_Changes"),
                                                                ResourceManager.ObjectRM.GetString("ApplicationName"),
                                                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);


                switch (dialogResult)
                {
                    case DialogResult.Yes:
                        this.SaveValues();
                        // Edited is still true at this point, so subscribers receive the changed
                        // flag.
                        if (OnClickOK != null)
                            OnClickOK(this, new MzdovaSlozkaSettingArgs(this.Setting, this.Edited));
                        break;
                    case DialogResult.Cancel:
                        return;
                    default: break;

                }
            }
            // Raised before mzdovaSlozkaCur is updated: the handler finds the target in the event
            // args, while the field still holds the old index.
            OnNavigationCurentPosChange(this, new NavigationPosEventArgs(newPositionValue));
            mzdovaSlozkaCur = newPositionValue;
            RefreshNavigation();
        }

        #region EditSettings
        /// <summary>
        /// Nastavitelne udalosti, ktera nastane po stisknuti tlacitka OK
        /// </summary>
        public event EventHandler<MzdovaSlozkaSettingArgs> OnClickOK;
        public event EventHandler<NavigationPosEventArgs> OnNavigationCurentPosChange;

        /// <summary>
        /// Rebuilds the hosted editor inside a BeginInit/EndInit pair. The outgoing control's
        /// layout is captured before it is removed, and the stored layout for the new control is
        /// applied after it is added.
        /// </summary>
        private void LoadSetting()
        {
            pnlSettingControl.BeginInit();
            if (control != null)
            {
                UpdateChildControlLayout();
                this.pnlSettingControl.Controls.Remove(control);
            }

            // Every editor receives its defaultEnabled flag, EditAble, the type-cast default
            // setting and Setting.SettingObject as EditValue. Odecitatelna gets no editor at all.
            switch (TypSlozky)
            {
                case TypSlozky.Odecitatelna:
                    this.control = null;
                    break;
                case TypSlozky.Prescas:
                    this.control = new MzdovaSlozkaSettingPrescasControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    (this.control as MzdovaSlozkaSettingPrescasControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaPrescas;
                    (this.control as MzdovaSlozkaSettingPrescasControl).EditValue = Setting.SettingObject;
                    break;
                case TypSlozky.Rucni:
                    this.control = new MzdovaSlozkaSettingRucniControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    (this.control as MzdovaSlozkaSettingRucniControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaRucni;
                    (this.control as MzdovaSlozkaSettingRucniControl).EditValue = Setting.SettingObject;
                    break;
                case TypSlozky.Pruchod:
                    this.control = new MzdovaSlozkaSettingPruchodControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    (this.control as MzdovaSlozkaSettingPruchodControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaPruchod;
                    (this.control as MzdovaSlozkaSettingPruchodControl).EditValue = Setting.SettingObject;
                    (this.control as MzdovaSlozkaSettingPruchodControl).Hodnota = Setting.Hodnota;
                    (this.control as MzdovaSlozkaSettingPruchodControl).AllowHodnotaEdit = this.allowHodnotaEdit;
                    // Widens the form to fit the wider editor and keeps the height; an editor 800
                    // pixels wide makes the form 820 wide.
                    this.Size = new System.Drawing.Size(this.control.Size.Width + 20, this.Size.Height);
                    break;
                case TypSlozky.Smena:
                    this.control = new MzdovaSlozkaSettingSmenaControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    (this.control as MzdovaSlozkaSettingSmenaControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSmena;
                    (this.control as MzdovaSlozkaSettingSmenaControl).EditValue = Setting.SettingObject;
                    break;
                case TypSlozky.ZtizeneProstredi:
                    this.control = new MzdovaSlozkaSettingZtizeneProstrediControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as MzdovaSlozkaSettingZtizeneProstrediControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaZtizeneProstredi;
                    (this.control as MzdovaSlozkaSettingZtizeneProstrediControl).EditValue = Setting.SettingObject;
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    break;
                case TypSlozky.Souctova:
                    this.control = new MzdovaSlozkaSettingSouctovaControl(this.defaultEnabled);
                    this.pnlSettingControl.Controls.Add(this.control);
                    (this.control as MzdovaSlozkaSettingSouctovaControl).IsSystemova = (this.Setting.DpNadrazenaSlozka != null);
                    (this.control as MzdovaSlozkaSettingSouctovaControl).DefaultSetting = this.defaultSetting as BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSouctova;
                    (this.control as MzdovaSlozkaSettingSouctovaControl).EditValue = Setting.SettingObject;
                    (this.control as SpecialControl).EditAble = this.EditAble;
                    break;
            }

            // The change handler is attached only after the initial values have been assigned to
            // the editor.
            if (this.control != null && this.control is SpecialControl)
            {
                (this.control as SpecialControl).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(frmMzdovaSlozkaSetting_PropertyChanged);
                (this.control as SpecialControl).Dock = DockStyle.Fill;
            }

            // Looks up the new editor's identifier in ControlLayouts; with no matching entry, the
            // editor keeps its own layout.
            ApplyChildControlLayout();
            this.pnlSettingControl.EndInit();
        }

        /// <summary>
        /// Copies the editor's value back into Setting with an explicit cast to the type for
        /// TypSlozky. Only Pruchod also writes Hodnota. Odecitatelna has no case, so Setting stays
        /// unchanged for it.
        /// </summary>
        private void SaveValues()
        {
            switch (TypSlozky)
            {
                case TypSlozky.Pruchod:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaPruchod)(control as MzdovaSlozkaSettingPruchodControl).EditValue;
                    Setting.Hodnota = (control as MzdovaSlozkaSettingPruchodControl).Hodnota;
                    break;
                case TypSlozky.Prescas:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaPrescas)(control as MzdovaSlozkaSettingPrescasControl).EditValue;
                    break;
                case TypSlozky.Smena:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSmena)(control as MzdovaSlozkaSettingSmenaControl).EditValue;
                    break;
                case TypSlozky.ZtizeneProstredi:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaZtizeneProstredi)(control as MzdovaSlozkaSettingZtizeneProstrediControl).EditValue;
                    break;
                case TypSlozky.Rucni:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaRucni)(control as MzdovaSlozkaSettingRucniControl).EditValue;
                    break;
                case TypSlozky.Souctova:
                    Setting.SettingObject = (BRILAVIO.BriroVio.Client.Attendance.MzdovaSlozkaSouctova)(control as MzdovaSlozkaSettingSouctovaControl).EditValue;
                    break;
            }
        }

        /// <summary>
        /// With count 5: at index 0, first and previous are disabled while last and next are
        /// enabled; at index 4, last and next are disabled.
        /// </summary>
        private void RefreshNavigation()
        {

            // A value of -1 in either field hides all four buttons, and this method never shows
            // them again.
            if (mzdovaSlozkaCur != -1 && mzdovaSlozkaCount != -1)
            {
                bbiZobrazitPrvni.SetEnabledSystem(mzdovaSlozkaCur != 0);
                bbiZobrazitPredchozi.SetEnabledSystem(mzdovaSlozkaCur > 0);
                bbiZobrazitPosledni.SetEnabledSystem(mzdovaSlozkaCur < mzdovaSlozkaCount - 1);
                bbiZobrazitNasledujici.SetEnabledSystem(mzdovaSlozkaCur < mzdovaSlozkaCount - 1);
            }
            else
            {
                bbiZobrazitPrvni.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
                bbiZobrazitPredchozi.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
                bbiZobrazitPosledni.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
                bbiZobrazitNasledujici.SetVisibilitySystem(DevExpress.XtraBars.BarItemVisibility.Never);
            }
        } 
        #endregion


        #region ControlLayouts
        /// <summary>
        /// Holds one child layout per editor identifier, so each editor type keeps its own layout
        /// while the form switches between types.
        /// </summary>
        protected FormLayoutDefinition ControlLayouts
        {
            get
            {
                if (controlLayouts == null)
                {
                    controlLayouts = new FormLayoutDefinition();
                }
                return controlLayouts;
            }
            set { controlLayouts = value; }
        }

        /// <summary>
        /// Overwrites Value and ChildLayouts of the first entry whose Identifier matches, or else
        /// appends the editor's layout under its identifier. Controls that do not implement
        /// ILayoutControlLoadSave are skipped.
        /// </summary>
        protected void UpdateChildControlLayout()
        {
            if (control != null && control is BRILAVIO.Controls.DevExpr.Interface.ILayoutControlLoadSave)
            {
                String sIdentifier = (control as ILayoutControlLoadSave).GetLayoutIdentifier();
                foreach (FormLayoutDefinition layout in this.ControlLayouts.ChildLayouts)
                    if (layout.Identifier == sIdentifier)
                    {
                        FormLayoutDefinition layoutTemp = (control as ILayoutControlLoadSave).GetLayout();
                        layout.Value = layoutTemp.Value;
                        layout.ChildLayouts = layoutTemp.ChildLayouts;
                        return;
                    }

                FormLayoutDefinition layoutDef = (control as ILayoutControlLoadSave).GetLayout();
                layoutDef.Identifier = sIdentifier;
                this.ControlLayouts.ChildLayouts.Add(layoutDef);
            }
        }

        /// <summary>
        /// Applies only the first entry whose Identifier matches the editor's identifier.
        /// </summary>
        protected void ApplyChildControlLayout()
        {
            if (control != null && control is BRILAVIO.Controls.DevExpr.Interface.ILayoutControlLoadSave)
            {
                String sIdentifier = (control as ILayoutControlLoadSave).GetLayoutIdentifier();

                foreach (FormLayoutDefinition layout in this.ControlLayouts.ChildLayouts)
                    if (layout.Identifier == sIdentifier)
                    {
                        (control as ILayoutControlLoadSave).SetLayout(layout);
                        break;
                    }
            }
        }

        /// <summary>
        /// The form's layout is exactly the collection of child layouts captured so far.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return this.ControlLayouts;
        }

        /// <summary>
        /// Replaces the whole collection. ApplyChildControlLayout reads from it the next time an
        /// editor is loaded.
        /// </summary>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            this.ControlLayouts = layoutDefinition;
        }

        private FormLayoutDefinition controlLayouts = null;
        #endregion

        #region bbiZaznamUlozit
        /// <summary>
        /// Saves into Setting, closes, then raises OnClickOK. Edited is passed along, so
        /// subscribers can tell whether anything was changed.
        /// </summary>
        void bbiZaznamUlozit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveValues();
            this.Close();
            if (OnClickOK != null)
                OnClickOK(this, new MzdovaSlozkaSettingArgs(this.Setting, this.Edited));
        }
        #endregion

        #region bbiOknoZavrit
        /// <summary>
        /// Closes without saving, prompting or raising any event.
        /// </summary>
        void bbiOknoZavrit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Znacka, kterou Control uzavola a u ktere podle zmeny vlastnosti editacniho controlu, nastavime
        /// editacni znacku formulare
        /// </summary>
        void frmMzdovaSlozkaSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change reported by the editor marks the form dirty, which enables the
            // save button.
            this.Edited = true;
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PanelControl pnlSettingControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        /// <summary>
        /// Disposes the designer components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds pnlSettingControl as the editor host filling the layout control, and hides the
        /// rpgData and rpgUpravy ribbon groups and the current-view item.
        /// </summary>
        private void InitializeComponent()
        {
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.pnlSettingControl = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettingControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // rbcRibbon
            this.rbcRibbon.Size = new System.Drawing.Size(765, 141);
            // bsiZobrazitAktualniZobrazeni
            this.bsiZobrazitAktualniZobrazeni.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // rpgData
            this.rpgData.Visible = false;
            // rpgUpravy
            this.rpgUpravy.Visible = false;
            // layoutControl
            this.layoutControl.Controls.Add(this.pnlSettingControl);
            this.layoutControl.Size = new System.Drawing.Size(765, 450);
            // layoutControlGroup1
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Size = new System.Drawing.Size(765, 450);
            // emptySpaceItem1
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(0, 0);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // pnlSettingControl
            this.pnlSettingControl.Location = new System.Drawing.Point(12, 12);
            this.pnlSettingControl.Name = "pnlSettingControl";
            this.pnlSettingControl.Size = new System.Drawing.Size(741, 426);
            this.pnlSettingControl.TabIndex = 4;
            // layoutControlItem1
            this.layoutControlItem1.Control = this.pnlSettingControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(745, 430);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // frmMzdovaSlozkaSetting
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(765, 591);
            this.Name = "frmMzdovaSlozkaSetting";
            this.Text = "Nastavení mzdové složky";
            ((System.ComponentModel.ISupportInitialize)(this.rbcRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSettingControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Result of a save: the holder with its updated SettingObject and whether the user changed
    /// anything.
    /// </summary>
    public class MzdovaSlozkaSettingArgs : EventArgs
    {
        public MzdovaSlozkaSettingArgs(MzdovaSlozkaSettingHolder sett, bool edited)
        {
            this.SettingHolder = sett;
            this.Edited = edited;
        }
        public MzdovaSlozkaSettingHolder SettingHolder { get; set; }
        public bool Edited { get; set; }
    }

    /// <summary>
    /// Carries the zero-based index that the navigation handler computed.
    /// </summary>
    public class NavigationPosEventArgs : EventArgs
    {
        /// <summary>
        /// The position is the target index. The dialog's own current index is updated only after
        /// the event has been raised.
        /// </summary>
        public NavigationPosEventArgs(int position)
        {
            this.Position = position;
        }
        public Int32 Position { get; set; }
    }
}

/*
 * Provides a WinForms editor for the settings of a summing wage component (MzdovaSlozkaSouctova):
 * the period over which sums are counted, limits, rounding, transfer and approval options, and the
 * list of contributing components. The constructor builds the designer layout, applies extra
 * editor settings, wires every editor to shared change handlers, locks the transfer editors and,
 * unless defaults are used, hides the default-value toggles. EditValue reads through GetValue and
 * writes through SetValue, then limits the item list to the chosen period and applies the
 * system-component lock. The period radio group is the shared state: it drives both the item
 * control's MaxSledovatSoucty and a veto that rejects a period shorter than one a listed summing
 * component already tracks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;


namespace BRILAVIO.BriroVio.Client.AttendanceWin {


    /// <summary>
    /// Kontrola pro nastavení parametrů mzdové složky typu v kartě mzdové slosky.
    /// </summary>
    public partial class MzdovaSlozkaSettingSouctovaControl : SpecialControl, BRILAVIO.Controls.DevExpr.Interface.ILayoutControlLoadSave
    {
        /// <summary>
        /// Datový typ celočíslená proměnná pro inicializaci indexu hlavní položky záložky součtová.
        /// </summary>
        private const int IDX_SOUC_DEN = 1;
        /// <summary>
        /// Datový typ celočíslená proměnná pro inicializaci indexu hlavní položky záložky součtová.
        /// </summary>
        private const int IDX_SOUC_TYDEN = 2;
        /// <summary>
        /// Datový typ celočíslená proměnná pro inicializaci indexu hlavní položky záložky součtová.
        /// </summary>
        private const int IDX_SOUC_MESIC = 3;
        /// <summary>
        /// Datový typ celočíslená proměnná pro inicializaci indexu hlavní položky záložky součtová.
        /// </summary>
        private const int IDX_SOUC_ROK = 4;
        /// <summary>
        /// Datový typ logická proměnná definuje budou-e položky budou-li položky krajní mezi kterými se počítají součty editovatelné.
        /// </summary>
        protected bool editable = false;
        /// <summary>
        /// Datový typ logická proměnná definuje zda-li používá kontrola defaultní hodnoty.
        /// </summary>
        private bool useDefault;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fields from here down are created and laid out by InitializeComponent; RegisterHandlers,
        /// MyInitializeComponent and DefaultCheckerHide refer to them by name, so a rename must be
        /// carried into all three.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSchvalovat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPovoliPrenos;
        /// <summary>
        /// MyInitializeComponent restricts this editor to whole numbers from 0 to decimal.MaxValue,
        /// and the constructor makes it read-only together with radioTypPrenosu.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPrenosTrvanlivost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioTypPrenosu;
        private EditLayoutControl editLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// This nested control reports its changes through PropertyChanged to
        /// PropertyChangedHandle, not through EditValueChanged like the plain editors.
        /// </summary>
        private PlatnostControl dayZpocitani;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Period selector: both switches in this class map the value 1 to Den, 2 to Tyden, 3 to
        /// Mesic and any other value to Rok; a change can be vetoed while it is in progress, and a
        /// committed change resets the item control's MaxSledovatSoucty.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioPocitatSoucty;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckKumulovat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioAdHocSoucty;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckAdHocRozliseni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeCasZaokrouhleni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMaxCas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMinCas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPenizeMax;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPenizeMin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtZaoktrouhleni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtVyskytMax;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtVyskytMin;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDnyMax;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtDnyMin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Its EditValue is cast directly to List&lt;MzdovaSlozkaSouctovaItem&gt; by the period
        /// veto, and its PropertyChanged goes to the shared PropertyChangedHandle.
        /// </summary>
        private MzdovaSlozkaSouctovaItemsControl mzdovaSlozkaSouctovaItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtAdHocSoucet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtPenizeZaokrouhleni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// The chbEnbl check boxes, eighteen in all, are the default-value toggles; each one's
        /// CheckedChanged is wired to the single DefaultValue_CheckedChanged handler.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chbEnblPrenos;
        private DevExpress.XtraEditors.CheckEdit chbEnblSchvalovat;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.CheckEdit chbEnblZapocitani;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// One of the eighteen layout items that DefaultCheckerHide sets to Never when the control
        /// is built without defaults.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit chbEnblPocitatSoucty;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrVsechDnu;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxPenezProUplatneni;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinPenezProUplatneni;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrVsechPenez;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxProUplatneni;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinProUplatneni;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrSouctu;
        private DevExpress.XtraEditors.CheckEdit chbEnblAdHoc;
        private DevExpress.XtraEditors.CheckEdit chbEnblKumulovat;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinDnuProUplatneni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxDnuProUplatneni;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinVyskytu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxVyskytu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraEditors.CheckEdit chbEnblMzdoveSlozky;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;


        #region Define

        /// <summary>
        /// Property definující typ mzdové složky editoru.
        /// </summary>
        public TypSlozky TypSlozky { get; set; }

        /// <summary>
        /// Mzdová slozka typu součtová, s krajními hranicemi plánuje se.
        /// </summary>
        public MzdovaSlozkaSouctova DefaultSetting { get; set; }

        /// <summary>
        /// Property definující bude, li mzdová složka typu systémová.
        /// </summary>
        public bool IsSystemova { get; set; }

        #endregion

        /// <summary>
        /// Chains to the bool constructor with false, so an instance made this way always hides the
        /// default-value layout items.
        /// </summary>
        public MzdovaSlozkaSettingSouctovaControl(): this(false)
        {
        }

        /// <summary>
        /// Field initializers run before either constructor body, so this identifier is set even
        /// though it is declared between the two constructors.
        /// </summary>
        private string layoutIdentifier = "MzdovaSlozkaSettingSouctovaControl";

        public MzdovaSlozkaSettingSouctovaControl(bool UseDefault)
        {
            this.useDefault = UseDefault;



            
            // Must come first: every editor field touched by the following steps is null until the
            // designer code creates it.
            InitializeComponent();

            MyInitializeComponent();

            // Handlers are attached only after both setup steps, so no change event raised while
            // configuring the editors can reach the shared handlers.
            RegisterHandlers();

            // The transfer duration and transfer type editors start read-only in every mode; the
            // EditValue setter does not change this.
            this.spinPrenosTrvanlivost.EditAble = false;
            this.radioTypPrenosu.EditAble = false;

            Localize();

            // The check uses the parameter rather than the stored field; with UseDefault true the
            // toggles keep the visibility set by the designer.
            if (!UseDefault)
            {
                this.DefaultCheckerHide();
            }
        }

        private void RegisterHandlers()
        {
            // All eighteen default toggles share one handler, so adding a new toggle needs a line
            // here as well as a layout item in DefaultCheckerHide.
            this.chbEnblAdHoc.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblKumulovat.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxDnuProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxPenezProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxVyskytu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMinDnuProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMinPenezProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMinProUplatneni.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMinVyskytu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMzdoveSlozky.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblPocitatSoucty.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblPrenos.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblSchvalovat.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrSouctu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrVsechDnu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrVsechPenez.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZapocitani.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);

            // Plain editors report through EditValueChanged and the radio groups through
            // SelectedIndexChanged, all into the one EditValueChanged handler.
            this.chckPovoliPrenos.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.chckSchvalovat.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.radioTypPrenosu.SelectedIndexChanged += new System.EventHandler(this.EditValueChanged);
            this.spinPrenosTrvanlivost.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.dayZpocitani.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.PropertyChangedHandle);
            this.radioPocitatSoucty.SelectedIndexChanged += new System.EventHandler(this.EditValueChanged);
            this.chckKumulovat.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.radioAdHocSoucty.SelectedIndexChanged += new System.EventHandler(this.EditValueChanged);
            this.txtAdHocSoucet.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.chckAdHocRozliseni.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.timeCasZaokrouhleni.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.timeMaxCas.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.timeMinCas.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtPenizeMin.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtPenizeMax.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtPenizeZaokrouhleni.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtZaoktrouhleni.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtDnyMin.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtDnyMax.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtVyskytMin.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.txtVyskytMax.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            this.mzdovaSlozkaSouctovaItems.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.PropertyChangedHandle);
            // Besides its SelectedIndexChanged subscription above, the period radio gets a
            // Changing handler that can veto a switch and a Changed handler that refreshes the
            // item limit.
            this.radioPocitatSoucty.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.radioPocitatSoucty_EditValueChanging);
            this.radioPocitatSoucty.EditValueChanged += new System.EventHandler(this.radioPocitatSoucty_EditValueChanged);
        }

        /// <summary>
        /// Runs only for a committed change, because a change cancelled in the Changing handler
        /// never raises EditValueChanged, so the item limit always follows the value actually
        /// shown.
        /// </summary>
        private void radioPocitatSoucty_EditValueChanged(object sender, EventArgs e)
        {
            this.RefreshSlozkyControlProps();
        }

        /// <summary>
        /// Loads each listed component by ID and rejects the new period if a summing component
        /// among them tracks a longer one. For example, switching to 2 (Tyden) while a listed
        /// summing component tracks Mesic shows the error message and sets e.Cancel, so the radio
        /// keeps its old value.
        /// </summary>
        private void radioPocitatSoucty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // pokud je novotvorba, pokud je přepnuto na celý rok, pak povol
            if (e.OldValue == null || Convert.ToInt32(e.NewValue) == 4)
            {
                // OldValue null means the first value of a new record, and 4 is Rok, the longest
                // period, so both pass without loading any component.
                return;
            }

            TypSledovatSoucty typSledovatSoucty;
            // Values 1 to 3 map to Den, Tyden and Mesic; any other value becomes Rok, for which
            // the inner switch has no case, so it is allowed.
            switch (Convert.ToInt32(e.NewValue))
            {
                case 1: typSledovatSoucty = TypSledovatSoucty.Den; break;
                case 2: typSledovatSoucty = TypSledovatSoucty.Tyden; break;
                case 3: typSledovatSoucty = TypSledovatSoucty.Mesic; break;
                default: typSledovatSoucty = TypSledovatSoucty.Rok; break;
            }

            // project nastavení mzdových složek a pokud to jsou součtové tak ověřit stejný typ
            if (this.mzdovaSlozkaSouctovaItems.EditValue != null)
            {
                // This is a direct cast, so the item control's EditValue must be exactly this list
                // type when it is not null.
                List<MzdovaSlozkaSouctovaItem> data = (List<MzdovaSlozkaSouctovaItem>)this.mzdovaSlozkaSouctovaItems.EditValue;
                foreach (MzdovaSlozkaSouctovaItem item in data)
                {
                    // Every change attempt reloads each item's component by its ID for the current
                    // user and stores the result back on the item; an item that loads as null, or
                    // is not summing, sets no limit.
                    item.MzdovaSlozka = (MzdovaSlozka)new AgendaMzdovaSlozka().GetEditRecord(item.MzdovaSlozkaID, AppManager.ObjectAM.IdUser, false);
                    if (item.MzdovaSlozka != null && item.MzdovaSlozka.Typ == TypSlozky.Souctova)
                    {
                        MzdovaSlozkaSouctova settingSouctova = item.MzdovaSlozka.SettingObject as MzdovaSlozkaSouctova;

                        // A summing component with no tracked period places no limit on the
                        // switch.
                        if (settingSouctova.TypSledovatSoucty != null)
                        {
                            // A switch is allowed when the other component's period is no longer
                            // than the new one: Den accepts only Den, Tyden accepts Den or Tyden,
                            // and Mesic accepts anything but Rok.
                            switch (typSledovatSoucty)
                            {
                                // pokud se jedná o přepínání na den, pak povolit přepnutí pouze pokud složka sleduje den
                                case TypSledovatSoucty.Den:
                                    {
                                        if (
                                            settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Tyden ||
                                            settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Mesic ||
                                            settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Rok)
                                        {
                                            // The first conflicting item shows the message and
                                            // cancels the change; any remaining items are not
                                            // checked.
                                            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            e.Cancel = true; return;
                                        }
                                    }
                                    break;

                                // pokud se jedná o přepínání na Týden, pak povolit přepnutí pouze pokud složka sleduje den, nebo Týden
                                case TypSledovatSoucty.Tyden:
                                    {
                                        if (
                                            settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Mesic ||
                                            settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Rok)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            e.Cancel = true; return;
                                        }
                                    }
                                    break;

                                case TypSledovatSoucty.Mesic:
                                    {
                                        if (settingSouctova.TypSledovatSoucty.Value == TypSledovatSoucty.Rok)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Attendance_MzdovaSlozka_Souctova_PrepnoutObdobiError"), ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            e.Cancel = true; return;
                                        }
                                    }
                                    break;
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the eighteen layout items hosting the default toggles to Never; it changes only
        /// their visibility, not the toggles' checked or enabled state.
        /// </summary>
        public void DefaultCheckerHide()
        {
            this.layoutControlItem14.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem25.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem26.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem27.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem28.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem29.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem30.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem31.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem32.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem33.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem34.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem35.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem36.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem37.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem38.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem39.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem40.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// AllowGrayed gives these four check boxes a third, indeterminate state besides checked
        /// and unchecked. The rounding time shows days, hours and minutes, while the minimum and
        /// maximum times use hours, minutes and seconds.
        /// </summary>
        private void MyInitializeComponent()
        {
            this.chckAdHocRozliseni.Properties.AllowGrayed = true;
            this.chckKumulovat.Properties.AllowGrayed = true;
            this.chckPovoliPrenos.Properties.AllowGrayed = true;
            this.chckSchvalovat.Properties.AllowGrayed = true;

            this.spinPrenosTrvanlivost.Properties.MinValue = 0;
            this.spinPrenosTrvanlivost.Properties.MaxValue = decimal.MaxValue;
            this.spinPrenosTrvanlivost.Properties.IsFloatValue = false;

            this.timeCasZaokrouhleni.TimeSpanFormat = TimeSpanFormat.d_hh_mm;
            this.timeMinCas.TimeSpanFormat = TimeSpanFormat.hh_mm_ss;
            this.timeMaxCas.TimeSpanFormat = TimeSpanFormat.hh_mm_ss;
        }

        #endregion


        #region Set Get

        public override object EditValue
        {
            get
            {
                return this.GetValue();
            }
            set
            {
                // Casts value to MzdovaSlozkaSouctova (null passes the cast) and skips all work
                // when it compares equal to the value GetValue just built.
                if (this.GetValue() == (MzdovaSlozkaSouctova)value)
                {
                    return;
                }

                // povolení prvků pro zápis nastavení
                this.mzdovaSlozkaSouctovaItems.EditAble = true;
                // Together with the item control just above, these editors are made writable
                // before SetValue and the refresh, so loading a value always happens with them
                // unlocked; they are restricted again afterwards.
                this.radioPocitatSoucty.EditAble = true;
                this.chbEnblMzdoveSlozky.Enabled = true;
                this.chbEnblPocitatSoucty.Enabled = true;

                // zápis datového objektu do kontroly
                this.SetValue((MzdovaSlozkaSouctova)value);
                // nastavení propert na součtové složky
                this.RefreshSlozkyControlProps();

                // nastavení povolení úpravit prvky v kontrole
                this.mzdovaSlozkaSouctovaItems.EditAble = EditAble & !this.IsSystemova;
                // Final state: writable only when the control is editable and the component is not
                // a system one. For example, EditAble true with IsSystemova true leaves the item
                // list, the period radio and their two default toggles locked.
                this.radioPocitatSoucty.EditAble = EditAble & !this.IsSystemova;
                this.chbEnblMzdoveSlozky.Enabled = EditAble & !this.IsSystemova;
                this.chbEnblPocitatSoucty.Enabled = EditAble & !this.IsSystemova;

            }
        }

        /// <summary>
        /// zaplní správné nastavení editovatelnosti na prvku pro vyběr mzdových slozek podle nastaveného typu součtu
        /// </summary>
        private void RefreshSlozkyControlProps()
        {
            // Den is the starting limit, so a null radio value leaves the tightest limit. The
            // mapping below matches the veto's: 1 gives Den, 2 Tyden, 3 Mesic and any other value
            // Rok.
            this.mzdovaSlozkaSouctovaItems.MaxSledovatSoucty = TypSledovatSoucty.Den;

            if (this.radioPocitatSoucty.EditValue != null)
            {
                switch (Convert.ToInt32(this.radioPocitatSoucty.EditValue))
                {
                    case 1: this.mzdovaSlozkaSouctovaItems.MaxSledovatSoucty = TypSledovatSoucty.Den; break;
                    case 2: this.mzdovaSlozkaSouctovaItems.MaxSledovatSoucty = TypSledovatSoucty.Tyden; break;
                    case 3: this.mzdovaSlozkaSouctovaItems.MaxSledovatSoucty = TypSledovatSoucty.Mesic; break;
                    default: this.mzdovaSlozkaSouctovaItems.MaxSledovatSoucty = TypSledovatSoucty.Rok; break;
                }
            }
        }

        #endregion

        #region Controls
        private void Localize()
        {
        }
        #endregion
    }
}

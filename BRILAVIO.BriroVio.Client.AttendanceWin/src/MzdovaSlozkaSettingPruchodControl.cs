/*
 * Builds a settings panel out of DevExpress editors placed in one layout control, and supplies its
 * constructors, startup wiring and the Hodnota and AllowHodnotaEdit properties. The constructor
 * runs the designer setup first, then attaches handlers, then may hide the default checkboxes,
 * because each step needs the controls the one before it created. After that, every editor change
 * goes through a shared handler that raises one property-changed notification for the whole
 * control, so listeners do not need to know which field changed. Fields that depend on a radio
 * choice start read-only and are unlocked by the selection handlers. Hodnota turns a nullable
 * record id into a full record loaded for the current user, and turns the record back into its id.
 */
using System;
using System.ComponentModel;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraLayout.Utils;
using BRILAVIO.BriroVio.Client.AccessWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaSettingPruchodControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// Written only by the EditAble setter and read by every selection handler and by
        /// AllowHodnotaEdit. It starts as false, so until EditAble is set to true each handler
        /// computes false for the fields it governs.
        /// </summary>
        protected bool editable;
        /// <summary>
        /// Fixed string that ILayoutControlLoadSave.GetLayoutIdentifier returns. Every instance
        /// shares it, so all instances save and restore their layout under the same key.
        /// </summary>
        private string layoutIdentifier = "MzdovaSlozkaSettingPruchodControl";
        /// <summary>
        /// Keeps the constructor argument. The constructor decides whether to hide the defaults by
        /// reading its parameter, not this field.
        /// </summary>
        bool useDefault;
        /// <summary>
        /// Starts as true, so the Hodnota editor is blocked only when editable is false, until a
        /// caller sets AllowHodnotaEdit to false.
        /// </summary>
        bool allowHodnotaEdit = true;

        /// <summary>
        /// Container of designer components. Dispose releases it only on the disposing path.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSchvalovat;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPovoliPrenos;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit spinPrenosTrvanlivost;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioTypPrenosu;
        /// <summary>
        /// Hosts every editor below. GetLayout and SetLayout pass straight through to it, so what
        /// is saved is the arrangement of this control only.
        /// </summary>
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl editLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Reports its changes through PropertyChanged rather than EditValueChanged, and
        /// RegisterHandlers wires it to match.
        /// </summary>
        private PlatnostControl dayZpocitani;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// Its EditValue is a record object, not a Guid. Hodnota reads IdRecord from it, and
        /// whether it is null decides if the two shift limits can be edited.
        /// </summary>
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit transferHodnota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMaxSPritomnosti;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Together with timeMaxPredSmenou, it is unlocked by txtHodnota_EditValueChanged only
        /// while transferHodnota holds a record.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMaxPoSmene;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMaxPredSmenou;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeJednotliveMax;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeJednotliveMin;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeZaokrKonec;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeZaokrZacatku;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeZaokrJednotlive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeZaokrVsech;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// This maximum and the minimum below are unlocked only when radioPocitatDle is at index 2.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMaxIntervaluZaSmenu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMinIntervaluZaSmenu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Its index 2 is the same value as RD_POCITATDLE_HODNOT, and the selection handler
        /// compares against the literal 2.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioPocitatDle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioPrepocetZaCelek;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioZarovaniNaDny;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeMinDelkaZarovnani;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Index 7 unlocks timeDolniCasDopocet and radioDolniCasChapatJako. The upper group,
        /// radioDopocetZaPreruseniHorni, follows the same rule.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioDopocetZaPreruseniDolni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioDolniCasChapatJako;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeHorniCasDopocet;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timeDolniCasDopocet;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioHorniCasChapatJako;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioDopocetZaPreruseniHorni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckOmezeniDleDopoctu;
        /// <summary>
        /// Index 6 unlocks timePlanDolniCas and timePlanHorniCas. Every other index locks them.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioPlanGenerovani;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timePlanDolniCas;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit timePlanHorniCas;
        private BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup radioUznaniAbsence;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckPocitatDny;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckSledovatVyskyt;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckZakazatPreuseni;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chckNulovatFond;
        /// <summary>
        /// The chbEnbl checkboxes are plain DevExpress CheckEdit controls, not the BRILAVIO
        /// editors. The EditAble setter therefore switches them through Enabled, not EditAble.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chbEnblSchvalovat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraEditors.CheckEdit chbEnblZapocitano;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit chbEnblSmena;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.CheckEdit chbEnblPrenos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        /// <summary>
        /// Holds the setting groups as tabs. Its arrangement is part of what GetLayout saves.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrVsechIntervalu;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrJednotlIntervalu;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrKonec;
        private DevExpress.XtraEditors.CheckEdit chbEnblZaokrZacatek;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxInterval;
        private DevExpress.XtraEditors.CheckEdit chbEnblMinInterval;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxPoSmene;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxPredSmenou;
        private DevExpress.XtraEditors.CheckEdit chbEnblMaxPreruseniPritomnost;
        /// <summary>
        /// Items 37 to 58 hold the default checkboxes. DefaultCheckerHide sets each of them to
        /// LayoutVisibility.Never.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        /// <summary>
        /// The only empty space item that DefaultCheckerHide hides. The other empty space items
        /// stay in the layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit chbEnblDopocet;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraEditors.CheckEdit chbEnblZarovnaniNaDny;
        private DevExpress.XtraEditors.CheckEdit chbEnblPrepocetNaCelek;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraEditors.CheckEdit chbEnblGenerovani;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.CheckEdit chbEnblAbsence;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraEditors.CheckEdit chbEnblNulovatFondNeprit;
        private DevExpress.XtraEditors.CheckEdit chbEnblPocitatDny;
        private DevExpress.XtraEditors.CheckEdit chbEnblSledovat;
        private DevExpress.XtraEditors.CheckEdit chbEnblZakazatNahrPrest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;

        /// <summary>
        /// The parameterless form passes false, so an instance built without arguments always hides
        /// the take-from-default checkboxes.
        /// </summary>
        public MzdovaSlozkaSettingPruchodControl()
            : this(false)
        { }

        /// <summary>
        /// UseDefault true keeps a checkbox beside each setting group for taking that setting from
        /// defaults; false hides all of them once the layout is built.
        /// </summary>
        public MzdovaSlozkaSettingPruchodControl(Boolean UseDefault)
        {
            // Stored before InitializeComponent, so the value is already set while the rest of
            // construction runs.
            this.useDefault = UseDefault;

            // Handlers are attached only after InitializeComponent, so initial values set while
            // the controls are created do not raise EditValueChanged or the selection handlers.
            InitializeComponent();
            // Runs between the designer setup and handler registration, so anything it assigns is
            // in place before any change handler is attached.
            MyInitializeComponent();
            RegisterHandlers();
            // Runs after the handlers are attached.
            Localize();

            // Tests the parameter. For example, new MzdovaSlozkaSettingPruchodControl() passes
            // false and ends here with all 22 default items hidden, while passing true leaves them
            // visible.
            if (!UseDefault)
            {
                // Runs last because the layout items it hides exist only after
                // InitializeComponent.
                this.DefaultCheckerHide();
            }
        }
        /// <summary>
        /// Metoda skryje defaultni nastaveni
        /// </summary>
        public void DefaultCheckerHide()
        {
            // The chained assignment gives every item the same LayoutVisibility.Never. The list
            // holds the 22 items numbered 37 to 58 plus emptySpaceItem4, and 22 chbEnbl checkboxes
            // are wired in RegisterHandlers. An item added for a new default checkbox has to be
            // added here too, or it stays visible when defaults are off.
            layoutControlItem37.Visibility =
            layoutControlItem38.Visibility =
            layoutControlItem39.Visibility =
            layoutControlItem40.Visibility =
            layoutControlItem41.Visibility =
            layoutControlItem42.Visibility =
            layoutControlItem43.Visibility =
            layoutControlItem44.Visibility =
            layoutControlItem45.Visibility =
            layoutControlItem46.Visibility =
            layoutControlItem47.Visibility =
            layoutControlItem48.Visibility =
            layoutControlItem49.Visibility =
            layoutControlItem50.Visibility =
            layoutControlItem51.Visibility =
            layoutControlItem52.Visibility =
            layoutControlItem53.Visibility =
            layoutControlItem54.Visibility =
            layoutControlItem55.Visibility =
            layoutControlItem56.Visibility =
            layoutControlItem57.Visibility =
            layoutControlItem58.Visibility =
            emptySpaceItem4.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Metoda vytvori handlery
        /// </summary>
        private void RegisterHandlers()
        {
            //defaults
            this.chbEnblAbsence.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            // All 22 default checkboxes share one handler, so DefaultValue_CheckedChanged must
            // tell them apart by sender.
            this.chbEnblDopocet.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblGenerovani.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxInterval.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxPoSmene.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxPredSmenou.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMaxPreruseniPritomnost.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblMinInterval.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblNulovatFondNeprit.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblPocitatDny.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblPrenos.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblPrepocetNaCelek.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblSchvalovat.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblSledovat.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblSmena.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZakazatNahrPrest.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrJednotlIntervalu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrKonec.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrVsechIntervalu.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZaokrZacatek.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            this.chbEnblZapocitano.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);
            // One line per default checkbox, 22 in all, which matches the number of layout items
            // that DefaultCheckerHide hides.
            this.chbEnblZarovnaniNaDny.CheckedChanged += new System.EventHandler(this.DefaultValue_CheckedChanged);

            //Dalsi nastaveni
            chckPovoliPrenos.EditValueChanged += EditValueChanged;
            // Most inputs share the generic EditValueChanged handler; radio groups use
            // SelectedIndexChanged because that is the event they are wired to here.
            chckSchvalovat.EditValueChanged += EditValueChanged;
            // The radio group reports its choice through SelectedIndexChanged. The shared handler
            // accepts it because its signature matches EventHandler.
            radioTypPrenosu.SelectedIndexChanged += EditValueChanged;
            // The transfer duration still raises change events while it is read-only, for example
            // when its value is set from code.
            spinPrenosTrvanlivost.EditValueChanged += EditValueChanged;
            // dayZpocitani reports changes through PropertyChanged rather than EditValueChanged.
            dayZpocitani.PropertyChanged += PropertyChanged;

            //Manipulace s editacemi
            spinPrenosTrvanlivost.EditAble = false;
            // Transfer duration and transfer type start read-only whatever the value of editable.
            radioTypPrenosu.EditAble = false;

            //pro parsnuti UID
            transferHodnota.EditValueChanged += txtHodnota_EditValueChanged;
            //timeMaxPreruseniPritomnost
            timeMaxSPritomnosti.EditValueChanged += EditValueChanged;

            //timeMaxPredSmenou
            timeMaxPredSmenou.EditValueChanged += EditValueChanged;

            //timeMaxPoSmene
            timeMaxPoSmene.EditValueChanged += EditValueChanged;

            //Interval v ramci smeny
            timeJednotliveMin.EditValueChanged += EditValueChanged;
            // Minimum and maximum are wired separately. Either one changing raises the same single
            // notification.
            timeJednotliveMax.EditValueChanged += EditValueChanged;

            //Zaokrouhleni
            timeZaokrZacatku.EditValueChanged += EditValueChanged;
            timeZaokrKonec.EditValueChanged += EditValueChanged;
            timeZaokrJednotlive.EditValueChanged += EditValueChanged;
            // Each of the four rounding editors feeds the shared handler and has no handler of its
            // own.
            timeZaokrVsech.EditValueChanged += EditValueChanged;

            //Interval za smenu
            timeMinIntervaluZaSmenu.EditAble = false;
            // With the line above, this locks the shift interval pair until
            // radioPocitatDle_SelectedIndexChanged picks index 2 while editable is true. Setting
            // EditAble to true also turns them on, whatever the current choice.
            timeMaxIntervaluZaSmenu.EditAble = false;
            timeMinIntervaluZaSmenu.EditValueChanged += EditValueChanged;
            // The two editors are wired after they are locked, because locking is not a value
            // change and needs no notification.
            timeMaxIntervaluZaSmenu.EditValueChanged += EditValueChanged;

            //Dopocet
            radioPocitatDle.SelectedIndexChanged += radioPocitatDle_SelectedIndexChanged;
            // Recalculation for the whole period has no dependent fields, so it goes straight to
            // the shared handler.
            radioPrepocetZaCelek.SelectedIndexChanged += EditValueChanged;

            //Zarovnani
            radioZarovaniNaDny.SelectedIndexChanged += EditValueChanged;
            // The minimum alignment length stays editable whatever radioZarovaniNaDny selects.
            timeMinDelkaZarovnani.EditValueChanged += EditValueChanged;

            //Dopocet za preruseni
            radioDopocetZaPreruseniDolni.SelectedIndexChanged += radioDopocetZaPreruseniDolni_SelectedIndexChanged;
            // Locked here, this time and the interpretation radio below are unlocked when
            // radioDopocetZaPreruseniDolni reaches index 7 and editable is true.
            timeDolniCasDopocet.EditAble = false;
            radioDolniCasChapatJako.EditAble = false;
            // Selection changes here run radioPocitatDle_SelectedIndexChanged, not
            // EditValueChanged, so changes to that handler affect this group too.
            radioDolniCasChapatJako.SelectedIndexChanged += radioPocitatDle_SelectedIndexChanged;
            // Changes to the lower time reach the shared handler only. They do not reevaluate any
            // lock.
            timeDolniCasDopocet.EditValueChanged += EditValueChanged;

            // Mirrors the lower group: index 7 unlocks the upper time and its interpretation
            // radio.
            radioDopocetZaPreruseniHorni.SelectedIndexChanged += radioDopocetZaPreruseniHorni_SelectedIndexChanged;
            timeHorniCasDopocet.EditAble = false;
            // Both start locked, so a fresh control shows them read-only until the upper group
            // selects index 7 or EditAble is set.
            radioHorniCasChapatJako.EditAble = false;
            // Same shared handler as the lower interpretation group.
            radioHorniCasChapatJako.SelectedIndexChanged += radioPocitatDle_SelectedIndexChanged;
            timeHorniCasDopocet.EditValueChanged += EditValueChanged;

            // Plan generation bounds start read-only; radioPlanGenerovani has its own selection
            // handler.
            timePlanDolniCas.EditAble = false;
            // The bound still reports changes while it is read-only, so a value set from code
            // raises a notification.
            timePlanDolniCas.EditValueChanged += EditValueChanged;
            timePlanHorniCas.EditAble = false;
            timePlanHorniCas.EditValueChanged += EditValueChanged;
            // The selection handler for plan generation is attached after both bounds are locked
            // and wired, so when it fires it finds them in a known state.
            radioPlanGenerovani.SelectedIndexChanged += radioPlanGenerovani_SelectedIndexChanged;

            // Each of these five inputs has no dependent fields and uses the shared handler.
            radioUznaniAbsence.SelectedIndexChanged += EditValueChanged;
            chckPocitatDny.EditValueChanged += EditValueChanged;
            chckNulovatFond.EditValueChanged += EditValueChanged;
            chckZakazatPreuseni.EditValueChanged += EditValueChanged;
            chckSledovatVyskyt.EditValueChanged += EditValueChanged;

        }

        public MzdovaSlozkaPruchod DefaultSetting
        {
            get ;
            set;
        }

        public event PropertyChangedEventHandler PropertyInnerChanged;

        public TypSlozky TypSlozky { get; set; }

        /// <summary>
        /// Exposes only the record id of the selected item; the editor itself holds the whole
        /// record.
        /// </summary>
        public Guid? Hodnota
        {
            // For example, an editor holding a record whose IdRecord is some Guid g returns g, and
            // an empty editor returns null.
            get
            {
                // A cleared editor maps to null rather than Guid.Empty, and the getter never
                // throws on an empty selection.
                return this.transferHodnota.EditValue == null ? (Guid?)null :
                    this.transferHodnota.EditValue.IdRecord;
            }
            // Assigning the same id again still runs the record lookup, because no comparison with
            // the current value is made.
            set
            {
                // A non-null id is resolved to the full record for the current user before it is
                // shown. A null id just clears the editor, with no lookup.
                if (value.HasValue)
                {
                    // The cast to Agenda makes the call go through the base Agenda GetEditRecord,
                    // with AgendaGlobalniHlaseni as the agenda instance.
                    this.transferHodnota.EditValue = ((Agenda)new AgendaGlobalniHlaseni()).
                        GetEditRecord(value.Value, AppManager.ObjectAM.IdUser, false);
                }
                else 
                {
                    // If the editor raises EditValueChanged when it is cleared,
                    // txtHodnota_EditValueChanged then locks both shift limits.
                    this.transferHodnota.EditValue = null;
                }
            }
        }
        /// <summary>
        /// The RD_ constants are item positions in the matching radio groups. Reordering or
        /// inserting items in the designer changes what each index means, so these values must
        /// follow the designer order.
        /// </summary>
        private const Int32 RD_POCITATDLE_HODNOT = 2;
        /// <summary>
        /// The selection handlers use the literals 2, 7 and 6, not these constants. A renumbering
        /// has to be made in both places.
        /// </summary>
        private const Int32 RD_POCITATDLE_DENNIFOND = 1;
        /// <summary>
        /// In the "count by" group the numbers run against the declaration order: 0 is the average
        /// fund, 1 the daily fund, 2 "by values".
        /// </summary>
        private const Int32 RD_POCITATDLE_PRUMERFOND = 0;

        /// <summary>
        /// Eight positions, 0 to 7, for the lower top-up group; a value outside this range matches
        /// none of the constants.
        /// </summary>
        private const Int32 RD_DOPOCETDOLNI_DOPOCET = 0;
        private const Int32 RD_DOPOCETDOLNI_SMLDOBA = 1;
        private const Int32 RD_DOPOCETDOLNI_JADRO = 2;
        private const Int32 RD_DOPOCETDOLNI_LIMIT = 3;
        private const Int32 RD_DOPOCETDOLNI_NASTPRERUSENI = 4;
        private const Int32 RD_DOPOCETDOLNI_NAFOND = 5;
        private const Int32 RD_DOPOCETDOLNI_NAPRUMERFOND = 6;
        /// <summary>
        /// The value 7 is the index that both the lower and upper top-up handlers test to unlock
        /// their time and interpretation fields.
        /// </summary>
        private const Int32 RD_DOPOCETDOLNI_DLEHODNOT = 7;

        /// <summary>
        /// Seven positions, 0 to 6. 0 means no plan is generated, and the remaining indices pick
        /// the source.
        /// </summary>
        private const Int32 RD_GENEROVANI_NEGENEROVAT = 0;
        /// <summary>
        /// A value of 1 or more chooses a source for the plan. Only the source at 6 opens the two
        /// plan time bounds.
        /// </summary>
        private const Int32 RD_GENEROVANI_FOND = 1;
        private const Int32 RD_GENEROVANI_PRUMFOND = 2;
        private const Int32 RD_GENEROVANI_SMLDOBA = 3;
        private const Int32 RD_GENEROVANI_JADRO = 4;
        private const Int32 RD_GENEROVANI_LIMIT = 5;
        /// <summary>
        /// Matches the literal 6 in radioPlanGenerovani_SelectedIndexChanged.
        /// </summary>
        private const Int32 RD_GENEROVANI_DLEHODNOT = 6;

        /// <summary>
        /// Nastaveni a ziskani editovatelnosti hodnota
        /// </summary>
        public bool AllowHodnotaEdit
        {
            get
            {
                // Returns the stored flag, not the editor's current editability, which can be
                // false even when this returns true.
                return allowHodnotaEdit;
            }
            set
            {
                // Stored first, then combined with editable. For example, with editable false and
                // value true the editor stays read-only. The EditAble setter does not touch
                // transferHodnota, so set EditAble before this property.
                allowHodnotaEdit = value;
                ((BRILAVIO.Controls.DevExpr.XtraEditors.ComboBoxEdit)transferHodnota).EditAble = editable && value;
            }
        }
    }
}

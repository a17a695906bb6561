/*
 * Edits an overtime pay-component setting (MzdovaSlozkaPrescas) through a tabbed layout of editors
 * that is built in code. The EditValue setter pushes an object's fields into the editors through
 * SetValue, and the getter builds a fresh object from the editors through GetValue, so the two
 * form a round trip in which an empty editor stands for a null field. Every editor change goes to
 * one handler, which re-evaluates the carry-over editors and raises the property-changed event.
 * The EditAble flag is passed to all editors, and the carry-over duration and unit are
 * additionally gated by the carry-over tick box.
 */
using System;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraLayout;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Nastavení přesčasové mzdové složky: přesčas před začátkem a po konci směny (meze a zaokrouhlení), vymezený
    /// interval, dělení do dnů, výskyt, dny započítání, přenos a schvalování. Prázdný editor je prázdná hodnota.
    /// </summary>
    public class MzdovaSlozkaSettingPrescasControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// Key under which this control's layout is saved and loaded through
        /// ILayoutControlLoadSave.
        /// </summary>
        private string layoutIdentifier = "MzdovaSlozkaSettingPrescasControl";
        /// <summary>
        /// Read only in the EditValue setter, where it decides whether a null value falls back to
        /// DefaultSetting or to a new empty setting.
        /// </summary>
        private bool useDefault;
        /// <summary>
        /// Backing field for EditAble; RefreshPrenos combines it with the carry-over tick box.
        /// </summary>
        private bool editable;

        private GlobalWin.Controls.EditLayoutControl editLayoutControl;
        private CheckEdit chckPredZacatkem;
        private CheckEdit chckPoKonci;
        private TimeSpanEdit timeSmenaMinPred;
        private TimeSpanEdit timeSmenaMaxPred;
        private TimeSpanEdit timeSmenaMinPo;
        private TimeSpanEdit timeSmenaMaxPo;
        private TimeSpanEdit timeSmenaZaokrouhleni;
        private TimeSpanEdit timeZacatek;
        private TimeSpanEdit timeKonec;
        private CheckEdit chckDelitDoDnu;
        private CheckEdit chckVyskyt;
        private PlatnostControl dayZpocitani;
        private CheckEdit chckPovoliPrenos;
        private SpinEdit spinPrenosTrvanlivost;
        private RadioGroup radioTypPrenosu;
        private CheckEdit chckSchvalovat;

        /// <summary>
        /// Výchozí nastavení přesčasových složek (dialog výchozích nastavení).
        /// </summary>
        public MzdovaSlozkaPrescas DefaultSetting { get; set; }

        /// <summary>
        /// Without the flag, a null EditValue always becomes a new empty setting, even when
        /// DefaultSetting is assigned.
        /// </summary>
        public MzdovaSlozkaSettingPrescasControl()
            : this(false)
        {
        }

        public MzdovaSlozkaSettingPrescasControl(bool useDefault)
        {
            this.useDefault = useDefault;
            // The editors are created here, so the EditAble assignment on the next line can only
            // run after this call.
            InitializeComponent();
            this.EditAble = true;
        }

        public override object EditValue
        {
            get { return GetValue(); }
            // Anything that is not a MzdovaSlozkaPrescas, including null, is replaced before
            // SetValue runs, so SetValue never receives null.
            set { SetValue(value as MzdovaSlozkaPrescas ?? (useDefault && DefaultSetting != null ? DefaultSetting : new MzdovaSlozkaPrescas())); }
        }

        /// <summary>
        /// Builds a new object on every call; the as-casts turn an empty or grayed editor into a
        /// null field.
        /// </summary>
        private MzdovaSlozkaPrescas GetValue()
        {
            MzdovaSlozkaPrescas value = new MzdovaSlozkaPrescas();
            value.PredZacatkem = chckPredZacatkem.EditValue as bool?;
            value.PoKonci = chckPoKonci.EditValue as bool?;
            value.SmenaMinPred = timeSmenaMinPred.EditValue as TimeSpan?;
            value.SmenaMaxPred = timeSmenaMaxPred.EditValue as TimeSpan?;
            value.SmenaMinPo = timeSmenaMinPo.EditValue as TimeSpan?;
            value.SmenaMaxPo = timeSmenaMaxPo.EditValue as TimeSpan?;
            value.SmenaZaokrouhleni = timeSmenaZaokrouhleni.EditValue as TimeSpan?;
            value.Zacatek = timeZacatek.EditValue as TimeSpan?;
            value.Konec = timeKonec.EditValue as TimeSpan?;
            value.DelitDoDnu = chckDelitDoDnu.EditValue as bool?;
            value.Vyskyt = chckVyskyt.EditValue as bool?;
            value.Platnost = dayZpocitani.EditValue as int?;
            value.TypySmen = dayZpocitani.ZapocitaniTypuSmeny;
            value.PovolitPrenos = chckPovoliPrenos.EditValue as bool?;
            // A duration of 0 reads back as null, so a stored 0 and a missing duration look the
            // same: 5 stays 5, but 0 becomes null.
            value.PrenosTrvanlivost = spinPrenosTrvanlivost.Value == 0 ? (int?)null : (int)spinPrenosTrvanlivost.Value;
            // The unit is written only when there is a duration and an item is selected; the index
            // itself is stored as the type byte, so the item order Den, Tyden, Mesic fixes the
            // mapping.
            if (value.PrenosTrvanlivost != null && radioTypPrenosu.SelectedIndex >= 0)
                value.PrenosTyp = (byte)radioTypPrenosu.SelectedIndex;
            value.Schvalovat = chckSchvalovat.EditValue as bool?;
            return value;
        }

        private void SetValue(MzdovaSlozkaPrescas value)
        {
            chckPredZacatkem.EditValue = value.PredZacatkem;
            chckPoKonci.EditValue = value.PoKonci;
            timeSmenaMinPred.EditValue = value.SmenaMinPred;
            timeSmenaMaxPred.EditValue = value.SmenaMaxPred;
            timeSmenaMinPo.EditValue = value.SmenaMinPo;
            timeSmenaMaxPo.EditValue = value.SmenaMaxPo;
            timeSmenaZaokrouhleni.EditValue = value.SmenaZaokrouhleni;
            timeZacatek.EditValue = value.Zacatek;
            timeKonec.EditValue = value.Konec;
            chckDelitDoDnu.EditValue = value.DelitDoDnu;
            chckVyskyt.EditValue = value.Vyskyt;
            // The day editor gets 0 in place of a null validity.
            dayZpocitani.EditValue = value.Platnost ?? 0;
            dayZpocitani.ZapocitaniTypuSmeny = value.TypySmen;
            chckPovoliPrenos.EditValue = value.PovolitPrenos;
            spinPrenosTrvanlivost.Value = value.PrenosTrvanlivost ?? 0;
            // A missing unit preselects months, so the radio always has a selection after loading.
            radioTypPrenosu.SelectedIndex = value.PrenosTyp ?? (byte)PrenosTyp.Mesic;
            chckSchvalovat.EditValue = value.Schvalovat;
            // Re-applies the carry-over gating for the newly loaded tick-box value.
            RefreshPrenos();
        }

        /// <summary>
        /// Trvanlivost a jednotka přenosu jdou upravit jen u povoleného přenosu.
        /// </summary>
        private void RefreshPrenos()
        {
            // Example: with EditAble true and carry-over unticked, duration and unit stay
            // read-only; both become editable once the box is ticked.
            bool prenos = editable && chckPovoliPrenos.Checked;
            spinPrenosTrvanlivost.EditAble = prenos;
            radioTypPrenosu.EditAble = prenos;
        }

        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                // The duration and unit editors are not in this list; RefreshPrenos sets them from
                // this flag and from the carry-over box.
                foreach (IEditAble editor in new IEditAble[] { chckPredZacatkem, chckPoKonci, timeSmenaMinPred, timeSmenaMaxPred, timeSmenaMinPo, timeSmenaMaxPo,
                    timeSmenaZaokrouhleni, timeZacatek, timeKonec, chckDelitDoDnu, chckVyskyt, dayZpocitani, chckPovoliPrenos, chckSchvalovat })
                {
                    editor.EditAble = value;
                }
                RefreshPrenos();
            }
        }

        public override FormLayoutDefinition GetLayout()
        {
            return editLayoutControl.GetLayout();
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            editLayoutControl.SetLayout(layoutDefinition);
        }

        /// <summary>
        /// The explicit interface members forward to the public overrides, which delegate to the
        /// layout control.
        /// </summary>
        FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
        {
            return GetLayout();
        }

        void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
        {
            SetLayout(layoutDefinition);
        }

        string ILayoutControlLoadSave.GetLayoutIdentifier()
        {
            return layoutIdentifier;
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            // Only the carry-over box changes other editors' editability; every change, including
            // that one, raises the property-changed event.
            if (sender == chckPovoliPrenos)
                RefreshPrenos();
            ThrowPropertyChangedEvent();
        }

        /// <summary>
        /// Names the editor after its caption and adds it to the group. Check boxes hide the item
        /// label because their caption sits in the box itself. BaseEdit editors are subscribed to
        /// EditValueChanged; the day editor is wired separately because it is added without this
        /// helper.
        /// </summary>
        private T Editor<T>(T editor, LayoutControlGroup group, string text) where T : System.Windows.Forms.Control
        {
            editor.Name = text;
            LayoutControlItem item = group.AddItem(text, editor);
            item.TextVisible = !(editor is CheckEdit);
            if (editor is CheckEdit)
                ((CheckEdit)(object)editor).Properties.Caption = text;
            if (editor is DevExpress.XtraEditors.BaseEdit)
                ((DevExpress.XtraEditors.BaseEdit)(object)editor).EditValueChanged += new EventHandler(EditValueChanged);
            return editor;
        }

        /// <summary>
        /// Creates a titled group and appends it as the next tab page, so the tab order follows the
        /// call order.
        /// </summary>
        private LayoutControlGroup Skupina(TabbedControlGroup stranky, string text)
        {
            LayoutControlGroup group = new LayoutControlGroup();
            group.Text = text;
            stranky.TabPages.Add(group);
            return group;
        }

        /// <summary>
        /// Builds the four tabs between BeginInit and EndInit. The time editors show hours, minutes
        /// and seconds, and every tick box allows the grayed state that stands for a null field.
        /// </summary>
        private void InitializeComponent()
        {
            this.editLayoutControl = new GlobalWin.Controls.EditLayoutControl();
            this.editLayoutControl.BeginInit();
            this.editLayoutControl.Name = "editLayoutControl";
            this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLayoutControl.Root.GroupBordersVisible = false;

            TabbedControlGroup stranky = new TabbedControlGroup();
            this.editLayoutControl.Root.AddItem(stranky);
            LayoutControlGroup prescas = Skupina(stranky, "Přesčas");
            chckPredZacatkem = Editor(new CheckEdit(), prescas, "Před začátkem směny");
            timeSmenaMinPred = Editor(new TimeSpanEdit(), prescas, "Minimum před směnou");
            timeSmenaMaxPred = Editor(new TimeSpanEdit(), prescas, "Maximum před směnou");
            chckPoKonci = Editor(new CheckEdit(), prescas, "Po konci směny");
            timeSmenaMinPo = Editor(new TimeSpanEdit(), prescas, "Minimum po směně");
            timeSmenaMaxPo = Editor(new TimeSpanEdit(), prescas, "Maximum po směně");
            timeSmenaZaokrouhleni = Editor(new TimeSpanEdit(), prescas, "Zaokrouhlení");

            LayoutControlGroup interval = Skupina(stranky, "Vymezení intervalu");
            timeZacatek = Editor(new TimeSpanEdit(), interval, "Začátek");
            timeKonec = Editor(new TimeSpanEdit(), interval, "Konec");
            chckDelitDoDnu = Editor(new CheckEdit(), interval, "Dělit do dnů");
            chckVyskyt = Editor(new CheckEdit(), interval, "Výskyt");

            LayoutControlGroup zapocitani = Skupina(stranky, "Započítání");
            dayZpocitani = new PlatnostControl();
            dayZpocitani.Name = "dayZpocitani";
            dayZpocitani.MinimumSize = new System.Drawing.Size(0, 60);
            zapocitani.AddItem("Dny započítání", dayZpocitani);
            dayZpocitani.PropertyChanged += delegate { ThrowPropertyChangedEvent(); };

            LayoutControlGroup prenos = Skupina(stranky, "Přenos a schvalování");
            chckPovoliPrenos = Editor(new CheckEdit(), prenos, "Povolit přenos");
            spinPrenosTrvanlivost = Editor(new SpinEdit(), prenos, "Trvanlivost přenosu");
            spinPrenosTrvanlivost.Properties.IsFloatValue = false;
            radioTypPrenosu = Editor(new RadioGroup(), prenos, "Jednotka trvanlivosti");
            radioTypPrenosu.Properties.Columns = 3;
            radioTypPrenosu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)PrenosTyp.Den, "Dní"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)PrenosTyp.Tyden, "Týdnů"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)PrenosTyp.Mesic, "Měsíců") });
            chckSchvalovat = Editor(new CheckEdit(), prenos, "Schvalovat");
            foreach (BaseLayoutItem item in prenos.Items)
            {
                if (((LayoutControlItem)item).Control == radioTypPrenosu)
                    item.Size = new System.Drawing.Size(0, 30);
            }

            foreach (TimeSpanEdit time in new TimeSpanEdit[] { timeSmenaMinPred, timeSmenaMaxPred, timeSmenaMinPo, timeSmenaMaxPo, timeSmenaZaokrouhleni, timeZacatek, timeKonec })
                time.TimeSpanFormat = TimeSpanFormat.HoursMinuteSecond;
            foreach (CheckEdit check in new CheckEdit[] { chckPredZacatkem, chckPoKonci, chckDelitDoDnu, chckVyskyt, chckPovoliPrenos, chckSchvalovat })
                check.Properties.AllowGrayed = true;

            this.editLayoutControl.EndInit();
            this.Controls.Add(this.editLayoutControl);
            this.Name = "MzdovaSlozkaSettingPrescasControl";
            this.Size = new System.Drawing.Size(520, 380);
        }
    }
}

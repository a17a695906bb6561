/*
 * A WinForms embedded control that places one PruchodPravoControl, set to the Podmineny type and
 * the Vse_HwStruktura object type, inside a DevExpress layout. Data assigned through the base
 * class reaches OnDataChange, which hands it to the inner control as its DataSource. Edits in the
 * inner control raise DataChanged, which is passed back out through ThrowDataChangeEvent.
 * ParentRecord and TypObjekt read and write the inner control directly. GetLayout returns null and
 * SetLayout ignores its argument, so no layout definition is stored here.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using BRILAVIO.BriroVio.Client.Access;
    using BRILAVIO.BriroVio.Client.BaseObjects;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PodminenePruchodyControl : EmbeddedControl
    {
        /// <summary>
        /// Starts false, so the constructor's EditAble = true counts as a change.
        /// </summary>
        private bool editable;
        private IContainer components;
        private EditLayoutControl lc;
        private LayoutControlGroup lcg;
        private PruchodPravoControl pruchodPravoControlPodmineny;
        private LayoutControlEditItem lciPruchody;
        /// <summary>
        /// Used only to build the caption's resource key.
        /// </summary>
        private BRILAVIO.BriroVio.Client.Global.KodAgenda agenda = KodAgenda.Uzivatel;

        public PodminenePruchodyControl()
        {
            this.InitializeComponent();
            base.ShowPanelControlEcho = false;
            this.pruchodPravoControlPodmineny.Typ = BRILAVIO.BriroVio.Client.Access.PruchodPravoTyp.Podmineny;
            // Because editable starts false, this runs SetEditAbleSystem on the layout once at
            // construction.
            this.EditAble = true;
            base.barManagerToLocalize = this.pruchodPravoControlPodmineny.barManager;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override string GetCaption()
        {
            // For example, with the default agenda the key is
            // "AgendaItemPrvek_Uzivatel_PodminenePruchody".
            string format = string.Format("AgendaItemPrvek_{0}_{1}", this.Agenda.ToString(), this.GetPrvekAlias());
            format = ResourceManager.ObjectRM.GetString(format);
            // A missing resource falls back to the bare alias "PodminenePruchody".
            if (format == null)
            {
                format = this.GetPrvekAlias();
            }
            return format;
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        protected override string GetPrvekAlias()
        {
            return "PodminenePruchody";
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PodminenePruchodyControl));
            this.lc = new EditLayoutControl();
            this.lcg = new LayoutControlGroup();
            this.pruchodPravoControlPodmineny = new PruchodPravoControl();
            this.lciPruchody = new LayoutControlEditItem();
            ((ISupportInitialize) this.lc).BeginInit();
            this.lc.SuspendLayout();
            ((ISupportInitialize) this.lcg).BeginInit();
            ((ISupportInitialize) this.lciPruchody).BeginInit();
            base.SuspendLayout();
            this.lc.AllowCustomizationMenu = false;
            this.lc.Controls.Add(this.pruchodPravoControlPodmineny);
            resources.ApplyResources(this.lc, "lc");
            this.lc.Name = "lc";
            this.lc.Root = this.lcg;
            resources.ApplyResources(this.lcg, "lcg");
            this.lcg.Items.AddRange(new BaseLayoutItem[] { this.lciPruchody });
            this.lcg.Location = new Point(0, 0);
            this.lcg.Name = "lcg";
            this.lcg.Size = new Size(600, 400);
            this.lcg.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg.TextVisible = false;
            this.pruchodPravoControlPodmineny.DataSource = null;
            this.pruchodPravoControlPodmineny.EditAble = true;
            resources.ApplyResources(this.pruchodPravoControlPodmineny, "pruchodPravoControl");
            this.pruchodPravoControlPodmineny.Name = "pruchodPravoControl";
            this.pruchodPravoControlPodmineny.Typ = BRILAVIO.BriroVio.Client.Access.PruchodPravoTyp.Podmineny;
            this.pruchodPravoControlPodmineny.TypObjekt = BRILAVIO.BriroVio.Client.Access.PruchodPravoTypObjekt.Vse_HwStruktura;
            this.pruchodPravoControlPodmineny.DataChanged += new EventHandler(this.pruchodPravoControl_DataChanged);
            this.lciPruchody.Control = (IEditAble) this.pruchodPravoControlPodmineny;
            resources.ApplyResources(this.lciPruchody, "lciPruchody");
            this.lciPruchody.Location = new Point(0, 0);
            this.lciPruchody.Name = "lciPruchody";
            this.lciPruchody.Size = new Size(598, 398);
            this.lciPruchody.TextLocation = Locations.Right;
            this.lciPruchody.TextSize = new Size(0, 0);
            this.lciPruchody.TextToControlDistance = 0;
            this.lciPruchody.TextVisible = false;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.lc);
            base.Name = "PodminenePruchodyControl";
            ((ISupportInitialize) this.lc).EndInit();
            this.lc.ResumeLayout(false);
            ((ISupportInitialize) this.lcg).EndInit();
            ((ISupportInitialize) this.lciPruchody).EndInit();
            base.ResumeLayout(false);
        }

        protected override void OnDataChange()
        {
            // A direct cast: a null Data passes through as null, and any other type throws
            // InvalidCastException.
            this.pruchodPravoControlPodmineny.DataSource = (List<PruchodPravoItem>) base.Data;
        }

        private void pruchodPravoControl_DataChanged(object sender, EventArgs e)
        {
            // Passes the inner control's edits on to whoever listens to this control.
            base.ThrowDataChangeEvent();
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        public override BRILAVIO.BriroVio.Client.Global.KodAgenda Agenda
        {
            set
            {
                this.agenda = value;
            }
            get
            {
                return this.agenda;
            }
        }

        public override bool EditAble
        {
            set
            {
                // Setting the same value again does not call SetEditAbleSystem a second time.
                if (this.editable != value)
                {
                    this.editable = value;
                    this.lc.SetEditAbleSystem(value);
                }
            }
            get
            {
                return this.editable;
            }
        }

        /// <summary>
        /// Nothing is stored here; the value lives only in the inner control.
        /// </summary>
        public BRILAVIO.BriroVio.Client.BaseObjects.EditRecord ParentRecord
        {
            get
            {
                return this.pruchodPravoControlPodmineny.ParentRecord;
            }
            set
            {
                this.pruchodPravoControlPodmineny.ParentRecord = value;
            }
        }

        protected override Type Type
        {
            get
            {
                return typeof(PodminenePruchodyControl);
            }
        }

        public BRILAVIO.BriroVio.Client.Access.PruchodPravoTypObjekt TypObjekt
        {
            get
            {
                return this.pruchodPravoControlPodmineny.TypObjekt;
            }
            set
            {
                this.pruchodPravoControlPodmineny.TypObjekt = value;
            }
        }
    }
}

using System;
using System.ComponentModel;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Zakladni control pro nacitani dat mzdovych slozek pruchodu. Slouzi pro nastaveni pouzivane z 
    /// jineho controlu a nikoliv samostatne.
    /// </summary>
    public partial class MzdovaSlozkaSettingPruchodControl : BRILAVIO.BriroVio.Client.GlobalWin.SpecialControl, ILayoutControlLoadSave
    {
        #region Methods

        /// <summary>
        /// Metoda aktualizuje hondnotu propertless
        /// </summary>
        private void txtHodnota_EditValueChanged(object sender, EventArgs e)
        {
            // The limits before and after the shift can be edited only while transferHodnota has a
            // value, and only while the whole control is editable. A null value locks both, even
            // in edit mode.
            if (this.transferHodnota.EditValue != null)
            {
                this.timeMaxPredSmenou.EditAble = this.editable;
                this.timeMaxPoSmene.EditAble = this.editable;
            }
            else
            {
                this.timeMaxPredSmenou.EditAble = false;
                this.timeMaxPoSmene.EditAble = false;
            }

            // The "Hodnota" notification goes out before the general change event.
            this.ThrowPropertyChangedEvent("Hodnota");

            this.EditValueChanged(sender, e);
        }


        /// <summary>
        /// Metoda aktualizuje stav prvku podle aktulniho stavu chckPovoliPrenosi
        /// </summary>
        private void chckPovoliPrenos_CheckStateChanged(object sender, EventArgs e)
        {
            // Duration and transfer type follow the transfer checkbox: they can be edited only
            // when it is fully Checked and the control is editable. Unchecked and Indeterminate
            // both lock them. Unlike the other handlers, this one raises no change event.
            this.spinPrenosTrvanlivost.EditAble =
                (this.chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked) && this.editable;
            this.radioTypPrenosu.EditAble =
                ((this.chckPovoliPrenos.CheckState == System.Windows.Forms.CheckState.Checked) && this.editable);
        }

        /// <summary>
        /// Metoda aktualizuje stav prvku podle aktulniho stavu radioPlanGenerovani
        /// </summary>
        private void radioPlanGenerovani_SelectedIndexChanged(object sender, EventArgs e)
        {
            //prepocet se da vlozit jen kdyz je vybrany radiobutton jednotlive bez DOPLNENI nebo sjednoceni BEZ DOPLNENI
            this.timePlanDolniCas.EditAble = (this.radioPlanGenerovani.SelectedIndex == 6) && editable;
            // Index 6 is the only generation choice that unlocks the lower and upper plan times.
            // Picking another index locks them but keeps the values already entered.
            this.timePlanHorniCas.EditAble = (this.radioPlanGenerovani.SelectedIndex == 6) && editable;
            this.EditValueChanged(sender, e);
        
        }

        /// <summary>
        /// Metoda aktualizuje stav prvku podle aktulniho stavu radioDopocetZaPreruseniHorni
        /// </summary>
        private void radioDopocetZaPreruseniHorni_SelectedIndexChanged(object sender, EventArgs e)
        {
            //timepicker se objevi pouze tehdy kdyz je vybrano radio HORNI CAS
            this.timeHorniCasDopocet.EditAble = (this.radioDopocetZaPreruseniHorni.SelectedIndex == 7) && editable;
            // Index 7 unlocks both the upper time and how it is read. The lower group below uses
            // the same index for the same purpose.
            this.radioHorniCasChapatJako.EditAble = (this.radioDopocetZaPreruseniHorni.SelectedIndex == 7) && editable;
          this.EditValueChanged(sender, e);
        }

        /// <summary>
        /// Metoda aktualizuje stav prvku podle aktulniho stavu radioDopocetZaPreruseniDolni
        /// </summary>
        private void radioDopocetZaPreruseniDolni_SelectedIndexChanged(object sender, EventArgs e)
        {
            //timepicker se objevi pouze tehdy kdyz je vybrano radio DOLNI CAS
            this.timeDolniCasDopocet.EditAble = (this.radioDopocetZaPreruseniDolni.SelectedIndex == 7) && this.editable;
            // Index 7 unlocks both the lower time and how it is read, in the same way as the upper
            // group.
            this.radioDolniCasChapatJako.EditAble = (this.radioDopocetZaPreruseniDolni.SelectedIndex == 7) && this.editable;
            this.EditValueChanged(sender, e);
        }
     
        /// <summary>
        /// Metoda aktualizuje stav prvku podle aktulniho stavu radioPocitatDle
        /// </summary>
        private void radioPocitatDle_SelectedIndexChanged(object sender, EventArgs e)
        {
            //TimeSpanEdity se objevi pouze tehdy kdyz je vybrane radio SMENY (kvuli casovemu intervalu ve smene)
            this.timeMaxIntervaluZaSmenu.EditAble = this.radioPocitatDle.SelectedIndex == 2 && this.editable;
            // Only index 2 unlocks the shift interval maximum and minimum; any other choice locks
            // both.
            this.timeMinIntervaluZaSmenu.EditAble = this.radioPocitatDle.SelectedIndex == 2 && this.editable;
            this.EditValueChanged(sender, e);
        }

        /// <summary>
        /// Nastaveni zachytu eventa ze zmeny.
        /// </summary>
        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards a child's property change as a change of this whole control, so listeners
            // get one event no matter which field changed.
            base.ThrowPropertyChangedEvent();
        }

        /// <summary>
        /// Zachyceni udalosti editValueChanged z podrizenych controlu a jejich uvolneni do okoli jako 
        /// udalost na soucasnem controlu.
        /// </summary>
        private void EditValueChanged(object sender, EventArgs e)
        {
            // Every handler that reports a change ends here, so the value change surfaces as a
            // single property change event on this control.
            base.ThrowPropertyChangedEvent();
        }

        /// <summary>
        /// Vraci definici rozlozeni.
        /// </summary>
        /// <returns></returns>
        public override FormLayoutDefinition GetLayout()
        {
            // The saved layout belongs to editLayoutControl, so only the arrangement of fields is
            // saved, not their values.
            return this.editLayoutControl.GetLayout();
        }

        /// <summary>
        /// Metoda nastavuje definici rozlozeni atributu
        /// </summary>
        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
            // Restoring a layout changes only where fields are placed; their editability and
            // values stay as they are.
            this.editLayoutControl.SetLayout(layoutDefinition);
        }

        /// <summary>
        /// Metoda pro nastaveni editovatelneho rezimu controlu. Nastavi hodnotu editovatelnosti 
        /// na vsech podrizenych controlech.
        /// </summary>
        /// <param name="value">Nastavuje control v editovatelnem rezimu.</param>
        public override bool EditAble
        {
            get 
            {
                return this.editable;
            }
            // Turns every field on or off without looking at the option that governs it, so
            // dependent fields come back editable even when their option is not selected. The
            // selection handlers apply that dependency only when they fire.
            set
            {
                //nastaveni editovactelosti jednotlivych controlu
                this.radioDolniCasChapatJako.EditAble = value;
                this.radioDopocetZaPreruseniDolni.EditAble = value;
                this.radioDopocetZaPreruseniHorni.EditAble = value;
                this.radioHorniCasChapatJako.EditAble = value;
                this.radioPocitatDle.EditAble = value;
                this.radioPrepocetZaCelek.EditAble = value;
                this.radioTypPrenosu.EditAble = value;
                this.radioUznaniAbsence.EditAble = value;
                this.radioZarovaniNaDny.EditAble = value;
                this.timeDolniCasDopocet.EditAble = value;
                this.timeHorniCasDopocet.EditAble = value;
                this.timeJednotliveMax.EditAble = value;
                this.timeJednotliveMin.EditAble = value;
                this.timeMaxIntervaluZaSmenu.EditAble = value;
                this.timeMaxPoSmene.EditAble = value;
                this.timeMaxPredSmenou.EditAble = value;
                this.timeMaxSPritomnosti.EditAble = value;
                this.timeMinDelkaZarovnani.EditAble = value;
                this.timeMinIntervaluZaSmenu.EditAble = value;
                this.timePlanDolniCas.EditAble = value;
                this.timePlanHorniCas.EditAble = value;
                this.timeZaokrJednotlive.EditAble = value;
                this.timeZaokrKonec.EditAble = value;
                this.timeZaokrVsech.EditAble = value;
                this.timeZaokrZacatku.EditAble = value;
                this.chckNulovatFond.EditAble = value;
                this.chckOmezeniDleDopoctu.EditAble = value;
                this.chckPocitatDny.EditAble = value;
                this.chckPovoliPrenos.EditAble = value;
                this.chckSchvalovat.EditAble = value;
                this.chckSledovatVyskyt.EditAble = value;
                this.chckZakazatPreuseni.EditAble = value;
                this.spinPrenosTrvanlivost.EditAble = value;
                this.dayZpocitani.EditAble = value;
                //vypnuti check boxu klasifikacnich polozek
                this.chbEnblAbsence.Enabled = value;
                this.chbEnblDopocet.Enabled = value;
                this.chbEnblGenerovani.Enabled = value;
                this.chbEnblMaxInterval.Enabled = value;
                this.chbEnblMaxPoSmene.Enabled = value;
                this.chbEnblMaxPredSmenou.Enabled = value;
                this.chbEnblMaxPreruseniPritomnost.Enabled = value;
                this.chbEnblMinInterval.Enabled = value;
                this.chbEnblNulovatFondNeprit.Enabled = value;
                this.chbEnblPocitatDny.Enabled = value;
                this.chbEnblPrenos.Enabled = value;
                this.chbEnblPrepocetNaCelek.Enabled = value;
                this.chbEnblSchvalovat.Enabled = value;
                this.chbEnblSledovat.Enabled = value;
                this.chbEnblSmena.Enabled = value;
                this.chbEnblZakazatNahrPrest.Enabled = value;
                this.chbEnblZaokrJednotlIntervalu.Enabled = value;
                this.chbEnblZaokrKonec.Enabled = value;
                this.chbEnblZaokrVsechIntervalu.Enabled = value;
                this.chbEnblZaokrZacatek.Enabled = value;
                this.chbEnblZapocitano.Enabled = value;
                this.chbEnblZarovnaniNaDny.Enabled = value;
                // Stored last, so the selection handlers read the new value only after every child
                // has been switched. Getting it returns this field, not the state of any child.
                this.editable = value;
            }
        
        }

        #endregion Methods

        #region ILayoutControlLoadSave Member

        /// <summary>
        /// The explicit interface members pass calls on to the overrides, so callers through
        /// ILayoutControlLoadSave and through the base class get the same result.
        /// </summary>
        FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
        {
            return this.GetLayout();
        }

        void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
        {
            this.SetLayout(layoutDefinition);
        }

        string ILayoutControlLoadSave.GetLayoutIdentifier()
        {
            // This identifier is the key under which the layout is saved and restored.
            return layoutIdentifier;
        }

        #endregion	

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call. On the finalizer path only
            // the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

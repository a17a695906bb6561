/*
 * Editor form for the column add-on of the text module, built on frmImpExpBaseDoplnek. It names
 * the add-on class, creates an empty add-on, and maps an ImpExpTextDoplnek to the six fields and
 * back. Character settings travel through one-character text boxes, where an empty box stands for
 * char '\0'.
 */
using System;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.ImportExportModules;

namespace BRILAVIO.BriroVio.Client.ImportExportModulesWin
{
    /// <summary>
    /// Doplněk sloupce textového modulu (ImpExpTextDoplnek): délka, formát, zarovnání, výplň,
    /// desetinný znak a oddělovač vícenásobných hodnot.
    /// </summary>
    public class frmImpExpTextDoplnek : frmImpExpBaseDoplnek
    {
        private Controls.DevExpr.XtraEditors.SpinEdit speDelka = new Controls.DevExpr.XtraEditors.SpinEdit();
        private Controls.DevExpr.XtraEditors.TextEdit txeFormat = new Controls.DevExpr.XtraEditors.TextEdit();
        private Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeZarovnani = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
        private Controls.DevExpr.XtraEditors.TextEdit txeVypln = new Controls.DevExpr.XtraEditors.TextEdit();
        private Controls.DevExpr.XtraEditors.TextEdit txeDesetina = new Controls.DevExpr.XtraEditors.TextEdit();
        private Controls.DevExpr.XtraEditors.TextEdit txeOddelovacVicenasobny = new Controls.DevExpr.XtraEditors.TextEdit();

        public frmImpExpTextDoplnek()
        {
            Text = "Doplněk sloupce";
            speDelka.Properties.IsFloatValue = false;
            speDelka.Properties.MinValue = 0;
            speDelka.Properties.MaxValue = 4000;
            // Adds one combo item per Zarovnani value. Its caption comes from a resource key built
            // from the value's name, and its EditValue is the enum value itself, so NactiDoplnek
            // and UlozDoplnek can assign and cast directly.
            foreach (Zarovnani zarovnani in Enum.GetValues(typeof(Zarovnani)))
            {
                cbeZarovnani.Properties.Items.Add(new ImageComboBoxItem(
                    ResourceManager.ObjectRM.GetString("ImportExportModules_Zarovnani_" + zarovnani), zarovnani, -1));
            }
            // One character each, matching what GetZnak reads back.
            txeVypln.Properties.MaxLength = 1;
            txeDesetina.Properties.MaxLength = 1;
            txeOddelovacVicenasobny.Properties.MaxLength = 1;

            AddPole("Délka:", speDelka);
            AddPole("Formát:", txeFormat);
            AddPole("Zarovnání:", cbeZarovnani);
            AddPole("Výplň:", txeVypln);
            AddPole("Desetinný znak:", txeDesetina);
            AddPole("Oddělovač vícenásobných:", txeOddelovacVicenasobny);
        }

        public override string DoplnekClassName
        {
            get { return BaseImportExport.GetTypeName(typeof(ImpExpTextDoplnek)); }
        }

        public override object GetNewDoplnek()
        {
            // Returns a new add-on with the defaults of ImpExpTextDoplnek.
            return new ImpExpTextDoplnek();
        }

        protected override void NactiDoplnek(object doplnek)
        {
            // The object must be an ImpExpTextDoplnek, or the cast throws.
            ImpExpTextDoplnek d = (ImpExpTextDoplnek)doplnek;
            speDelka.EditValue = d.Delka;
            txeFormat.EditValue = d.Format;
            cbeZarovnani.EditValue = d.Zarovnani;
            // A '\0' char shows as an empty box.
            txeVypln.EditValue = ZnakText(d.Vypln);
            txeDesetina.EditValue = ZnakText(d.Desetina);
            txeOddelovacVicenasobny.EditValue = ZnakText(d.OddelovacVicenasobny);
        }

        protected override void UlozDoplnek(object doplnek)
        {
            ImpExpTextDoplnek d = (ImpExpTextDoplnek)doplnek;
            // The spin edit holds whole numbers from 0 to 4000 only, so the conversion loses
            // nothing.
            d.Delka = Convert.ToInt32(speDelka.EditValue);
            // An empty format is stored as null, not as an empty string.
            d.Format = string.IsNullOrEmpty(txeFormat.Text) ? null : txeFormat.Text;
            // No selection falls back to Nalevo.
            d.Zarovnani = cbeZarovnani.EditValue == null ? Zarovnani.Nalevo : (Zarovnani)cbeZarovnani.EditValue;
            // Only the first character counts, and an empty box stores '\0'.
            d.Vypln = GetZnak(txeVypln);
            d.Desetina = GetZnak(txeDesetina);
            d.OddelovacVicenasobny = GetZnak(txeOddelovacVicenasobny);
        }
    }
}

/*
 * Editor form for the text module's parameters. The code page is picked from
 * ImpExpTextParametry.CodePages, and the column separator is a one-character field. NactiParametry
 * fills the fields from existing parameters, and GetParametry returns a new ImpExpTextParametry
 * built from them.
 */
using System;
using System.Text;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.ImportExportModules;

namespace BRILAVIO.BriroVio.Client.ImportExportModulesWin
{
    /// <summary>
    /// Parametry textového modulu (ImpExpTextParametry): kódová stránka ze seznamu stránek serveru
    /// a oddělovač sloupců.
    /// </summary>
    public class frmImpExpTextParametry : frmImpExpBaseParametry
    {
        private Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeKodovani = new Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
        private Controls.DevExpr.XtraEditors.TextEdit txeOddelovac = new Controls.DevExpr.XtraEditors.TextEdit();

        public frmImpExpTextParametry()
        {
            Text = "Parametry textového importu a exportu";
            foreach (Encoding encoding in ImpExpTextParametry.CodePages)
            {
                // The caption is the code page number and the encoding name. The item value is the
                // code page number, which is what Kodovani stores.
                cbeKodovani.Properties.Items.Add(new ImageComboBoxItem(
                    string.Format("{0} - {1}", encoding.CodePage, encoding.EncodingName), encoding.CodePage, -1));
            }
            txeOddelovac.Properties.MaxLength = 1;

            AddPole("Kódování:", cbeKodovani);
            AddPole("Oddělovač:", txeOddelovac);
        }

        public override string ParametryClassName
        {
            get { return BaseImportExport.GetTypeName(typeof(ImpExpTextParametry)); }
        }

        protected override void NactiParametry(object parametry)
        {
            ImpExpTextParametry p = (ImpExpTextParametry)parametry;
            // Selects the item whose value equals the stored code page.
            cbeKodovani.EditValue = p.Kodovani;
            txeOddelovac.EditValue = ZnakText(p.Oddelovac);
        }

        protected override object GetParametry()
        {
            ImpExpTextParametry p = new ImpExpTextParametry();
            // No selection gives code page 0.
            p.Kodovani = cbeKodovani.EditValue == null ? 0 : Convert.ToInt32(cbeKodovani.EditValue);
            // An empty separator box gives '\0'.
            p.Oddelovac = GetZnak(txeOddelovac);
            return p;
        }
    }
}

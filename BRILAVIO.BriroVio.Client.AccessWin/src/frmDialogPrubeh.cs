using System.Windows.Forms;
using BRILAVIO.BriroVio.Server.CommServer.Api;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Průběh komunikace s adresovým bodem: příkazy, které mu správce zařízení připravil, s časem
    /// vygenerování a zápisu.
    /// </summary>
    public class frmDialogPrubeh : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl gdcPrubeh;
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gdvPrubeh;
        private Prikaz[] record;

        /// <param name="nazevBodu">Název adresového bodu (v titulku okna).</param>
        public frmDialogPrubeh(string nazevBodu)
        {
            gdcPrubeh = new DevExpress.XtraGrid.GridControl();
            gdvPrubeh = new DevExpress.XtraGrid.Views.Grid.GridView(gdcPrubeh);
            gdcPrubeh.MainView = gdvPrubeh;
            gdcPrubeh.Dock = DockStyle.Fill;
            Controls.Add(gdcPrubeh);
            new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPrubeh)).ApplyResources(this, "$this");
            Text = string.Format(Text, nazevBodu);
        }

        /// <summary>
        /// Příkazy zobrazené v tabulce (číslo příkazu, data, čas vygenerování a zápisu).
        /// </summary>
        public Prikaz[] Record
        {
            get { return record; }
            set
            {
                record = value;
                gdvPrubeh.Columns.Clear();
                foreach (string sloupec in new[] { "CommandNumberText", "DataText", "CasVygenerovaniText", "CasZapisuText" })
                {
                    DevExpress.XtraGrid.Columns.GridColumn column = gdvPrubeh.Columns.AddField(sloupec);
                    column.Caption = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPrubeh)).GetString(sloupec);
                    column.Visible = true;
                }
                gdcPrubeh.DataSource = value;
            }
        }
    }
}

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BRILAVIO.BriroVio.Client.Catering;
    using BRILAVIO.BriroVio.Client.Catering.Support;
    using BRILAVIO.BriroVio.Client.GlobalWin;

    /// <summary>
    /// Přehled cen kategorie: druhy jídla, jejich typy a druhy doplňků, každý s cenou, sazbou DPH,
    /// příspěvky a cenou pro strávníka (z řádků záložek kategorie); cenu nese řádek podle zdroje ceny.
    /// </summary>
    public class frmDialogPrehledCen : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl grdCeny;
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridViewCeny;

        public frmDialogPrehledCen(string nazevKategorie, string zaokrouhlit, EZpusobVypoctuCeny zdrojCeny, EZdrojPrispevku zdrojPrispevku,
            List<DruhTypJidlaKategorieSupport> druhy, List<DruhTypJidlaKategorieSupport> typy, List<DruhTypJidlaKategorieSupport> doplnky)
        {
            Text = string.Format("{0}: {1}", ResourceManager.ObjectRM.GetString("Catering_DialogPrehledCen_Kategorie"), nazevKategorie);
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(900, 420);
            grdCeny = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            gridViewCeny = new DevExpress.XtraGrid.Views.Grid.GridView();
            grdCeny.MainView = gridViewCeny;
            gridViewCeny.GridControl = grdCeny;
            gridViewCeny.OptionsBehavior.Editable = false;
            gridViewCeny.OptionsView.ShowGroupPanel = false;
            AddColumn("DruhJidla", "Catering_DialogPrehledCen_DruhJidla");
            AddColumn("TypJidla", "Catering_DialogPrehledCen_TypJidla");
            AddColumn("Doplnek", "Catering_DialogPrehledCen_Doplnek");
            AddColumn("PlnaCena", "Catering_KategorieDruhyTypyJidel_Cena");
            AddColumn("SazbaDPH", "Catering_DialogPrehledCen_SazbaDPH");
            AddColumn("Potraviny", "Catering_DialogPrehledCen_Potraviny");
            AddColumn("Rezie", "Catering_DialogPrehledCen_Rezie");
            AddColumn("Prispevky", "Catering_DialogPrehledCen_Prispevky");
            AddColumn("PrispevkyProc", "Catering_DialogPrehledCen_PrispevkyProc");
            AddColumn("CenaBezPrispevkuBezDPH", "Catering_DialogPrehledCen_CenaBezPrispevkuBezDPH");
            AddColumn("CenaBezPrispevkuDPH", "Catering_DialogPrehledCen_CenaBezPrispevkuDPH");
            AddColumn("CenaPrispevkyDPH", "Catering_DialogPrehledCen_CenaPrispevkyDPH");
            Controls.Add(grdCeny);

            // řádek každého druhu, pod ním jeho typy (cena z typu, je-li zdrojem ceny typ) a druhy doplňků
            List<Radek> radky = new List<Radek>();
            foreach (DruhTypJidlaKategorieSupport druh in druhy ?? new List<DruhTypJidlaKategorieSupport>())
            {
                radky.Add(new Radek(druh, druh.Nazev, null, null));
                if (zdrojCeny == EZpusobVypoctuCeny.ZTypuJidlaKategorie)
                    radky.AddRange((typy ?? new List<DruhTypJidlaKategorieSupport>()).Where(t => t.IdParent == druh.IdRecord && !t.ISDelete)
                        .Select(t => new Radek(t, druh.Nazev, t.Nazev, null)));
                radky.AddRange((doplnky ?? new List<DruhTypJidlaKategorieSupport>()).Where(d => d.IdParent == druh.IdRecord && !d.ISDelete)
                    .Select(d => new Radek(d, druh.Nazev, null, d.DruhDoplnkuText)));
            }
            grdCeny.DataSource = radky;
        }

        private void AddColumn(string fieldName, string captionKey)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = ResourceManager.ObjectRM.GetString(captionKey);
            column.Visible = true;
            column.VisibleIndex = gridViewCeny.Columns.Count;
            gridViewCeny.Columns.Add(column);
        }

        /// <summary>
        /// Řádek přehledu: druh, typ nebo doplněk s texty ceny a příspěvků řádku záložky.
        /// </summary>
        public class Radek
        {
            private readonly DruhTypJidlaKategorieSupport zdroj;

            public Radek(DruhTypJidlaKategorieSupport zdroj, string druhJidla, string typJidla, string doplnek)
            {
                this.zdroj = zdroj;
                DruhJidla = druhJidla;
                TypJidla = typJidla;
                Doplnek = doplnek;
            }

            public string DruhJidla { get; private set; }
            public string TypJidla { get; private set; }
            public string Doplnek { get; private set; }
            public string PlnaCena { get { return zdroj.PlnaCena; } }
            public string SazbaDPH { get { return zdroj.SazbaDPHText; } }
            public string Potraviny { get { return zdroj.PotravinyText; } }
            public string Rezie { get { return zdroj.RezieText; } }
            public string Prispevky { get { return zdroj.Prispevky; } }
            public string PrispevkyProc { get { return zdroj.PrispevkyProc; } }
            public string CenaBezPrispevkuBezDPH { get { return zdroj.CenaBezPrispevkuBezDPH; } }
            public string CenaBezPrispevkuDPH { get { return zdroj.CenaBezPrispevkuDPH; } }
            public string CenaPrispevkyDPH { get { return zdroj.CenaPrispevkyDPH; } }
        }
    }
}

/*
 * Read-only grid that lists terminal configuration. NaplnData pivots a list of
 * KonfiguraceTerminalu objects so that each public instance field becomes a row and each terminal
 * a numbered column, then binds the resulting DataTable to the grid. The constructor only builds
 * and docks the grid and applies the form's stored resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Server.CommServer.Api;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Výpis konfigurace terminálů, jak ji vrátilo ovládání správce zařízení: jeden sloupec na
    /// terminál, jeden řádek na položku konfigurace.
    /// </summary>
    public class frmDialogVypisKonfigurace : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl gdcKonfigurace;
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gdvKonfigurace;

        public frmDialogVypisKonfigurace()
        {
            gdcKonfigurace = new DevExpress.XtraGrid.GridControl();
            gdvKonfigurace = new DevExpress.XtraGrid.Views.Grid.GridView(gdcKonfigurace);
            gdcKonfigurace.MainView = gdvKonfigurace;
            gdcKonfigurace.Dock = DockStyle.Fill;
            Controls.Add(gdcKonfigurace);
            // Applies the resources stored for the form itself ("$this") after the grid is already
            // in place.
            new System.ComponentModel.ComponentResourceManager(typeof(frmDialogVypisKonfigurace)).ApplyResources(this, "$this");
        }

        /// <summary>
        /// Naplní tabulku: první sloupec je název položky, další sloupce hodnoty terminálů v pořadí seznamu.
        /// </summary>
        public void NaplnData(List<KonfiguraceTerminalu> konfigurace)
        {
            DataTable tabulka = new DataTable();
            tabulka.Columns.Add("Polozka");
            for (int i = 0; i < konfigurace.Count; i++)
                tabulka.Columns.Add((i + 1).ToString());
            foreach (FieldInfo pole in typeof(KonfiguraceTerminalu).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // With two terminals the columns are Polozka, 1 and 2, and each row reads [field
                // name, terminal 1 value, terminal 2 value]. Convert.ToString turns a null field
                // into an empty string. An empty list produces only the name column, with one row
                // per field.
                object[] radek = new object[konfigurace.Count + 1];
                radek[0] = pole.Name;
                for (int i = 0; i < konfigurace.Count; i++)
                    radek[i + 1] = Convert.ToString(pole.GetValue(konfigurace[i]));
                tabulka.Rows.Add(radek);
            }
            gdcKonfigurace.DataSource = tabulka;
        }
    }
}

/*
 * Shows a list of Pruchod records in a grid grouped by day and lets the user pick exactly one data
 * row to return to the caller. The caller fills the grid through DataSource, and every selection
 * change re-evaluates whether the restore button may be used. Choosing restore stores the selected
 * row in ObnovitPruchod and closes the form with DialogResult.OK. The grid layout can be saved
 * into and restored from FormLayoutDefinition child layouts, keyed by the form's type name. A
 * small extension method also turns Prichod codes into localized names.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.AttendanceWin {
    public partial class frmPruchodyHistorie : BRILAVIO.BriroVio.Client.GlobalWin.frmBase {

        #region BindingSource

        private BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// The field is initialized at its declaration, so the branch that recreates the source and
        /// rebinds the grid runs only if the field has been set to null.
        /// </summary>
        private BindingSource BindingSource {
            get {
                if (bindingSource == null) {
                    bindingSource = new BindingSource();
                    this.gcPruchody.DataSource = bindingSource;
                }
                return bindingSource;
            }
        }
        #endregion BindingSource

        #region Datasource
        /// <summary>
        /// The getter casts the bound object back, so it returns null when nothing is bound and
        /// throws if a different type is bound. The setter rebinds, tells the grid to re-read the
        /// list, and then recomputes the restore button, because the old selection no longer
        /// applies.
        /// </summary>
        internal List<Pruchod> DataSource {
            get { return (List<Pruchod>)BindingSource.DataSource; }
            set {
                BindingSource.DataSource = value;
                BindingSource.ResetBindings(false);
                RefreshBarItems();
            }
        }
        #endregion Datasource

        #region Vlastnosti

        /// <summary>
        /// Holds the restored record only after ObnovitZanam has run. Callers should read it only
        /// when the dialog returns OK.
        /// </summary>
        public Pruchod ObnovitPruchod { get; set; }

        #endregion Vlastnosti

        #region Konstruktor   

        /// <summary>
        /// InitializeComponent must run first, because the following calls use the designer-created
        /// grid and bar items.
        /// </summary>
        public frmPruchodyHistorie(Pruchod pruchodInRow) {
            InitializeComponent();
            InitializeRepositories();
            RefreshBarItems();

            this.barManager.Images = ResourceManager.ObjectRM.SmallImages;
            this.gcPruchody.DataSource = this.bindingSource;

            gvPruchody.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gvPruchody_SelectionChanged);
        }

        private void InitializeRepositories() {

            // Replaces the designer's default editors for these two columns with repositories
            // built from the given field names.
            colSmer.ColumnEdit = PruchodRepositories.CreateRepository("Prichod");
            colOperace.ColumnEdit = PruchodRepositories.CreateRepository("Udalost");
        }

        /// <summary>
        /// The layout is tagged with the form's full type name, the same identifier that
        /// SetChildLayout looks for.
        /// </summary>
        public void GetChildLayout(ref FormLayoutDefinition def) {
            MemoryStream streamGrid = new MemoryStream();

            // uloží do streamu layout Gridu
            gvPruchody.SaveLayoutToStream(streamGrid);

            // vytvoří definici pro daný grid
            FormLayoutDefinition frmDef =
               new FormLayoutDefinition(this.GetType().ToString(), streamGrid.ToArray());

            //přidá ji do kolekce definic
            def.ChildLayouts.Add(frmDef);
        }

        /// <summary>
        /// Every entry with a matching identifier is applied in turn, so if there are duplicates
        /// the last one wins.
        /// </summary>
        public void SetChildLayout(FormLayoutDefinition def) {
            string coreName = this.GetType().ToString();

            //projde všechny definice v řádkách
            foreach (FormLayoutDefinition frmDef in def.ChildLayouts) {
                //pokud existuje definice pro tento grid
                if (frmDef.Identifier == coreName) {


                    //vytvoří se stream a určí se layout pro grid
                    MemoryStream streamGrid =
                       new MemoryStream(frmDef.Value);
                    gvPruchody.RestoreLayoutFromStream(streamGrid);

                }
            }
        }


        #endregion Konstruktor

        #region Metody

        /// <summary>
        /// Two selected rows give a length of 2 and disable the button. A single selected group row
        /// gives a negative handle and also disables it.
        /// </summary>
        private void RefreshBarItems() {
            bbiObnovitZaznam.Enabled = gvPruchody.GetSelectedRows().Length == 1;
            if (bbiObnovitZaznam.Enabled) {
                int row = gvPruchody.GetSelectedRows()[0];
                // Only one row is selected here. A negative row handle disables restore, so
                // group rows (negative handles, since the view groups by
                // Den) can never be returned.
                bbiObnovitZaznam.Enabled = bbiObnovitZaznam.Enabled && row >= 0;                     
            }
        }

        /// <summary>
        /// Requires exactly one selected data row. RefreshBarItems guarantees this by enabling the
        /// button only in that case.
        /// </summary>
        private void ObnovitZanam() {
            int row = gvPruchody.GetSelectedRows()[0];
            this.ObnovitPruchod = (Pruchod)gvPruchody.GetRow(row);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion Metody

        #region Události

        private void gvPruchody_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            RefreshBarItems();
        }

        /// <summary>
        /// When restore is chosen, the form closes, and the rebinding and refresh below still run
        /// afterwards.
        /// </summary>
        private void bbiButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (e.Item == bbiObnovitZaznam) { this.ObnovitZanam(); }
            this.bindingSource.ResetBindings(false);
            this.RefreshBarItems();
        }

        #endregion Události

        /// <summary>
        /// Any grid menu request opens the popup with the restore item at the cursor.
        /// </summary>
        private void gvPruchody_ShowGridMenu(object sender, GridMenuEventArgs e) {
            this.ppmPruchody.ShowPopup(Control.MousePosition);
        }
    }

    public static class PruchodExtension {
        /// <summary>
        /// Maps codes 0 to 6 to resource strings. For example, Prichod 2 reads the
        /// "..._PruchodOdchod" key, and any other value returns an empty string.
        /// </summary>
        public static string PruchodName( this Pruchod pruchod ) {
            switch( pruchod.Prichod ) {
                case 0:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodNerozlisen");
                case 1:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodPrichod");
                case 2:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodOdchod");
                case 3:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekPreruseni");
                case 4:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodKonecPreruseni");
                case 5:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekDne");
                case 6:
                    return ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodKonecDne");
                default:
                    return "";
            }
        }

    }

}

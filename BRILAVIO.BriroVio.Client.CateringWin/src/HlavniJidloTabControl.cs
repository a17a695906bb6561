/*
 * Shows the main dishes of a menu with a read-only detail pane below the list. Selecting a row in
 * the inner JidloEditListControl raises its ChangeSelectItemEvent, which feeds ShowDetail.
 * ShowDetail writes the dish facts as labelled lines into one label and binds the non-deleted side
 * items to a grid. EditValue passes straight through to the inner list, and RefreshData replaces
 * that list and clears the detail.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.Catering.Events;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Záložka hlavních jídel jídelníčku: seznam jídel (JidloEditListControl) a pod ním detail
    /// vybraného jídla s jeho volitelnými přílohami.
    /// </summary>
    public class HlavniJidloTabControl : SpecialControl
    {
        private JidloEditListControl jidloEditListControl1;
        private DevExpress.XtraEditors.GroupControl grpDetail;
        private DevExpress.XtraEditors.LabelControl lblDetail;
        private DevExpress.XtraGrid.GridControl grdPrilohy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPrilohy;
        /// <summary>
        /// Only stored and returned; no child control reads it.
        /// </summary>
        private bool editable;

        public HlavniJidloTabControl()
        {
            jidloEditListControl1 = new JidloEditListControl();
            grpDetail = new DevExpress.XtraEditors.GroupControl();
            lblDetail = new DevExpress.XtraEditors.LabelControl();
            grdPrilohy = new DevExpress.XtraGrid.GridControl();
            gridViewPrilohy = new DevExpress.XtraGrid.Views.Grid.GridView();
            jidloEditListControl1.Dock = DockStyle.Top;
            jidloEditListControl1.Name = "jidloEditListControl1";
            grpDetail.Dock = DockStyle.Fill;
            grpDetail.Text = ResourceManager.ObjectRM.GetString("Catering_HlavniJidloTab_DetailJidla");
            lblDetail.SetBounds(6, 22, 300, 160);
            lblDetail.AutoSize = false;
            grdPrilohy.SetBounds(312, 22, 300, 160);
            grdPrilohy.MainView = gridViewPrilohy;
            gridViewPrilohy.GridControl = grdPrilohy;
            gridViewPrilohy.OptionsBehavior.Editable = false;
            gridViewPrilohy.OptionsView.ShowGroupPanel = false;
            AddColumn("NazevDoplnku", "Catering_HlavniJidloTab_ColNazev");
            AddColumn("PlnaCena", "Catering_HlavniJidloTab_ColCena");
            grpDetail.Controls.Add(lblDetail);
            grpDetail.Controls.Add(grdPrilohy);
            // The Fill group is added before the Top list because WinForms docks controls in
            // reverse order of the collection. The list therefore claims its top strip first and
            // the group fills the rest.
            Controls.Add(grpDetail);
            Controls.Add(jidloEditListControl1);
            jidloEditListControl1.ChangeSelectItemEvent += new JidelnicekEditListSelectedChangedEventHandler(jidloEditListControl1_ChangeSelectItemEvent);
        }

        private void AddColumn(string fieldName, string captionKey)
        {
            DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.FieldName = fieldName;
            column.Caption = ResourceManager.ObjectRM.GetString(captionKey);
            column.Visible = true;
            // The current column count becomes the new column's position, so columns appear in
            // call order: NazevDoplnku at 0 and PlnaCena at 1.
            column.VisibleIndex = gridViewPrilohy.Columns.Count;
            gridViewPrilohy.Columns.Add(column);
        }

        public override object EditValue
        {
            get { return jidloEditListControl1.EditValue; }
            set
            {
                // A null value is ignored and the previous list stays; RefreshData is the path
                // that can assign null to the inner list.
                if (value == null)
                    return;
                jidloEditListControl1.EditValue = value;
            }
        }

        public void RefreshData(List<Jidlo> jidla)
        {
            jidloEditListControl1.EditValue = jidla;
            // The detail is cleared because the previously selected dish may not be in the new
            // list.
            ShowDetail(null);
        }

        void jidloEditListControl1_ChangeSelectItemEvent(object sender, JidelnicekEditListSelectedChangedArgs e)
        {
            // A selected item that is not a Jidlo, or no selection at all, clears the pane.
            ShowDetail(e.SelectedItem as Jidlo);
        }

        /// <summary>
        /// Detail vybraného jídla: název, popis, typ, cena, kJ na porci, počty porcí a kód.
        /// </summary>
        private void ShowDetail(Jidlo jidlo)
        {
            if (jidlo == null)
            {
                lblDetail.Text = string.Empty;
                grdPrilohy.DataSource = null;
                return;
            }
            StringBuilder sb = new StringBuilder();
            AddLine(sb, "Catering_HlavniJidloTab_Nazev", jidlo.NazevJidla);
            AddLine(sb, "Catering_HlavniJidloTab_Popis", jidlo.PopisJidla);
            AddLine(sb, "Catering_HlavniJidloTab_Typ", jidlo.NazevTypuJidla);
            AddLine(sb, "Catering_HlavniJidloTab_Cena", jidlo.PlnaCena);
            // Without a Pokrm the value is null and the line shows only its label.
            AddLine(sb, "Catering_HlavniJidloTab_KjPorci", jidlo.Pokrm == null ? null : Convert.ToString(jidlo.Pokrm.KjNaPorci));
            AddLine(sb, "Catering_HlavniJidloTab_MaxPocetPorci", jidlo.MaxPorci.ToString());
            AddLine(sb, "Catering_HlavniJidloTab_RezervaPorci", jidlo.RezervaPorci.ToString());
            AddLine(sb, "Catering_HlavniJidloTab_ObjKod", jidlo.ObjednavaciKod);
            // The side-item heading ends the text with an empty value; the items themselves appear
            // in the grid.
            AddLine(sb, "Catering_HlavniJidloTab_VolitelnePrilohy", string.Empty);
            lblDetail.Text = sb.ToString();
            List<DoplnekJidla> prilohy = new List<DoplnekJidla>();
            if (jidlo.Prilohy != null)
                prilohy = jidlo.Prilohy.FindAll(p => !p.IsDelete);
            grdPrilohy.DataSource = prilohy;
        }

        private static void AddLine(StringBuilder sb, string key, string value)
        {
            // A label resolving to L and the value 85 give "L: 85" followed by a line break.
            sb.AppendFormat("{0}: {1}", ResourceManager.ObjectRM.GetString(key), value).AppendLine();
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }

        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }
    }
}

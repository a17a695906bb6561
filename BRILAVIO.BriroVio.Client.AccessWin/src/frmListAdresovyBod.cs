/*
 * Address point list form that shades every empty data cell grey when the list is shown in a grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmListAdresovyBod : frmList
    {
        public frmListAdresovyBod(
            Agenda agenda,
            ListFormShowState showState,
            Guid? startingLayoutId)
            : base(agenda, showState, startingLayoutId)
        {
            // Only grid list controls get the handler; other list control types draw normally.
            if (ListControl is ListControlGrid)
            {
                ListControlGrid listControl = (ListControlGrid)ListControl;
                // The first view of the grid is taken to be a GridView.
                GridView listControlView = (GridView)listControl.Views[0];

                listControlView.CustomDrawCell += new RowCellCustomDrawEventHandler(ListControlView_CustomDrawCell);
            }
        }

        void ListControlView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative row handles denote non-data rows such as group rows, which keep their
            // normal look.
            if (e.RowHandle < 0) return;

            // Any cell whose value is null gets a Gainsboro background.
            if (e.CellValue == null)
                e.Appearance.BackColor = Color.Gainsboro;
        }
    }
}

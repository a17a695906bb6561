/*
 * Advanced banded grid view that adds focusing of a row by a Guid key column. Apart from that it
 * only holds a component container, which it disposes along with the view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace BRILAVIO.Controls.DevExpr.XtraGrid.Views.BandedGrid {
    public class AdvBandedGridView : DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView {
		private System.ComponentModel.Container components;

		#region -=Constructor=-
		public AdvBandedGridView() {
			InitializeComponent();
		}
		#endregion
		
		#region Component Designer generated code
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
		
		/// <summary>
		/// Scans data rows from last to first and focuses the first match it reaches, so with
		/// duplicate keys at rows 2 and 5 row 5 wins; with no match, focus is unchanged. Each row
		/// must be a DataRowView, and the column must hold a Guid for the cast to succeed.
		/// </summary>
		public void SetFocusedRowHandle(string ColumnName, Guid Value) {
			for (int i = DataRowCount - 1; i >= 0 ; i--) {
				DataRow Row = ((DataRowView)this.GetRow(i)).Row;
				if ((Guid)Row[ColumnName] == Value) {
					FocusedRowHandle = i;
					return;
				}
			}
		}

	}
}

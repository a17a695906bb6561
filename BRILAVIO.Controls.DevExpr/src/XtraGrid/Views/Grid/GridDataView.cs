/*
 * DataView that keeps two filters, one from RowFilter and one from InternalRowFilter, and writes
 * their combination to the base filter whenever either changes. RealRowFilter reads that
 * combination back.
 */
using System;
using System.Data;

namespace BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid {
	public class GridDataView : DataView {
		private string gridFilter = string.Empty;
		private string internalFilter = string.Empty;
		public GridDataView() {}
		public GridDataView(DataTable table) : base(table) {}

		/// <summary>
		/// Null becomes empty and whitespace is trimmed, so "  " counts as no filter and does not
		/// trigger a recomposition.
		/// </summary>
		private string CheckFilterString(string filter) {
			if (filter == null) return string.Empty;
			return filter.Trim();
		}
		public override string RowFilter {
			get { return gridFilter; }
			set {
				value = CheckFilterString(value);
				if (gridFilter != value) {
					gridFilter = value;
					ComposeFilter();
				}
			}
		}
		public string InternalRowFilter {
			get { return internalFilter; }
			set {
				value = CheckFilterString(value);
				if (internalFilter != value) {
					internalFilter = value;
					ComposeFilter();
				}
			}
		}
		
		public string RealRowFilter {
			get { return base.RowFilter; }
		}
		/// <summary>
		/// When both filters are set they are joined with AND, e.g. "A=1" and "B=2" give "(A=1) AND
		/// (B=2)"; otherwise concatenation yields whichever one is non-empty.
		/// </summary>
		private void ComposeFilter() {
			if (internalFilter != string.Empty && gridFilter != string.Empty)
				base.RowFilter = string.Format("({0}) AND ({1})", internalFilter, gridFilter);
			else
				base.RowFilter = internalFilter + gridFilter;
		}
	}
}

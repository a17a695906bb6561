/*
 * Grid control that builds its own main view when constructed. InitializeComponent creates one
 * standard grid view, links that view back to this control, makes it MainView and registers it in
 * ViewCollection.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid;

namespace BRILAVIO.Controls.DevExpr.XtraGrid {
	public class GridControl : DevExpress.XtraGrid.GridControl {
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.ComponentModel.Container components;

		public GridControl() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this;
			this.gridView1.Name = "gridView1";
			// 
			// gridControl
			// 
			this.EmbeddedNavigator.Name = "";
			this.MainView = this.gridView1;
			this.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																						   this.gridView1});
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}

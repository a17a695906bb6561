/*
 * Layout control that implements the layout save/load interface. It identifies itself by its
 * form's type name plus its own Name, and the explicit FindForm forwards to the control's own form
 * lookup.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BRILAVIO.Controls.DevExpr.Interface;
using System.Windows.Forms;

namespace BRILAVIO.Controls.DevExpr.XtraLayout {
	public class LayoutControl : DevExpress.XtraLayout.LayoutControl, ILayoutLoadSave {
		private System.ComponentModel.Container components;

		#region -= Constructors =-
		public LayoutControl() {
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
		#region ----ILayoutLoadSave----
		/// <summary>
		/// For example, form type Ns.MainForm and name layout1 give "Ns.MainForm.layout1".
		/// </summary>
		public string GetPath() {
			return string.Format("{0}.{1}", FindForm().GetType().ToString(), Name);
		}
		Form ILayoutLoadSave.FindForm() {
			return FindForm();
		}
		#endregion
	}
}

/*
 * Navigation bar that implements the layout save/load interface. It localizes itself, its groups
 * and its items from a resource manager, identifies itself by form type and Name, and saves or
 * restores its layout through streams using the base control's own serialization.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraNavBar;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.Controls.DevExpr.XtraNavBar {
	public class NavBarControl : DevExpress.XtraNavBar.NavBarControl, ILayoutLoadSave {
		private System.ComponentModel.Container components;

		#region -= Constructors =-
		public NavBarControl() {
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

		#region -= Implementation of ILayoutLoadSave =-
		public void Localize(ComponentResourceManager mResourceManager) {
			// The bar's own resources are looked up under its Name prefixed with "bar", e.g.
			// "barMain" for Name "Main", while groups and items use their bare names.
			mResourceManager.ApplyResources(this, "bar" + this.Name);
			foreach(NavBarGroup nbgGroup in Groups) mResourceManager.ApplyResources(nbgGroup, nbgGroup.Name);
			foreach(NavBarItem nbiItem in Items) mResourceManager.ApplyResources(nbiItem, nbiItem.Name);
		}
		public string GetPath() {
			return string.Format("{0}.{1}", FindForm().GetType().ToString(), Name);
		}
		/// <summary>
		/// The caller owns the stream and its position; the base serializer writes the layout at
		/// the current position.
		/// </summary>
		public void SaveLayoutToStream(Stream stream) {
			this.SaveToStream(stream);
		}
		public void RestoreLayoutFromStream(Stream stream) {
			this.RestoreFromStream(stream);
		}
		Form ILayoutLoadSave.FindForm() {
			return FindForm();
		}
		#endregion
	}
}

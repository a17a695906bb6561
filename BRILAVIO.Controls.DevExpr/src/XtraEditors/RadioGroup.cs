/*
 * Extends the DevExpress radio group with resource-based localization and maps EditAble onto the
 * inverse of ReadOnly.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RadioGroup : DevExpress.XtraEditors.RadioGroup, IEditAble
    {
        private Container components;

        public RadioGroup()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Applies the control's own resources under its Name, then looks up each item's
        /// Description under the key Name_Item_index. For a group named rgMode with three items,
        /// the keys are rgMode_Item_0 to rgMode_Item_2. ResourceManager.GetString returns null for
        /// a missing key, so such an item gets a null Description. Name must be set before calling.
        /// </summary>
        public void Localize(ComponentResourceManager mResourceManager)
        {
            mResourceManager.ApplyResources(this, base.Name);
            for (int i = 0; i < base.Properties.Items.Count; i++)
            {
                base.Properties.Items[i].Description = mResourceManager.GetString(string.Format("{0}_Item_{1}", base.Name, i));
            }
        }

        public bool EditAble
        {
            get
            {
                return !base.Properties.ReadOnly;
            }
            set
            {
                base.Properties.ReadOnly = !value;
            }
        }

        public Control UserControl
        {
            get
            {
                return this;
            }
        }
    }
}

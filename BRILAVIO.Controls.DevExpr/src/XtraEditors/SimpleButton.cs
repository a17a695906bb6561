/*
 * Extends the DevExpress button so that EditAble enables or disables it, unless
 * AcceptEditAbleSettingForEnabled, which is true after construction, is turned off.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SimpleButton : DevExpress.XtraEditors.SimpleButton, IEditAble
    {
        private bool bAcceptEditAbleEnabled;
        private Container components;

        public SimpleButton()
        {
            this.InitializeComponent();
            this.bAcceptEditAbleEnabled = true;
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

        public bool EditAble
        {
            get
            {
                // Returns Enabled, so when the flag is off the getter reports the button's actual
                // state rather than the last value set.
                return base.Enabled;
            }
            set
            {
                // With the flag off the assignment is ignored, so the button stays usable when a
                // surrounding PanelControl or GroupControl makes its contents non-editable.
                if (this.bAcceptEditAbleEnabled)
                {
                    base.Enabled = value;
                }
            }
        }

        public bool AcceptEditAbleSettingForEnabled
        {
            get
            {
                return this.bAcceptEditAbleEnabled;
            }
            set
            {
                this.bAcceptEditAbleEnabled = value;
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

/*
 * A container whose EditAble value is pushed to every direct child that implements IEditAble.
 * Because PanelControl and this class do the same, one call cascades through nested containers of
 * these types. The getter returns the stored flag, which is false until first set. The group's own
 * Enabled and ReadOnly state are never touched.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class GroupControl : DevExpress.XtraEditors.GroupControl, IEditAble
    {
        private bool editable;
        private Container components;

        public GroupControl()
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

        public bool EditAble
        {
            get
            {
                return this.editable;
            }
            set
            {
                this.editable = value;
                foreach (Control control in base.Controls)
                {
                    // Children that do not implement IEditAble, and anything inside them, are
                    // skipped.
                    if (control is IEditAble)
                    {
                        ((IEditAble) control).EditAble = value;
                    }
                }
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

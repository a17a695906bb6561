/*
 * A container whose EditAble value is stored and pushed to every direct child that implements
 * IEditAble, so nested panels and group controls of this library pass it further down. The getter
 * returns only the stored flag, which is false until first set. The panel's own Enabled state is
 * left alone.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class PanelControl : DevExpress.XtraEditors.PanelControl, IEditAble
    {
        private bool editable;
        private Container components;

        public PanelControl()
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
                    // Controls without IEditAble are skipped, along with all their descendants.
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

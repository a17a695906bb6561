/*
 * Extends the DevExpress spin editor so that, while it is bound, each text change is validated and
 * committed to the binding source. EditAble toggles read-only mode and the spin buttons together,
 * with no flag to keep them apart.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SpinEdit : DevExpress.XtraEditors.SpinEdit, IEditAble
    {
        private bool bEndEditOnTextChange;
        private Container components;

        public SpinEdit()
        {
            this.InitializeComponent();
            this.bEndEditOnTextChange = true;
            base.TextChanged += new EventHandler(this.ThisTextChanged);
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

        private void ThisTextChanged(object sender, EventArgs e)
        {
            // Unbound controls (BindingManager null) skip the commit; otherwise DoValidate runs
            // before EndCurrentEdit so the validated number is what reaches the row. With
            // EndEditOnTextChange on, each typed character commits.
            if (this.EndEditOnTextChange && (base.BindingManager != null))
            {
                this.DoValidate();
                base.BindingManager.EndCurrentEdit();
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
                // The buttons are disabled as well, so the value cannot be changed by clicking the
                // spin buttons while ReadOnly is set.
                base.Properties.ReadOnly = !value;
                foreach (DevExpress.XtraEditors.Controls.EditorButton button in base.Properties.Buttons)
                {
                    button.Enabled = value;
                }
            }
        }

        public bool EndEditOnTextChange
        {
            get
            {
                return this.bEndEditOnTextChange;
            }
            set
            {
                this.bEndEditOnTextChange = value;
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

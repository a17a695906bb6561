/*
 * Extends the DevExpress image combo box so that, while it is bound, each selection change is
 * validated and committed to the binding source immediately, unless EndEditOnSelectedValueChange
 * is turned off. EditAble maps directly to the inverse of ReadOnly, with no flag to suppress it
 * and no change to the editor buttons.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ImageComboBoxEdit : DevExpress.XtraEditors.ImageComboBoxEdit, IEditAble
    {
        /// <summary>
        /// Read by the selection handler; the constructor sets it true, so committing is on by
        /// default.
        /// </summary>
        private bool bEndEditOnSelectedValueChange;
        private Container components;

        public ImageComboBoxEdit()
        {
            this.InitializeComponent();
            this.bEndEditOnSelectedValueChange = true;
            base.SelectedValueChanged += new EventHandler(this.ThisSelectedValueChanged);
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

        private void ThisSelectedValueChanged(object sender, EventArgs e)
        {
            // BindingManager is null when the control is not data-bound, and then nothing is
            // committed. DoValidate runs before EndCurrentEdit so the validated value is what
            // reaches the bound row.
            if (this.EndEditOnSelectedValueChange && (base.BindingManager != null))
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
                base.Properties.ReadOnly = !value;
            }
        }

        public bool EndEditOnSelectedValueChange
        {
            get
            {
                return this.bEndEditOnSelectedValueChange;
            }
            set
            {
                this.bEndEditOnSelectedValueChange = value;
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

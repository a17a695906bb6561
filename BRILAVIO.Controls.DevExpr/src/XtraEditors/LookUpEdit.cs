/*
 * Extends the DevExpress lookup editor so that, while it is bound, every EditValue change is
 * validated and committed to the binding source at once. EditAble can toggle read-only mode and
 * the editor buttons separately. The Accept flags and EndEditOnEditValueChange, all true after
 * construction, switch each behaviour off.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class LookUpEdit : DevExpress.XtraEditors.LookUpEdit, IEditAble
    {
        private bool bAcceptEditAbleButtonsEnabled;
        private bool bAcceptEditAbleReadOnly;
        /// <summary>
        /// Backs EndEditOnEditValueChange even though the handler listens to EditValueChanged, not
        /// SelectedValueChanged.
        /// </summary>
        private bool bEndEditOnSelectedValueChange;
        private Container components;

        public LookUpEdit()
        {
            this.InitializeComponent();
            this.bAcceptEditAbleReadOnly = true;
            this.bAcceptEditAbleButtonsEnabled = true;
            this.bEndEditOnSelectedValueChange = true;
            base.EditValueChanged += new EventHandler(this.LookUpEdit_EditValueChanged);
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

        private void LookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped when unbound (BindingManager null); otherwise DoValidate runs before
            // EndCurrentEdit so the validated lookup value is written into the current row.
            if (this.EndEditOnEditValueChange && (base.BindingManager != null))
            {
                this.DoValidate();
                base.BindingManager.EndCurrentEdit();
            }
        }

        public bool EditAble
        {
            get
            {
                // Reflects only ReadOnly, so with AcceptEditAbleSettingForReadOnly off it may not
                // match the last value assigned.
                return !base.Properties.ReadOnly;
            }
            set
            {
                // Buttons are enabled or disabled first and ReadOnly is set afterwards; each step
                // is skipped when its Accept flag is false, so the two can be controlled
                // independently.
                if (this.bAcceptEditAbleButtonsEnabled)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in base.Properties.Buttons)
                    {
                        button.Enabled = value;
                    }
                }
                if (this.bAcceptEditAbleReadOnly)
                {
                    base.Properties.ReadOnly = !value;
                }
            }
        }

        public bool AcceptEditAbleSettingForButtonsEnabled
        {
            get
            {
                return this.bAcceptEditAbleButtonsEnabled;
            }
            set
            {
                this.bAcceptEditAbleButtonsEnabled = value;
            }
        }

        public bool AcceptEditAbleSettingForReadOnly
        {
            get
            {
                return this.bAcceptEditAbleReadOnly;
            }
            set
            {
                this.bAcceptEditAbleReadOnly = value;
            }
        }

        public bool EndEditOnEditValueChange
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

/*
 * Extends the DevExpress combo box so that, while it is bound, each selection or text change is
 * validated and committed to the binding source at once. The IEditAble switch can toggle read-only
 * mode and the editor buttons separately. Four flags, all true after construction, turn each of
 * these behaviours off. GetMaxItemWidth measures the item list with a caller's Graphics and Font.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit, IEditAble
    {
        /// <summary>
        /// Flags read by EditAble and the change handlers; the constructor sets all four to true,
        /// and the public AcceptEditAble and EndEditOn properties expose them.
        /// </summary>
        private bool bAcceptEditAbleButtonsEnabled;
        private bool bAcceptEditAbleReadOnly;
        private bool bEndEditOnSelectedValueChange;
        private bool bEndEditOnTextChange;
        private Container components;

        public ComboBoxEdit()
        {
            this.InitializeComponent();
            this.bAcceptEditAbleReadOnly = true;
            this.bAcceptEditAbleButtonsEnabled = true;
            this.bEndEditOnSelectedValueChange = true;
            this.bEndEditOnTextChange = true;
            base.SelectedValueChanged += new EventHandler(this.ThisSelectedValueChanged);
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

        /// <summary>
        /// Returns the pixel width of the widest item text as drawn with the given Graphics and
        /// Font, rounding each MeasureString width to an int; an empty list gives 0. Example:
        /// widths 41.6 and 57.2 round to 42 and 57, so 57 is returned.
        /// </summary>
        public int GetMaxItemWidth(Graphics Graphics, Font Font)
        {
            int maxWidth = 0;
            foreach (object item in base.Properties.Items)
            {
                int width = (int) Math.Round(Graphics.MeasureString(item.ToString(), Font).Width);
                if (width > maxWidth)
                {
                    maxWidth = width;
                }
            }
            return maxWidth;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        private void ThisSelectedValueChanged(object sender, EventArgs e)
        {
            // Commits only when the control is bound; DoValidate runs first so the editor's
            // current value is validated before EndCurrentEdit pushes it into the bound row.
            if (this.EndEditOnSelectedValueChange && (base.BindingManager != null))
            {
                this.DoValidate();
                base.BindingManager.EndCurrentEdit();
            }
        }

        private void ThisTextChanged(object sender, EventArgs e)
        {
            // Same commit as for a selection change, so with the flag on, every keystroke is
            // written through to the data source.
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
                // Reports only ReadOnly, so if AcceptEditAbleSettingForReadOnly is false the
                // getter can disagree with the last value set.
                return !base.Properties.ReadOnly;
            }
            set
            {
                // Buttons are enabled or disabled before ReadOnly is set, and each step is skipped
                // when its Accept flag is false. Example: with AcceptEditAbleSettingForReadOnly
                // off, EditAble = false greys the buttons but typing still works.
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

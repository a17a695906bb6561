/*
 * Extends the DevExpress text editor with IClipboardSupport commands and a command that deletes
 * the selection. While it is bound, each text change is committed to the binding source
 * immediately. EditAble maps to the inverse of ReadOnly; unlike MemoEdit, there is no flag to
 * ignore it.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class TextEdit : DevExpress.XtraEditors.TextEdit, IClipboardSupport, IEditAble
    {
        private bool bEndEditOnTextChange;
        private Container components;

        public TextEdit()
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

        /// <summary>
        /// Removes the selected text or, with no selection, the single character after the caret;
        /// at the end of the text nothing is removed. Example: "hello" with start 1 and length 2
        /// becomes "hlo". The saved start is restored because replacing Text moves the caret.
        /// </summary>
        public void DeleteSelection()
        {
            int selectionStart = base.SelectionStart;
            if (base.SelectionLength != 0)
            {
                base.Text = base.Text.Remove(base.SelectionStart, base.SelectionLength);
            }
            else if (base.SelectionStart < base.Text.Length)
            {
                base.Text = base.Text.Remove(base.SelectionStart, 1);
            }
            base.SelectionStart = selectionStart;
        }

        void IClipboardSupport.Copy()
        {
            base.Copy();
        }

        void IClipboardSupport.Cut()
        {
            base.Cut();
        }

        void IClipboardSupport.Paste()
        {
            base.Paste();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        private void ThisTextChanged(object sender, EventArgs e)
        {
            // Skipped when unbound; DoValidate runs before EndCurrentEdit so the validated text is
            // what gets written, once per change.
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
                base.Properties.ReadOnly = !value;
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

/*
 * Extends the DevExpress memo editor with clipboard commands exposed through IClipboardSupport and
 * a command that deletes the selection. While it is bound, each text change is committed to the
 * binding source. EditAble sets read-only mode unless AcceptEditAbleSettingForReadOnly is false;
 * both flags are true after construction.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MemoEdit : DevExpress.XtraEditors.MemoEdit, IClipboardSupport, IEditAble
    {
        private bool bAcceptEditAbleReadOnly;
        private bool bEndEditOnTextChange;
        private Container components;

        public MemoEdit()
        {
            this.InitializeComponent();
            this.bAcceptEditAbleReadOnly = true;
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

        /// <summary>
        /// Deletes the selected text or, with no selection, the one character after the caret, like
        /// the Delete key; nothing happens when the caret is at the end. Example: in "abcdef" with
        /// start 2 and length 3 the result is "abf", and with length 0 it is "abdef". The start is
        /// saved first and restored because assigning Text moves the caret. The assignment also
        /// raises TextChanged and so may commit to the binding.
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

        /// <summary>
        /// These explicit implementations forward the interface calls to the base editor's own
        /// clipboard methods.
        /// </summary>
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

        private void ThisTextChanged(object sender, EventArgs e)
        {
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
                if (this.bAcceptEditAbleReadOnly)
                {
                    base.Properties.ReadOnly = !value;
                }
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

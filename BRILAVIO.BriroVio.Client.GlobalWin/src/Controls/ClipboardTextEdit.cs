/*
 * Gives a DevExpress TextEdit a replacement inner mask box that handles the Windows paste message
 * itself. When the clipboard holds text and the owning editor has a ClipboardPaste handler, the
 * box raises that event with the clipboard text and the editor as sender. CreateMaskBoxInstance is
 * the hook that puts the nested box in place of the default one.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
	public class ClipboardTextEdit : DevExpress.XtraEditors.TextEdit 
	{
        #region Declarations
        #region Events
        /// <summary>
        /// Raised only from the nested mask box, with the editor as sender and the clipboard text
        /// in the event arguments.
        /// </summary>
        public event Events.TextEditClipboardPasteEventHandler ClipboardPaste;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Methods
        protected override DevExpress.XtraEditors.TextBoxMaskBox CreateMaskBoxInstance()
        {
            // Ties each inner box to this editor, so the paste handling reaches this editor's
            // ClipboardPaste subscribers.
            return new MyTextBoxMaskBox(this);
        }
        #endregion

        #region MyMaskBox
        /// <summary>
        /// WM_PASTE from cb
        /// CF_TEXT available from Cb and DataObject contains Text
        /// call event Raise		
        /// </summary>
        private class MyTextBoxMaskBox : DevExpress.XtraEditors.TextBoxMaskBox
        {
            #region Declarations
            private const int WM_PASTE = 0x0302;
            #endregion

            public MyTextBoxMaskBox(DevExpress.XtraEditors.TextEdit owner)
                :base(owner)
            { }

            protected override void WndProc(ref Message msg)
            {
                switch (msg.Msg)
                {
                    // The paste message is never passed to base.WndProc. The editor therefore
                    // never pastes on its own, and when the clipboard has no text or nothing is
                    // subscribed, a paste does nothing.
                    case WM_PASTE:
                        // Relies on the box's Parent being the owning ClipboardTextEdit.
                        if (Clipboard.ContainsText() && (base.Parent as ClipboardTextEdit).ClipboardPaste != null)
                        {
                            (base.Parent as ClipboardTextEdit).ClipboardPaste(base.Parent,new Events.TextEventArgs(Clipboard.GetText()));
                        }
                        break;
                    default:
                        // Every message other than paste goes through the normal mask box
                        // handling.
                        base.WndProc(ref msg);
                        break;
                }
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
        #endregion
    }
}

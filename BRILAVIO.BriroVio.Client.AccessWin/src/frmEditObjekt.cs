/*
 * Access-specific object edit form that keeps a reference to the shared card reader manager. It
 * also exposes a settable fingerprint manager for its owner to assign; disposal only releases the
 * components container.
 */
using System.ComponentModel;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Access.Events;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class frmEditObjekt : BaseWin.frmEditObjekt
    {
        /// <summary>
        /// Assigned from outside; nothing here reads it.
        /// </summary>
        public FingerPrintManager parentFingerPrintManager { get; set; }

        /// <summary>
        /// Points at the single shared ObjectSM instance rather than creating its own.
        /// </summary>
        private SnimacManagerControl snimacKaret = null;
        private IContainer components = null;

        public frmEditObjekt(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            snimacKaret = SnimacManagerControl.ObjectSM;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Shows a resizable, read-only window with the effective object rights of one user or one role.
 * Each public constructor first runs the private one, which builds the window around a single
 * result control, and only then fills that control from ObjektPravoClient.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Výsledná práva uživatele (sloučená s právy jeho rolí) nebo role k osobám či vozidlům, jen ke
    /// čtení (ObjektPravoResultControl nad ObjektPravoClient.GetObjektPravoReal).
    /// </summary>
    public class frmDialogObjektPravoResult : GlobalWin.frmDialog
    {
        private readonly ObjektPravoResultControl objektPravoResultControl;

        public frmDialogObjektPravoResult(Uzivatel uzivatel, PravoObjektType pravoObjektType)
            : this(uzivatel.GetDescription())
        {
            objektPravoResultControl.DataSource = new ObjektPravoClient().GetObjektPravoReal(uzivatel, pravoObjektType);
        }

        public frmDialogObjektPravoResult(Role role, PravoObjektType pravoObjektType)
            : this(role.GetDescription())
        {
            objektPravoResultControl.DataSource = new ObjektPravoClient().GetObjektPravoReal(role, pravoObjektType);
        }

        private frmDialogObjektPravoResult(string popis)
        {
            Text = popis;
            Size = new System.Drawing.Size(700, 450);
            FormBorderStyle = FormBorderStyle.Sizable;
            objektPravoResultControl = new ObjektPravoResultControl();
            objektPravoResultControl.Dock = DockStyle.Fill;
            // The base dialog's layout control is taken out so that the result control alone fills
            // the client area.
            Controls.Remove(layoutControl);
            Controls.Add(objektPravoResultControl);
            // Column widths are fitted on Shown, after the data and the 700 by 450 size are
            // already in place.
            Shown += (s, e) => objektPravoResultControl.BestFit();
        }
    }
}

/*
 * Holds the HwStruktura agenda's custom behaviour: how failed executions are reported, how the
 * lookup controls are adjusted, what new and fetched records contain, which edit form opens, and
 * how type names are translated. The hooks here are called from the methods in the other part of
 * this partial class. GetRoot is the only web service call in this part.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
using System.Collections.Generic;
using ResMan = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;

    /// <summary>
    /// Ag.enda webové sluľby:L_HwStruktura
    /// </summary>
    public partial class AgendaHwStruktura : BRILAVIO.BriroVio.Client.GlobalWin.Agenda
    {
        /// <summary>
        /// Shows the trouble in a warning box and always returns false. The resource text named by
        /// GetErrorDetail is used as a format string, with InvalidNadstrukturaNazev as argument
        /// {0}. execTroubles must be a HwStrukturaExecRecordTroubles, or the cast throws.
        /// </summary>
        public override bool ExecRecordTroublesSolve(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord record, BRILAVIO.BriroVio.Client.Global.ExecRecordTroubles execTroubles)
        {
            Access.HwStrukturaExecRecordTroubles troubles = (Access.HwStrukturaExecRecordTroubles)execTroubles;

            string message = ResMan.ObjectRM.GetString(troubles.GetErrorDetail());
            message = string.Format(message, troubles.InvalidNadstrukturaNazev);

            DevExpress.XtraEditors.XtraMessageBox.Show(message, ResMan.ObjectRM.GetString("ApplicationName"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Runs on the control that CreateControl built. HwNadStruktura lists only records whose
        /// BASE.ID_AdresovyBod is null, shows item images and turns EnableDeleteSystem off. Typ
        /// shows images and keeps EnableDeleteSystem on. Any other alias, including a null control,
        /// is returned untouched.
        /// </summary>
        protected override BRILAVIO.Controls.DevExpr.Interface.IEditAble UpdateControlSpecial(BRILAVIO.Controls.DevExpr.Interface.IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                case "HwNadStruktura":
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.AgHwStruktura };
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = true;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = false;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListCondition = "BASE.ID_AdresovyBod IS NULL";
                    break;
                case "Typ":
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).ListKodAgenda = new List<Global.KodAgenda> { Global.KodAgenda.AgHwStrukturaTypy };
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).DrawItemImage = true;
                    ((GlobalWin.Controls.TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    break;
            }

            return resultControl;
        }

        /// <summary>
        /// Each new record starts with the node from GetRoot as its HwNadStruktura.
        /// </summary>
        protected override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetNewRecordSpecial(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result)
        {
            ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).HwNadStruktura = GetRoot();
            return result;
        }

        /// <summary>
        /// Uses Typ.Nazev as a resource key. When the key has non-empty text, that text replaces
        /// the name; otherwise the stored name stays. A null record or a null Typ passes through
        /// unchanged.
        /// </summary>
        protected override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecordSpecial(BRILAVIO.BriroVio.Client.BaseObjects.EditRecord result)
        {
            if (result != null && ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Typ != null)
            {
                ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Typ.Nazev = string.IsNullOrEmpty(ResMan.ObjectRM.GetString(((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Typ.Nazev)) ? ((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Typ.Nazev : ResMan.ObjectRM.GetString(((BRILAVIO.BriroVio.Client.Access.HwStruktura)result).Typ.Nazev);
            }

            return result;
        }

        /// <summary>
        /// Opens frmEditHwStruktura, passing it the agenda and the last history record.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.GlobalWin.frmEdit GetFormEdit(BRILAVIO.BriroVio.Client.GlobalWin.Agenda agenda, BRILAVIO.BriroVio.Client.BaseObjects.EditRecord lastHistoryRecord)
        {
            return new BRILAVIO.BriroVio.Client.AccessWin.frmEditHwStruktura(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// Sets Snimac1 and AdresovyBod to null on a record built from a list row. The row columns
        /// read after this hook fill only Nazev and Poznamka.
        /// </summary>
        protected override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord GetEditRecordFromListRecordExtentd(BRILAVIO.BriroVio.Client.Global.ListRecord listRecord, BRILAVIO.BriroVio.Client.BaseObjects.EditRecord editRecord)
        {
            ((BRILAVIO.BriroVio.Client.Access.HwStruktura)editRecord).Snimac1 = null;
            ((BRILAVIO.BriroVio.Client.Access.HwStruktura)editRecord).AdresovyBod = null;
            return editRecord;
        }

        /// <summary>
        /// Translates Typ list values in the same way GetEditRecordSpecial translates Typ.Nazev.
        /// Null values and other columns are returned from the base unchanged.
        /// </summary>
        public override object GetListRecordValue(Global.ListRecord listRecord, Global.AgendaPrvekItem prvek)
        {
            object value = base.GetListRecordValue(listRecord, prvek);
            if (prvek.AliasColumn == "Typ" && value != null && !string.IsNullOrEmpty(ResMan.ObjectRM.GetString(value.ToString()))) value = ResMan.ObjectRM.GetString(value.ToString());
            return value;
        }

        #region Privátní metody

        /// <summary>
        /// Opens a new client and returns the service's root node. Only GetNewRecordSpecial calls
        /// it.
        /// </summary>
        private Access.HwStruktura GetRoot()
        {
            Access.HwStruktura result = null;
            Access.HwStrukturaClient webSluzba = new Access.HwStrukturaClient();
            result = webSluzba.GetRoot();
            return result;
        }

        #endregion
    }
}

using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Web.UI.HtmlControls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Zakladni popup stranka aplikace.
    /// Na zaklade toho jestli zadany docasny prvek je v parent agende enabled, nastavi readony
    /// </summary>
    public abstract class PopupWindowDPPage : PopupWindowPage
    {        
        /// <summary>
        /// Null means not yet computed; the value is then cached for the page's lifetime.
        /// </summary>
        private bool? editable;

        public abstract override HtmlGenericControl BodyControl { get; }

        /// <summary>
        /// Literal na hlavicce stranky se scriptama, musis pretizovat v dedinem.
        /// </summary>
        public abstract override Literal ScriptHead { get; }

        public abstract override PlaceHolder phBeforeCtrls { get; }
        public abstract override PlaceHolder phAfterCtrls { get; }
        public abstract override HtmlGenericControl Head { get; }

        protected string GetPrvekAlias()
        {
            return PrvekAlias;
        }

        /// <summary>
        /// vrátí systém. hodnotu editovatelnosti
        /// </summary>
        public bool Editable
        {
            get
            {
                if (editable == null)
                {
                    editable = GetEditableOption();
                }
                // Null after computation is treated as not editable.
                return editable ?? false;
            }
        }

        /// <summary>
        /// virtual get editable option, nemusi se volat v zadnem pripade
        /// </summary>
        protected virtual bool GetEditableOption()
        {
            // Calls ApplyEditable only while the value is still unknown; an override may compute
            // it another way.
            if (editable == null)
            {
                ApplyEditable();
            }
            return editable ?? false;
        }

        /// <summary>
        /// Takes parent agenda
        /// </summary>
        protected abstract Agenda ParentAgenda
        {
            get;
        }

        /// <summary>
        /// The paret record.
        /// </summary>
        protected abstract EditRecord ParentRecord
        {
            get;
        }

        /// <summary>
        /// Nazev tempu
        /// </summary>
        protected abstract string PrvekAlias { get; }

        /// <summary>
        /// Ulozi rodicove agendu. Metoda nevyhazuje chybu, pri neuspechu vrací false.
        /// </summary>
        protected virtual bool ParentReSave(EditRecord record)
        {
            ExecRecordRequest req = new ExecRecordRequest(record, ExecRecordType.Update, UserID, null, false, false, null);
            ExecRecordResponse resp = null;
            return ParentAgenda.ExecRecordTry(req, out resp) && Agenda.ExecRecordSucceeded(resp);
        }

        /// <summary>
        /// ziskej editable
        /// </summary>
        protected void ApplyEditable()
        {
            // Both the agenda and the record are checked for rights before editability is read;
            // the checks receive the page and true.
            PravoManager.CheckPravoWithLock(ParentAgenda, UserID, Page, true);
            PravoManager.CheckPravoWithLock(ParentRecord, UserID, Page, true);

            // A null result from the agenda option leaves the decision to the matching item below.
            editable = ParentAgenda.GetPravoApplyType(OptionTypeAgenda.DesignItemFeedback);

            // If the agenda option gives false, items are never checked and the page stays
            // read-only.
            if (editable ?? true)
            {
                foreach (AgendaPrvekItem item in ParentAgenda.GetItems(true))
                {
                    // Only a base item with the alias decides; if several match, the last one
                    // wins. A hidden item sends the user to the rights error page.
                    if (item.AliasColumn == PrvekAlias && item.IsBaseItem)
                    {
                        editable = item.Editable;
                        if (!item.Visible)
                        {
                            //redirect
                            PravoManager.RedirectError(Page, PravoManagerErrorType.PravoAgenda, true);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Declares per-user form-layout, print-report, dialog-layout and form-option calls as virtual
 * members that only throw NotImplementedException, so each call needs an override. Item lists and
 * their content are fetched by separate calls: the content comes back as a byte array keyed by a
 * Guid.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Marshalled by reference, so calls run in the hosting process rather than on a copy.
    /// </summary>
    public class FormManagerClient : MarshalByRefObject
    {
        // Členy přepisuje FormManagerService na serveru.
        public virtual List<ListOrEditLayoutItem> GetListOrEditLayoutItems(int idAgenda, bool list, bool history, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// The layout content is returned as raw bytes keyed by idLayout, apart from the item list.
        /// </summary>
        public virtual byte[] GetListOrEditLayoutValue(Guid idLayout) { throw new NotImplementedException(); }
        /// <summary>
        /// Save and delete both report through ExecListOrEditLayoutResult rather than by throwing
        /// or returning a bool.
        /// </summary>
        public virtual ExecListOrEditLayoutResult SaveListOrEditLayoutItem(ListOrEditLayoutItem item, Guid idLayoutEdit) { throw new NotImplementedException(); }
        public virtual ExecListOrEditLayoutResult DeleteListOrEditLayoutItem(Guid idLayout, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual List<PrintItem> GetListPrintItems(int idAgenda, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// Print content follows the same pattern as layouts, with raw bytes fetched by their own
        /// Guid.
        /// </summary>
        public virtual byte[] GetListPrintValue(Guid idTiskovaSestava) { throw new NotImplementedException(); }
        public virtual DialogLayoutItem GetDialogLayoutItem(Guid idUzivatel, string layoutType) { throw new NotImplementedException(); }
        /// <summary>
        /// It saves a whole list but takes no user id, unlike GetDialogLayoutItem.
        /// </summary>
        public virtual void SaveDialogLayoutItems(List<DialogLayoutItem> items) { throw new NotImplementedException(); }
        public virtual FormOption GetFormOption(string formOptionIdentifier, Guid idUzivatel) { throw new NotImplementedException(); }
        public virtual void SetFormOptions(List<FormOption> items, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// It takes only the user id, with no option identifier.
        /// </summary>
        public virtual void ClearFormOptions(Guid idUzivatel) { throw new NotImplementedException(); }
    }
}

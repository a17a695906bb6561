using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída proxy pro komponentu Kategorie.
    /// </summary>
    public partial class KategorieClient : EditRecordClient<Kategorie>
    {
        /// <summary>
        /// Provádí kontroly před smazáním záznamu.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual void CheckBeforeInsert(Kategorie obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Provádí kontroly před úpravou záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Kategorie obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default hook returns null rather than the response it receives, so overriders
            // must return the response they want to keep.
            return null;
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeInsert(Kategorie obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default returns null and ignores the response passed in; an override has to
            // return it explicitly for it to survive.
            return null;
        }


        /// <summary>
        /// Volá se po získání hodnot ze zdroje dat.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        /// <param name="reader"></param>
        protected virtual Kategorie AfterSelect(Kategorie obj, MethodType typ, DbDataReader reader)
        {
            // The record passes through unchanged; an override may replace it, and the returned
            // instance is the one used.
            return obj;
        }

        /// <summary>
        /// Volá se před operací vložení a úpravy a umožňuje změnit parametry zdroje dat.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        protected virtual DbCommand ParameterModify(DbCommand command, Kategorie obj, MethodType typ)
        {
            // The same command is returned as is; an override must return a command, since the
            // returned one replaces the one passed in.
            return command;
        }

        /// <summary>
        /// Volá se po operaci vložení a úpravy.
        /// </summary>
        /// <param name="typ"></param>
        protected virtual void AfterOperation(MethodType typ)
        {
        }
        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="idUzivatel"></param>
        /// <param name="history"></param>
        /// <returns></returns>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history)
        {
            // The typed record is returned as its EditRecord base for the dispatcher; the history
            // flag is passed on unchanged.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // An empty id list yields an empty result list, not null.
            List<Kategorie> recs = GetRecords(idRecords);
            List<EditRecord> result = new List<EditRecord>();
            foreach (Kategorie rec in recs)
            {
                // Each record is added as its EditRecord base, so the order of GetRecords is kept.
                result.Add(rec);
            }
            return result;
        }
    }
}

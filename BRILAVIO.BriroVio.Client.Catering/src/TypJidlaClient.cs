using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída proxy pro komponentu TypJidla.
    /// </summary>
    public partial class TypJidlaClient : EditRecordClient<TypJidla>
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
        protected virtual void CheckBeforeInsert(TypJidla obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Provádí kontroly před úpravou záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(TypJidla obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default ignores the response and returns null; an override must return it for it
            // to be kept.
            return null;
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeInsert(TypJidla obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default insert check returns null; an override has to return the response it
            // means to keep.
            return null;
        }


        /// <summary>
        /// Volá se po získání hodnot ze zdroje dat.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        /// <param name="reader"></param>
        protected virtual TypJidla AfterSelect(TypJidla obj, MethodType typ, DbDataReader reader)
        {
            // The meal type is returned unchanged by default; an override's return value replaces
            // it.
            return obj;
        }

        /// <summary>
        /// Volá se před operací vložení a úpravy a umožňuje změnit parametry zdroje dat.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        protected virtual DbCommand ParameterModify(DbCommand command, TypJidla obj, MethodType typ)
        {
            // The given command is returned; whatever an override returns is used in its place.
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
            // The meal type is returned as its EditRecord base for the dispatcher, with history
            // forwarded.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // The result follows GetRecords in length and order; empty id lists give an empty
            // list.
            List<TypJidla> recs = GetRecords(idRecords);
            List<EditRecord> result = new List<EditRecord>();
            foreach (TypJidla rec in recs)
            {
                // Each meal type is upcast to EditRecord so the dispatcher handles a single base
                // type.
                result.Add(rec);
            }
            return result;
        }
    }
}

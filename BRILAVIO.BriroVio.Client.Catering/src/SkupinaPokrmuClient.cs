using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída proxy pro komponentu SkupinaPokrmu.
    /// </summary>
    public partial class SkupinaPokrmuClient : EditRecordClient<SkupinaPokrmu>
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
        protected virtual void CheckBeforeInsert(SkupinaPokrmu obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Provádí kontroly před úpravou záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(SkupinaPokrmu obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default returns null instead of the response argument; overrides must return the
            // response to keep it.
            return null;
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeInsert(SkupinaPokrmu obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default insert check returns null; an override has to return the response
            // explicitly.
            return null;
        }


        /// <summary>
        /// Volá se po získání hodnot ze zdroje dat.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        /// <param name="reader"></param>
        protected virtual SkupinaPokrmu AfterSelect(SkupinaPokrmu obj, MethodType typ, DbDataReader reader)
        {
            // The dish group is returned unchanged; a returned replacement from an override takes
            // its place.
            return obj;
        }

        /// <summary>
        /// Volá se před operací vložení a úpravy a umožňuje změnit parametry zdroje dat.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        protected virtual DbCommand ParameterModify(DbCommand command, SkupinaPokrmu obj, MethodType typ)
        {
            // The command passes through unchanged; an override must return a command as it
            // replaces the argument.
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
            // The dish group is returned as its EditRecord base for the dispatcher, with history
            // passed through.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // The output mirrors GetRecords in size and order, so empty input gives an empty list.
            List<SkupinaPokrmu> recs = GetRecords(idRecords);
            List<EditRecord> result = new List<EditRecord>();
            foreach (SkupinaPokrmu rec in recs)
            {
                // Each dish group is stored as EditRecord so the dispatcher receives one base
                // type.
                result.Add(rec);
            }
            return result;
        }
    }
}

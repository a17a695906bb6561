using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída proxy pro komponentu Pokrm.
    /// </summary>
    public partial class PokrmClient : EditRecordClient<Pokrm>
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
        protected virtual void CheckBeforeInsert(Pokrm obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Provádí kontroly před úpravou záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Pokrm obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default returns null rather than the passed response, so an override must return
            // it to keep it.
            return null;
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeInsert(Pokrm obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default insert check returns null; an override must return the response it wants
            // used.
            return null;
        }


        /// <summary>
        /// Volá se po získání hodnot ze zdroje dat.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        /// <param name="reader"></param>
        protected virtual Pokrm AfterSelect(Pokrm obj, MethodType typ, DbDataReader reader)
        {
            // The dish is returned unchanged; an override may substitute another instance, which
            // is then used.
            return obj;
        }

        /// <summary>
        /// Volá se před operací vložení a úpravy a umožňuje změnit parametry zdroje dat.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        protected virtual DbCommand ParameterModify(DbCommand command, Pokrm obj, MethodType typ)
        {
            // The command is returned as given; an override's return value replaces the original
            // command.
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
            // The dish is returned as its EditRecord base for the dispatcher; history is forwarded
            // unchanged.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // The result list follows GetRecords in length and order; empty input gives an empty
            // list.
            List<Pokrm> recs = GetRecords(idRecords);
            List<EditRecord> result = new List<EditRecord>();
            foreach (Pokrm rec in recs)
            {
                // Each dish is upcast to EditRecord so the dispatcher works with the base type.
                result.Add(rec);
            }
            return result;
        }
    }
}

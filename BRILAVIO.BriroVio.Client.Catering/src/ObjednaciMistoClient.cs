using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída proxy pro komponentu Objednací místo.
    /// </summary>
    public partial class ObjednaciMistoClient : EditRecordClient<ObjednaciMisto>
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
        protected virtual void CheckBeforeInsert(ObjednaciMisto obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Provádí kontroly před úpravou záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(ObjednaciMisto obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default hook returns null and drops the given response; an override must return
            // the response to pass it on.
            return null;
        }


        /// <summary>
        /// Provádí kontroly před vložením nového záznamu.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="idUzivatel"></param>
        protected virtual ExecRecordResponse CheckBeforeInsert(ObjednaciMisto obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // The default returns null for the insert check; a response that should be kept must
            // be returned by an override.
            return null;
        }


        /// <summary>
        /// Volá se po získání hodnot ze zdroje dat.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        /// <param name="reader"></param>
        protected virtual ObjednaciMisto AfterSelect(ObjednaciMisto obj, MethodType typ, DbDataReader reader)
        {
            // The record is returned unchanged by default; whatever an override returns replaces
            // it.
            return obj;
        }

        /// <summary>
        /// Volá se před operací vložení a úpravy a umožňuje změnit parametry zdroje dat.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        /// <param name="typ"></param>
        protected virtual DbCommand ParameterModify(DbCommand command, ObjednaciMisto obj, MethodType typ)
        {
            // The command passes through untouched; an override must return a command because the
            // result replaces the argument.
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
            // The ordering-point record is returned as its EditRecord base for the dispatcher,
            // with history passed through.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Metoda volaná dispečerem.
        /// </summary>
        /// <param name="idRecords"></param>
        /// <returns></returns>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // The number and order of results follow whatever GetRecords returns for these ids.
            List<ObjednaciMisto> recs = GetRecords(idRecords);
            List<EditRecord> result = new List<EditRecord>();
            foreach (ObjednaciMisto rec in recs)
            {
                // Each ordering point is stored as an EditRecord so the dispatcher gets a single
                // base type.
                result.Add(rec);
            }
            return result;
        }
    }
}

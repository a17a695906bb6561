using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Base
{
    public partial class CinnostClient : EditRecordClient<Cinnost>
    {
        #region Methods
        #region CheckBeforeDelete
        /// <summary>
        /// Provede kontrolu pred smazanim objektu
        /// </summary>
        /// <param name="id">Identifikator objektu</param>
        /// <param name="idUzivatel">Identifikator uzivatele</param>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }
        #endregion

        #region CheckBeforeInsert
        /// <summary>
        /// Provede kontrolu pred vlozenim objektu
        /// </summary>
        /// <param name="obj">Objekt</param>
        /// <param name="idUzivatel">Identifikator uzivatel</param>
        protected virtual void CheckBeforeInsert(Cinnost obj, Guid idUzivatel)
        {
        }
        #endregion

        #region CheckBeforeUpdate
        /// <summary>
        /// Kontrola pred updatem objektu
        /// </summary>
        /// <param name="obj">Objekt</param>
        /// <param name="idUzivatel">Identifikator uzivatel</param>
        /// <param name="response">Původní response</param>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Cinnost obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Default hook. Returning null leaves the response unchanged, and a derived client may
            // return its own.
            return null;
        }
        #endregion

        #region AfterUpdateMe
        /// <summary>
        /// Kontrola pred vlozenim objektu
        /// </summary>
        /// <param name="obj">Objekt</param>
        /// <param name="idUzivatel">Identifikator uzivatel</param>
        /// <param name="response">Původní response</param>
        protected virtual ExecRecordResponse CheckBeforeInsert(Cinnost obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Overload that also receives the response. Returning null means no replacement
            // response.
            return null;
        }
        #endregion

        #region AfterSelect
        /// <summary>
        /// Metoda, ktera provede aktualizaci objektu po nacteni jeho dat z databaze
        /// </summary>
        /// <param name="obj">Objekt nacteny z databaze</param>
        /// <param name="reader">Ctecka dat</param>
        protected virtual Cinnost AfterSelect(Cinnost obj, MethodType typ, DbDataReader reader)
        {
            // Default hook returns the loaded object unchanged. An override may return another
            // instance, which then takes its place.
            return obj;
        }
        #endregion

        #region ParameterModify
        /// <summary>
        /// Hook for changing the command before it runs. The returned command is the one that is
        /// used.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, Cinnost obj, MethodType typ)
        {
            return command;
        }
        #endregion

        #region AfterOperation
        /// <summary>
        /// Empty hook that runs after an operation of the given type.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        {
            
        }
        #endregion
        #endregion

        #region GetEditRecord
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Returns the activity typed as the common base record, for callers that work with
            // records of any kind.
            return Get(id, idUzivatel, history);
        }
        #endregion

        #region GetEditRecords
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // The returned order and count are those from GetRecords. Ids that yield no record are
            // not added here.
            List<Cinnost> cinnosts = GetRecords(idRecords);
            List<EditRecord> retVal = new List<EditRecord>();
            foreach (Cinnost cinnost in cinnosts)
            {
                // Upcast only. The items stay the same activity objects.
                retVal.Add(cinnost);
            }
            return retVal;
        }
        #endregion
    }
}

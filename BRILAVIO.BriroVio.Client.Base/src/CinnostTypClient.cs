using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Base
{
    public partial class CinnostTypClient : EditRecordClient<CinnostTyp>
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
        protected virtual void CheckBeforeInsert(CinnostTyp obj, Guid idUzivatel)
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
        protected virtual ExecRecordResponse CheckBeforeUpdate(CinnostTyp obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Default hook. Returning null leaves the update response as it is.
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
        protected virtual ExecRecordResponse CheckBeforeInsert(CinnostTyp obj, Guid idUzivatel, ExecRecordResponse response)
        {
            // Default insert hook with a response. Returning null gives no replacement response.
            return null;
        }
        #endregion

        #region AfterSelect
        /// <summary>
        /// Metoda, ktera provede aktualizaci objektu po nacteni jeho dat z databaze
        /// </summary>
        /// <param name="obj">Objekt nacteny z databaze</param>
        /// <param name="reader">Ctecka dat</param>
        protected virtual CinnostTyp AfterSelect(CinnostTyp obj, MethodType typ, DbDataReader reader)
        {
            // Default hook returns the loaded activity type unchanged. An override may swap the
            // instance.
            return obj;
        }
        #endregion

        #region ParameterModify
        /// <summary>
        /// The command returned here is the one used, so an override must return a command and not
        /// null.
        /// </summary>
        protected virtual DbCommand ParameterModify(DbCommand command, CinnostTyp obj, MethodType typ)
        {
            return command;
        }
        #endregion

        #region AfterOperation
        /// <summary>
        /// Empty hook that runs after each operation.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        {
            
        }
        #endregion
        #endregion

        #region GetEditRecord
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Exposes the typed Get as the common base record.
            return Get(id, idUzivatel, history);
        }
        #endregion

        #region GetEditRecords
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // An empty id list gives an empty result. The order follows GetRecords.
            List<CinnostTyp> cinnostTyps = GetRecords(idRecords);
            List<EditRecord> retVal = new List<EditRecord>();
            foreach (CinnostTyp cinnostTyp in cinnostTyps)
            {
                // Upcast only, with no copy of the record.
                retVal.Add(cinnostTyp);
            }
            return retVal;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    public partial class ImpExpDefiniceClient : EditRecordClient<ImpExpDefinice>
    {
        #region - CRUDL virtual methods -

        /// <summary>
        /// Metoda volaná před smazáním z db.
        /// </summary>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        /// <summary>
        /// Metoda volaná před vložením do db.
        /// </summary>
        protected virtual void CheckBeforeInsert(ImpExpDefinice obj, Guid idUzivatel)
        { }

        /// <summary>
        /// Metoda volaná před update do db.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(ImpExpDefinice obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        /// <summary>
        /// Metoda volaná před insert do db.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(ImpExpDefinice obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        /// <summary>
        /// Zpracování po načtení objektu z databáze.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual ImpExpDefinice AfterSelect(ImpExpDefinice obj, MethodType typ, System.Data.Common.DbDataReader reader)
        { return obj; }

        /// <summary>
        /// Úprava parametrů příkazu před provedením procedury v db.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, ImpExpDefinice obj, MethodType typ)
        { return command; }

        /// <summary>
        /// Metoda volaná po operaci v db.
        /// </summary>
        /// <param name="typ">typ volající metody</param>
        protected virtual void AfterOperation(MethodType typ)
        { }

        #endregion

        #region - GetEditRecord -

        /// <summary>
        /// Metoda pro získání objektu EditRecord, nahrazuje generickou metodu v TListRecord
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Delegates to the typed Get; history selects the historical record version.
            return this.Get(id, idUzivatel, history);
        }

        #endregion

        #region - GetEditRecords -

        /// <summary>
        /// Metoda pro načtení objektů EditRecord, nahrazuje generickou metodu v TListRecord
        /// </summary>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // Same order and count as GetRecords; each item is only upcast, not copied.
            List<ImpExpDefinice> impexpdefiniceList = this.GetRecords(idRecords);
            List<EditRecord> editrecordList = new List<EditRecord>();
            foreach (ImpExpDefinice item in impexpdefiniceList)
            {
                editrecordList.Add((EditRecord)item);
            }
            return editrecordList;
        }

        #endregion
    }
}

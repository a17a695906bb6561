/*
 * Exposes ModPristup records as EditRecord values through Get and GetRecords. It also declares
 * protected virtual hooks whose defaults do nothing: the checks are empty or return null, and the
 * select and parameter hooks return what they receive.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.BaseObjects;
namespace BRILAVIO.BriroVio.Client.Access
{
    public partial class ModPristupClient : EditRecordClient<ModPristup>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }
        protected virtual void CheckBeforeInsert(ModPristup obj, Guid idUzivatel)
        {
        }
        protected virtual ExecRecordResponse CheckBeforeUpdate(ModPristup obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        /// <summary>
        /// Overload of CheckBeforeInsert that also takes an ExecRecordResponse and may return one,
        /// and by default it ignores the response and returns null.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(ModPristup obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }
        protected virtual ModPristup AfterSelect(ModPristup obj, MethodType typ, DbDataReader reader)
        {
            return obj;
        }
        protected virtual DbCommand ParameterModify(DbCommand command, ModPristup obj, MethodType typ)
        {
            return command;
        }
        protected virtual void AfterOperation(MethodType typ)
        {
        }
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history)
        {
            // Returns Get's result as an EditRecord, passing the id, user id and history flag
            // straight through.
            return Get(id, idUzivatel, history);
        }
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<ModPristup> objList = GetRecords(idRecords);
            List<EditRecord> ret = new List<EditRecord>();
            foreach (ModPristup adrB in objList)
                ret.Add(adrB);
            return ret;
        }
    }
}

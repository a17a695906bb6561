/*
 * Gives the edit-record client for ModelPracovniDoby protected virtual hooks that change nothing
 * by default. The void checks are empty, the response-returning checks yield null, and AfterSelect
 * and ParameterModify hand back their argument. GetEditRecord and GetEditRecords pass the base
 * lookups through, retyped as BaseObjects.EditRecord.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class ModelPracovniDobyClient : EditRecordClient<ModelPracovniDoby>
    {
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        { }

        protected virtual void CheckBeforeInsert(ModelPracovniDoby obj, Guid idUzivatel)
        { }

        protected virtual ExecRecordResponse CheckBeforeUpdate(ModelPracovniDoby obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ExecRecordResponse CheckBeforeInsert(ModelPracovniDoby obj, Guid idUzivatel, ExecRecordResponse response)
        { return null; }

        protected virtual ModelPracovniDoby AfterSelect(ModelPracovniDoby obj, MethodType typ, DbDataReader reader)
        { return obj; }

        protected virtual DbCommand ParameterModify(DbCommand command, ModelPracovniDoby obj, MethodType typ)
        { return command; }

        protected virtual void AfterOperation(MethodType typ)
        { }

        #region IEditRecordRemoting Member

        public BaseObjects.EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Passes id, idUzivatel and history to Get unchanged and returns its result as the
            // EditRecord base type.
            return Get(id, idUzivatel, history);
        }

        public List<BaseObjects.EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            // List<ModelPracovniDoby> does not convert to List<EditRecord>, so each item is copied
            // into a new list in the order GetRecords gave; an empty result yields an empty list.
            List<ModelPracovniDoby> list = GetRecords(idRecords);
            List<BaseObjects.EditRecord> retList = new List<BaseObjects.EditRecord>();
            foreach (ModelPracovniDoby ms in list)
            {
                retList.Add(ms);
            }
            return retList;
        }

        #endregion
    }
}

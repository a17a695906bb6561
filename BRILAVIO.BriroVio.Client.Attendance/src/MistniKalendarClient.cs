/*
 * Exposes local calendar records as generic EditRecord objects. It also supplies overridable hooks
 * for checking, reading, parameter building and completing record operations. By default every
 * hook does nothing: the checks return nothing or null, and AfterSelect and ParameterModify hand
 * back their input unchanged. A derived class can override them to add behaviour.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class MistniKalendarClient : EditRecordClient<MistniKalendar>
    {
        //-- protected methods
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        protected virtual void CheckBeforeInsert(MistniKalendar obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Returns null by default rather than the response it was given.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(MistniKalendar obj, Guid idUzivatel,
            ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(MistniKalendar obj, Guid idUzivatel,
            ExecRecordResponse response)
        {
            return null;
        }

        protected virtual MistniKalendar AfterSelect(MistniKalendar obj, MethodType typ, DbDataReader reader)
        {
            return obj;
        }

        protected virtual DbCommand ParameterModify(DbCommand command, MistniKalendar obj, MethodType typ)
        {
            return command;
        }

        protected virtual void AfterOperation(MethodType typ)
        {
        }

        /// <summary>
        /// Vraci detailni ke konkretnimu zaznamu
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Delegates straight to Get with the same three arguments.
            return this.Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Vraci detailni zaznamy k mistnim kalendarum
        /// </summary>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            var list = this.GetRecords(idRecords);
            // Copies the items in order into a list typed as EditRecord, so an empty result gives
            // an empty list.
            var newList = new List<EditRecord>();
            foreach (var obj in list)
                newList.Add(obj);

            return newList;
        }
    }
}

/*
 * Exposes journal records through the generic EditRecordClient as EditRecord values, alongside
 * overridable hooks that here do nothing or return their input. One record is read by the base
 * Get, and several by the base GetRecords, whose typed list is copied into an EditRecord list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    public partial class ZurnalClient : EditRecordClient<Zurnal>
    {
        #region protected method

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        protected virtual void CheckBeforeInsert(Core.Zurnal obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Returns null rather than the passed response; an override decides what to return.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Core.Zurnal obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(Core.Zurnal obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        /// <summary>
        /// Gives back obj as received, so the reader is not used unless overridden.
        /// </summary>
        protected virtual Core.Zurnal AfterSelect(Core.Zurnal obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        protected virtual DbCommand ParameterModify(DbCommand command, Core.Zurnal obj, MethodType typ)
        {
            // Returns the same command object with its parameters untouched.
            return command;
        }

        protected virtual void AfterOperation(MethodType typ)
        {
        }
        #endregion

        #region Общие для группового обращения

        /// <summary>
        /// Чтение объекта из базы по PK, параметры готовые
        /// </summary>
        /// <param name="id">Идентефиактор записи</param>
        /// <param name="idUzivatel">Идентификатор пользователя</param>
        /// <param name="history">История ли</param>
        /// <returns>Объект MODEL.Zurnal</returns>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Forwards id, user and history flag to the base Get without changes.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Чтение коллекции объектов EditRecord из базы
        /// </summary>
        /// <param name="idRecords">Идентификаторы записей</param>
        /// <returns>Список объектов EditRecord</returns>
        public System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<Guid> idRecords)
        {
            System.Collections.Generic.List<Zurnal> loaded = GetRecords(idRecords);
            // Copying is required since List<Zurnal> cannot be cast to List<EditRecord>; generic
            // lists are invariant.
            System.Collections.Generic.List<EditRecord> res = new System.Collections.Generic.List<EditRecord>();

            // Each record is added in the order GetRecords returned it.
            foreach (Zurnal obj in loaded)
            {
                res.Add(obj);
            }
            return res;
        }
        #endregion
    }
}

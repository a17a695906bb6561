/*
 * Exposes user-column records through the generic EditRecordClient as EditRecord values, and
 * declares overridable hooks whose bodies here do nothing or pass their input straight back. A
 * single record comes from the base Get and a batch from the base GetRecords, which is then
 * converted element by element.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    public partial class UzivatelskySloupecClient : EditRecordClient<UzivatelskySloupec>
    {
        #region protected method

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        protected virtual void CheckBeforeInsert(Core.UzivatelskySloupec obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Ignores the response argument and returns null; an override chooses what to hand back.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Core.UzivatelskySloupec obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(Core.UzivatelskySloupec obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        /// <summary>
        /// Returns the record unchanged, so the reader and operation type have no effect unless
        /// overridden.
        /// </summary>
        protected virtual Core.UzivatelskySloupec AfterSelect(Core.UzivatelskySloupec obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        protected virtual DbCommand ParameterModify(DbCommand command, Core.UzivatelskySloupec obj, MethodType typ)
        {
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
        /// <returns>Объект MODEL.UzivatelskySloupec</returns>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // Passes all three arguments unchanged to the base Get; the typed record is returned
            // as its EditRecord base.
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Чтение коллекции объектов EditRecord из базы
        /// </summary>
        /// <param name="idRecords">Идентификаторы записей</param>
        /// <returns>Список объектов EditRecord</returns>
        public System.Collections.Generic.List<EditRecord> GetEditRecords(System.Collections.Generic.List<Guid> idRecords)
        {
            System.Collections.Generic.List<UzivatelskySloupec> loaded = GetRecords(idRecords);
            // A new list is built because List<T> is invariant: a List<UzivatelskySloupec> cannot
            // be returned as a List<EditRecord> directly.
            System.Collections.Generic.List<EditRecord> res = new System.Collections.Generic.List<EditRecord>();

            // Keeps the order of the loaded records, so an empty load gives an empty list.
            foreach (UzivatelskySloupec obj in loaded)
            {
                res.Add(obj);
            }
            return res;
        }
        #endregion
    }
}

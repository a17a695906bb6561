/*
 * Declares the client-side data access classes for several record types. The three Access*Client
 * classes derive from MarshalByRefObject, so callers in another application domain reach them
 * through a proxy instead of receiving a copy. Each record client derives from EditRecordClient
 * for its own record type. It supplies the same protected virtual hooks for the delete, insert,
 * update, select, parameter and after-operation stages. As written, every hook returns its input
 * unchanged, returns null or does nothing. Each client also has two public methods that return
 * records typed as the EditRecord base: one by id through Get, one in bulk through GetRecords.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
#region AccessCommonClient

    public partial class AccessCommonClient : MarshalByRefObject
    {
    }
    
#endregion AccessCommonClient

#region AccessBaseClient

    public partial class AccessBaseClient : MarshalByRefObject
    {
    }
    
#endregion AccessBaseClient

#region AccessCoreClient

    public partial class AccessCoreClient : MarshalByRefObject
    {
    }
    
#endregion AccessCoreClient

#region Demo

    public partial class DemoClient : EditRecordClient<Demo>
    {
        /// <summary>
        /// Reads the clock of the process that executes this method, as DateTime.Now with Kind
        /// Local, so the value follows that machine's time zone and daylight-saving rules rather
        /// than UTC.
        /// </summary>
        public DateTime GetClientAktualniCas()
        {
            return DateTime.Now;
        }

        #region ExecRecord overrides

        #region CheckBeforeDelete

        /// <summary>
        /// Delete check hook that gets only the record id and the acting user id; its body is
        /// empty, so a delete passes through it with no effect.
        /// </summary>
        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        /// <summary>
        /// Insert check hook without a response object; the empty body lets the insert through
        /// unchanged.
        /// </summary>
        protected virtual void CheckBeforeInsert(Demo obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Update check hook that is handed an ExecRecordResponse; it returns null rather than the
        /// response it received, so code using the return value gets null here.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(Demo obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        /// <summary>
        /// Overload of CheckBeforeInsert that takes a response and is chosen by the three-argument
        /// call; like the update hook it returns null, not the given response.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeInsert(Demo obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        /// <summary>
        /// Receives each object built from a select, together with the operation type and the open
        /// DbDataReader, so extra columns of the current row could be read here; it returns the
        /// object unchanged.
        /// </summary>
        protected virtual Demo AfterSelect(Demo obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        /// <summary>
        /// Receives the prepared DbCommand for the given object and operation type and returns the
        /// same command with its parameters left as they are.
        /// </summary>
        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, Demo obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        /// <summary>
        /// Hook run with only the operation type; the empty body adds nothing after an operation.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        /// <summary>
        /// Passes the id, the user id and the history flag straight to Get and returns its result
        /// typed as the EditRecord base.
        /// </summary>
        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// List&lt;Demo&gt; cannot be returned as List&lt;EditRecord&gt; because List&lt;T&gt; is
        /// invariant, so the records are copied one by one into a new base-typed list, in the order
        /// GetRecords yields them; an empty sequence gives an empty list, not null.
        /// </summary>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            foreach (Demo record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion Demo
    
#region AdresovyBod

    public partial class AdresovyBodClient : EditRecordClient<AdresovyBod>
    {
        #region ExecRecord overrides

        #region CheckBeforeDelete

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        protected virtual void CheckBeforeInsert(AdresovyBod obj, Guid idUzivatel)
        {
        }

        /// <summary>
        /// Returns null instead of the passed response, in the same way as the update hooks of the
        /// other clients here.
        /// </summary>
        protected virtual ExecRecordResponse CheckBeforeUpdate(AdresovyBod obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(AdresovyBod obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        protected virtual AdresovyBod AfterSelect(AdresovyBod obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, AdresovyBod obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            // The typed foreach variable applies an explicit cast to each element, so an element
            // that is not an AdresovyBod would throw InvalidCastException during the loop.
            foreach (AdresovyBod record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion AdresovyBod
    
#region GlobalniHlaseni

    public partial class GlobalniHlaseniClient : EditRecordClient<GlobalniHlaseni>
    {
        #region ExecRecord overrides

        #region CheckBeforeDelete

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        protected virtual void CheckBeforeInsert(GlobalniHlaseni obj, Guid idUzivatel)
        {
        }

        protected virtual ExecRecordResponse CheckBeforeUpdate(GlobalniHlaseni obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(GlobalniHlaseni obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        /// <summary>
        /// The reader is passed in but not read; the object built by the select comes back as is.
        /// </summary>
        protected virtual GlobalniHlaseni AfterSelect(GlobalniHlaseni obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, GlobalniHlaseni obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        /// <summary>
        /// Returns a new list on each call, so adding or removing entries in it does not alter the
        /// sequence GetRecords produced.
        /// </summary>
        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            foreach (GlobalniHlaseni record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion GlobalniHlaseni
    
#region Hlaseni

    public partial class HlaseniClient : EditRecordClient<Hlaseni>
    {
        #region ExecRecord overrides

        #region CheckBeforeDelete

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        protected virtual void CheckBeforeInsert(Hlaseni obj, Guid idUzivatel)
        {
        }

        protected virtual ExecRecordResponse CheckBeforeUpdate(Hlaseni obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(Hlaseni obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        protected virtual Hlaseni AfterSelect(Hlaseni obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, Hlaseni obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            // No check of id or idUzivatel happens here; Get receives them unchanged, along with
            // the history flag.
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            foreach (Hlaseni record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion Hlaseni
    
#region HwStruktura

    public partial class HwStrukturaClient : EditRecordClient<HwStruktura>
    {
        #region ExecRecord overrides

        #region CheckBeforeDelete

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        protected virtual void CheckBeforeInsert(HwStruktura obj, Guid idUzivatel)
        {
        }

        protected virtual ExecRecordResponse CheckBeforeUpdate(HwStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(HwStruktura obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        protected virtual HwStruktura AfterSelect(HwStruktura obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        /// <summary>
        /// The command passed in is returned as the same instance, so changes made to it before
        /// this hook remain in place.
        /// </summary>
        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, HwStruktura obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            // Element order and count match what GetRecords returns for the given ids; the method
            // adds no filtering or deduplication of its own.
            foreach (HwStruktura record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion HwStruktura
    
#region HwStrukturaFyzicka

    public partial class HwStrukturaFyzickaClient : EditRecordClient<HwStrukturaFyzicka>
    {
        #region ExecRecord overrides

        #region CheckBeforeDelete

        protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
        {
        }

        #endregion CheckBeforeDelete

        #region CheckBeforeInsert

        protected virtual void CheckBeforeInsert(HwStrukturaFyzicka obj, Guid idUzivatel)
        {
        }

        protected virtual ExecRecordResponse CheckBeforeUpdate(HwStrukturaFyzicka obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        protected virtual ExecRecordResponse CheckBeforeInsert(HwStrukturaFyzicka obj, Guid idUzivatel, ExecRecordResponse response)
        {
            return null;
        }

        #endregion CheckBeforeInsert

        #region AfterSelect

        protected virtual HwStrukturaFyzicka AfterSelect(HwStrukturaFyzicka obj, MethodType typ, System.Data.Common.DbDataReader reader)
        {
            return obj;
        }

        #endregion AfterSelect

        #region ParameterModify

        protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, HwStrukturaFyzicka obj, MethodType typ)
        {
            return command;
        }
        #endregion ParameterModify

        #region AfterOperation

        /// <summary>
        /// Empty after-operation hook; the operation type it receives is not used.
        /// </summary>
        protected virtual void AfterOperation(MethodType typ)
        {
        }

        #endregion AfterOperation

        #endregion ExecRecord overrides

        #region EditRecord

        public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
        {
            return Get(id, idUzivatel, history);
        }

        public List<EditRecord> GetEditRecords(List<Guid> idRecords)
        {
            List<EditRecord> result = new List<EditRecord>();
            // Each element is cast to HwStrukturaFyzicka by the foreach and then widened back to
            // EditRecord when added.
            foreach (HwStrukturaFyzicka record in GetRecords(idRecords))
                result.Add(record);

            return result;
        }

        #endregion EditRecord
    }

#endregion HwStrukturaFyzicka
}

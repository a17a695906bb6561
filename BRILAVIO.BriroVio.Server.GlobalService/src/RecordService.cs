/*
 * Builds an agenda's record list on the server and hands it to the client in batches. GetList
 * loads the whole list once through LoadData and Load. It parks the unsent rest in a static queue
 * keyed by threadId, and later calls drain that queue 500 records at a time. Load splits the
 * requested columns into two groups: view columns, read by one generated SELECT over the agenda
 * view, and server data pack columns, which FillDataPackColumns fills afterwards record by record
 * through the agenda service. View name, key column and parent column come from the passed
 * AgendaInfoStruct, or otherwise from database lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana RecordClient: seznam záznamů agendy (ListRecord) se sloupci, které seznam žádá.
    /// Sloupce BASE se čtou z pohledu agendy (nebo z AgendaInfoStruct), sloupce datového balíku
    /// přes záznam služby agendy a serverovou část balíku. Seznam se klientovi předává po dávkách.
    /// </summary>
    public class RecordService : RecordClient
    {
        /// <summary>
        /// Batch size. With 1,200 records the first call returns 500 with count 1,200, the second
        /// 500 with count 200, the third 200 with count 0, and the fourth returns null and drops
        /// the entry.
        /// </summary>
        private const int DavkaPocet = 500;

        /// <summary>
        /// Dosud nepředané záznamy načítání threadId.
        /// </summary>
        private static Dictionary<Guid, Queue<ListRecord>> loads = new Dictionary<Guid, Queue<ListRecord>>();

        /// <summary>
        /// Used for every command. The parameterless constructor takes the shared
        /// BaseDataAccess.DataAccess.
        /// </summary>
        private BaseDataAccess dataAccess;

        public RecordService()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public RecordService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Passes a null recordId, so Load reads the current view rather than history.
        /// </summary>
        public override List<ListRecord> GetList(bool first, Guid threadId, int agenda, List<Column> columns, string condition, Guid idUser, AgendaInfoStruct? agendaInfo, out int count)
        {
            return GetList(first, threadId, agenda, columns, condition, null, idUser, agendaInfo, out count);
        }

        /// <summary>
        /// The cast to Guid? selects the private overload. A non-null recordId makes LoadData read
        /// the history view, filtered to that record.
        /// </summary>
        public override List<ListRecord> GetList(bool first, Guid threadId, int agenda, List<Column> columns, string condition, Guid recordId, Guid idUser, AgendaInfoStruct? agendaInfo, out int count)
        {
            return GetList(first, threadId, agenda, columns, condition, (Guid?)recordId, idUser, agendaInfo, out count);
        }

        /// <summary>
        /// První volání (first) načte celý seznam a vrátí první dávku, count je počet všech záznamů;
        /// další volání vrací další dávky a count je počet záznamů, které ještě zbývají; po poslední
        /// dávce null.
        /// </summary>
        private List<ListRecord> GetList(bool first, Guid threadId, int agenda, List<Column> columns, string condition, Guid? recordId, Guid idUser, AgendaInfoStruct? agendaInfo, out int count)
        {
            Queue<ListRecord> rest;
            if (first)
            {
                // The whole query runs here, before the first batch goes out; later calls only
                // dequeue and never touch the database.
                rest = new Queue<ListRecord>(LoadData(agenda, columns, condition, recordId, idUser, agendaInfo));
                count = rest.Count;
                lock (loads)
                {
                    // Indexer rather than Add, so a repeated first call with the same threadId
                    // replaces an unfinished earlier load instead of throwing.
                    loads[threadId] = rest;
                }
            }
            else
            {
                lock (loads)
                {
                    // An unknown or already finished threadId leaves rest null, and the check
                    // below turns that into a null result.
                    loads.TryGetValue(threadId, out rest);
                }
                count = 0;
            }
            // An empty first load returns an empty list with count 0, while a follow-up with
            // nothing left returns null; in both cases the entry is removed.
            if (rest == null || rest.Count == 0)
            {
                lock (loads)
                {
                    loads.Remove(threadId);
                }
                return first ? new List<ListRecord>() : null;
            }
            List<ListRecord> result = new List<ListRecord>();
            while (rest.Count > 0 && result.Count < DavkaPocet)
            {
                result.Add(rest.Dequeue());
            }
            // The first call keeps count as the total; follow-ups report how many records are
            // still queued after this batch.
            if (!first)
            {
                count = rest.Count;
            }
            return result;
        }

        /// <summary>
        /// Záznamy recordIds (v historii id verzí) se sloupci columns.
        /// </summary>
        public override List<ListRecord> GetListRecords(int agenda, List<Column> columns, List<Guid> recordIds, bool history)
        {
            // Without this early return, a null list would drop the IN filter and load the whole
            // view, and an empty list would produce IN ().
            if (recordIds == null || recordIds.Count == 0)
            {
                return new List<ListRecord>();
            }
            // No condition, no recordId and Guid.Empty as user. With history, idName is the
            // version key of the Hist view, so the ids are then matched as version ids.
            return Load(agenda, columns, null, null, history, recordIds, Guid.Empty, null);
        }

        /// <summary>
        /// Celý seznam agendy: podmínka condition nad pohledem (alias BASE); s recordId historie záznamu.
        /// </summary>
        public List<ListRecord> LoadData(int agenda, List<Column> columns, string condition, Guid? recordId, Guid idUser, AgendaInfoStruct? agendaInfo = null)
        {
            // Passing recordId.HasValue as history ties the two together: a record id always means
            // reading that record's versions from history, never its current row.
            return Load(agenda, columns, condition, recordId, recordId.HasValue, null, idUser, agendaInfo);
        }

        /// <summary>
        /// Result order follows the ORDER BY built from the sort columns; with no sort columns it
        /// is whatever the database returns.
        /// </summary>
        private List<ListRecord> Load(int agenda, List<Column> columns, string condition, Guid? recordId, bool history, List<Guid> recordIds, Guid idUser, AgendaInfoStruct? agendaInfo)
        {
            // Without agendaInfo, the names derive from the view name: view T gives ID_T, and
            // history view HistT gives idName ID_HistT and recordIdName ID_T.
            string alias = "BASE", viewName, idName, recordIdName;
            if (agendaInfo.HasValue)
            {
                // A null Alias keeps BASE. idName is the version key in history mode and the
                // record key otherwise, while recordIdName is always the record key used by the
                // recordId filter.
                alias = agendaInfo.Value.Alias ?? alias;
                viewName = agendaInfo.Value.ViewName;
                idName = history ? agendaInfo.Value.AgendaHistIdName : agendaInfo.Value.AgendaIdName;
                recordIdName = agendaInfo.Value.AgendaIdName;
            }
            else
            {
                viewName = GetViewName(agenda, history);
                idName = "ID_" + viewName;
                // Removing the Hist prefix maps a history view back to its base table's key. This
                // relies on proc_GetViewPresListAliases building the name as Hist plus the table.
                recordIdName = "ID_" + (history ? viewName.Substring("Hist".Length) : viewName);
            }

            ServerModuleRegister.ServerModuleRegister register = ServerModuleRegister.ServerModuleRegister.ObjectRegister;
            List<Column> baseColumns = new List<Column>();
            Dictionary<string, List<Column>> dataPackColumns = new Dictionary<string, List<Column>>();
            // A null column list yields a query with only the id column and, if present, the
            // parent column.
            foreach (Column column in columns ?? new List<Column>())
            {
                // Columns under the agenda alias or literally BASE go to the SELECT. Other aliases
                // count only when a server data pack is registered under them; anything else is
                // ignored and gets no value.
                if (column.AliasTable == alias || column.AliasTable == "BASE")
                {
                    baseColumns.Add(column);
                }
                else if (register.GetServerEmbeddedDataPack(column.AliasTable) != null)
                {
                    if (!dataPackColumns.ContainsKey(column.AliasTable))
                    {
                        dataPackColumns[column.AliasTable] = new List<Column>();
                    }
                    dataPackColumns[column.AliasTable].Add(column);
                }
            }

            StringBuilder sql = new StringBuilder();
            // Fixed aliases ID_Record__ and ID_Parent__ and positional names c0, c1… let the
            // reader find values even when a column is an expression.
            sql.AppendFormat("SELECT {0}.[{1}] AS [ID_Record__]", alias, idName);
            // strom (organizační, HW struktura): nadřízený záznam ze sloupce ID_...Nad... pohledu (ListRecord.IdParent)
            string parentName = history ? null : GetParentName(viewName);
            // History lists skip the parent lookup, so their records never get IdParent.
            if (parentName != null)
            {
                sql.AppendFormat(", {0}.[{1}] AS [ID_Parent__]", alias, parentName);
            }
            for (int i = 0; i < baseColumns.Count; i++)
            {
                UzivatelskySloupecDefinice definice = baseColumns[i].UserColumnDefinition;
                if (definice != null && definice.Externi)
                {
                    // An external user column's ExterniSelect is inserted verbatim as a scalar
                    // subquery inside this SELECT.
                    sql.AppendFormat(", ({0}) AS [c{1}]", definice.ExterniSelect, i);
                }
                else
                {
                    sql.AppendFormat(", {0}.[{1}] AS [c{2}]", alias, baseColumns[i].AliasColumn, i);
                }
            }
            // WHERE 1 = 1 lets every optional filter below be appended the same way, with AND.
            sql.AppendFormat(" FROM {0} {1} WHERE 1 = 1", viewName, alias);
            if (!string.IsNullOrEmpty(condition))
            {
                // The condition is raw SQL over the view under its alias. The parentheses keep an
                // OR inside it from escaping the AND chain.
                sql.AppendFormat(" AND ({0})", condition);
            }
            if (recordId.HasValue)
            {
                sql.AppendFormat(" AND {0}.[{1}] = @recordId", alias, recordIdName);
            }
            if (recordIds != null)
            {
                List<string> names = new List<string>();
                for (int i = 0; i < recordIds.Count; i++)
                {
                    // One parameter per id: three ids give IN (@id0, @id1, @id2). The loop further
                    // down binds values under the same names.
                    names.Add("@id" + i);
                }
                sql.AppendFormat(" AND {0}.[{1}] IN ({2})", alias, idName, string.Join(", ", names.ToArray()));
            }
            List<string> order = new List<string>();
            // Only columns with a non-negative SortIndex and a nonzero SortOrder sort the list,
            // ordered by SortIndex; SortOrder 2 means descending. For example, c0 (index 1, order
            // 2) and c2 (index 0, order 1) give ORDER BY [c2], [c0] DESC.
            List<Column> sorted = baseColumns.FindAll(c => c.SortIndex >= 0 && c.SortOrder != 0);
            sorted.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
            foreach (Column column in sorted)
            {
                // IndexOf gives the column's position in baseColumns, which matches the c-alias it
                // got in the SELECT.
                order.Add(string.Format("[c{0}]{1}", baseColumns.IndexOf(column), column.SortOrder == 2 ? " DESC" : ""));
            }
            if (order.Count > 0)
            {
                sql.Append(" ORDER BY " + string.Join(", ", order.ToArray()));
            }

            DbCommand command = dataAccess.CreateCommandText(sql.ToString());
            if (recordId.HasValue)
            {
                dataAccess.CreateParameter(command, "recordId", BaseDbType.Guid, ParameterDirection.Input, false, recordId.Value);
            }
            for (int i = 0; recordIds != null && i < recordIds.Count; i++)
            {
                dataAccess.CreateParameter(command, "id" + i, BaseDbType.Guid, ParameterDirection.Input, false, recordIds[i]);
            }

            List<ListRecord> result = new List<ListRecord>();
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                ListRecord record = new ListRecord(agenda, reader.Get<Guid>("ID_Record__"), null);
                if (parentName != null)
                {
                    record.IdParent = reader.Get<Guid?>("ID_Parent__");
                }
                // Runs once per row. Each value is stored under the column's Alias, with DBNull
                // turned into null.
                for (int i = 0; i < baseColumns.Count; i++)
                {
                    object value = reader.Get<object>("c" + i);
                    record.AddColValue(baseColumns[i].Alias, value == DBNull.Value ? null : value);
                }
                result.Add(record);
            });

            // Data pack values are filled after the query, once every record has its id.
            if (dataPackColumns.Count > 0)
            {
                FillDataPackColumns(agenda, result, dataPackColumns, idUser, history);
            }
            return result;
        }

        /// <summary>
        /// Hodnoty sloupců datových balíků: záznam ze služby agendy, data balíku z jeho serverové části.
        /// </summary>
        private void FillDataPackColumns(int agenda, List<ListRecord> records, Dictionary<string, List<Column>> dataPackColumns, Guid idUser, bool history)
        {
            // With no service registered for the agenda, data pack columns stay unset on all
            // records.
            IAgendaService service = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetAgendaServiceObject(agenda);
            if (service == null)
            {
                return;
            }
            foreach (ListRecord record in records)
            {
                // One service call per list record; history is passed through so version ids
                // resolve. Records the service can't return are skipped.
                EditRecord editRecord = service.GetEditRecord(record.IdRecord, idUser, history);
                if (editRecord == null)
                {
                    continue;
                }
                foreach (KeyValuePair<string, List<Column>> item in dataPackColumns)
                {
                    // A fresh pack instance for each record and pack alias, because ParentRecord
                    // and the loaded data are set on that instance.
                    IServerEmbeddedDataPack dataPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(item.Key);
                    dataPack.ParentRecord = editRecord;
                    dataPack.LoadData();
                    ListDataPackRecord data = dataPack.GetListDataPackRecord(item.Value.ConvertAll(c => c.AliasColumn));
                    foreach (Column column in item.Value)
                    {
                        // Each column gets whatever GetValues returns for its AliasColumn.
                        record.AddColValue(column.Alias, data.GetValues(column.AliasColumn));
                    }
                }
            }
        }

        /// <summary>
        /// Looks in the current schema for a view column matching ID_%Nad%, where the underscore in
        /// LIKE matches any single character. If several columns match, the last row read wins; if
        /// none match, the result is null.
        /// </summary>
        private string GetParentName(string viewName)
        {
            string parentName = null;
            DbCommand command = dataAccess.CreateCommandText(@"SELECT COLUMN_NAME FROM information_schema.COLUMNS
WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @view AND COLUMN_NAME LIKE 'ID_%Nad%'");
            dataAccess.CreateParameter(command, "view", BaseDbType.String, ParameterDirection.Input, false, viewName);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader) { parentName = reader.Get<string>("COLUMN_NAME"); });
            return parentName;
        }

        /// <summary>
        /// Keeps the ViewName of the BASE row; the procedure adds the Hist prefix in history mode.
        /// Null when the agenda has no row in Agenda.
        /// </summary>
        private string GetViewName(int agenda, bool history)
        {
            string viewName = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_GetViewPresListAliases");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agenda);
            dataAccess.CreateParameter(command, "bHistory", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                if (reader.Get<string>("Alias") == "BASE")
                {
                    viewName = reader.Get<string>("ViewName");
                }
            });
            return viewName;
        }
    }
}

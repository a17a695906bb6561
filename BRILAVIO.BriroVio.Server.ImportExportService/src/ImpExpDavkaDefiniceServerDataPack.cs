/*
 * Loads and saves the ordered list of definitions attached to one batch record, kept in Data as
 * DavkaDefiniceItem objects. LoadData reads link rows through the select procedure for the parent
 * record, then turns each definition id into a full definition through ImpExpDefiniceService. Save
 * replaces the stored set: it deletes every row of the parent batch, then inserts the current list
 * one row at a time. ParentRecord must be set before any call, and Data must hold a
 * List<DavkaDefiniceItem> or null when Save runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Server.ImportExportService
{
    /// <summary>
    /// Serverová část prvku DpImpExpDefinice dávky: definice dávky se směrem, příznakem master a pořadím
    /// (tabulka ImpExpDavkaDefinice).
    /// </summary>
    public class ImpExpDavkaDefiniceServerDataPack : IServerEmbeddedDataPack
    {
        /// <summary>
        /// Starts as the shared BaseDataAccess.DataAccess instance. LoadData uses this field, while
        /// Save and Delete use the instance passed to them.
        /// </summary>
        private BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public string PrvekAlias
        {
            // UpdateImportExportService appends this same alias to the ImpExpDavka agenda tree,
            // which ties this pack to batch records.
            get { return "DpImpExpDefinice"; }
        }

        public object Data { get; set; }

        public EditRecord ParentRecord { get; set; }

        /// <summary>
        /// Definice dávky v jejich pořadí.
        /// </summary>
        public void LoadData()
        {
            List<DavkaDefiniceItem> list = new List<DavkaDefiniceItem>();
            List<object[]> rows = new List<object[]>();
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaDefiniceSelect");
            // Loading is keyed by IdRecordForDataLoad, whereas Save and Delete key rows by
            // IdRecord.
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecordForDataLoad);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Each row is buffered as {definition id, direction, master flag, order}. The
                // procedure sorts by Poradi, so the final list keeps that order.
                rows.Add(new object[] { reader.Get<Guid>("ID_ImpExpDefinice"), reader.Get<string>("Smer"), reader.Get<bool>("JeMaster"), reader.Get<int>("Poradi") });
            });
            // Definitions are resolved only after the reader callback has finished, so no
            // definiceService.Get call runs inside the open reader.
            ImpExpDefiniceService definiceService = new ImpExpDefiniceService(dataAccess);
            foreach (object[] row in rows)
            {
                // Smer is stored as CHAR(1), so only its first character is kept: "E" becomes 'E'.
                // An empty string would throw IndexOutOfRangeException here.
                list.Add(new DavkaDefiniceItem(definiceService.Get((Guid)row[0], Guid.Empty, false), ((string)row[1])[0], (bool)row[2], (int)row[3]));
            }
            Data = list;
        }

        /// <summary>
        /// Uloží definice dávky místo dosavadních.
        /// </summary>
        public void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            // The delete runs first, which makes Save a full replace. With null or empty Data, the
            // batch ends up with no definition rows.
            Delete(dataAccess, idZmenil, null);
            // A null Data is treated as an empty list. Any other type than List<DavkaDefiniceItem>
            // throws InvalidCastException.
            foreach (DavkaDefiniceItem item in (List<DavkaDefiniceItem>)Data ?? new List<DavkaDefiniceItem>())
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaDefiniceInsert");
                dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
                dataAccess.CreateParameter(command, "ID_ImpExpDefinice", BaseDbType.Guid, ParameterDirection.Input, false, item.Definice.IdRecord);
                // The direction char is written back as a one-character string, matching the size
                // of 1 and the CHAR(1) column.
                dataAccess.CreateParameterString(command, "Smer", BaseDbType.String, 1, ParameterDirection.Input, false, item.Smer.ToString());
                dataAccess.CreateParameter(command, "JeMaster", BaseDbType.Boolean, ParameterDirection.Input, false, item.JeMaster);
                dataAccess.CreateParameter(command, "Poradi", BaseDbType.Int32, ParameterDirection.Input, false, item.Poradi);
                dataAccess.ExecuteProcedure(command);
            }
        }

        public bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ImpExpDavkaDefiniceDelete");
            dataAccess.CreateParameter(command, "ID_ImpExpDavka", BaseDbType.Guid, ParameterDirection.Input, false, ParentRecord.IdRecord);
            dataAccess.ExecuteProcedure(command);
            // Always returns true. A failing delete surfaces as an exception from
            // ExecuteProcedure, not as false.
            return true;
        }

        public List<string> GetSubitems()
        {
            return new List<string>();
        }

        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            throw new NotSupportedException();
        }

        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotSupportedException();
        }
    }
}

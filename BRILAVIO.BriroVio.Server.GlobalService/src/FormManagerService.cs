/*
 * Stores per-user UI state on the server: list and edit layouts, an agenda's print report
 * definitions, dialog layouts and window positions, all through stored procedures on one
 * BaseDataAccess. Read methods run a procedure and map its rows to client objects. Single-value
 * reads keep the last row and return null when no row comes back. Saving and deleting layouts go
 * through ExecLayout, which turns two known procedure error numbers into result codes and lets
 * every other database error propagate. Batch writes of dialog layouts and window options run
 * inside ExecInTransaction, so a list is stored entirely or not at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana FormManagerClient: uložené pohledy seznamů a formulářů (ListOrEditLayout), tiskové
    /// sestavy agendy (TiskovaSestava), rozvržení dialogů (DialogLayout) a polohy oken (FormOption) uživatele.
    /// </summary>
    public class FormManagerService : FormManagerClient
    {
        /// <summary>
        /// Data access shared by all methods; fixed by the constructor.
        /// </summary>
        private BaseDataAccess dataAccess;

        /// <summary>
        /// Falls back to the shared BaseDataAccess.DataAccess instance.
        /// </summary>
        public FormManagerService()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public FormManagerService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Pohledy agendy, které uživatel vidí (své a viditelné pro všechny), své napřed.
        /// </summary>
        public override List<ListOrEditLayoutItem> GetListOrEditLayoutItems(int idAgenda, bool list, bool history, Guid idUzivatel)
        {
            // Returned empty rather than null when the user can see no layouts of the agenda.
            List<ListOrEditLayoutItem> result = new List<ListOrEditLayoutItem>();
            DbCommand command = dataAccess.CreateCommandProc("proc_ListOrEditLayoutSelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, idAgenda);
            dataAccess.CreateParameter(command, "bList", BaseDbType.Boolean, ParameterDirection.Input, false, list);
            dataAccess.CreateParameter(command, "bHistory", BaseDbType.Boolean, ParameterDirection.Input, false, history);
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Agenda, list and history come from the arguments rather than the row, and the
                // layout data is left null; GetListOrEditLayoutValue loads it separately by layout
                // id.
                result.Add(new ListOrEditLayoutItem(reader.Get<Guid>("ID_Layout"), idAgenda, list, history, reader.Get<string>("Name"),
                    reader.Get<bool>("VisibleForAll"), reader.Get<bool?>("Basic"), reader.Get<Guid>("ID_Uzivatel"), null));
            });
            return result;
        }

        public override byte[] GetListOrEditLayoutValue(Guid idLayout)
        {
            // Stays null when no row is returned; with several rows the last one read wins.
            byte[] value = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_ListOrEditLayoutValueSelect");
            dataAccess.CreateParameter(command, "qIdLayout", BaseDbType.Guid, ParameterDirection.Input, false, idLayout);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                value = reader.Get<byte[]>("Value");
            });
            return value;
        }

        /// <summary>
        /// Uloží pohled jako nový (idLayoutEdit prázdné) nebo jím přepíše pohled idLayoutEdit.
        /// </summary>
        public override ExecListOrEditLayoutResult SaveListOrEditLayoutItem(ListOrEditLayoutItem item, Guid idLayoutEdit)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ListOrEditLayoutUlozit");
            dataAccess.CreateParameter(command, "qIdLayout", BaseDbType.Guid, ParameterDirection.Input, false, item.IdLayout);
            // Guid.Empty is sent as a database null, meaning a new layout; any other value names
            // the layout to overwrite.
            dataAccess.CreateParameter(command, "qIdLayoutEdit", BaseDbType.Guid, ParameterDirection.Input, true, idLayoutEdit == Guid.Empty ? (object)null : idLayoutEdit);
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, item.IdAgenda);
            dataAccess.CreateParameter(command, "bList", BaseDbType.Boolean, ParameterDirection.Input, false, item.List);
            dataAccess.CreateParameter(command, "bHistory", BaseDbType.Boolean, ParameterDirection.Input, false, item.History);
            dataAccess.CreateParameterString(command, "sName", BaseDbType.NVarChar, 1000, ParameterDirection.Input, false, item.Name);
            dataAccess.CreateParameter(command, "bVisibleForAll", BaseDbType.Boolean, ParameterDirection.Input, false, item.VisibleForAll);
            // Basic and Value are the nullable parameters, so a null flag or null layout data is
            // passed on as a database null.
            dataAccess.CreateParameter(command, "bBasic", BaseDbType.Boolean, ParameterDirection.Input, true, item.Basic);
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, item.IdUzivatel);
            dataAccess.CreateParameter(command, "bValue", BaseDbType.VarBinary, ParameterDirection.Input, true, item.Value);
            // Needed because the procedure reports forbidden edits and duplicates as error
            // numbers, which ExecLayout reads from the raised exception.
            dataAccess.CreateParameterReturn(command);
            // ErrForbidden becomes ForbiddenEditing and ErrDuplicity becomes AlreadyExists; zero,
            // the success code, falls to Ok.
            switch (ExecLayout(command))
            {
                case EditOperations.ErrForbidden: return ExecListOrEditLayoutResult.ForbiddenEditing;
                case EditOperations.ErrDuplicity: return ExecListOrEditLayoutResult.AlreadyExists;
                default: return ExecListOrEditLayoutResult.Ok;
            }
        }

        /// <summary>
        /// Smaže pohled; cizí pohled smazat nelze.
        /// </summary>
        public override ExecListOrEditLayoutResult DeleteListOrEditLayoutItem(Guid idLayout, Guid idUzivatel)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ListOrEditLayoutDelete");
            dataAccess.CreateParameter(command, "qIdLayout", BaseDbType.Guid, ParameterDirection.Input, false, idLayout);
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameterReturn(command);
            // Only ErrForbidden maps to ExecNotEditable; success, and also an ErrDuplicity passed
            // back by ExecLayout, both map to Exec.
            return ExecLayout(command) == EditOperations.ErrForbidden ? ExecListOrEditLayoutResult.ExecNotEditable : ExecListOrEditLayoutResult.Exec;
        }

        /// <summary>
        /// Provede proceduru pohledu; vrací její kód (0, ErrForbidden, ErrDuplicity), jiné chyby propustí.
        /// </summary>
        private int ExecLayout(DbCommand command)
        {
            try
            {
                dataAccess.ExecuteProcedure(command);
                // Zero is the success value that both callers compare against.
                return 0;
            }
            catch (BaseDbException ex)
            {
                // Only the two error numbers the callers translate are swallowed; any other
                // BaseDbException is rethrown with its stack trace kept.
                if (ex.ErrorNum != EditOperations.ErrForbidden && ex.ErrorNum != EditOperations.ErrDuplicity)
                {
                    throw;
                }
                return ex.ErrorNum;
            }
        }

        /// <summary>
        /// Lists every report of the agenda; no user is passed to the procedure, so the result is
        /// the same for every idUzivatel.
        /// </summary>
        public override List<PrintItem> GetListPrintItems(int idAgenda, Guid idUzivatel)
        {
            List<PrintItem> result = new List<PrintItem>();
            DbCommand command = dataAccess.CreateCommandProc("proc_TiskovaSestavaAgendaSelect");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, idAgenda);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Only the id and the name are loaded; GetListPrintValue fetches the definition.
                result.Add(new PrintItem(reader.Get<Guid>("ID_TiskovaSestava"), reader.Get<string>("Nazev")));
            });
            return result;
        }

        public override byte[] GetListPrintValue(Guid idTiskovaSestava)
        {
            byte[] value = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_TiskovaSestavaSelect");
            dataAccess.CreateParameter(command, "ID_TiskovaSestava", BaseDbType.Guid, ParameterDirection.Input, false, idTiskovaSestava);
            // History is always false, so only the current definition is read.
            dataAccess.CreateParameter(command, "History", BaseDbType.Boolean, ParameterDirection.Input, false, false);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Null when the report is not found; the last row wins if several come back.
                value = reader.Get<byte[]>("Definice");
            });
            return value;
        }

        public override DialogLayoutItem GetDialogLayoutItem(Guid idUzivatel, string layoutType)
        {
            // Null when the user has no saved layout of this type.
            DialogLayoutItem result = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_DialogLayoutSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameterString(command, "sLayoutType", BaseDbType.NVarChar, 200, ParameterDirection.Input, false, layoutType);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // User and layout type come from the arguments; only the value is read from the
                // row.
                result = new DialogLayoutItem(idUzivatel, layoutType, reader.Get<byte[]>("Value"));
            });
            return result;
        }

        public override void SaveDialogLayoutItems(List<DialogLayoutItem> items)
        {
            // All items are written in one transaction, so a failure on any item leaves none of
            // them saved; an empty list commits without writing.
            ExecInTransaction(delegate
            {
                foreach (DialogLayoutItem item in items)
                {
                    DbCommand command = dataAccess.CreateCommandProc("proc_DialogLayoutUlozit");
                    dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, item.IdUzivatel);
                    dataAccess.CreateParameterString(command, "sLayoutType", BaseDbType.NVarChar, 200, ParameterDirection.Input, false, item.LayoutType);
                    // A null value is allowed and is sent as a database null.
                    dataAccess.CreateParameter(command, "bValue", BaseDbType.VarBinary, ParameterDirection.Input, true, item.Value);
                    dataAccess.ExecuteNonQuery(command);
                }
            });
        }

        public override FormOption GetFormOption(string formOptionIdentifier, Guid idUzivatel)
        {
            // Null when no position is stored for this identifier and user.
            FormOption result = null;
            DbCommand command = dataAccess.CreateCommandProc("proc_FormOptionSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameterString(command, "sIdentifier", BaseDbType.NVarChar, 200, ParameterDirection.Input, false, formOptionIdentifier);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // The window state and the four coordinates are read as ints, in the order the
                // FormOption constructor takes them.
                result = new FormOption(formOptionIdentifier, reader.Get<int>("WindowState"), reader.Get<int>("X"), reader.Get<int>("Y"), reader.Get<int>("Width"), reader.Get<int>("Height"));
            });
            return result;
        }

        public override void SetFormOptions(List<FormOption> items, Guid idUzivatel)
        {
            // Written in one transaction; every item is stored under the idUzivatel argument,
            // whatever the item itself holds.
            ExecInTransaction(delegate
            {
                foreach (FormOption item in items)
                {
                    DbCommand command = dataAccess.CreateCommandProc("proc_FormOptionUlozit");
                    dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
                    dataAccess.CreateParameterString(command, "sIdentifier", BaseDbType.NVarChar, 200, ParameterDirection.Input, false, item.FormOptionIdentifier);
                    // WindowStateBase, Location and Size are flattened into the same integer
                    // columns that GetFormOption reads back.
                    dataAccess.CreateParameterInt(command, "iWindowState", ParameterDirection.Input, false, item.WindowStateBase);
                    dataAccess.CreateParameterInt(command, "iX", ParameterDirection.Input, false, item.Location.X);
                    dataAccess.CreateParameterInt(command, "iY", ParameterDirection.Input, false, item.Location.Y);
                    dataAccess.CreateParameterInt(command, "iWidth", ParameterDirection.Input, false, item.Size.Width);
                    dataAccess.CreateParameterInt(command, "iHeight", ParameterDirection.Input, false, item.Size.Height);
                    dataAccess.ExecuteNonQuery(command);
                }
            });
        }

        /// <summary>
        /// Removes all of the user's stored window positions in one call, without a transaction.
        /// </summary>
        public override void ClearFormOptions(Guid idUzivatel)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_FormOptionDelete");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Begins a transaction, runs the operation and commits only if it returns normally.
        /// </summary>
        private void ExecInTransaction(Action operation)
        {
            BaseTransaction tran = dataAccess.BeginTransaction();
            try
            {
                operation();
                tran.Commit();
            }
            catch
            {
                // On any exception the transaction is rolled back and the same exception is
                // rethrown.
                tran.Rollback();
                throw;
            }
            finally
            {
                // Disposed after both commit and rollback.
                tran.Dispose();
            }
        }
    }
}

/*
 * Reads and writes a user's configuration items through stored procedures on a BaseDataAccess.
 * GetConfigItems turns each returned row into a ConfigItem of identifier and value. SetConfigItems
 * writes a list back one item at a time inside a single transaction and commits only when every
 * call has succeeded. The only state the instance holds is the data access chosen at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana ConfigManagerClient: položky konfigurace uživatele (tabulka ConfigItem).
    /// </summary>
    public class ConfigManagerService : ConfigManagerClient
    {
        /// <summary>
        /// Data access used by every command; set once by a constructor.
        /// </summary>
        private BaseDataAccess dataAccess;

        public ConfigManagerService()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public ConfigManagerService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        public override List<ConfigItem> GetConfigItems(Guid idUser)
        {
            // Returned empty, not null, when the user has no items.
            List<ConfigItem> result = new List<ConfigItem>();
            DbCommand command = dataAccess.CreateCommandProc("proc_ConfigItemSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                result.Add(new ConfigItem(reader.Get<string>("Identifier"), reader.Get<string>("ItemValue")));
            });
            return result;
        }

        public override void SetConfigItems(List<ConfigItem> configItems, Guid idUser)
        {
            // Begun before the loop so that one failing item rolls back the whole batch.
            BaseTransaction tran = dataAccess.BeginTransaction();
            try
            {
                foreach (ConfigItem item in configItems)
                {
                    DbCommand command = dataAccess.CreateCommandProc("proc_ConfigItemUlozit");
                    dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
                    dataAccess.CreateParameterString(command, "sIdentifier", BaseDbType.String, 200, ParameterDirection.Input, false, item.Identifier);
                    // Only the value may be null; the identifier is limited to 200 characters and
                    // the value to 4000.
                    dataAccess.CreateParameterString(command, "sItemValue", BaseDbType.String, 4000, ParameterDirection.Input, true, item.ItemValue);
                    dataAccess.ExecuteNonQuery(command);
                }
                tran.Commit();
            }
            catch
            {
                // Any exception rolls back and is rethrown unchanged; Dispose in finally runs
                // after both paths.
                tran.Rollback();
                throw;
            }
            finally
            {
                tran.Dispose();
            }
        }
    }
}

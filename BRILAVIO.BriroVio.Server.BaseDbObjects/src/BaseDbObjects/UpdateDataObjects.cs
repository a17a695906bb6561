using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// Creates or updates a group of schema objects when the database is updated (AutoCreateDb);
    /// the version of each object is kept in the ObjectVersion table of the provider.
    /// </summary>
    public abstract class UpdateDataObjects
    {
        /// <summary>
        /// Versions read from the database once, shared by all updaters until ClearVersionList.
        /// </summary>
        private static Dictionary<string, int> versionList;
        private static object lockObject = new object();

        private BaseDataAccess dataAccess;

        protected UpdateDataObjects(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
        }

        /// <summary>
        /// Creates or updates the objects; newDb is true when the database has just been created.
        /// </summary>
        public abstract void UpdateDbObject(bool newDb);

        /// <summary>
        /// Runs after every updater has run UpdateDbObject.
        /// </summary>
        public virtual void BehindUpdate(bool newDb)
        {
        }

        /// <summary>
        /// Gets the stored version of an object, -1 when it has none.
        /// </summary>
        protected int GetObjectVersion(string name)
        {
            lock (lockObject)
            {
                if (versionList == null)
                {
                    Dictionary<string, int> list = new Dictionary<string, int>();
                    DbCommand command = dataAccess.CreateCommandProc("GetObjectVersionList");
                    dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
                    {
                        list[reader.Get<string>("Name")] = reader.Get<int>("CurrentVersion");
                    });
                    versionList = list;
                }
                int version;
                return versionList.TryGetValue(name, out version) ? version : -1;
            }
        }

        /// <summary>
        /// Stores the version of an object (a lower version than the stored one is ignored).
        /// </summary>
        protected void UpdateObjectVersion(string name, int version)
        {
            DbCommand command = dataAccess.CreateCommandProc("ObjectVersionInsertUpdate");
            dataAccess.CreateParameterString(command, "Name", BaseDbType.NVarChar, 128, ParameterDirection.Input, false, name);
            dataAccess.CreateParameterInt(command, "CurrentVersion", ParameterDirection.Input, false, version);
            dataAccess.ExecuteNonQuery(command);
        }

        public static void ClearVersionList()
        {
            lock (lockObject)
            {
                versionList = null;
            }
        }
    }
}

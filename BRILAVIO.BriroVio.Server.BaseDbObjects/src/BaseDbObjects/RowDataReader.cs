using System;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// Called by BaseDataAccess.ExecuteReader for each row of the result.
    /// </summary>
    public delegate void RowDataReaderCallback(RowDataReader reader);

    /// <summary>
    /// Called by BaseDataAccess.ExecuteReader once with the open reader.
    /// </summary>
    public delegate void DbDataReaderCallback(DbDataReader reader);

    /// <summary>
    /// The work that BaseDataAccess.DoCommandOperation runs on an open connection.
    /// </summary>
    public delegate void CommandOperation();

    /// <summary>
    /// Typed reading of the current row of a data reader; NULL gives the default of the type.
    /// </summary>
    public class RowDataReader
    {
        private DbDataReader reader;

        public RowDataReader(DbDataReader reader)
        {
            this.reader = reader;
            ReadNext = true;
        }

        /// <summary>
        /// The reading loops go on while it is true; a callback clears it to stop reading.
        /// </summary>
        public bool ReadNext { get; set; }

        public T Get<T>(string name)
        {
            return Get<T>(reader.GetOrdinal(name));
        }

        public T Get<T>(int ordinal)
        {
            object value = reader.GetValue(ordinal);
            if (value == null || value == DBNull.Value)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            // The provider may hand a value in another type (e.g. a CHAR(36) id as string, a TINYINT as sbyte).
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(Guid))
            {
                return (T)(object)new Guid(value.ToString());
            }
            return (T)Convert.ChangeType(value, type);
        }

        public object GetObject(int ordinal)
        {
            return reader.GetValue(ordinal);
        }

        public bool IsDBNull(string name)
        {
            return reader.IsDBNull(reader.GetOrdinal(name));
        }
    }
}

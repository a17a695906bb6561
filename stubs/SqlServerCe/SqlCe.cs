// Stand-in for SQL Server Compact (System.Data.SqlServerCe): only the members that the
// communication server's TempDBWorker calls, handed on to SQLite (Mono.Data.Sqlite over
// libsqlite3). The database file named by "Data Source" is a SQLite file; when it does not exist
// yet it is created from the SQL script of the same name with the extension .sql (in place of
// the empty database file that is shipped with the program).
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        private readonly string soubor;

        public SqlCeConnection(string connectionString)
        {
            soubor = cestaKSouboru(connectionString);
            // Readers and a writer on other connections go on together (SQL Server Compact allows
            // an insert while a reader of the same table is open): SQLite's WAL journal.
            Inner = new SqliteConnection("Data Source=" + soubor + ";Journal Mode=WAL");
        }

        // Only Data Source is taken over; |DataDirectory| is the data directory of the domain or
        // the program's folder. The password of the encrypted Compact file has no counterpart.
        private static string cestaKSouboru(string connectionString)
        {
            string cesta = null;
            foreach (string cast in connectionString.Split(';'))
            {
                int i = cast.IndexOf('=');
                if (i > 0 && cast.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    cesta = cast.Substring(i + 1).Trim();
            }
            if (cesta == null)
                throw new ArgumentException("Data Source chybí", "connectionString");
            string dataDir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            cesta = cesta.Replace("|DataDirectory|", dataDir.TrimEnd('/', '\\') + "\\").Replace('\\', Path.DirectorySeparatorChar);
            return Path.GetFullPath(cesta);
        }

        public void Open()
        {
            string skript = Path.ChangeExtension(soubor, ".sql");
            bool novy = !File.Exists(soubor);
            Inner.Open();
            if (novy && File.Exists(skript))
            {
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(skript), Inner))
                    cmd.ExecuteNonQuery();
            }
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit() { Inner.Commit(); }

        public void Rollback() { Inner.Rollback(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
        }

        public string ParameterName { get; private set; }
        public SqlDbType SqlDbType { get; private set; }
        public object Value { get; set; }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        internal IEnumerable<SqlCeParameter> Items { get { return items; } }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            return Add(new SqlCeParameter(parameterName, type));
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type, int size)
        {
            return Add(new SqlCeParameter(parameterName, type, size));
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter p = new SqlCeParameter(parameterName, SqlDbType.Variant);
            p.Value = value;
            return Add(p);
        }

        public void Clear() { items.Clear(); }

        // Names are compared without the '@' and without case, as SQL Server Compact does.
        public SqlCeParameter this[string parameterName]
        {
            get
            {
                string hledany = parameterName.TrimStart('@');
                foreach (SqlCeParameter p in items)
                    if (string.Equals(p.ParameterName.TrimStart('@'), hledany, StringComparison.OrdinalIgnoreCase))
                        return p;
                throw new IndexOutOfRangeException(parameterName);
            }
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SqlCeConnection connection;
        private readonly SqlCeTransaction transaction;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText, connection, null)
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
        {
            CommandText = commandText;
            this.connection = connection;
            this.transaction = transaction;
        }

        public string CommandText { get; set; }

        public SqlCeParameterCollection Parameters { get { return parameters; } }

        // SQLite compiles the statement on each run; there is nothing to keep.
        public void Prepare() { }

        // Only the parameters that the text names are bound, each once under the name it has
        // there; a value is stored in the form SQL Server Compact would keep for its type.
        private SqliteCommand vytvor()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, connection.Inner);
            if (transaction != null)
                cmd.Transaction = transaction.Inner;
            HashSet<string> pouzite = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlCeParameter p in parameters.Items)
            {
                string jmeno = p.ParameterName.TrimStart('@');
                if (!pouzite.Add(jmeno))
                    continue;
                object hodnota = p.Value ?? DBNull.Value;
                if (hodnota is Enum)
                    hodnota = Convert.ToInt32(hodnota);
                cmd.Parameters.Add(new SqliteParameter("@" + jmeno, hodnota));
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = vytvor())
                return cmd.ExecuteNonQuery();
        }

        // count(*) and max() of an int column come back as int, as in SQL Server Compact.
        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = vytvor())
            {
                object vysledek = cmd.ExecuteScalar();
                if (vysledek is long && (long)vysledek >= int.MinValue && (long)vysledek <= int.MaxValue)
                    return (int)(long)vysledek;
                return vysledek;
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand cmd = vytvor();
            return new SqlCeDataReader(cmd, cmd.ExecuteReader());
        }

        public void Dispose() { }
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader inner)
        {
            this.command = command;
            this.inner = inner;
        }

        public bool Read() { return inner.Read(); }

        public object this[string name] { get { return inner[name]; } }

        public void Dispose()
        {
            inner.Dispose();
            command.Dispose();
        }
    }
}

// Stand-in provider for SQL Server on MariaDB: the command of the provider (a stored procedure or SQL text),
// over a MySqlCommand; a server error comes out as MariaDbException (the client has no MySqlConnector).
// MariaDB procedures have no parameter defaults, so before it runs, each parameter of the routine that
// the caller did not set goes in as NULL, as the T-SQL defaults (= NULL) of the procedures do.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace BRILAVIO.BriroVio.Server.MariaDb
{
    /// <summary>
    /// Hands every property and call straight to the wrapped MySqlCommand; only the three Execute
    /// methods add work, and all of them go through Execute. For a stored procedure, Execute first
    /// looks up the routine's parameter list by database and procedure name in a static dictionary
    /// that all instances share under a lock. On a miss, it reads the list from information_schema
    /// over the command's own connection and transaction. Each listed parameter that the caller did
    /// not add is then appended with the routine's direction, and a MySqlException from either step
    /// is rethrown as MariaDbException.
    /// </summary>
    class ProcedureCommand : DbCommand
    {
        /// <summary>
        /// The parameters of each routine (database.name), read once from information_schema.
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<string, ParameterDirection>[]> routines = new Dictionary<string, KeyValuePair<string, ParameterDirection>[]>(StringComparer.OrdinalIgnoreCase);

        private readonly MySqlCommand command;

        public ProcedureCommand(MySqlConnection connection, string commandText, CommandType commandType)
        {
            command = new MySqlCommand(commandText, connection) { CommandType = commandType };
        }

        public override string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return command.CommandTimeout; }
            set { command.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return command.UpdatedRowSource; }
            set { command.UpdatedRowSource = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return command.DesignTimeVisible; }
            set { command.DesignTimeVisible = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return command.Connection; }
            set { command.Connection = (MySqlConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return command.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return command.Transaction; }
            set { command.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel()
        {
            command.Cancel();
        }

        public override void Prepare()
        {
            command.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return command.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return Execute(() => command.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Execute(() => command.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Execute(() => command.ExecuteReader(behavior));
        }

        private T Execute<T>(Func<T> execute)
        {
            try
            {
                AddMissingParameters();
                return execute();
            }
            catch (MySqlException ex)
            {
                throw new MariaDbException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                command.Dispose();
            base.Dispose(disposing);
        }

        private void AddMissingParameters()
        {
            if (command.CommandType != CommandType.StoredProcedure)
                return;

            string key = command.Connection.Database + "." + command.CommandText;
            KeyValuePair<string, ParameterDirection>[] parameters;
            lock (routines)
            {
                routines.TryGetValue(key, out parameters);
            }
            if (parameters == null)
            {
                parameters = ReadParameters();
                lock (routines)
                {
                    routines[key] = parameters;
                }
            }

            foreach (KeyValuePair<string, ParameterDirection> parameter in parameters)
            {
                if (!command.Parameters.Contains("@" + parameter.Key))
                    command.Parameters.Add(new MySqlParameter("@" + parameter.Key, DBNull.Value) { Direction = parameter.Value });
            }
        }

        private KeyValuePair<string, ParameterDirection>[] ReadParameters()
        {
            List<KeyValuePair<string, ParameterDirection>> parameters = new List<KeyValuePair<string, ParameterDirection>>();
            using (MySqlCommand read = new MySqlCommand(@"SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS
WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", command.Connection, command.Transaction))
            {
                read.Parameters.AddWithValue("@name", command.CommandText);
                using (MySqlDataReader reader = read.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string mode = reader.GetString(1);
                        parameters.Add(new KeyValuePair<string, ParameterDirection>(reader.GetString(0),
                            mode == "OUT" ? ParameterDirection.Output : mode == "INOUT" ? ParameterDirection.InputOutput : ParameterDirection.Input));
                    }
                }
            }
            return parameters.ToArray();
        }
    }
}

/*
 * Provides SQL Server data access on top of BaseDataAccess: connections, commands, parameters,
 * stored-procedure execution and generated SELECT text. The instance-key constructor creates the
 * database on first use of a key within the process, when auto-creation is on. It then checks for
 * the ObjectVersion table and hands the result to UpdateDatabase. Every command created here
 * shares the one Connection property, and parameter names always carry the '@' prefix that
 * GetParamValue and ExecuteProcedure also use. SqlExceptions from setup and from procedure calls
 * are rethrown as MsSqlException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using System.ComponentModel;

namespace BRILAVIO.BriroVio.Server.MsSql
{
    public class DataAccess : BaseDataAccess
    {
        #region Properties

        /// <summary>
        /// The full-text catalog is named after the database with "Full" appended, so a catalog
        /// "Data" gives "DataFull".
        /// </summary>
        public override string FulltextCatalogName
        {
            get { return (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog + "Full"; }
        }

        #endregion

        #region -- Methods --

        #region -- Constructor --

        /// <summary>
        /// This constructor sets no Connection or builder and runs no database check.
        /// </summary>
        public DataAccess()
            : base()
        { }

        /// <summary>
        /// The connection and the builder both come from Configuration.ConnectionString. The
        /// builder is what the name-based helpers read InitialCatalog from.
        /// </summary>
        public DataAccess (string instanceKey)
            : base(instanceKey)
        {
            Connection = new SqlConnection(Configuration.ConnectionString);
            connectionBuilder = new SqlConnectionStringBuilder(Configuration.ConnectionString);

            // Only the first constructor call for a given key in this process runs the existence
            // check and the update. Later instances with the same key skip both steps.
            if (!runningInstances.Contains(instanceKey))
            {
                lock (lockObject)
                {
                    runningInstances.Add(instanceKey);

                    // ExistsDatabase can create a missing database and then returns false. Because
                    // && short-circuits, the ObjectVersion table is only queried when the database
                    // was already there. The flag is true only for an existing database that has
                    // the ObjectVersion table, and UpdateDatabase receives its negation.
                    bool newDb = ExistsDatabase() && ExistObjectVersion();

                    // Update instance
                    UpdateDatabase(!newDb);
                }
            }
        }

        /// <summary>
        /// This constructor registers the key without checking, creating or updating the database.
        /// </summary>
        public DataAccess(string instanceKey, string connectionString)
            : base(instanceKey)
        {
            Connection = new SqlConnection(connectionString);
            connectionBuilder = new SqlConnectionStringBuilder(connectionString); ;

            if (!runningInstances.Contains(instanceKey))
            {
                lock (lockObject)
                {
                    runningInstances.Add(instanceKey);
                }
            }
        }

        #endregion

        #region -- Common functions --

        /// <summary>
        /// Test existence database
        /// </summary>
        /// <returns></returns>
        private bool ExistsDatabase()
        {
            // Without AutoCreateDb, the database is assumed to exist once a connection opens. A
            // failed open throws instead of returning false.
            if (!Configuration.AutoCreateDb)
            {
                TestConnection();
                return true;
            }

            // A local builder is used here and its catalog is cleared, because the target database
            // may not exist yet and the connection must reach the server instead.
            SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder(Configuration.ConnectionString);

            connectionBuilder.InitialCatalog = string.Empty;

            using (SqlConnection connection = new SqlConnection(connectionBuilder.ToString()))
            {
                // The using block disposes the server connection after the check, and after
                // creation when that happens.
                if (TestDatabaseExists(connection))
                    return true;
                
                // Create new database
                CreateDatabase(connection);
                // Returning false marks a database created just now.
                return false;
            }
        }

        /// <summary>
        /// Test connection to database and wait for result
        /// </summary>
        /// <exceptions cref="">Raise error when connection falied</exceptions>
        private void TestConnection()
        {
            using (SqlConnection connection = new SqlConnection(Configuration.ConnectionString))
            {
                try
                {
                    // The connection is opened only as a probe and is disposed as soon as the
                    // using block ends.
                    connection.Open();
                }
                catch (SqlException ex)
                {
                    throw new MsSqlException(
                        string.Format(Resources.DbConnectionFailed, (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog),
                        ex);
                }
            }
        }

        /// <summary>
        /// Test existence database
        /// </summary>
        /// <param name="connection">Connection to database</param>
        /// <returns>True if database exists</returns>
        /// <exceptions cref="">Raise error when connection falied</exceptions>
        private bool TestDatabaseExists(SqlConnection connection)
        {
            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                // The lookup is parameterized on the catalog name, and ExecuteScalar returns null
                // when sys.databases has no matching row.
                command.CommandText = "select name from sys.databases where name = @name";
                command.Parameters.AddWithValue("@name", (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog);

                return command.ExecuteScalar() != null;
            }
            catch (SqlException ex)
            {
                // A failure to open the connection is also reported with the DbNotFound message,
                // not only a failed query.
                throw new MsSqlException(
                    string.Format(Resources.DbNotFound, (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog),
                    ex);
            }
        }

        /// <summary>
        /// Create new database
        /// </summary>
        /// <param name="connection">Connection to database</param>
        /// <exceptions cref="">Raise error when connection or create falied</exceptions>
        private void CreateDatabase(SqlConnection connection)
        {
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.Parameters.Clear();
                // The catalog name is inserted inside square brackets, because CREATE DATABASE
                // cannot take it as a parameter.
                command.CommandText = string.Format("CREATE DATABASE [{0}]", (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog);
                command.ExecuteNonQuery();
                // Switching to the new database makes the following CREATE USER statements apply
                // inside it rather than on the server's default database.
                connection.ChangeDatabase((connectionBuilder as SqlConnectionStringBuilder).InitialCatalog);

                // Nastavit povolení CLR
                command.CommandText = @"sp_configure 'clr enabled', 1";
                // sp_configure changes a server-wide option, and RECONFIGURE applies it at once.
                command.ExecuteNonQuery();
                command.CommandText = @"RECONFIGURE";
                command.ExecuteNonQuery();

                // Přidat uživatele NETWORK SERVICE a SYSTEM
                command.CommandText = @"CREATE USER [NT AUTHORITY\SYSTEM] FOR LOGIN [NT AUTHORITY\SYSTEM] WITH DEFAULT_SCHEMA=[dbo]";
                // These statements map the two built-in Windows service logins to users in the new
                // database with dbo as the default schema. Each one fails if its login is missing
                // on the server.
                command.ExecuteNonQuery();
                command.CommandText = @"CREATE USER [NT AUTHORITY\NETWORK SERVICE] FOR LOGIN [NT AUTHORITY\NETWORK SERVICE] WITH DEFAULT_SCHEMA=[dbo]";
                command.ExecuteNonQuery();

                // Full-text setup runs only when configured. Enabling the database is also skipped
                // inside SQL when the full-text feature is not installed.
                if (Configuration.FulltextOn)
                {
                    // Enable full-text indexing
                    command.CommandText = string.Format(@"IF (1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled'))
EXEC [{0}].[dbo].[sp_fulltext_database] @action = 'enable'", (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog);
                    command.ExecuteNonQuery();

                    // Add full-text catalog to database
                    command.CommandText = string.Format(@"IF NOT EXISTS (SELECT * FROM dbo.sysfulltextcatalogs WHERE [name] = N'{0}')
CREATE FULLTEXT CATALOG [{0}] AS DEFAULT", FulltextCatalogName);
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Every SqlException during the create steps is reported as DbCreateFailed,
                // wrapping the original exception.
                throw new MsSqlException(
                    string.Format(Resources.DbCreateFailed, (connectionBuilder as SqlConnectionStringBuilder).InitialCatalog),
                    ex);
            }
        }

        public override bool ExistsDbObject(string objName)
        {
            // QUOTENAME makes the whole name a single identifier, so "dbo.X" is looked up as one
            // name rather than split. A null name gives OBJECT_ID(NULL), which matches no row, and
            // the count is 0.
            using (SqlCommand command = new SqlCommand(@"SELECT Count(*) FROM sys.objects WHERE object_id = OBJECT_ID(QUOTENAME(@objName))"))
            {
                command.Parameters.AddWithValue("@objName", (object)objName ?? DBNull.Value);
                return ExecuteScalar<int>(command) > 0;
            }
        }

        public override DbCommand CreateCommand()
        {
            // All three factories attach the shared Connection. None of them sets a transaction.
            return new SqlCommand() { Connection = Connection as SqlConnection };
        }
        public override DbCommand CreateCommandText(string commandText)
        {
            return new SqlCommand() { Connection = Connection as SqlConnection, CommandText = commandText, CommandType = CommandType.Text };
        }
        public override DbCommand CreateCommandProc(string procedureName)
        {
            return new SqlCommand() { Connection = Connection as SqlConnection, CommandText = procedureName, CommandType = CommandType.StoredProcedure };
        }

        /// <summary>
        /// Public limits for DateTime values; the minimum is the lowest date the SQL Server
        /// datetime type accepts.
        /// </summary>
        public static DateTime MsSqlDateTimeMinValue = new DateTime(1753, 1, 1);
        public static DateTime MsSqlDateTimeMaxValue = new DateTime(9999, 1, 1);

        /// <summary>
        /// These statics are shared by all instances in the process. The lock only guards adding
        /// keys, while the membership test runs before the lock is taken.
        /// </summary>
        private static object lockObject = new object();
        private static List<string> runningInstances = new List<string>();

        #region ConvertType

        /// <summary>
        /// Maps the neutral types one to one, with Double going to Float and Single going to Real.
        /// Any type not listed throws FieldAccessException with the NotImplementedDbType message.
        /// </summary>
        private SqlDbType ConvertType(BaseDbType type)
        {
            switch (type)
            {
                case BaseDbType.Binary:
                    return SqlDbType.Binary;
                case BaseDbType.Boolean:
                    return SqlDbType.Bit;
                case BaseDbType.Byte:
                    return SqlDbType.TinyInt;
                case BaseDbType.Date:
                    return SqlDbType.Date;
                case BaseDbType.DateTime:
                    return SqlDbType.DateTime;
                case BaseDbType.DateTime2:
                    return SqlDbType.DateTime2;
                case BaseDbType.DateTimeOffset:
                    return SqlDbType.DateTimeOffset;
                case BaseDbType.Decimal:
                    return SqlDbType.Decimal;
                case BaseDbType.Double:
                    return SqlDbType.Float;
                case BaseDbType.Guid:
                    return SqlDbType.UniqueIdentifier;
                case BaseDbType.Char:
                    return SqlDbType.Char;
                case BaseDbType.Image:
                    return SqlDbType.Image;
                case BaseDbType.Int32:
                    return SqlDbType.Int;
                case BaseDbType.Int64:
                    return SqlDbType.BigInt;
                case BaseDbType.Money:
                    return SqlDbType.Money;
                case BaseDbType.NChar:
                    return SqlDbType.NChar;
                case BaseDbType.NText:
                    return SqlDbType.NText;
                case BaseDbType.NVarChar:
                    return SqlDbType.NVarChar;
                case BaseDbType.Single:
                    return SqlDbType.Real;
                case BaseDbType.Int16:
                    return SqlDbType.SmallInt;
                case BaseDbType.SmallDateTime:
                    return SqlDbType.SmallDateTime;
                case BaseDbType.SmallMoney:
                    return SqlDbType.SmallMoney;
                case BaseDbType.Structured:
                    return SqlDbType.Structured;
                case BaseDbType.Text:
                    return SqlDbType.Text;
                case BaseDbType.Time:
                    return SqlDbType.Time;
                case BaseDbType.Timestamp:
                    return SqlDbType.Timestamp;
                case BaseDbType.Udt:
                    return SqlDbType.Udt;
                case BaseDbType.VarBinary:
                    return SqlDbType.VarBinary;
                case BaseDbType.VarChar:
                    return SqlDbType.VarChar;
                case BaseDbType.Variant:
                    return SqlDbType.Variant;
                case BaseDbType.Xml:
                    return SqlDbType.Xml;
                default:
                    throw new FieldAccessException(string.Format(Resources.NotImplementedDbType, type.ToString()));
            }
        }

        #endregion

        #region CreateParameter

        public override void CreateParameter(
            DbCommand command,
            string parameterName,
            object value)
        {
            // A null or empty name is rejected. A name without '@' gets it prepended, so "Poradi"
            // becomes "@Poradi".
            if (string.IsNullOrEmpty(parameterName))
                throw new ArgumentNullException("parameterName");
            if (parameterName[0] != '@')
                parameterName = "@" + parameterName;

            // A null value is sent as DBNull. The SQL type is inferred by SqlParameter from the
            // value's runtime type.
            command.Parameters.Add(
                new SqlParameter(
                parameterName,
                (value == null) ? DBNull.Value : value));
        }

        public override void CreateParameter (
            DbCommand command,
            string parameterName,
            BaseDbType dbType,
            int size,
            ParameterDirection direction,
            bool isNullable,
            byte precision,
            byte scale,
            string sourceColumn,
            DataRowVersion sourceVersion,
            object value)
        {
            // The same name rule applies as in the short overload.
            if (string.IsNullOrEmpty(parameterName))
                throw new ArgumentNullException("parameterName");
            if (parameterName[0] != '@')
                parameterName = "@" + parameterName;

            // A null value becomes DBNull only when isNullable is true. Otherwise the null is
            // passed through to SqlParameter unchanged.
            command.Parameters.Add(
                new SqlParameter(
                parameterName,
                ConvertType(dbType),
                size,
                direction,
                isNullable,
                precision,
                scale,
                sourceColumn,
                sourceVersion,
                (isNullable && value == null) ? DBNull.Value : value));
        }

        public override void CreateParameterReturn(DbCommand command)
        {
            command.Parameters.Add(
                new SqlParameter(
                "@RETURN_VALUE",
                SqlDbType.Int,
                0,
                ParameterDirection.ReturnValue,
                false,
                (Byte)0,
                (Byte)0,
                "",
                System.Data.DataRowVersion.Current,
                DBNull.Value));
        }
        #endregion

        #region CreateQuery

        /// <summary>
        /// Builds the statement text in this order: SELECT, DISTINCT and TOP, the column list, the
        /// source, the joins, WHERE, GROUP BY and ORDER BY. Values from QueryParams are inserted as
        /// text, not as parameters.
        /// </summary>
        public override string CreateQuery(QueryParams query)
        {
            if (string.IsNullOrEmpty(query.QueryCore))
                throw new ArgumentNullException("QueryCore");

            // Validate query arguments
            query.PrepareQuery();

            StringBuilder sql = new StringBuilder();
            // If QueryCore contains "select " anywhere, it is treated as the start of a full
            // statement. No SELECT keyword is added and the column block is skipped.
            bool sqlHasSelectWord = query.QueryCore.ToLower().IndexOf("select ") >= 0;

            if (!sqlHasSelectWord)
                sql.Append("SELECT ");

            if (query.Dictinct)
                sql.Append("DISTINCT ");

            // TOP takes its count from TopCount, so 10 gives "TOP 10 ", and PERCENT is added only
            // when Percent is true.
            if (query.TopCount != null)
            {
                sql.Append(string.Format("TOP {0} ", query.TopCount.Value));
                if (query.Percent == true)
                    sql.Append("PERCENT ");
            }

            #region columns, view columns
            // The column block runs only when QueryCore is a bare table or view name, with neither
            // "select " nor "from ".
            if (!sqlHasSelectWord && query.QueryCore.ToLower().IndexOf("from ") < 0)
            {
                if (query.Columns.Count != 0)
                {
                    StringBuilder columns = new StringBuilder();
                    foreach (string column in query.Columns)
                    {
                        columns.Append(" " + AddBrackets(column) + ",");
                    }
                    // Removes the trailing comma from the last column.
                    columns.Remove(columns.Length - 1, 1);
                    sql.Append(columns.ToString());
                    columns = null;
                }
                else
                    sql.AppendFormat(" {0}* ", (query.OnlyViewColumns || query.Joins.Count > 0) ? query.QueryCore + "." : "");

                // class joins
                foreach (QueryJoin join in query.Joins)
                {
                    foreach (string column in join.Columns)
                    {
                        // Joined columns get a prefixed alias: alias "z" with column "Nazev" gives
                        // "z.Nazev as zNazev".
                        sql.AppendFormat(", {0}.{1} as {0}{1}", join.TableAlias, column);
                    }
                }

                sql.Append(" FROM ");
            }
            #endregion

            // Add table
            sql.Append(query.QueryCore);

            if (!string.IsNullOrEmpty(query.BaseTableAlias))
            {
                sql.Append(" " + query.BaseTableAlias);
            }

            sql.AppendLine();

            // Add joins
            foreach (QueryJoin join in query.Joins)
            {
                // Only the first true join flag is used, checked in the order Inner, Full, Left,
                // Right. With none set, a plain JOIN is written.
                if (join.InnerType)
                    sql.Append("INNER ");
                else if (join.FullType)
                    sql.Append("FULL ");
                else if (join.LeftType)
                    sql.Append("LEFT ");
                else if (join.RightType)
                    sql.Append("RIGHT ");

                sql.AppendFormat("JOIN {0} {1} ON ", join.TableName, join.TableAlias);

                // OnCondition is a format string in which {0} is replaced by QueryCore.
                sql.AppendFormat(join.OnCondition, query.QueryCore);

                sql.AppendLine();
            }

            #region sort by priority items
            // odehrani priority dle selected id
            if (query.SelectedIDs != null && query.SelectedIDs.Count > 0 && !string.IsNullOrEmpty(query.Where))
            {
                StringBuilder selected = new StringBuilder();
                selected.AppendFormat("({0} ", query.SelectedItemName);
                selected.Append("IN (");

                for (int i = 0; i < query.SelectedIDs.Count; i++)
                {
                    if (i > 0)
                    {
                        selected.Append(", ");
                    }
                    // IDs are written with their ToString text and without quotes.
                    selected.AppendFormat("{0}", query.SelectedIDs[i]);
                }

                selected.Append(")) ");
                query.Where = string.Format("{0} OR ({1})", selected.ToString(), query.Where);
            }
            if (!string.IsNullOrEmpty(query.Where))
            {
                sql.AppendLine(string.Format("WHERE {0} ", query.Where));

            }
            string priorityOrder = null;
            // Builds a sort key that is 0 for priority IDs and 1 for all other rows, so the
            // priority rows come first. String IDs are quoted: a single "A" on Kod gives "CASE
            // WHEN Kod = 'A' THEN 0 ELSE 1 END".
            if (query.OrderByPriorityIDs != null && query.OrderByPriorityIDs.Count > 0)
            {
                StringBuilder selected = new StringBuilder();

                selected.AppendFormat("CASE WHEN {0} ", query.PriorityIDName);
                if (query.OrderByPriorityIDs.Count == 1)
                {
                    if (query.OrderByPriorityIDs[0] is string)
                        selected.AppendFormat("= '{0}' ", query.OrderByPriorityIDs[0]);
                    else
                        selected.AppendFormat("= {0} ", query.OrderByPriorityIDs[0]);
                }
                else
                {
                    selected.Append("IN (");

                    for (int i = 0; i < query.OrderByPriorityIDs.Count; i++)
                    {
                        if (i > 0)
                            selected.Append(", ");

                        if (query.OrderByPriorityIDs[i] is string)
                            selected.AppendFormat("'{0}'", query.OrderByPriorityIDs[i]);
                        else
                            selected.AppendFormat("{0}", query.OrderByPriorityIDs[i]);
                    }

                    selected.Append(") ");
                }
                selected.Append("THEN 0 ELSE 1 END");
                priorityOrder = selected.ToString();
            }

            #endregion

            // GroupBy is appended as given, so it must carry its own GROUP BY keyword.
            if (!string.IsNullOrEmpty(query.GroupBy))
            {
                sql.Append(" ");
                sql.Append(query.GroupBy);
                sql.Append(" ");
            }

            #region order by
            if ((query.SortItems != null && query.SortItems.Count > 0) || priorityOrder != null)
            {
                sql.Append("ORDER BY ");
                // Sort() reorders the caller's SortItems list in place, using the ordering defined
                // by SortItem.
                if (query.SortItems != null)
                    query.SortItems.Sort();

                StringBuilder orderby = new StringBuilder();
                if (priorityOrder != null)
                    orderby.Append(" " + priorityOrder + ",");

                if (query.SortItems != null)
                foreach (SortItem item in query.SortItems)
                {
                    orderby.Append(" " + item.FieldName);
                    if (item.SortDirection == ListSortDirection.Descending)
                    {
                        orderby.Append(" DESC,");
                    }
                    else
                        orderby.Append(",");
                }

                // Removes the trailing comma left by the last sort term.
                orderby.Remove(orderby.Length - 1, 1);
                sql.Append(orderby.ToString());
                sql.AppendLine();
            }
            #endregion

            return sql.ToString();
        }
        #endregion

        #region AddBrackets
        /// <summary>
        /// Add brackets to var string
        /// </summary>
        /// <param name="s">Original string</param>
        /// <returns>String with added brackets</returns>
        private string AddBrackets(string s)
        {
            // Each dot-separated part gets its own brackets: "t.Nazev" becomes "[t].[Nazev]".
            return string.Format("[{0}]", s.Replace(".", "].["));
        }
        #endregion

        #region GetParamValue

        /// <summary>
        /// Vraci hodnotu daneho parametru
        /// </summary>
        /// <param name="parameters">Kolekce parametru</param>
        /// <param name="paramName">Jmeno pametru</param>
        /// <returns></returns>
        public override TResult GetParamValue<TResult>(DbParameterCollection parameters, string paramName)
        {
            // The name is always prefixed with '@', so callers pass it without one. DBNull gives
            // default(TResult), and any other value is cast directly, throwing
            // InvalidCastException on a type mismatch.
            if (parameters["@" + paramName].Value == DBNull.Value)
                return default(TResult);
            return (TResult)parameters["@" + paramName].Value;
        }
        #endregion

        public override int GetReturnValue(DbParameterCollection parameters)
        {
            // Requires CreateParameterReturn to have been added before execution. Otherwise the
            // lookup or the cast fails.
            return (Int32)parameters["@RETURN_VALUE"].Value;
        }

        #region ExecuteProcedure

        public override DbParameterCollection ExecuteProcedure(DbCommand command)
        {
            try
            {
                DbParameterCollection result = null;

                // Execute command operation 
                DoCommandOperation(command, delegate
                {
                    // Runs inside DoCommandOperation. Whatever that wrapper does around the call,
                    // result is only set by this delegate.
                    command.ExecuteNonQuery();

                    // The return code is checked only when a @RETURN_VALUE parameter exists.
                    // Without one, any successful execution counts as success.
                    int? ret = command.Parameters.IndexOf("@RETURN_VALUE") < 0
                        ? (int?)null : (Int32)command.Parameters["@RETURN_VALUE"].Value;

                    // A return code of 0, or no return parameter, yields the parameter collection
                    // so output values can be read. Any other code, for example 5, throws
                    // MsSqlException(5).
                    if (ret == null || ret == 0)
                        result = command.Parameters;
                    else
                        throw new MsSqlException(ret.Value);

                }
                );

                return result;

            }
            catch (SqlException sqlEx)
            {
                // Only SqlException is wrapped here. The MsSqlException thrown for a nonzero
                // return code is not caught by this handler.
                throw new MsSqlException(sqlEx);
            }
        }
        #endregion

        public override bool ExistObjectVersion()
        {
            // The result equals 1 only when a user table named ObjectVersion exists in the current
            // database.
            return ExecuteScalar<int>(@"SELECT 1 FROM sys.objects WHERE object_id = OBJECT_ID(N'ObjectVersion') AND type in (N'U')") == 1;
        }

        protected override void UpdateObjectVersion(bool newDb)
        {
            // Delegates the object-version schema work to UpdateObjectVersion, bound to this data
            // access, passing on the newDb flag.
            UpdateDataObjects updateDatabase = new UpdateObjectVersion(this);
            updateDatabase.UpdateDbObject(newDb);
        }
    

        #endregion

        #endregion -- Methods --
    }
}

// Stand-in provider for SQL Server on MariaDB: the BaseDataAccess of the SQL Server provider (039)
// over MySqlConnector. Sessions run with sql_mode=MSSQL; ids are CHAR(36) (GuidFormat=Char36 in the
// connection string). A procedure gives its return code in a parameter RETURN_VALUE (INOUT, it comes in as 0);
// its parameters that the caller leaves out go in as NULL (ProcedureCommand).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.MariaDb
{
    public class DataAccess : BaseDataAccess
    {
        private const string ReturnValueName = "@RETURN_VALUE";

        private static object lockObject = new object();
        private static List<string> runningInstances = new List<string>();

        private static readonly Regex castNVarChar = new Regex(@"\bAS(\s+)N?VARCHAR\b(\s*\(\s*MAX\s*\))?", RegexOptions.IgnoreCase);
        private static readonly Regex selectTop = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
        private static readonly Regex execProc = new Regex(@"^\s*EXEC(?:UTE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex getDateDays = new Regex(@"\bGETDATE\(\)\s*([-+])\s*(\d+)", RegexOptions.IgnoreCase);
        private static readonly Regex getDate = new Regex(@"\bGETDATE\(\)", RegexOptions.IgnoreCase);
        private static readonly Regex tableFunction = new Regex(@"\bFROM\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\(([^()]*)\)", RegexOptions.IgnoreCase);

        public override string FulltextCatalogName
        {
            get { return (connectionBuilder as MySqlConnectionStringBuilder).Database + "Full"; }
        }

        public DataAccess()
            : base()
        { }

        public DataAccess(string instanceKey)
            : base(instanceKey)
        {
            SetConnection(Configuration.ConnectionString);

            lock (lockObject)
            {
                if (!runningInstances.Contains(instanceKey))
                {
                    runningInstances.Add(instanceKey);

                    bool existingDb = ExistsDatabase() && ExistObjectVersion();

                    UpdateDatabase(!existingDb);
                }
            }
        }

        public DataAccess(string instanceKey, string connectionString)
            : base(instanceKey)
        {
            SetConnection(connectionString);
        }

        private void SetConnection(string connectionString)
        {
            // the procedures' text uses @ user variables
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true };
            connectionBuilder = builder;
            MySqlConnection connection = new MySqlConnection(builder.ConnectionString);
            connection.StateChange += Connection_StateChange;
            Connection = connection;
        }

        /// <summary>
        /// Every opened session gets sql_mode MSSQL (square-bracket names); the pool resets it between uses.
        /// </summary>
        private static void Connection_StateChange(object sender, StateChangeEventArgs e)
        {
            if (e.CurrentState == ConnectionState.Open)
            {
                using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", (MySqlConnection)sender))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Tells whether the database exists; with AutoCreateDb it is created when missing (false is returned).
        /// </summary>
        private bool ExistsDatabase()
        {
            string database = (connectionBuilder as MySqlConnectionStringBuilder).Database;
            if (!Configuration.AutoCreateDb)
            {
                try
                {
                    Open();
                    Close();
                }
                catch (MySqlException ex)
                {
                    throw new MariaDbException(string.Format("Database {0} connection failed!", database), ex);
                }
                return true;
            }

            MySqlConnectionStringBuilder serverBuilder = new MySqlConnectionStringBuilder(Configuration.ConnectionString);
            serverBuilder.Database = string.Empty;
            using (MySqlConnection connection = new MySqlConnection(serverBuilder.ConnectionString))
            {
                try
                {
                    connection.Open();
                    MySqlCommand command = connection.CreateCommand();
                    command.CommandText = "SELECT COUNT(*) FROM information_schema.schemata WHERE schema_name = @name";
                    command.Parameters.AddWithValue("@name", database);
                    if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                    {
                        return true;
                    }
                    command.Parameters.Clear();
                    command.CommandText = string.Format("CREATE DATABASE `{0}` CHARACTER SET utf8mb4", database.Replace("`", "``"));
                    command.ExecuteNonQuery();
                    return false;
                }
                catch (MySqlException ex)
                {
                    throw new MariaDbException(string.Format("Failed to create database {0}!", database), ex);
                }
            }
        }

        public override bool ExistsDbObject(string objName)
        {
            DbCommand command = CreateCommandText(@"SELECT (SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @objName)
 + (SELECT COUNT(*) FROM information_schema.routines WHERE routine_schema = DATABASE() AND routine_name = @objName)
 + (SELECT COUNT(*) FROM information_schema.triggers WHERE trigger_schema = DATABASE() AND trigger_name = @objName)");
            CreateParameter(command, "objName", objName);
            return ExecuteScalar<int>(command) > 0;
        }

        public override bool ExistObjectVersion()
        {
            return ExistsDbObject("ObjectVersion");
        }

        protected override void UpdateObjectVersion(bool newDb)
        {
            UpdateDataObjects updateDatabase = new UpdateObjectVersion(this);
            updateDatabase.UpdateDbObject(newDb);
        }

        public override DbCommand CreateCommand()
        {
            return new ProcedureCommand(Connection as MySqlConnection, null, CommandType.Text);
        }

        public override DbCommand CreateCommandText(string commandText)
        {
            return new ProcedureCommand(Connection as MySqlConnection, AdaptSql(commandText), CommandType.Text);
        }

        public override DbCommand CreateCommandProc(string procedureName)
        {
            return new ProcedureCommand(Connection as MySqlConnection, procedureName, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Rewrites the T-SQL forms that MariaDB does not parse: CAST(... AS nvarchar), a leading SELECT TOP n,
        /// EXEC proc args (CALL proc(args)), GETDATE() with its day arithmetic, and a table-valued function: of one
        /// argument (FROM f(arg)) it stands as a view f with the argument's column Parametr, of several as a procedure f
        /// that fills a temporary table f.
        /// </summary>
        private static string AdaptSql(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            // Example: "CAST(x AS NVARCHAR(MAX))" becomes "CAST(x AS CHAR)", while a set length
            // stays, so "AS NVARCHAR(50)" becomes "AS CHAR(50)".
            sql = castNVarChar.Replace(sql, "AS$1CHAR");
            Match top = selectTop.Match(sql);
            if (top.Success)
            {
                // SQL Server reads TOP itself, but here only a TOP right after the opening SELECT
                // or SELECT DISTINCT moves to the end, so one inside a subquery is left as
                // written. Example: "SELECT TOP (5) Name FROM T;" gives "SELECT Name FROM T LIMIT
                // 5".
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            }
            Match exec = execProc.Match(sql);
            if (exec.Success)
            {
                // The EXEC must be the whole text, and its arguments are copied as written: "EXEC
                // dbo.P 1, 2;" becomes "CALL P(1, 2)".
                sql = "CALL " + exec.Groups[1].Value + "(" + exec.Groups[2].Value + ")";
            }
            // SQL Server adds whole days with GETDATE() + n, while MariaDB needs an interval:
            // "GETDATE() - 7" becomes "(NOW() - INTERVAL 7 DAY)". Only a literal number is taken
            // this way, and every other GETDATE() just becomes NOW().
            sql = getDateDays.Replace(sql, "(NOW() $1 INTERVAL $2 DAY)");
            sql = getDate.Replace(sql, "NOW()");
            // A function of several arguments stands as a procedure that fills a temporary table of its name.
            Match function = tableFunction.Match(sql);
            if (function.Success && function.Groups[2].Value.Contains(","))
            {
                // Example: "SELECT * FROM f(1, 2) WHERE x = 1" becomes "CALL f(1, 2); SELECT *
                // FROM f WHERE x = 1". Only the first function in the text is looked at, and this
                // return leaves any later one as written.
                return "CALL " + function.Groups[1].Value + "(" + function.Groups[2].Value + "); " + sql.Substring(0, function.Index) + "FROM " + function.Groups[1].Value + sql.Substring(function.Index + function.Length);
            }
            // Example: "FROM f(5)" becomes "FROM (SELECT * FROM f WHERE f.Parametr = 5) f", and
            // the alias keeps the name f for the rest of the query.
            sql = tableFunction.Replace(sql, "FROM (SELECT * FROM $1 WHERE $1.Parametr = $2) $1");
            return sql;
        }

        private MySqlDbType ConvertType(BaseDbType type)
        {
            switch (type)
            {
                case BaseDbType.Binary:
                case BaseDbType.Image:
                case BaseDbType.Timestamp:
                case BaseDbType.VarBinary:
                    return MySqlDbType.Blob;
                case BaseDbType.Boolean:
                    return MySqlDbType.Bool;
                case BaseDbType.Byte:
                    return MySqlDbType.UByte;
                case BaseDbType.Date:
                    return MySqlDbType.Date;
                case BaseDbType.DateTime:
                // These all map to DATETIME, which in MariaDB holds no time-zone offset, unlike
                // SQL Server's datetimeoffset.
                case BaseDbType.DateTime2:
                case BaseDbType.DateTimeOffset:
                case BaseDbType.SmallDateTime:
                    return MySqlDbType.DateTime;
                case BaseDbType.Decimal:
                case BaseDbType.Money:
                case BaseDbType.SmallMoney:
                    return MySqlDbType.NewDecimal;
                case BaseDbType.Double:
                    return MySqlDbType.Double;
                case BaseDbType.Single:
                    return MySqlDbType.Float;
                case BaseDbType.Guid:
                    return MySqlDbType.Guid;
                case BaseDbType.Int16:
                    return MySqlDbType.Int16;
                case BaseDbType.Int32:
                    return MySqlDbType.Int32;
                case BaseDbType.Int64:
                    return MySqlDbType.Int64;
                case BaseDbType.Char:
                case BaseDbType.NChar:
                case BaseDbType.NText:
                case BaseDbType.NVarChar:
                case BaseDbType.Text:
                case BaseDbType.VarChar:
                case BaseDbType.Xml:
                    return MySqlDbType.VarChar;
                case BaseDbType.Time:
                    return MySqlDbType.Time;
                default:
                    throw new FieldAccessException(string.Format("Method GetUnknownValue not implemented for {0}!", type));
            }
        }

        private static string ParameterName(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
                throw new ArgumentNullException("parameterName");
            return parameterName[0] == '@' ? parameterName : "@" + parameterName;
        }

        public override void CreateParameter(DbCommand command, string parameterName, object value)
        {
            command.Parameters.Add(new MySqlParameter(ParameterName(parameterName), value ?? DBNull.Value));
        }

        public override void CreateParameter(DbCommand command, string parameterName, BaseDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            command.Parameters.Add(new MySqlParameter(ParameterName(parameterName), ConvertType(dbType), size, direction, isNullable, precision, scale, sourceColumn, sourceVersion,
                (isNullable && value == null) ? DBNull.Value : value));
        }

        /// <summary>
        /// MariaDB procedures return no value: the code comes back in the parameter RETURN_VALUE, which
        /// starts as 0 and keeps it when the procedure has no such parameter.
        /// </summary>
        public override void CreateParameterReturn(DbCommand command)
        {
            command.Parameters.Add(new MySqlParameter(ReturnValueName, MySqlDbType.Int32) { Direction = ParameterDirection.InputOutput, Value = 0 });
        }

        public override string CreateQuery(QueryParams query)
        {
            if (string.IsNullOrEmpty(query.QueryCore))
                throw new ArgumentNullException("QueryCore");

            query.PrepareQuery();

            StringBuilder sql = new StringBuilder();
            bool sqlHasSelectWord = query.QueryCore.ToLower().IndexOf("select ") >= 0;

            if (!sqlHasSelectWord)
                sql.Append("SELECT ");

            if (query.Dictinct)
                sql.Append("DISTINCT ");

            if (!sqlHasSelectWord && query.QueryCore.ToLower().IndexOf("from ") < 0)
            {
                if (query.Columns.Count != 0)
                {
                    List<string> columns = new List<string>();
                    foreach (string column in query.Columns)
                    {
                        columns.Add("`" + column.Replace(".", "`.`") + "`");
                    }
                    sql.Append(" " + string.Join(", ", columns));
                }
                else
                    sql.AppendFormat(" {0}* ", (query.OnlyViewColumns || query.Joins.Count > 0) ? query.QueryCore + "." : "");

                foreach (QueryJoin join in query.Joins)
                {
                    foreach (string column in join.Columns)
                    {
                        sql.AppendFormat(", {0}.{1} as {0}{1}", join.TableAlias, column);
                    }
                }

                sql.Append(" FROM ");
            }

            sql.Append(query.QueryCore);

            if (!string.IsNullOrEmpty(query.BaseTableAlias))
            {
                sql.Append(" " + query.BaseTableAlias);
            }

            sql.AppendLine();

            // MariaDB has no FULL JOIN.
            foreach (QueryJoin join in query.Joins)
            {
                if (join.InnerType)
                    sql.Append("INNER ");
                else if (join.LeftType)
                    sql.Append("LEFT ");
                else if (join.RightType)
                    sql.Append("RIGHT ");

                // A join with none of InnerType, LeftType or RightType set comes out as a bare
                // JOIN, which MariaDB runs as an inner join. Rows without a match then drop out
                // where a FULL JOIN would keep them.
                sql.AppendFormat("JOIN {0} {1} ON ", join.TableName, join.TableAlias);
                sql.AppendFormat(join.OnCondition, query.QueryCore);
                sql.AppendLine();
            }

            if (query.SelectedIDs != null && query.SelectedIDs.Count > 0 && !string.IsNullOrEmpty(query.Where))
            {
                query.Where = string.Format("({0} IN ({1})) OR ({2})", query.SelectedItemName, string.Join(", ", query.SelectedIDs), query.Where);
            }
            if (!string.IsNullOrEmpty(query.Where))
            {
                sql.AppendLine(string.Format("WHERE {0} ", query.Where));
            }

            if (!string.IsNullOrEmpty(query.GroupBy))
            {
                sql.Append(" " + query.GroupBy + " ");
            }

            if (query.SortItems != null && query.SortItems.Count > 0)
            {
                query.SortItems.Sort();
                List<string> orderBy = new List<string>();
                foreach (SortItem item in query.SortItems)
                {
                    orderBy.Add(item.FieldName + (item.SortDirection == ListSortDirection.Descending ? " DESC" : ""));
                }
                sql.AppendLine("ORDER BY " + string.Join(", ", orderBy));
            }

            if (query.TopCount != null)
            {
                // TopCount closes the query as LIMIT, after ORDER BY, so it takes the first rows
                // of the sorted result, as TOP does in SQL Server.
                sql.AppendLine("LIMIT " + query.TopCount.Value);
            }

            return sql.ToString();
        }

        public override TResult GetParamValue<TResult>(DbParameterCollection parameters, string paramName)
        {
            object value = parameters["@" + paramName].Value;
            if (value == null || value == DBNull.Value)
                return default(TResult);
            return (TResult)value;
        }

        public override int GetReturnValue(DbParameterCollection parameters)
        {
            return (Int32)parameters[ReturnValueName].Value;
        }

        public override DbParameterCollection ExecuteProcedure(DbCommand command)
        {
            DbParameterCollection result = null;

            DoCommandOperation(command, delegate
            {
                command.ExecuteNonQuery();

                int? ret = command.Parameters.IndexOf(ReturnValueName) < 0
                    ? (int?)null : GetReturnValue(command.Parameters);

                if (ret == null || ret == 0)
                    result = command.Parameters;
                else
                    throw new MariaDbException(ret.Value);
            });

            return result;
        }
    }
}

/*
 * Abstract base for database access that a provider-specific subclass completes: that subclass is
 * found by reflection in the assembly file named by the configuration's dbAssembly, and it
 * supplies query building, command creation and parameter creation. Every command runs through
 * DoCommandOperation. It opens a closed connection for the call, attaches the current transaction
 * and timeout, and closes the connection again afterwards, so a connection the caller already
 * opened stays open. BeginTransaction allows one transaction at a time, and when that transaction
 * is disposed the connection goes back to the state seen when it began. UpdateDatabase creates the
 * configured UpdateDataObjects subclasses and runs their updates in two passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Reflection;
using System.Security.Policy;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.Properties;
using System.Runtime.Serialization.Formatters;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    public abstract class BaseDataAccess : MarshalByRefObject
    {       
        /// <summary>
        /// Kept in step with Connection.ConnectionString by ChangeConnectionString, which writes to
        /// it, so a subclass must set it before that method is called.
        /// </summary>
        protected DbConnectionStringBuilder connectionBuilder = null;

        /// <summary>
        /// Whether the connection was closed when the current transaction began;
        /// dbTransaction_Disposed reads it so that it closes only a connection that
        /// BeginTransaction opened.
        /// </summary>
        private bool wasClosedBeforeTransaction;
        /// <summary>
        /// Static, so every instance shares it: it holds the element chosen by the most recent run
        /// of the keyed constructor or of Default, and Configuration returns that element for all
        /// instances.
        /// </summary>
        private static ConfigDataAccessElement configuration;
        private DbConnection dbConnection;
        /// <summary>
        /// Cached object built by the first read of Default and returned by every later read.
        /// </summary>
        private static BaseDataAccess defaultDataAccess;
        /// <summary>
        /// Read once, when the type is first used; it is null when the configuration has no
        /// "dataAccess" section, and the constructor and Default turn that into an exception.
        /// </summary>
        private static ConfigDataAccessSection section = (ConfigDataAccessSection)ConfigurationManager.GetSection(ConfigDataAccessSection.SectionName);

        public abstract string FulltextCatalogName { get; }

        public ConfigDataAccessElement Configuration
        {
            get { return configuration; }
        }

        /// <summary>
        /// The active transaction, or null; BeginTransaction sets it, the Disposed handler clears
        /// it, and InitializeCommand attaches its DbTransaction to each command.
        /// </summary>
        protected BaseTransaction dbTransaction = null;
        public BaseTransaction Transaction
        {
            get { return dbTransaction; }
        }

        // indicates a number of seconds to wait for the database to execute command
        public int? CommandTimeout { get; set; }

        #region BaseDataAccess constructors
        public BaseDataAccess()
        {
        }

        /// <summary>
        /// Looks up the instance element by key through the section indexer, which returns null for
        /// an unknown key; a missing section and a missing key both throw. Example: the key
        /// "Reports" with no element keyed "Reports" throws with "Reports" in the message.
        /// </summary>
        public BaseDataAccess(string instanceKey)
        {
            if (section == null)
            {
                throw new Exception(Resources.DataAccessSectionNotFound);
            }
            configuration = section[instanceKey];
            if (configuration == null)
            {
                throw new Exception(String.Format(Resources.DataAccessInstanceNotFound, instanceKey));
            }
        }
        #endregion
        
        #region Transactions

        /// <summary>
        /// Gets a database connection
        /// </summary>
        public DbConnection Connection
        {
            get { return dbConnection; }
            set { dbConnection = value;}
        }

        /// <summary>
        /// Gets the default instance of the DataAccess object
        /// </summary>
        public static BaseDataAccess Default
        {
            // Built lazily on the first read. The file named by the "Default" element's dbAssembly
            // is looked for in the private bin path when one is set, otherwise in the base
            // directory. The first type in that file that derives from BaseDataAccess is then
            // created through its one-string constructor with "Default". A missing file or no such
            // type throws.
            get
            {
                if (defaultDataAccess == null)
                {
                    if (section == null)
                    {
                        throw new Exception(Resources.DataAccessSectionNotFound);
                    }

                    configuration = section["Default"];
                    string filepath = Path.Combine(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory, configuration.DbAssembly);
                    if (!File.Exists(filepath))
                    {
                        throw new FileNotFoundException(Resources.FileNotFound, filepath);
                    }

                    Assembly assembly = Assembly.LoadFile(filepath);
                    foreach (Type t in assembly.GetTypes())
                    {
                        if (t.IsSubclassOf(typeof(BaseDataAccess)))
                        {
                            ConstructorInfo ci = t.GetConstructor(new Type[] { typeof(string) });
                            defaultDataAccess = ci.Invoke(new object[] { ConfigDataAccessSection.DefaultInstanceName }) as BaseDataAccess;
                            break;
                        }
                    }
                    if (defaultDataAccess == null)
                    {
                        throw new InvalidOperationException(Resources.ErrDAPNotSet);
                    }
                }
                return defaultDataAccess;
            }
        }

        /// <summary>
        /// Gets a new instance of the DataAccess object
        /// </summary>
        public static BaseDataAccess DataAccess
        {
            get
            {
                // Each read builds a fresh object of the same concrete type as Default, with its
                // own connection and transaction state; that type needs a constructor taking one
                // string.
                ConstructorInfo ci = BaseDataAccess.Default.GetType().GetConstructor(new Type[] { typeof(string) });
                return ci.Invoke(new object[] { ConfigDataAccessSection.DefaultInstanceName }) as BaseDataAccess;
            }
        }

        /// <summary>
        /// Gets a new instance of BaseDataAccess object with custom connection string
        /// </summary>
        /// <param name="connectionString">Connection string of the database</param>
        /// <returns>A new instance of the BaseDataAccess</returns>
        public static BaseDataAccess DirectDataAccess(string connectionString)
        {
            // Uses the concrete type's two-string constructor, passing the instance name and the
            // given connection string.
            ConstructorInfo ci = BaseDataAccess.Default.GetType().GetConstructor(new Type[] { typeof(string), typeof(string) });
            return ci.Invoke(new object[] { ConfigDataAccessSection.DefaultInstanceName, connectionString }) as BaseDataAccess;
        }

        /// <summary>
        /// Gets the value that indicates whether the database connection is closed
        /// </summary>
        public bool IsClosed
        {
            // Dereferences the connection, so Connection must be set before this, and before Open,
            // Close, BeginTransaction or DoCommandOperation, all of which call it.
            get { return dbConnection.State == ConnectionState.Closed; }
        }

        /// <summary>
        /// Checks if the instance of this class is in the transaction
        /// </summary>
        public bool IsInTransaction
        {
            get { return !(dbTransaction == null); }
        }

        /// <summary>
        /// Changes the current connection string
        /// </summary>
        /// <param name="connectionString">The new connection string</param>
        public void ChangeConnectionString(string connectionString)
        {
            // ADO.NET does not let an open DbConnection take a new connection string, so the
            // connection is closed first and is not reopened afterwards.
            if (!IsClosed)
            {
                Close();
            }
            Connection.ConnectionString = connectionString;
            connectionBuilder.ConnectionString = connectionString;
        }

        /// <summary>
        /// Makes a new transaction
        /// </summary>
        /// <returns>The reference to the new transaction object</returns>
        public BaseTransaction BeginTransaction()
        {
            // One transaction per instance: a second call before the first transaction is disposed
            // throws.
            if (dbTransaction != null)
            {
                throw new System.InvalidOperationException(Resources.ErrParallelTrans);
            }

            // Records whether the connection had to be opened here, so disposing the transaction
            // closes it again; a connection that was already open stays open.
            wasClosedBeforeTransaction = IsClosed;
            if (IsClosed)
            {
                Open();
            }
            dbTransaction = new BaseTransaction(this);
            dbTransaction.Disposed += new EventHandler(dbTransaction_Disposed);
            return dbTransaction;
        }

        /// <summary>
        /// Makes a new transaction
        /// </summary>
        /// <param name="iso">Transaction isolation level</param>
        /// <returns>The reference to the new transaction object</returns>
        public BaseTransaction BeginTransaction(IsolationLevel iso)
        {
            if (dbTransaction != null)
            {
                throw new System.InvalidOperationException(Resources.ErrParallelTrans);
            }

            wasClosedBeforeTransaction = IsClosed;
            if (IsClosed)
            {
                Open();
            }
            dbTransaction = new BaseTransaction(this, iso);
            dbTransaction.Disposed += new EventHandler(dbTransaction_Disposed);
            return dbTransaction;
        }

        /// <summary>
        /// Runs when the transaction raises Disposed. It clears the field so a new transaction can
        /// begin and commands stop being enlisted, and it closes the connection only if
        /// BeginTransaction opened it.
        /// </summary>
        void dbTransaction_Disposed(object sender, EventArgs e)
        {
            dbTransaction = null;
            if (wasClosedBeforeTransaction)
            {
                Close();
            }
        }

        #endregion

        #region Work with DbCommand
        /// <summary>
        /// The SQL text comes from the subclass's CreateQuery, and then every entry in
        /// query.Parameters is added by name and value. Example: a condition built for "Name" with
        /// the value "Ann" yields one parameter, Name = "Ann".
        /// </summary>
        public DbCommand CreateCommandText(QueryParams query)
        {
            DbCommand command = CreateCommandText(CreateQuery(query));
            foreach (KeyValuePair<string, object> item in query.Parameters)
            {
                CreateParameter(command, item.Key, item.Value);
            }
            return command;
        }

        /// <summary>
        /// This overload and the ones after it call the full CreateParameter with size 0, precision
        /// 0, scale 0, an empty source column and DataRowVersion.Current.
        /// </summary>
        public void CreateParameter(DbCommand command, string parameterName, BaseDbType dbType, ParameterDirection direction, bool isNullable, object value)
        {
            CreateParameter(command, parameterName, dbType, 0, direction, isNullable, 0, 0, "", DataRowVersion.Current, value);
        }

        public void CreateParameterInputInt(DbCommand command, string parameterName, bool isNullable, object value)
        {
            CreateParameter(command, parameterName, BaseDbType.Int, 0, ParameterDirection.Input, isNullable, 0, 0, "", DataRowVersion.Current, value);
        }

        public void CreateParameterInt(DbCommand command, string parameterName, ParameterDirection direction, bool isNullable, object value)
        {
            CreateParameter(command, parameterName, BaseDbType.Int, 0, direction, isNullable, 0, 0, "", DataRowVersion.Current, value);
        }

        public void CreateParameterString(DbCommand command, string parameterName, BaseDbType dbType, int size, ParameterDirection direction, bool isNullable, object value)
        {
            CreateParameter(command, parameterName, dbType, size, direction, isNullable, 0, 0, "", DataRowVersion.Current, value);
        }

        public abstract string CreateQuery(QueryParams query);

        public abstract DbCommand CreateCommand();

        public abstract DbCommand CreateCommandText(string commandText);

        public abstract DbCommand CreateCommandProc(string procedureName);

        public abstract void CreateParameter(DbCommand command, string parameterName, object value);

        public abstract void CreateParameter(DbCommand command, string parameterName, BaseDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value);

        public abstract void CreateParameterReturn(DbCommand command);

        public abstract TResult GetParamValue<TResult>(DbParameterCollection parameters, string paramName);

        public abstract int GetReturnValue(DbParameterCollection parameters);

        public abstract DbParameterCollection ExecuteProcedure(DbCommand command);
        #endregion

        #region Work with DbConnection
        public int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(CreateCommandText(commandText));
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            // The delegate captures rowCount and sets it inside DoCommandOperation, so the count
            // is returned after the connection has been restored.
            int rowCount = 0;
            DoCommandOperation(command, delegate()
                {                    
                    rowCount = command.ExecuteNonQuery();
                });
            return rowCount;
        }

        public virtual void ExecuteReader(DbCommand command, RowDataReaderCallback callback)
        {           
            DoCommandOperation(command, delegate()
                {                    
                    using (DbDataReader reader = command.ExecuteReader(CommandBehavior.KeyInfo))
                    {
                        RowDataReader rowDataReader = new RowDataReader(reader);
                        // ReadNext is checked before Read, so once it is false the loop ends
                        // without advancing the reader; the reader is disposed before
                        // DoCommandOperation closes the connection.
                        while (rowDataReader.ReadNext && reader.Read())
                        {
                            callback(rowDataReader);
                        }
                    }
                });
        }

        public virtual void ExecuteReader(DbCommand command, DbDataReaderCallback dbDataReaderCallback)
        {           
            DoCommandOperation(command, delegate()
                {
                    // The reader is disposed as soon as the callback returns, so the callback must
                    // not keep it.
                    using (DbDataReader reader = command.ExecuteReader(CommandBehavior.KeyInfo))
                    {
                        dbDataReaderCallback(reader);
                    }
                });
        }

        public TResult ExecuteScalar<TResult>(string commandText)
        {
            return this.ExecuteScalar<TResult>(this.CreateCommandText(commandText));
        }

        public TResult ExecuteScalar<TResult>(DbCommand command)
        {
            // Stays default(TResult) when the scalar is DBNull or null, for example 0 for int and
            // null for int?.
            TResult result = default(TResult);
            DoCommandOperation(command, delegate()
                {                    
                    object returnValue = command.ExecuteScalar();
                    if (returnValue != DBNull.Value && returnValue != null)
                    {
                        // Converts to the underlying type when TResult is Nullable; for example, a
                        // long 5 with TResult int? becomes an int 5 and is then boxed into the
                        // nullable.
                        result = (TResult)Convert.ChangeType(returnValue, Nullable.GetUnderlyingType(typeof(TResult)) ?? typeof(TResult));
                    }
                });
            return result;
        }

        /// <summary>
        /// A connection already set on the command is kept, and the timeout is overwritten only
        /// when CommandTimeout has a value, so otherwise the provider default stays.
        /// </summary>
        private void InitializeCommand(DbCommand command)
        {
            if (command.Connection == null)
            {
                command.Connection = this.Connection;
            }
            if (dbTransaction != null)
            {
                command.Transaction = dbTransaction.DbTransaction;
            }
            if (CommandTimeout != null)
            {
                command.CommandTimeout = CommandTimeout.Value;
            }
        }

        /// <summary>
        /// Opens the connection only if it was closed, and closes it in finally even when the
        /// operation throws, so a connection held open by the caller or by a transaction stays
        /// open.
        /// </summary>
        public void DoCommandOperation(DbCommand command, CommandOperation operation)
        {
            bool closeConn = this.IsClosed;
            if (closeConn)
            {
                this.Open();
            }
            try
            {
                InitializeCommand(command);

                operation();
            }
            finally
            {
                if (closeConn)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Opens only when the connection is not already open; Close likewise skips a connection
        /// that is already closed, so both can be called repeatedly.
        /// </summary>
        public void Open()
        {
            if (dbConnection.State != ConnectionState.Open)
            {
                dbConnection.Open();
            }
        }

        public void Close()
        {
            if (dbConnection.State != ConnectionState.Closed)
            {
                dbConnection.Close();
            }
        }
        #endregion

        #region Utilities

        /// <summary>
        /// Named flags where only the presence of a key counts; SetState on a name that is already
        /// set, or ResetState on a name that is absent, changes nothing.
        /// </summary>
        private Dictionary<string, bool> actualStates = new Dictionary<string, bool>();

        public void SetState(string name)
        {
            actualStates[name] = true;
        }

        public void ResetState(string name)
        {
            actualStates.Remove(name);
        }

        public bool IsInState(string name)
        {
            return actualStates.ContainsKey(name);
        }
        #endregion

        public abstract bool ExistObjectVersion();

        protected abstract void UpdateObjectVersion(bool newDb);

        /// <summary>
        /// Returns at once when autoCreateDb is false. Otherwise it updates the object version and
        /// then walks the configured assemblies. An assembly that lists no classes is scanned for
        /// every non-abstract UpdateDataObjects subclass; otherwise only the listed classes are
        /// resolved, by the name "class, assembly". Each object is built with this access object,
        /// and its UpdateDbObject runs immediately.
        /// </summary>
        protected void UpdateDatabase(bool newDb)
        {			
			if (!this.Configuration.AutoCreateDb)
            {
                return;
            }
            UpdateObjectVersion(newDb);
            List<UpdateDataObjects> listUpdateDataObjects = new List<UpdateDataObjects>();

            foreach (ConfigAssemblyElement configLocal in Configuration.Assemblies)
            {
                if (configLocal.Classes.Count == 0)
                {
                    Assembly asm = Assembly.Load(configLocal.Assembly);

                    foreach (Type type in asm.GetTypes())
                    {
                        if (type.IsSubclassOf(typeof(UpdateDataObjects)) && !type.IsAbstract)
                        {
                            UpdateDataObjects updateDataObjects = (UpdateDataObjects)Activator.CreateInstance(type, this);
                            updateDataObjects.UpdateDbObject(newDb);
                            listUpdateDataObjects.Add(updateDataObjects);
                        }
                    }
                }
                else
                {
                    foreach (ConfigClassElement configClass in configLocal.Classes)
                    {
                        Type type = Type.GetType(string.Format("{0}, {1}", configClass.Class, configLocal.Assembly));
                        UpdateDataObjects updateDataObjects = (UpdateDataObjects)Activator.CreateInstance(type, this);
                        updateDataObjects.UpdateDbObject(newDb);
                        listUpdateDataObjects.Add(updateDataObjects);
                    }
                }
            }
            // BehindUpdate runs in a second pass, only after every object's UpdateDbObject has
            // finished, and in the order the objects were created.
            foreach (UpdateDataObjects udo in listUpdateDataObjects)
            {
                udo.BehindUpdate(newDb);
            }
            listUpdateDataObjects.Clear();
            // Clears UpdateDataObjects' static version list once the whole run has finished.
            UpdateDataObjects.ClearVersionList();
        }

        public abstract bool ExistsDbObject(string objName);
    }
}

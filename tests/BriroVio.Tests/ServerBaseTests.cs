/*
 * Tests the server's database layer: building QueryParams conditions and sort items, reading the
 * dataAccess configuration section, and the SQL that the MariaDB DataAccess writes. These tests
 * run without a database. The DbFact and DbTheory tests use DbFixture, which writes a config file
 * for the connection string in BRIROVIO_TEST_DB. The fixture starts a separate AppDomain with that
 * file and creates a DbWorker inside it. Each test calls one DbWorker method, which works through
 * the provider there and reports its results as strings. When that variable is missing, the
 * attributes mark those tests skipped, and the fixture never builds its domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The server's database base (011) and the MariaDB provider (stubs/MariaDb).
    /// The tests marked DbFact need MariaDB: BRIROVIO_TEST_DB holds the connection string.
    /// </summary>
    public class ServerBaseTests : IClassFixture<ServerBaseTests.DbFixture>
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture; only the database tests touch
        /// its Worker.
        /// </summary>
        private readonly DbFixture db;

        public ServerBaseTests(DbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// Collapses every run of whitespace into one space and trims, so multi-line generated SQL
        /// compares against a one-line literal.
        /// </summary>
        private static string Flat(string sql)
        {
            return Regex.Replace(sql, @"\s+", " ").Trim();
        }

        #region 011: QueryParams, SortItem, config section

        /// <summary>
        /// Exposes the protected CreateConditionItem so the test can call it directly.
        /// </summary>
        private class ConditionQuery : QueryParams
        {
            public string Condition(string name, object value, string comparison)
            {
                return CreateConditionItem(name, value, comparison);
            }
        }

        [Fact]
        public void ConditionItemAddsParameterAndEmptyValueDropsIt()
        {
            // One query is reused so the three steps act on the same Parameters dictionary.
            ConditionQuery query = new ConditionQuery();

            // A non-empty value yields a parenthesized comparison against a parameter of the same
            // name and registers that parameter with the value.
            Assert.Equal("(Vek >= @Vek)", query.Condition("Vek", 18, ">="));
            Assert.Equal(18, query.Parameters["Vek"]);

            // AddParam with an existing name replaces its value rather than adding a second entry.
            query.AddParam("Vek", 21);
            Assert.Equal(21, query.Parameters["Vek"]);

            // An empty string counts as no value: the condition is null and the earlier "Vek"
            // parameter is removed.
            Assert.Null(query.Condition("Vek", "", "="));
            Assert.False(query.Parameters.ContainsKey("Vek"));
        }

        [Fact]
        public void ColumnInListsTheIds()
        {
            Assert.Equal("ID in (1, 2, 3)", QueryParams.CreateWithColumnIn(new[] { 1, 2, 3 }, "ID").Where);
            // An empty id list still yields the clause, with nothing between the parentheses.
            Assert.Equal("ID in ()", QueryParams.CreateWithColumnIn(new int[0], "ID").Where);
        }

        [Fact]
        public void NegativeTopCountIsRefusedWithTheResourceText()
        {
            QueryParams query = new QueryParams();
            // Zero and null are both accepted; only negatives are refused.
            query.TopCount = 0;
            query.TopCount = null;

            ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => query.TopCount = -1);
            // The test pins the refusal text as it arrives in ParamName, where this exception
            // carries it.
            Assert.Equal("Value must be greater or equal than zero.", ex.ParamName);
        }

        [Fact]
        public void SortItemWritesBracketsOnceAndSortsByIndex()
        {
            // With the bracket flag set, the name is wrapped in the given brackets and the
            // descending keyword follows.
            Assert.Equal("[Nazev] DESC", new SortItem("Nazev", ListSortDirection.Descending, 0, true).ToSQL("[", "]", "DESC"));
            // A name already in brackets is not wrapped a second time, and ascending adds no
            // keyword.
            Assert.Equal("[Nazev]", new SortItem("[Nazev]", ListSortDirection.Ascending, 0, true).ToSQL("[", "]", "DESC"));
            // The single-argument constructor writes the bare name.
            Assert.Equal("Nazev", new SortItem("Nazev").ToSQL("[", "]", "DESC"));

            List<SortItem> items = new List<SortItem> { new SortItem("B", ListSortDirection.Ascending, 2), new SortItem("A", ListSortDirection.Ascending, 1) };
            // Sorting follows the index, not the name or the insertion order: index 1 ("A") comes
            // before index 2 ("B").
            items.Sort();
            Assert.Equal("A", items[0].FieldName);

            // A single SortItem converts into a SortItemCollection holding just that item.
            SortItemCollection collection = new SortItem("C");
            Assert.Equal("C", collection[0].FieldName);
        }

        [Fact]
        public void DataAccessSectionIsReadWithItsAssembliesAndClasses()
        {
            // The section is read from a temporary file, deleted in finally even if an assertion
            // fails.
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""dataAccess"" type=""BRILAVIO.BriroVio.Server.BaseDbObjects.ConfigDataAccessSection, BRILAVIO.BriroVio.Server.BaseDbObjects"" />
  </configSections>
  <dataAccess>
    <instances>
      <add connectionString=""Server=a"" dbAssembly=""P.dll"">
        <add assembly=""Modul.A"" />
        <add assembly=""Modul.B"">
          <add class=""Modul.B.Tabulky"" />
          <add class=""Modul.B.Procedury"" />
        </add>
      </add>
      <add key=""Druha"" connectionString=""Server=b"" dbAssembly=""Q.dll"" autoCreateDb=""false"" fulltextOn=""true"" />
    </instances>
  </dataAccess>
</configuration>");
                // OpenMappedExeConfiguration reads this file alone, independent of the test host's
                // own config.
                System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
                ConfigDataAccessSection section = (ConfigDataAccessSection)config.GetSection(ConfigDataAccessSection.SectionName);

                // The first instance has no key and is reached under DefaultInstanceName.
                ConfigDataAccessElement first = section[ConfigDataAccessSection.DefaultInstanceName];
                Assert.Equal("Server=a", first.ConnectionString);
                Assert.Equal("P.dll", first.DbAssembly);
                // With the attributes left out, AutoCreateDb defaults to true and FulltextOn to
                // false.
                Assert.True(first.AutoCreateDb);
                Assert.False(first.FulltextOn);
                // Modul.A has no classes, so only Modul.B's two classes show up below, in file
                // order.
                Assert.Equal(2, first.Assemblies.Count);

                List<string> classes = new List<string>();
                foreach (ConfigAssemblyElement assembly in first.Assemblies)
                {
                    foreach (ConfigClassElement cls in assembly.Classes)
                    {
                        classes.Add(assembly.Assembly + ":" + cls.Class);
                    }
                }
                Assert.Equal(new[] { "Modul.B:Modul.B.Tabulky", "Modul.B:Modul.B.Procedury" }, classes);

                ConfigDataAccessElement second = section["Druha"];
                Assert.False(second.AutoCreateDb);
                Assert.True(second.FulltextOn);
                // An unknown key yields null rather than an exception.
                Assert.Null(section["Jina"]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        #endregion

        #region MariaDB provider: SQL it writes

        [Fact]
        public void TSqlFormsAreRewrittenForMariaDb()
        {
            BaseDataAccess dataAccess = new BRILAVIO.BriroVio.Server.MariaDb.DataAccess();

            // TOP n is removed from the select list and appended as LIMIT n at the end.
            Assert.Equal("SELECT (Nazev) FROM view_Agenda BASE LIMIT 1",
                dataAccess.CreateCommandText("SELECT TOP 1 (Nazev) FROM view_Agenda BASE").CommandText);
            // A cast to nvarchar without a length becomes CHAR.
            Assert.Equal("SELECT Cast(count(*) AS CHAR) AS UserCount FROM Uzivatel WHERE SystemTyp IS NULL",
                dataAccess.CreateCommandText("SELECT Cast(count(*) AS nvarchar) AS UserCount FROM Uzivatel WHERE SystemTyp IS NULL").CommandText);
            // A varchar cast keeps its length: varchar(20) becomes CHAR(20).
            Assert.Equal("SELECT CAST(x AS CHAR(20)) FROM t",
                dataAccess.CreateCommandText("SELECT CAST(x AS varchar(20)) FROM t").CommandText);
            // A bracketed column named Top is not taken for the TOP keyword and is left as
            // written.
            Assert.Equal("SELECT [Top] FROM t", dataAccess.CreateCommandText("SELECT [Top] FROM t").CommandText);
        }

        [Fact]
        public void QueryParamsBecomeMariaDbSelect()
        {
            BaseDataAccess dataAccess = new BRILAVIO.BriroVio.Server.MariaDb.DataAccess();
            QueryParams query = new QueryParams();
            query.QueryCore = "view_PresList_ImpExpDavka";
            query.Where = "Automat = @Automat";
            query.AddParam("Automat", 1);

            // With no columns the select list is "*", and parameters go into the command under an
            // "@" prefix.
            DbCommand command = dataAccess.CreateCommandText(query);
            Assert.Equal("SELECT * FROM view_PresList_ImpExpDavka WHERE Automat = @Automat", Flat(command.CommandText));
            Assert.Equal(1, command.Parameters["@Automat"].Value);

            QueryParams full = new QueryParams();
            full.QueryCore = "Osoba";
            // The Dictinct spelling is the property's name as it stands.
            full.Dictinct = true;
            full.TopCount = 5;
            full.Columns.Add("Osoba.Prijmeni");
            full.Columns.Add("Jmeno");
            full.Where = "Aktivni = 1";
            full.AddSelectedItem(7);
            full.SortItems.Add(new SortItem("Jmeno", ListSortDirection.Ascending, 2));
            full.SortItems.Add(new SortItem("Prijmeni", ListSortDirection.Descending, 1));
            // Column parts are backquoted one by one across the dot. The selected id 7 is ORed in
            // front of the where clause. The sort items follow their indexes, so Prijmeni (1)
            // comes before Jmeno (2), and TopCount becomes the trailing LIMIT 5.
            Assert.Equal("SELECT DISTINCT `Osoba`.`Prijmeni`, `Jmeno` FROM Osoba WHERE (ID IN (7)) OR (Aktivni = 1) ORDER BY Prijmeni DESC, Jmeno LIMIT 5",
                Flat(dataAccess.CreateQuery(full)));
        }

        #endregion

        #region MariaDB provider against a database

        [DbFact]
        public void ProviderComesFromTheConfigSectionAndRunsTheSchemaUpdate()
        {
            // The first use of Worker builds the domain, where the provider named in the config is
            // loaded and the schema update runs.
            string[] result = db.Worker.Start();
            Assert.Equal("BRILAVIO.BriroVio.Server.MariaDb.DataAccess", result[0]);
            // The connection's sql_mode must contain MSSQL.
            Assert.Contains("MSSQL", result[1]);
            // the updater of this test ran, stored its version and then ran BehindUpdate
            Assert.Equal("1", result[2]);
            // The procedure exists after the update.
            Assert.Equal("True", result[3]);
            Assert.Equal("True", result[4]);
        }

        [DbFact]
        public void ProcedureWithInAndOutParametersReturnsRows()
        {
            Guid id = Guid.NewGuid();
            // A fresh Guid in both the id and the name keeps the row unique however often the
            // tests run against the same database.
            string[] result = db.Worker.InsertRow(id, "Jmeno " + id.ToString("N"));
            // The worker returns the return value, the selected ID and Nazev, the iPocet output
            // and the qIdVlozeny output. iPocet counts every row in the table, including rows left
            // by earlier runs, so it is taken from the result itself and only bounded below.
            Assert.Equal(new[] { "0", id.ToString(), "Jmeno " + id.ToString("N"), result[3], id.ToString() }, result);
            Assert.True(int.Parse(result[3]) >= 1);
        }

        [DbFact]
        public void DuplicateKeyBecomesTheDuplicateException()
        {
            Guid id = Guid.NewGuid();
            db.Worker.InsertRow(id, "Duplicita " + id.ToString("N"));
            // The name is reused with a new id, so the UNIQUE constraint on Nazev rejects the
            // second insert, and the provider reports ErrorNum 2627.
            Assert.Equal("2627", db.Worker.InsertRowCode(Guid.NewGuid(), "Duplicita " + id.ToString("N")));
        }

        [DbTheory]
        [InlineData(-1)]
        [InlineData(-2)]
        [InlineData(-100)]
        public void ReturnedCodeBecomesTheSameException(int code)
        {
            // The procedure only sets RETURN_VALUE to the code; a negative return value alone
            // makes ExecuteProcedure throw a BaseDbException whose ErrorNum is that code.
            Assert.Equal(code.ToString(), db.Worker.ReturnCode(code));
        }

        [DbFact]
        public void ProcedureParametersNotPassedGoInAsNull()
        {
            // Only iA is passed; sB and iC reach the procedure as NULL, both through a plain
            // ExecuteScalar on the command and through the provider's ExecuteScalar.
            Assert.Equal(new[] { "1,null,null", "2,null,null" }, db.Worker.NotPassedParameters());
        }

        [DbFact]
        public void RolledBackTransactionLeavesNoRowAndAllowsTheNext()
        {
            // Expected: no row after the rollback, no open transaction, then one row after the
            // committed insert of the same id.
            Assert.Equal(new[] { "0", "False", "1" }, db.Worker.RollbackInsert(Guid.NewGuid()));
        }

        #endregion

        #region MariaDB fixture

        /// <summary>
        /// The check runs when the attribute is constructed, so without the variable the test is
        /// reported skipped instead of failing on the connection.
        /// </summary>
        public sealed class DbFactAttribute : FactAttribute
        {
            public DbFactAttribute()
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(DbFixture.Variable)))
                    Skip = DbFixture.Variable + " is not set";
            }
        }

        /// <summary>
        /// The same skip rule for parameterized database tests.
        /// </summary>
        public sealed class DbTheoryAttribute : TheoryAttribute
        {
            public DbTheoryAttribute()
            {
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(DbFixture.Variable)))
                    Skip = DbFixture.Variable + " is not set";
            }
        }

        /// <summary>
        /// Runs the provider in its own application domain, whose config file holds the dataAccess
        /// section (as the server's app.config will).
        /// </summary>
        public class DbFixture : IDisposable
        {
            /// <summary>
            /// Environment variable holding the MariaDB connection string.
            /// </summary>
            public const string Variable = "BRIROVIO_TEST_DB";

            private AppDomain domain;
            private string configFile;
            private DbWorker worker;

            /// <summary>
            /// Built lazily on first use, so a run without database tests never writes the file or
            /// creates the domain.
            /// </summary>
            public DbWorker Worker
            {
                get
                {
                    if (worker == null)
                    {
                        string connectionString = Environment.GetEnvironmentVariable(Variable);
                        // GuidFormat=Char36 is appended unless the string already sets a
                        // GuidFormat (matched case-insensitively). The test table and procedures
                        // keep Guids in CHAR(36) columns.
                        if (connectionString.IndexOf("GuidFormat", StringComparison.OrdinalIgnoreCase) < 0)
                            connectionString += ";GuidFormat=Char36";
                        configFile = Path.GetTempFileName();
                        // The connection string is XML-escaped before going into the attribute.
                        // The single class entry names TestSchema by its full nested name, so the
                        // update runs only that schema class from this assembly.
                        File.WriteAllText(configFile, string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""dataAccess"" type=""BRILAVIO.BriroVio.Server.BaseDbObjects.ConfigDataAccessSection, BRILAVIO.BriroVio.Server.BaseDbObjects"" />
  </configSections>
  <dataAccess>
    <instances>
      <add key=""Default"" connectionString=""{0}"" dbAssembly=""BRILAVIO.BriroVio.Server.MariaDb.dll"" autoCreateDb=""true"">
        <add assembly=""BriroVio.Tests"">
          <add class=""{1}"" />
        </add>
      </add>
    </instances>
  </dataAccess>
</configuration>", System.Security.SecurityElement.Escape(connectionString), typeof(DbWorker.TestSchema).FullName));
                        // The new domain loads from the same folder as the tests, but
                        // ConfigurationManager inside it reads the generated file instead of the
                        // host's config.
                        domain = AppDomain.CreateDomain("ServerBaseTests", null, new AppDomainSetup
                        {
                            ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                            ConfigurationFile = configFile
                        });
                        // DbWorker derives from MarshalByRefObject, so this returns a proxy, and
                        // every call runs inside the new domain.
                        worker = (DbWorker)domain.CreateInstanceAndUnwrap(typeof(DbWorker).Assembly.FullName, typeof(DbWorker).FullName);
                    }
                    return worker;
                }
            }

            /// <summary>
            /// Either field is still null if Worker was never read. Unloading the domain comes
            /// before deleting the file it was configured from.
            /// </summary>
            public void Dispose()
            {
                if (domain != null)
                    AppDomain.Unload(domain);
                if (configFile != null)
                    File.Delete(configFile);
            }
        }

        /// <summary>
        /// Works inside the fixture's domain; answers in strings, as the exceptions of the provider
        /// do not cross domains.
        /// </summary>
        public class DbWorker : MarshalByRefObject
        {
            /// <summary>
            /// Static fields exist once per AppDomain, so this is the value set by TestSchema
            /// inside the worker's domain, which Start reports back.
            /// </summary>
            public static bool BehindUpdateRan;

            /// <summary>
            /// The schema class listed in the fixture's config, run by the provider's schema update
            /// with the provider as its DataAccess.
            /// </summary>
            public class TestSchema : UpdateDataObjects
            {
                public TestSchema(BaseDataAccess dataAccess) : base(dataAccess) { }

                /// <summary>
                /// Everything is dropped before being created, so the update can run again against
                /// a database that already holds these objects.
                /// </summary>
                public override void UpdateDbObject(bool newDb)
                {
                    DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS proc_ServerBaseTestInsert");
                    DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS proc_ServerBaseTestKod");
                    DataAccess.ExecuteNonQuery("DROP PROCEDURE IF EXISTS proc_ServerBaseTestNull");
                    DataAccess.ExecuteNonQuery("DROP TABLE IF EXISTS ServerBaseTest");
                    DataAccess.ExecuteNonQuery(@"CREATE TABLE [ServerBaseTest] ([ID_ServerBaseTest] CHAR(36) NOT NULL PRIMARY KEY, [Nazev] nvarchar(100) NOT NULL UNIQUE)");
                    // The INOUT RETURN_VALUE parameter receives the command's return parameter,
                    // which InsertRow reads back as "@RETURN_VALUE". The final SELECT returns the
                    // inserted row as a result set.
                    DataAccess.ExecuteNonQuery(@"CREATE PROCEDURE proc_ServerBaseTestInsert(IN qId CHAR(36), IN sNazev nvarchar(100), OUT iPocet int, OUT qIdVlozeny CHAR(36), INOUT RETURN_VALUE int)
BEGIN
	INSERT INTO ServerBaseTest (ID_ServerBaseTest, Nazev) VALUES (qId, sNazev);
	SET iPocet = (SELECT COUNT(*) FROM ServerBaseTest);
	SET qIdVlozeny = qId;
	SELECT ID_ServerBaseTest, Nazev FROM ServerBaseTest WHERE ID_ServerBaseTest = qId;
END");
                    DataAccess.ExecuteNonQuery(@"CREATE PROCEDURE proc_ServerBaseTestKod(IN iKod int, INOUT RETURN_VALUE int)
BEGIN
	SET RETURN_VALUE = iKod;
END");
                    // This procedure has no RETURN_VALUE and answers with one string: its three
                    // parameters joined by commas, with "null" standing for a NULL.
                    DataAccess.ExecuteNonQuery(@"CREATE PROCEDURE proc_ServerBaseTestNull(IN iA int, IN sB nvarchar(10), INOUT iC int)
	SELECT CONCAT(iA, ',', IFNULL(sB, 'null'), ',', IFNULL(iC, 'null'))");
                    // Records version 1 under "ServerBaseTest", which Start reads back from
                    // ObjectVersion.
                    UpdateObjectVersion("ServerBaseTest", 1);
                }

                /// <summary>
                /// Called after UpdateDbObject; the flag lets Start confirm that it ran.
                /// </summary>
                public override void BehindUpdate(bool newDb)
                {
                    BehindUpdateRan = true;
                }
            }

            /// <summary>
            /// Returns, in order: the provider's type name, the sql_mode, the stored version,
            /// whether the procedure exists, and whether BehindUpdate ran.
            /// </summary>
            public string[] Start()
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                DbCommand command = dataAccess.CreateCommandText("SELECT CurrentVersion FROM ObjectVersion WHERE Name = @name");
                // The parameter is named without "@" and matches @name in the text.
                dataAccess.CreateParameter(command, "name", "ServerBaseTest");
                return new[]
                {
                    dataAccess.GetType().FullName,
                    dataAccess.ExecuteScalar<string>("SELECT @@sql_mode"),
                    dataAccess.ExecuteScalar<int>(command).ToString(),
                    dataAccess.ExistsDbObject("proc_ServerBaseTestInsert").ToString(),
                    BehindUpdateRan.ToString()
                };
            }

            /// <summary>
            /// Builds a fresh command on each call. The return parameter comes first, then the two
            /// inputs, the second sized 100 like the Nazev column. Last come the two outputs,
            /// nullable and starting as null.
            /// </summary>
            private static DbCommand InsertCommand(BaseDataAccess dataAccess, Guid id, string nazev)
            {
                DbCommand command = dataAccess.CreateCommandProc("proc_ServerBaseTestInsert");
                dataAccess.CreateParameterReturn(command);
                dataAccess.CreateParameter(command, "qId", BaseDbType.Guid, ParameterDirection.Input, false, id);
                dataAccess.CreateParameterString(command, "sNazev", BaseDbType.String, 100, ParameterDirection.Input, false, nazev);
                dataAccess.CreateParameter(command, "iPocet", BaseDbType.Int, ParameterDirection.Output, true, null);
                dataAccess.CreateParameter(command, "qIdVlozeny", BaseDbType.Guid, ParameterDirection.Output, true, null);
                return command;
            }

            public string[] InsertRow(Guid id, string nazev)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                DbCommand command = InsertCommand(dataAccess, id, nazev);
                List<string> row = new List<string>();
                // The delegate runs once per row of the procedure's SELECT; a single row is
                // expected for the inserted id.
                dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
                {
                    row.Add(reader.Get<Guid>("ID_ServerBaseTest").ToString());
                    row.Add(reader.Get<string>("Nazev"));
                });
                // The return value and outputs are read only after ExecuteReader has returned. The
                // return value is put in front so the array starts with it.
                row.Insert(0, ((int)command.Parameters["@RETURN_VALUE"].Value).ToString());
                row.Add(dataAccess.GetParamValue<int>(command.Parameters, "iPocet").ToString());
                row.Add(dataAccess.GetParamValue<Guid>(command.Parameters, "qIdVlozeny").ToString());
                return row.ToArray();
            }

            /// <summary>
            /// Turns the provider's failure into its ErrorNum so it can cross back to the test's
            /// domain as a string. "none" means the procedure succeeded; other exception types
            /// propagate.
            /// </summary>
            private static string ErrorOf(BaseDataAccess dataAccess, DbCommand command)
            {
                try
                {
                    dataAccess.ExecuteProcedure(command);
                    return "none";
                }
                catch (BaseDbException ex)
                {
                    return ex.ErrorNum.ToString();
                }
            }

            public string InsertRowCode(Guid id, string nazev)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                return ErrorOf(dataAccess, InsertCommand(dataAccess, id, nazev));
            }

            /// <summary>
            /// Passes the code to proc_ServerBaseTestKod and returns what ErrorOf makes of it.
            /// </summary>
            public string ReturnCode(int code)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                DbCommand command = dataAccess.CreateCommandProc("proc_ServerBaseTestKod");
                dataAccess.CreateParameterReturn(command);
                dataAccess.CreateParameterInt(command, "iKod", ParameterDirection.Input, false, code);
                return ErrorOf(dataAccess, command);
            }

            /// <summary>
            /// The first call uses the raw DbCommand with the connection opened and closed by hand.
            /// The second goes through the provider's ExecuteScalar, so both paths are checked for
            /// parameters that were not passed.
            /// </summary>
            public string[] NotPassedParameters()
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                DbCommand command = dataAccess.CreateCommandProc("proc_ServerBaseTestNull");
                dataAccess.CreateParameterInt(command, "iA", ParameterDirection.Input, false, 1);
                string direct;
                dataAccess.Open();
                try
                {
                    direct = (string)command.ExecuteScalar();
                }
                finally
                {
                    dataAccess.Close();
                }

                DbCommand other = dataAccess.CreateCommandProc("proc_ServerBaseTestNull");
                dataAccess.CreateParameterInt(other, "iA", ParameterDirection.Input, false, 2);
                return new[] { direct, dataAccess.ExecuteScalar<string>(other) };
            }

            /// <summary>
            /// Inserts inside a transaction, rolls back, and counts the id. The same id is then
            /// inserted again and committed, which could only succeed if the first row was really
            /// gone, because ID_ServerBaseTest is the primary key.
            /// </summary>
            public string[] RollbackInsert(Guid id)
            {
                BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
                BaseTransaction transaction = dataAccess.BeginTransaction();
                dataAccess.ExecuteProcedure(InsertCommand(dataAccess, id, "Vraceno " + id.ToString("N")));
                transaction.Rollback();

                DbCommand count = dataAccess.CreateCommandText("SELECT COUNT(*) FROM ServerBaseTest WHERE ID_ServerBaseTest = @id");
                dataAccess.CreateParameter(count, "id", BaseDbType.Guid, ParameterDirection.Input, false, id);
                string left = dataAccess.ExecuteScalar<int>(count).ToString();
                // Shows whether the provider still considers a transaction open after Rollback.
                string inTransaction = dataAccess.IsInTransaction.ToString();

                BaseTransaction next = dataAccess.BeginTransaction();
                dataAccess.ExecuteProcedure(InsertCommand(dataAccess, id, "Vraceno " + id.ToString("N")));
                next.Commit();
                return new[] { left, inTransaction, dataAccess.ExecuteScalar<int>(count).ToString() };
            }
        }

        #endregion
    }
}

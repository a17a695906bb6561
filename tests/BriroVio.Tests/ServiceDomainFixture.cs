/*
 * Gives service tests a fresh MariaDB database and a worker running in its own AppDomain. A
 * derived fixture passes a database suffix, a domain name and the schema assemblies to load. On
 * first access, Worker drops that database, writes a config file whose dataAccess section points
 * at it with autoCreateDb enabled, and creates TWorker in a new domain that reads that file.
 * Dispose unloads the domain and deletes the file.
 */
using System;
using System.IO;
using System.Linq;
using MySqlConnector;

namespace BriroVio.Tests
{
    /// <summary>
    /// Runs a service test's worker in a domain of its own whose config file points the data access at a fresh
    /// MariaDB database (BRIROVIO_TEST_DB + suffix, dropped first) with the given schema assemblies.
    /// </summary>
    public abstract class ServiceDomainFixture<TWorker> : IDisposable where TWorker : MarshalByRefObject
    {
        private readonly string databaseSuffix;
        private readonly string domainName;
        private readonly string[] schemaAssemblies;
        private AppDomain domain;
        private string configFile;
        private TWorker worker;

        /// <summary>
        /// Each derived fixture should pick its own suffix, since the database named by it is
        /// dropped whenever a worker is built.
        /// </summary>
        protected ServiceDomainFixture(string databaseSuffix, string domainName, params string[] schemaAssemblies)
        {
            this.databaseSuffix = databaseSuffix;
            this.domainName = domainName;
            this.schemaAssemblies = schemaAssemblies;
        }

        public TWorker Worker
        {
            get
            {
                if (worker == null)
                {
                    // Starts from the same connection string as ServerBaseTests; the suffix is
                    // appended to its database name, so "brirovio" with suffix "_svc" becomes
                    // "brirovio_svc".
                    MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable(ServerBaseTests.DbFixture.Variable));
                    builder.Database += databaseSuffix;
                    builder.GuidFormat = MySqlGuidFormat.Char36;
                    // A copy with no database selected connects to the server alone, which still
                    // works when the target database does not exist yet.
                    MySqlConnectionStringBuilder server = new MySqlConnectionStringBuilder(builder.ConnectionString) { Database = "" };
                    using (MySqlConnection connection = new MySqlConnection(server.ConnectionString))
                    {
                        connection.Open();
                        new MySqlCommand("DROP DATABASE IF EXISTS `" + builder.Database + "`", connection).ExecuteNonQuery();
                    }
                    configFile = Path.GetTempFileName();
                    // Each schema assembly becomes its own add element with no class list.
                    File.WriteAllText(configFile, string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""dataAccess"" type=""BRILAVIO.BriroVio.Server.BaseDbObjects.ConfigDataAccessSection, BRILAVIO.BriroVio.Server.BaseDbObjects"" />
  </configSections>
  <dataAccess>
    <instances>
      <add key=""Default"" connectionString=""{0}"" dbAssembly=""BRILAVIO.BriroVio.Server.MariaDb.dll"" autoCreateDb=""true"">
{1}
      </add>
    </instances>
  </dataAccess>
</configuration>", System.Security.SecurityElement.Escape(builder.ConnectionString),
                        string.Join("\n", schemaAssemblies.Select(a => @"        <add assembly=""" + a + @""" />"))));
                    // Same domain setup as DbFixture: the tests' folder with the generated config
                    // file.
                    domain = AppDomain.CreateDomain(domainName, null, new AppDomainSetup
                    {
                        ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                        ConfigurationFile = configFile
                    });
                    // TWorker is a MarshalByRefObject, so this is a proxy into the new domain.
                    worker = (TWorker)domain.CreateInstanceAndUnwrap(typeof(TWorker).Assembly.FullName, typeof(TWorker).FullName);
                }
                return worker;
            }
        }

        public void Dispose()
        {
            if (domain != null)
                AppDomain.Unload(domain);
            if (configFile != null)
                File.Delete(configFile);
        }
    }
}

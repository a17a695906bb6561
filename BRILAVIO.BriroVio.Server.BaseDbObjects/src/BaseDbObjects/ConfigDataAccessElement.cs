/*****
 *	Main configuration element - only this class can have multiple instances of type Instance
 *
 * */

using System.Configuration;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// One database instance in the section: its key, connection string, provider assembly file,
    /// update flags and the assemblies to update.
    /// </summary>
    public sealed class ConfigDataAccessElement : System.Configuration.ConfigurationElement
    {
        /// <summary>
        /// Adds the shared static property definitions to this instance's collection, so the
        /// getters' indexer lookups by name resolve.
        /// </summary>
        public ConfigDataAccessElement()
        {
            this.Properties.Add(key);
            this.Properties.Add(connectionString);
            this.Properties.Add(dbAssembly);
            this.Properties.Add(autoCreateDb);
            this.Properties.Add(fulltextOn);
            this.Properties.Add(assemblies);
        }

        /// <summary>
        /// Used as the collection key and matched by the section indexer; it defaults to "Default",
        /// the name that Default and DataAccess ask for.
        /// </summary>
        public string Key
        {
            get { return (string)this["key"]; }
        }

        public string ConnectionString
        {
            get { return (string)this["connectionString"]; }
        }

        /// <summary>
        /// File name of the provider assembly, which BaseDataAccess.Default combines with the
        /// private bin path or the base directory.
        /// </summary>
        public string DbAssembly
        {
            get { return (string)this["dbAssembly"]; }
        }

        /// <summary>
        /// Defaults to true; when it is false, UpdateDatabase returns at once.
        /// </summary>
        public bool AutoCreateDb
        {
            get { return (bool)this["autoCreateDb"]; }
        }

        public bool FulltextOn
        {
            get { return (bool)this["fulltextOn"]; }
        }

        /// <summary>
        /// Default collection of assembly elements, which UpdateDatabase walks in order.
        /// </summary>
        public ConfigAssemblyCollection Assemblies
        {
            get { return (ConfigAssemblyCollection)this["assemblies"]; }
        }

        private static readonly ConfigurationProperty key = new ConfigurationProperty(
            "key",
            typeof(string),
            "Default");

        private static readonly ConfigurationProperty connectionString = new ConfigurationProperty(
            "connectionString",
            typeof(string),
            "",
            ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty dbAssembly = new ConfigurationProperty(
            "dbAssembly",
            typeof(string),
            "",
            ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty autoCreateDb = new ConfigurationProperty(
            "autoCreateDb",
            typeof(bool),
            true);

        private static readonly ConfigurationProperty fulltextOn = new ConfigurationProperty(
            "fulltextOn",
            typeof(bool),
            false,
            ConfigurationPropertyOptions.IsKey);

        private static readonly ConfigurationProperty assemblies = new ConfigurationProperty(
            "assemblies",
            typeof(ConfigAssemblyCollection),
            null,
            ConfigurationPropertyOptions.IsDefaultCollection);
    }
}

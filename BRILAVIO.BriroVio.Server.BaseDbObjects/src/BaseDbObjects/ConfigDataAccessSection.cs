/*****
 *	Implements the configuration section - wrapper class
 *
 * */

using System.Configuration;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    public sealed class ConfigDataAccessSection : ConfigurationSection
    {
        public const string SectionName = "dataAccess";
        /// <summary>
        /// Instance key passed by Default, DataAccess and DirectDataAccess.
        /// </summary>
        public const string DefaultInstanceName = "Default";

        public ConfigDataAccessSection()
        {
            this.Properties.Add(instances);
        }

        /// <summary>
        /// Linear search over the instances for an exact key match; it returns null when none
        /// matches, and BaseDataAccess turns that into an exception.
        /// </summary>
        public ConfigDataAccessElement this[string instanceKey]
        {
            get
            {
                foreach (ConfigDataAccessElement da in (ConfigDataAccessCollection)this[instances])
                {
                    if (da.Key == instanceKey)
                        return da;
                }
                return null;
            }
        }

        /// <summary>
        /// Holds the ConfigDataAccessCollection of instance elements under "instances".
        /// </summary>
        private static readonly ConfigurationProperty instances = new ConfigurationProperty(
            "instances",
            typeof(ConfigDataAccessCollection));
    }
}

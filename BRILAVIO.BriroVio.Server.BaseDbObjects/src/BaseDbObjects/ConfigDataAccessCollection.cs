/*****
 * 
 *	Represents the collection of Instances in the configuration file - for multiple databases 
 *  applications (without distributed transaction), for cached and health status queries or 
 *  for the replication database
 * 
 */

using System.Configuration;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// Collection of data access element objects defining several database instances in config file.
    /// </summary>
    public sealed class ConfigDataAccessCollection : ConfigurationElementCollection
    {
        protected override System.Configuration.ConfigurationElement CreateNewElement()
        {
            return new ConfigDataAccessElement();
        }

        /// <summary>
        /// Elements are identified by Key, so two entries with the same key clash in the
        /// collection.
        /// </summary>
        protected override object GetElementKey(System.Configuration.ConfigurationElement element)
        {
            return ((ConfigDataAccessElement)element).Key;
        }
    }
}

/*****
 *	Represents the configuration element - states, that the assembly contains data objects for updating - see ConfigClassElement class
 * */

using System.Configuration;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// Configuration element for one assembly whose update classes UpdateDatabase runs; "assembly"
    /// is its required key attribute, and child class elements limit the run to those classes.
    /// </summary>
    public sealed class ConfigAssemblyElement : ConfigurationElement
    {
        /// <summary>
        /// Parameterless constructor used by the configuration system when it reads elements from
        /// the file.
        /// </summary>
        internal ConfigAssemblyElement()
        {
        }

        public ConfigAssemblyElement(string assemblyName)
        {
            Assembly = assemblyName;
        }

        [StringValidator(MinLength = 1)]
        [ConfigurationProperty("assembly", IsRequired = true, IsKey = true, DefaultValue = "")]
        public string Assembly
        {
            get { return (string)this[propAssembly]; }
            set { this[propAssembly] = value; }
        }

        /// <summary>
        /// Default collection, so class elements sit directly inside the assembly element; when it
        /// is empty, UpdateDatabase scans the whole assembly instead.
        /// </summary>
        public ConfigClassCollection Classes
        {
            get
            {
                return (ConfigClassCollection)this["classes"];
            }
        }

        /// <summary>
        /// Returns the static collection built once in the static constructor, which every instance
        /// shares.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        static readonly ConfigurationProperty propAssembly;
        static readonly ConfigurationProperty classes;
        static ConfigurationPropertyCollection properties;

        /// <summary>
        /// Builds the property definitions once: "assembly" is required and is the key, and
        /// "classes" is the default collection.
        /// </summary>
        static ConfigAssemblyElement()
        {
            propAssembly = new ConfigurationProperty(
                "assembly",
                typeof(string),
                null,
                ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            classes = new ConfigurationProperty(
                "classes", typeof(ConfigClassCollection),
                null,
                ConfigurationPropertyOptions.IsDefaultCollection);

            properties = new ConfigurationPropertyCollection();
            properties.Add(propAssembly);
            properties.Add(classes);
        }
    }

    /// <summary>
    /// One class element: a type name that UpdateDatabase joins with the parent assembly name as
    /// "class, assembly" to resolve the type.
    /// </summary>
    public sealed class ConfigClassElement : ConfigurationElement
    {
        internal ConfigClassElement()
        {
        }

        public ConfigClassElement(string assemblyName)
        {
            Class = assemblyName;
        }

        [StringValidator(MinLength = 1)]
        [ConfigurationProperty("class", IsRequired = true, IsKey = true, DefaultValue = "")]
        public string Class
        {
            get { return (string)this[propClass]; }
            set { this[propClass] = value; }
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        static readonly ConfigurationProperty propClass;
        static ConfigurationPropertyCollection properties;

        /// <summary>
        /// Defines "class" as a required key attribute, held in a static collection shared by every
        /// instance.
        /// </summary>
        static ConfigClassElement()
        {

            propClass = new ConfigurationProperty(
                "class",
                typeof(string),
                null,
                ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);

            properties = new ConfigurationPropertyCollection();
            properties.Add(propClass);
        }
    }
}

using System.Configuration;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects
{
    /// <summary>
    /// The assemblies of a data access instance that hold UpdateDataObjects classes.
    /// </summary>
    public sealed class ConfigAssemblyCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ConfigAssemblyElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ConfigAssemblyElement)element).Assembly;
        }
    }

    /// <summary>
    /// The UpdateDataObjects classes of one assembly that are run, in this order.
    /// </summary>
    public sealed class ConfigClassCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ConfigClassElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ConfigClassElement)element).Class;
        }
    }
}

// Stand-in for the DNN host, which can't be had here: the provider configuration, read from the
// running program's config file, with only the members that the module calls.
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;

namespace DotNetNuke.Framework.Providers
{
    public class ProviderConfiguration
    {
        private static readonly Hashtable configurations = Hashtable.Synchronized(new Hashtable());

        public string DefaultProvider { get; internal set; }

        public Hashtable Providers { get; } = new Hashtable();

        /// <summary>
        /// The config file's section dotnetnuke/strProvider, read once and then kept.
        /// </summary>
        public static ProviderConfiguration GetProviderConfiguration(string strProvider)
        {
            if (!configurations.ContainsKey(strProvider))
            {
                configurations[strProvider] = ConfigurationManager.GetSection("dotnetnuke/" + strProvider);
            }
            return (ProviderConfiguration)configurations[strProvider];
        }
    }

    public class Provider
    {
        public NameValueCollection Attributes { get; } = new NameValueCollection();
    }

    /// <summary>
    /// Reads a section such as &lt;data defaultProvider="..."&gt;&lt;providers&gt;&lt;add name="..." .../&gt;
    /// with each provider's attributes.
    /// </summary>
    public class ProviderConfigurationHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var configuration = new ProviderConfiguration { DefaultProvider = section.Attributes["defaultProvider"].Value };
            foreach (XmlNode add in section.SelectNodes("providers/add"))
            {
                var provider = new Provider();
                foreach (XmlAttribute attribute in add.Attributes)
                {
                    provider.Attributes.Add(attribute.Name, attribute.Value);
                }
                configuration.Providers[add.Attributes["name"].Value] = provider;
            }
            return configuration;
        }
    }
}

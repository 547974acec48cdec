using System.Configuration;

namespace Dorneno.Integrations.StUFZKN.Common
{
    /// <summary>
    /// The integration's extension settings (section <c>integrationExtension</c>): where logged messages
    /// are kept (<c>messageLog location</c>, else <c>Logs/Messages</c> beside the program).
    /// </summary>
    public class IntegrationExtensionConfiguration : ConfigurationSection
    {
        public static IntegrationExtensionConfiguration Singleton { get; } =
            (ConfigurationManager.GetSection("integrationExtension") as IntegrationExtensionConfiguration) ?? new IntegrationExtensionConfiguration();

        [ConfigurationProperty("messageLog")]
        public MessageLogElement MessageLog => (MessageLogElement)this["messageLog"];
    }

    public class MessageLogElement : ConfigurationElement
    {
        [ConfigurationProperty("location", DefaultValue = "Logs/Messages")]
        public string Location => (string)this["location"];
    }
}

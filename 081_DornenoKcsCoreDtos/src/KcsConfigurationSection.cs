using System.Configuration;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Configuration Section for KCS settings.
    /// </summary>
    public class KcsConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Gets the collection of configurered items.
        /// </summary>
        [ConfigurationProperty("items", IsRequired = true)]
        public ItemCollection Items
        {
            // The cast holds because the framework creates the property as an ItemCollection.
            // IsRequired makes a missing items element a configuration error.
            get { return (ItemCollection)this["items"]; }
            set { this["items"] = value; }
        }
    }
}

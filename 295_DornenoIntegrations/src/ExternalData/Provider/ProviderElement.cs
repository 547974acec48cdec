/*
 * A single "Add" entry in the Providers list, pairing an entity type with the CLR type of its
 * provider.
 */
using System;
using System.Configuration;

namespace Dorneno.Integrations.ExternalData.Provider
{
    public class ProviderElement : ConfigurationElement
    {
        /// <summary>
        /// DataProviderFactory compares this value with a QueryableEntityType member name, ignoring
        /// case.
        /// </summary>
        [ConfigurationProperty("entity", IsRequired = true)]
        public string Entity
        {
            get
            {
                return (string)base["entity"];
            }
            set
            {
                base["entity"] = value;
            }
        }

        /// <summary>
        /// The factory passes this name to Type.GetType, so it needs the assembly part when the
        /// type is outside the calling assembly.
        /// </summary>
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get
            {
                return (string)base["type"];
            }
            set
            {
                base["type"] = value;
            }
        }
    }
}

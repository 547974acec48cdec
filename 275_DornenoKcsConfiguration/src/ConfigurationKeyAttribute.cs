/*
 * Names a configuration key on a class or property. It may be applied several times, and Order
 * (default 0) sets the sequence in which ConfigurationFactory processes the keys.
 */
using System;

namespace Dorneno.Kcs.Configuration
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ConfigurationKeyAttribute : Attribute
    {
        public string Key { get; set; }

        public int Order { get; set; }

        public ConfigurationKeyAttribute(string key, int order = 0)
        {
            this.Key = key;
            this.Order = order;
        }
    }
}

/*
 * Marks a property with metadata saying how its configuration value is typed, ordered for display,
 * required and encrypted, and each of the two constructors sets a different subset.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ConfigurationValueAttribute : Attribute
    {
        /// <summary>
        /// IsMandatory stays false with this overload.
        /// </summary>
        public ConfigurationValueAttribute(ConfigurationValueType valueType, bool isEncrypted, int displayOrder)
        {
            this.ValueType = valueType;
            this.IsEncrypted = isEncrypted;
            this.DisplayOrder = displayOrder;
        }

        /// <summary>
        /// IsEncrypted stays false with this overload. DisplayOrder has an internal setter, so
        /// outside this assembly only a constructor sets it.
        /// </summary>
        public ConfigurationValueAttribute(ConfigurationValueType valueType, int order, bool isMandatory = false)
        {
            this.ValueType = valueType;
            this.DisplayOrder = order;
            this.IsMandatory = isMandatory;
        }

        public ConfigurationValueType ValueType { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsEncrypted { get; set; }
        public int DisplayOrder { get; internal set; }
    }
}

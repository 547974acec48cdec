/*
 * Builds and refreshes settings objects of type T from string dictionaries, guided by
 * ConfigurationKeyAttribute. Keys on the class name the dictionaries to request from a provider,
 * which are merged in ascending Order. Keys on each property name the dictionary entries whose
 * converted values are assigned to that property. The database variants pass
 * ConfigurationSettings.GetSettingsForHandler as the provider. GetDefaultSettings instead produces
 * descriptors from ConfigurationValueAttribute and DefaultValueAttribute without reading any
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration.Dtos;

namespace Dorneno.Kcs.Configuration
{
    public class ConfigurationFactory<T>
        where T : new()
    {
        public T CreateFromDatabase()
        {
            return Create(s => ConfigurationSettings.GetSettingsForHandler(s));
        }

        public void UpdateFromDatabase(T settings)
        {
            Update(settings, s => ConfigurationSettings.GetSettingsForHandler(s));
        }

        public T Create(Func<string, Dictionary<string, string>> settingsProvider)
        {
            T settings = new T();

            Update(settings, settingsProvider);

            return settings;
        }

        /// <summary>
        /// When a property has several keys present in the dictionary, each one assigns in turn, so
        /// the highest Order wins; for example, keys A (Order 0) and B (Order 1) both present leave
        /// B's value. Properties with no matching key keep their current value, and a class with no
        /// keys requests no dictionaries and so sets nothing.
        /// </summary>
        public void Update(T settings, Func<string, Dictionary<string, string>> settingsProvider)
        {
            // Get a list of all the configuration keys on the class
            System.Type t = typeof(T);
            IOrderedEnumerable<ConfigurationKeyAttribute> classKeys = t.GetCustomAttributes<ConfigurationKeyAttribute>(true).OrderBy(c => c.Order);


            // Load the values for the configuration keys on the class.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (ConfigurationKeyAttribute key in classKeys)
            {
                dictionary.Merge(settingsProvider(key.Key));
            }

            // Load the values for the properties in the class.
            foreach (PropertyInfo property in t.GetProperties())
            {
                IOrderedEnumerable<ConfigurationKeyAttribute> propertyKeys = property.GetCustomAttributes<ConfigurationKeyAttribute>(true).OrderBy(c => c.Order);

                foreach (ConfigurationKeyAttribute propertyKey in propertyKeys)
                {
                    if (dictionary.ContainsKey(propertyKey.Key))
                    {
                        // Nullable properties convert to their underlying type and enums are parsed by
                        // name or number; unconvertible strings throw, aborting the update with earlier
                        // properties already set.
                        Type targetType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        object value = targetType.IsEnum
                            ? Enum.Parse(targetType, dictionary[propertyKey.Key])
                            : Convert.ChangeType(dictionary[propertyKey.Key], targetType);
                        // Throws for a property without a setter; assignments already made to
                        // earlier properties remain.
                        property.SetValue(settings, value);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a descriptor only for properties carrying ConfigurationValueAttribute.
        /// NamespaceFqdn is the class key with the highest Order, or the type's namespace when the
        /// class has none. Name is the upper-cased property key with the highest Order, or else the
        /// property name. For example, a property MaxItems with no key yields Name MAXITEMS,
        /// NameKey HANDLERSETTINGNAME_MAXITEMS and HelpContextKey HELP_MAXITEMS_CONFIGURATION.
        /// </summary>
        public List<ConfigurationVariableDto> GetDefaultSettings()
        {
            List<ConfigurationVariableDto> results = new List<ConfigurationVariableDto>();

            Type t = typeof(T);

            // OrderBy followed by LastOrDefault selects the highest Order, which matches the key
            // that wins in Update.
            ConfigurationKeyAttribute classKey = t.GetCustomAttributes<ConfigurationKeyAttribute>(true).OrderBy(c => c.Order).LastOrDefault();
            string settingsFqdn = classKey != null ? classKey.Key : t.Namespace;

            foreach (PropertyInfo property in t.GetProperties())
            {
                ConfigurationValueAttribute attribute = property.GetCustomAttribute<ConfigurationValueAttribute>(true);

                if (attribute != null)
                {
                    ConfigurationVariableDto result = new ConfigurationVariableDto();
                    result.ValueType = attribute.ValueType;
                    result.IsEncrypted = attribute.IsEncrypted;
                    result.DisplayOrder = attribute.DisplayOrder;
                    // Added before its fields are filled in, which works because the list holds a
                    // reference to the same object.
                    results.Add(result);

                    ConfigurationKeyAttribute propertyKey = property.GetCustomAttributes<ConfigurationKeyAttribute>(true).OrderBy(c => c.Order).LastOrDefault();
                    result.Name = propertyKey != null ? propertyKey.Key.ToUpper() : property.Name.ToUpper();
                    result.NameKey = $"HANDLERSETTINGNAME_{result.Name}";
                    result.HelpContextKey = $"HELP_{result.Name}_CONFIGURATION";
                    result.NamespaceFqdn = settingsFqdn;
                    result.IsSettingVisible = true;
                    result.IsAdvanced = true;
                    result.IsEnvironmentDependant = EnvironmentDependancyStatus.False;

                    DefaultValueAttribute defaultValueAttribute = property.GetCustomAttribute<DefaultValueAttribute>(true);
                    if (defaultValueAttribute != null)
                    {
                        // Without a DefaultValueAttribute, Value is left unset.
                        result.Value = Convert.ToString(defaultValueAttribute.Value);
                    }

                    ((BaseDto)result).LastChangedDate = DateTime.Now;
                }
            }

            return results;
        }
    }
}

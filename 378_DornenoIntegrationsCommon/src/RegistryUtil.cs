using log4net;
using Microsoft.Win32;
using System;

namespace Dorneno.Integrations.Common
{
    public static class RegistryUtil
    {
        #region Variables...
        public const string REGISTRY64BITKEY = @"SOFTWARE\Wow6432Node\Dorneno";
        public const string REGISTRYKEY = @"SOFTWARE\Dorneno";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RegistryUtil));
        #endregion

        #region Members...
        /// <summary>
        /// Gets the value of a specified sub key.
        /// </summary>
        /// <typeparam name="T">The type that the value should be returned as.</typeparam>
        /// <param name="subKeyName">Name of the sub key.</param>
        /// <param name="subKeyValueName">Name of the sub key value.</param>
        /// <param name="defaultValue">The default value to return if the value does not exist.</param>
        public static T GetRegistryValue<T>(string subKeyName, string subKeyValueName, T defaultValue)
        {
            T value;
            if (!TryGetRegistryValue<T>(subKeyName, subKeyValueName, out value))
            {
                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Sets the value of a specified sub key.
        /// </summary>
        /// <param name="subKeyName">Name of the sub key.</param>
        /// <param name="subKeyValueName">Name of the sub key value.</param>
        /// <param name="value">The value.</param>
        /// <returns>True if set, otherwise false.</returns>
        public static bool SetRegistryValue(string subKeyName, string subKeyValueName, object value)
        {
            bool setValue = false;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(GetSubKey(subKeyName), RegistryKeyPermissionCheck.ReadWriteSubTree);

                if (registryKey == null)
                {
                    // Create the key
                    registryKey = Registry.LocalMachine.CreateSubKey(GetSubKey(subKeyName));
                }

                registryKey.SetValue(subKeyValueName, value);
                registryKey.Close();

                registryKey.Dispose();

                setValue = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

            return setValue;
        }

        /// <summary>
        /// Gets the value of a specified sub key.
        /// </summary>
        /// <typeparam name="T">The type that the value should be returned as.</typeparam>
        /// <param name="subKeyName">Name of the sub key.</param>
        /// <param name="subKeyValueName">Name of the sub key value.</param>
        /// <param name="value">The returned value if set.</param>
        /// <returns>true if set, otherwise false.</returns>
        public static bool TryGetRegistryValue<T>(string subKeyName, string subKeyValueName, out T value)
        {
            value = default(T);
            bool hasValue = false;
            try
            {
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(GetSubKey(subKeyName), RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (registryKey != null)
                    {
                        object rawValue = registryKey.GetValue(subKeyValueName);
                        if (rawValue != null)
                        {
                            value = (T)rawValue;
                            hasValue = true;
                        }
                        registryKey.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

            return hasValue;
        }

        private static string GetSubKey(string subKeyName)
        {
            string keyPath = Environment.Is64BitOperatingSystem ? REGISTRY64BITKEY : REGISTRYKEY;
            return string.Format("{0}\\{1}", keyPath, subKeyName);
        }
        #endregion
    }
}

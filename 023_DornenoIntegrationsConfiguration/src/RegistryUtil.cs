/*
 * Reads and writes values under HKEY_LOCAL_MACHINE, beneath a fixed vendor key with the given
 * subkey appended. GetSubKey picks the Wow6432Node path on a 64-bit operating system and the plain
 * path otherwise, and reads and writes both go through it. Failures are never thrown: reads report
 * false or fall back to a default, and writes return false.
 */
using Microsoft.Win32;
using System;

namespace Dorneno.Integrations.Configuration
{
    public static class RegistryUtil
    {
        public const string REGISTRY64BITKEY = @"SOFTWARE\Wow6432Node\Dorneno";
        public const string REGISTRYKEY = @"SOFTWARE\Dorneno";

        public static T GetRegistryValue<T>(string subKeyName, string subKeyValueName, T defaultValue)
        {
            // Falls back to defaultValue both when the value is absent and when reading or casting
            // failed.
            if (!TryGetRegistryValue(subKeyName, subKeyValueName, out T value))
            {
                value = defaultValue;
            }

            return value;
        }

        public static bool SetRegistryValue(string subKeyName, string subKeyValueName, object value)
        {
            bool success = false;
            try
            {
                var rk = Registry.LocalMachine.OpenSubKey(GetSubKey(subKeyName), RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (rk == null)
                {
                    // CreateSubKey builds the missing key path so the first write to a new subkey
                    // can still succeed.
                    rk = Registry.LocalMachine.CreateSubKey(GetSubKey(subKeyName));
                }

                rk.SetValue(subKeyValueName, value);
                rk.Close();
                rk.Dispose();
                success = true;
            }
            catch (Exception)
            {

            }


            return success;
        }

        public static bool TryGetRegistryValue<T>(string subKeyName, string subKeyValueName, out T value)
        {
            value = default(T);
            var result = false;

            try
            {
                using var rk = Registry.LocalMachine.OpenSubKey(GetSubKey(subKeyName), RegistryKeyPermissionCheck.ReadSubTree);
                if (rk != null)
                {
                    var rawValue = rk.GetValue(subKeyValueName);
                    if (rawValue != null)
                    {
                        // The cast unboxes, so T must match the stored type exactly: a DWORD comes
                        // back as int, and asking for long throws, is caught, and yields false
                        // with default(T).
                        value = (T)rawValue;
                        result = true;
                    }
                    rk.Close();
                }
            }
            catch (Exception)
            {

            }

            return result;
        }

        private static string GetSubKey(string subKeyName)
        {
            var registryKey = Environment.Is64BitOperatingSystem ? REGISTRY64BITKEY : REGISTRYKEY;

            return $@"{registryKey}\{subKeyName}";
        }

    }
}

/*
 * Reports whether a diagnostics Switch was given a value different from its built-in default, by
 * reading the framework's non-public Value property and defaultValue field through reflection.
 */
using System.Reflection;
using System.Diagnostics;

namespace Dorneno.Shared.Logging
{
    internal static class SwitchUtility
    {
        private static readonly System.Type _switchType = typeof(Switch);

        public static bool IsConfigured(this Switch @switch)
        {
            var value = @switch.GetValue();
            var defaultValue = @switch.GetDefaultValue();

            // String operator compares text, so a value equal to the default counts as
            // unconfigured; when neither member is found both are null and the result is false.
            return value != defaultValue;
        }

        private static string GetValue(this Switch @switch)
        {
            var property = _switchType.GetProperty("Value", 
                BindingFlags.NonPublic | BindingFlags.Instance);
            if (property != null)
            {
                return (string)property.GetValue(@switch, null);
            }

            return null;
        }

        private static string GetDefaultValue(this Switch @switch)
        {
            var field = _switchType.GetField("defaultValue", 
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            if (field != null)
            {
                return (string)field.GetValue(@switch);
            }

            return null;
        }
    }
}

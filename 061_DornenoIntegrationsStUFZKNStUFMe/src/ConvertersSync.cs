/*
 * Holds static state shared by converters: a logger and DateTime.MinValue computed once, in the
 * static constructor, both as a decimal and as a yyyyMMdd string. The configuration manager is
 * resolved lazily. The getter takes BootStraper's manager on first access and caches it, and the
 * setter can replace it.
 */
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUFZKN.Messages;
using log4net;
using System;
using System.Diagnostics.CodeAnalysis;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    [ExcludeFromCodeCoverage]
    public static class ConvertersSync
    {
        private static readonly ILog Logger;

        private static readonly decimal? MinDateTime;

        private static readonly string MinDateTimeString;

        private static IConfigurationSettingManager configurationSettingManager;

        public static IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Assigning null through the setter makes the next get fall back to BootStraper
                // again.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }
            set
            {
                configurationSettingManager = value;
            }
        }

        static ConvertersSync()
        {
            Logger = LogManager.GetLogger(typeof(ConvertersSync));
            MinDateTime = DateTime.MinValue.ToDecimal();
            // With yyyyMMdd, DateTime.MinValue renders as "00010101".
            MinDateTimeString = DateTime.MinValue.ToString("yyyyMMdd");
        }
    }
}

using System.Collections.Generic;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Dtos.Extension;
using Xunit;

namespace Integrations.Tests
{
    public class ExternalDataDtosTests
    {
        private static readonly List<SettingDto> Settings = new List<SettingDto>
        {
            new SettingDto { Key = "StUFVersion", Value = "0310" },
            new SettingDto { Key = "StrictSearch", Value = "True" },
            new SettingDto { Key = "Broken", Value = "yes" },
            new SettingDto { Key = "MaxResults", Value = "25" }
        };

        [Fact]
        public void SettingsAreReadByKeyWithDefaults()
        {
            Assert.Equal("0310", Settings.GetStringValue("StUFVersion"));
            Assert.Equal("x", Settings.GetStringValue("Missing", "x"));
            Assert.True(Settings.GetBoolValue("StrictSearch", false));
            Assert.True(Settings.GetBoolValue("Missing", true));
            Assert.Null(Settings.GetNullableBoolValue("Broken", true));
            Assert.Equal(25, Settings.GetIntValue("MaxResults", 0));
            Assert.Equal(7, Settings.GetIntValue("Missing", 7));
        }
    }
}

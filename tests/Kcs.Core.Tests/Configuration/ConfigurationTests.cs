namespace Kcs.Core.Tests.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;
    using Xunit;

    [ConfigurationKey("Dorneno.Kcs.Tests.Common", 0)]
    [ConfigurationKey("Dorneno.Kcs.Tests.Handler", 1)]
    public class TestHandlerSettings
    {
        [ConfigurationKey("RESULTPERRESPONSE")]
        [ConfigurationValue(ConfigurationValueType.Integer, false, 2)]
        [DefaultValue(25)]
        public int ResultPerResponse { get; set; }

        [ConfigurationKey("SERVICEURL")]
        [ConfigurationValue(ConfigurationValueType.Url, true, 1)]
        public string ServiceUrl { get; set; }

        public bool NotASetting { get; set; }
    }

    public class ConfigurationTests
    {
        [Fact]
        public void FactoryFillsSettingsFromTheKeysOfTheClass()
        {
            var asked = new List<string>();
            var stored = new Dictionary<string, Dictionary<string, string>>
            {
                { "Dorneno.Kcs.Tests.Common", new Dictionary<string, string> { { "RESULTPERRESPONSE", "10" }, { "SERVICEURL", "http://127.0.0.1/common" } } },
                { "Dorneno.Kcs.Tests.Handler", new Dictionary<string, string> { { "RESULTPERRESPONSE", "50" } } }
            };

            TestHandlerSettings settings = new ConfigurationFactory<TestHandlerSettings>().Create(key => { asked.Add(key); return stored[key]; });

            // The handler's own key is read last, so its value wins over the common one.
            Assert.Equal(new[] { "Dorneno.Kcs.Tests.Common", "Dorneno.Kcs.Tests.Handler" }, asked);
            Assert.Equal(50, settings.ResultPerResponse);
            Assert.Equal("http://127.0.0.1/common", settings.ServiceUrl);
        }

        [Fact]
        public void DefaultSettingsListTheConfigurationValues()
        {
            var defaults = new ConfigurationFactory<TestHandlerSettings>().GetDefaultSettings();

            Assert.Equal(2, defaults.Count);
            var resultPerResponse = defaults.Single(d => d.Name == "RESULTPERRESPONSE");
            Assert.Equal("Dorneno.Kcs.Tests.Handler", resultPerResponse.NamespaceFqdn);
            Assert.Equal("HANDLERSETTINGNAME_RESULTPERRESPONSE", resultPerResponse.NameKey);
            Assert.Equal("HELP_RESULTPERRESPONSE_CONFIGURATION", resultPerResponse.HelpContextKey);
            Assert.Equal("25", resultPerResponse.Value);
            Assert.Equal(ConfigurationValueType.Integer, resultPerResponse.ValueType);
            Assert.True(defaults.Single(d => d.Name == "SERVICEURL").IsEncrypted);
        }

        [Fact]
        public void StartupDelayFallsBackToFifteenMinutes()
        {
            Assert.Equal(5, Math.Round(AppConfigManager.GetStartupTime("5").TotalMinutes));
            Assert.Equal(15, Math.Round(AppConfigManager.GetStartupTime("soon").TotalMinutes));
            Assert.Equal(15, Math.Round(AppConfigManager.GetStartupTime("-3").TotalMinutes));
        }

        [Fact]
        public void ScheduleTimeIsTheNextOccurrence()
        {
            string inTwoHours = DateTime.Now.AddHours(2).ToString("HH:mm:ss");

            TimeSpan wait = AppConfigManager.GetScheduleTime(inTwoHours);

            Assert.InRange(wait.TotalMinutes, 119, 120.1);
        }

        [Fact]
        public void AbsoluteXPathFindsTheElementAgain()
        {
            var doc = XDocument.Parse("<Settings><Parent Name='P'><Child Name='A' /><Child Name='B' /></Parent></Settings>");
            XElement b = doc.Descendants("Child").Last();

            string xpath = b.GetAbsoluteXPath();

            Assert.Equal("/Settings/Parent[normalize-space(@Name)='P']/Child[normalize-space(@Name)='B']", xpath);
            Assert.Same(b, System.Xml.XPath.Extensions.XPathSelectElement(doc, xpath));
        }

        [Fact]
        public void LoadBalancingSwitchesOffComponentsOfOtherServers()
        {
            // A server list that does not name this machine leaves the listed components off here.
            LoadBalanceManager.LoadBalanceConfiguration = "<LoadBalancingServers><Server><IPAddress>192.0.2.10</IPAddress><Phone>true</Phone><Caching>true</Caching></Server></LoadBalancingServers>";

            Assert.False(LoadBalanceManager.IsLoadBalanceConfigEnabled("Dorneno.Kcs.Phone.Csta.Handler"));
            Assert.False(LoadBalanceManager.IsLoadBalanceConfigEnabled("Dorneno.Kcs.Employees.Ldap"));
            Assert.True(LoadBalanceManager.IsLoadBalanceConfigEnabled("Dorneno.Kcs.Persons.Native"));
        }
    }

    [Collection("Environment variables")]
    public class QueueNameTests
    {
        [Fact]
        public void QueueNameGetsTheEnvironmentId()
        {
            string before = Environment.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            try
            {
                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentId", "7");
                Assert.Equal("dorneno.kcs.persons.native-7", RebusConfigSettings.GetFullQueueName("Dorneno.Kcs.Persons.Native"));

                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentId", null);
                Assert.Equal("Dorneno.Kcs.Persons.Native", RebusConfigSettings.GetFullQueueName("Dorneno.Kcs.Persons.Native"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentId", before);
            }
        }
    }
}

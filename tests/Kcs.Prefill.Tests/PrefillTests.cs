using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Prefill.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The Prefill Coordinator and the SimOAuth prefill component (194), enabled as an
    /// installation enables it.
    /// </summary>
    public sealed class PrefillPrograms : AreaPrograms
    {
        public const string Coordinator = "dorneno.kcs.prefill.coordinator";
        public const string SimOAuth = "dorneno.kcs.prefill.simoauth";

        public PrefillPrograms()
            : base(new[] { ("Dorneno.Kcs.Prefill.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Prefill.SimOAuth.exe", SimOAuth) },
                  Settings())
        {
            // The component answers the Coordinator's prefill requests once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(120) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(SimOAuth)))
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>SimOAuth's default handler settings, enabled, and stored encrypted where they are marked so, as the configuration manager's import does.</summary>
        static List<ConfigurationVariableDto> Settings()
        {
            var settings = new Dorneno.Kcs.Prefill.SimOAuth.DefaultConfigurationSettings().GetSettingsList().ToList();
            settings.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            return settings;
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }
    }

    /// <summary>
    /// A prefill request as the products hub sends it: the Coordinator passes it on to the enabled
    /// prefill components, and SimOAuth answers with the objects its form is prefilled with.
    /// </summary>
    public class PrefillTests : IClassFixture<PrefillPrograms>
    {
        readonly PrefillPrograms _programs;

        public PrefillTests(PrefillPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task APrefillRequestIsAnsweredWithTheObjectsTheFormIsPrefilledWith()
        {
            var response = await _programs.Ask<StartPrefillResponse>(HubQueueName.PRODUCT, PrefillPrograms.Coordinator,
                new StartPrefillSagaRequest("http://forms.example/frontend/simform/kcs/aanvraag", null), r => r.BaseDtoList != null);

            Assert.Equal(new[] { "Person" }, response.BaseDtoList.Select(d => d.ObjectSource));
            Assert.Equal("Dorneno.Kcs.Prefill.SimOAuth.StartPrefillHandler", response.Handler);
        }
    }
}

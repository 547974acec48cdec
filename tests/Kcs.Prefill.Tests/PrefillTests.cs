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
            settings.First(s => s.Name == "SIMIDENDPOINT").Value = TokenEndpoint();
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                setting.Value = Cryptographer.Encrypt(setting.Value);
            }
            return settings;
        }

        /// <summary>A stand-in for the identity server: it answers every token request with a token in JSON over several lines.</summary>
        static string TokenEndpoint()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            var url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/connect/";
            probe.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    var body = System.Text.Encoding.UTF8.GetBytes("{\n  \"access_token\": \"token-1\",\n  \"expires_in\": 3600\n}\n");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            return url + "token";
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

        [Fact]
        public async Task AContentRequestForAPersonIsAnsweredWithTheFormUrlAndTheToken()
        {
            var person = new Dorneno.Kcs.Core.Dtos.BaseDto { Id = "123456782", ObjectSource = "Dorneno.Kcs.Persons.Native" };
            var response = await _programs.Ask<StartContentResponse>(HubQueueName.PRODUCT, PrefillPrograms.SimOAuth,
                new StartContentRequest("aanvraag", new List<Dorneno.Kcs.Core.Dtos.BaseDto> { person }, null));

            Assert.Equal("http://forms.example/frontend/simform/kcs/aanvraag?access_token=token-1&client_type=kcs&bsn=123456782", response.FormUrl);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Baskets.Dtos;
using Dorneno.Kcs.Baskets.Messages;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Rebus.Routing.TypeBased;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The baskets store (070) from its own exe, its scan folder a folder of the test and its
    /// simulator mode on: a scanner (WIA) is a device, which this machine has not.
    /// </summary>
    public sealed class BasketsPrograms : AreaPrograms
    {
        public const string Native = "dorneno.kcs.baskets.native";
        public static readonly string ScanFolder = Path.Combine(Path.GetTempPath(), "kcs-baskets-scans-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public BasketsPrograms()
            : base(new[] { ("Dorneno.Kcs.Baskets.Native.exe", Native) }, Settings())
        {
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            Directory.CreateDirectory(ScanFolder);
            var settings = new Dorneno.Kcs.Baskets.Native.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (setting.Name == "SCANPATH") setting.Value = ScanFolder;
                if (setting.Name == "ENABLESIMULATORMODE") setting.Value = "True";
                if (setting.IsEncrypted) setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
            }
            return settings;
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(ScanFolder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A basket scan sent from the baskets hub queue, as the baskets web part sends it: the store
    /// scans into its scan folder and answers the hub with the scanned file.
    /// </summary>
    [Collection("Areas")]
    public class BasketsTests : IClassFixture<BasketsPrograms>
    {
        readonly BasketsPrograms _programs;

        public BasketsTests(BasketsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AScanIsAnsweredWithTheScannedFileOfTheScanFolder()
        {
            File.WriteAllText(Path.Combine(BasketsPrograms.ScanFolder, "scan-1.png"), "image");
            var request = new ScanBasketRequest { MessageId = Guid.NewGuid().ToString(), Setting = new ScanBasketSettingDto { Name = "Scanner 1", Format = "png", Resolution = 300, Width = 2480, Height = 3508 } };

            var response = await _programs.Ask<ScanBasketResponse>(HubQueueName.BASKET, BasketsPrograms.Native, request);

            Assert.Equal(new[] { "scan-1.png", BasketsPrograms.ScanFolder, request.MessageId }, new[] { response.FileName, response.FilePath, response.MessageId });
        }

        [Fact]
        public async Task AScanThatFailsTellsTheHubTheMistake()
        {
            // Without its scan folder the store cannot scan.
            var away = BasketsPrograms.ScanFolder + "-away";
            Directory.Move(BasketsPrograms.ScanFolder, away);
            try
            {
                var request = new ScanBasketRequest { MessageId = Guid.NewGuid().ToString(), SessionId = AreaPrograms.SessionId, UICulture = "nl-NL", Setting = new ScanBasketSettingDto { Name = "Scanner 1", Format = "png" } };
                var mistake = new TaskCompletionSource<BasketBusinessExceptionMessage>();
                var scanned = new TaskCompletionSource<ScanBasketResponse>();
                // The store answers the mistake, then the scan without a file.
                using (var hub = _programs.StartHub(HubQueueName.BASKET, r => r.Map<ScanBasketRequest>(BasketsPrograms.Native), h =>
                {
                    h.Handle<BasketBusinessExceptionMessage>(m => { mistake.TrySetResult(m); return Task.CompletedTask; });
                    h.Handle<ScanBasketResponse>(m => { scanned.TrySetResult(m); return Task.CompletedTask; });
                }))
                {
                    await hub.Bus.Send(request);
                    var both = Task.WhenAll(mistake.Task, scanned.Task);
                    Assert.Same(both, await Task.WhenAny(both, Task.Delay(TimeSpan.FromSeconds(60))));
                }

                Assert.Equal("System.IO.DirectoryNotFoundException", mistake.Task.Result.ExceptionDetails.InnerExceptionType);
                Assert.Equal("", scanned.Task.Result.FileName);
            }
            finally
            {
                Directory.Move(away, BasketsPrograms.ScanFolder);
            }
        }
    }
}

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
    /// simulator mode on: a scanner (WIA) is a device, which this machine has not; and the baskets
    /// web part (335), to whose hub queue the store answers.
    /// </summary>
    public sealed class BasketsPrograms : AreaPrograms
    {
        public const string Native = "dorneno.kcs.baskets.native";
        public static readonly string ScanFolder = Path.Combine(Path.GetTempPath(), "kcs-baskets-scans-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public BasketsPrograms()
            : base(new[] { ("Dorneno.Kcs.Baskets.Native.exe", Native) }, Settings())
        {
            Web = new WebPart("335_Web", NativeDatabase);
        }

        public WebPart Web { get; }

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
            Web.Dispose();
            base.Dispose();
            try { Directory.Delete(ScanFolder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A basket scan sent by the baskets web part's hub as a browser calls it over SignalR: the
    /// store scans into its scan folder and the web part pushes its answer to the caller.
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
            var setting = new ScanBasketSettingDto { Name = "Scanner 1", Format = "png", Resolution = 300, Width = 2480, Height = 3508 };

            var response = await _programs.Web.Invoke("scanBasketResponse", "ScanBasket", setting);

            Assert.Equal(new[] { "scan-1.png", BasketsPrograms.ScanFolder }, new[] { (string)response["FileName"], (string)response["FilePath"] });
        }

        [Fact]
        public async Task AScanThatFailsTellsTheHubTheMistake()
        {
            // Without its scan folder the store cannot scan.
            var away = BasketsPrograms.ScanFolder + "-away";
            Directory.Move(BasketsPrograms.ScanFolder, away);
            try
            {
                var mistake = await _programs.Web.Invoke("basketBusinessExceptionReceived", "ScanBasket", new ScanBasketSettingDto { Name = "Scanner 1", Format = "png" });

                Assert.Equal("System.IO.DirectoryNotFoundException", (string)mistake["InnerExceptionType"]);
            }
            finally
            {
                Directory.Move(away, BasketsPrograms.ScanFolder);
            }
        }
    }
}

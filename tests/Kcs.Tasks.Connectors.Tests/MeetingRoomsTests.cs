using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Kcs.Areas.Tests;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>The Tasks Coordinator and the Exchange tasks connector (348), its Exchange server the EWS stand-in.</summary>
    public sealed class ExchangeTasksPrograms : AreaPrograms, IDisposable
    {
        public const string Exchange = "dorneno.kcs.tasks.exchange";
        static TasksCoordinatorPrograms _coordinator;
        static string _ewsUrl;

        public ExchangeTasksPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Exchange.exe", Exchange) }, Settings())
        {
        }

        /// <summary>The EWS stand-in's store of this server (its default root, by the Url's host and port).</summary>
        public string Store => Path.Combine(Path.GetTempPath(), "ews-standin", "127.0.0.1_" + new Uri(_ewsUrl).Port);

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new TasksCoordinatorPrograms();
            _ewsUrl = "http://127.0.0.1:" + new Random().Next(43000, 44000) + "/EWS/Exchange.asmx";
            var values = new Dictionary<string, string> { ["HANDLERENABLED"] = "TRUE", ["EXCHANGESERVER"] = _ewsUrl, ["EXCHANGELOGONNAME"] = "kcs" };
            var settings = new Dorneno.Kcs.Tasks.Exchange.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                if (values.TryGetValue(setting.Name, out var value))
                {
                    setting.Value = value;
                }
                if (setting.IsEncrypted)
                {
                    setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
                }
            }
            return settings;
        }

        void IDisposable.Dispose()
        {
            Dispose();
            _coordinator.Dispose();
            try { Directory.Delete(Store, true); } catch (IOException) { }
        }
    }

    /// <summary>The meeting rooms, asked of the Exchange connector as the tasks web part does, answered from the room lists.</summary>
    [Collection("Areas")]
    public class MeetingRoomsTests : IClassFixture<ExchangeTasksPrograms>
    {
        readonly ExchangeTasksPrograms _programs;

        public MeetingRoomsTests(ExchangeTasksPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TheRoomsOfTheRoomListsAreListed()
        {
            var list = Path.Combine(_programs.Store, "vergaderzalen@kcs.test");
            Directory.CreateDirectory(list);
            File.WriteAllText(Path.Combine(list, "rooms.json"), JsonConvert.SerializeObject(new[] { new { Name = "Raadzaal", Address = "raadzaal@kcs.test" }, new { Name = "Zaal 2", Address = "zaal2@kcs.test" } }));

            var response = await _programs.Ask<GetAllMeetingRoomsResponse>(HubQueueName.TASK, ExchangeTasksPrograms.Exchange, new GetAllMeetingRoomsRequest(false, DateTime.Today, DateTime.Today.AddDays(1)));

            Assert.Equal(new[] { "Raadzaal raadzaal@kcs.test", "Zaal 2 zaal2@kcs.test" }, response.MeetingRoomList.Select(r => r.RoomName + " " + r.EmailAddress));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

namespace Kcs.Web.Tests
{
    /// <summary>
    /// The ContactHistory web part's hub as a browser calls it over SignalR: the hub sends the
    /// request on the bus, and the web part's HubHandler pushes the Cdr's answer to the caller.
    /// </summary>
    [Collection("web")]
    public class ContactHistoryWebTests
    {
        readonly WebPrograms _programs;

        public ContactHistoryWebTests(WebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOfTheHubFindsBothContactHistoriesCreatedBefore()
        {
            var word = "Zoning" + Guid.NewGuid().ToString("N");
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                var first = await client.Create("Question about " + word + " rules");
                var second = await client.Create("Another question about " + word);
                await client.Create("Question about something else");
                var found = new List<JToken>();
                var both = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JArray, string>("searchResultFound", (list, messageId) =>
                {
                    lock (found) found.AddRange(list);
                    if (found.Count >= 2) both.TrySetResult(true);
                });

                await client.Hub.Invoke("Search", word.ToLowerInvariant(), "m-search");
                await WithTimeout(both.Task);

                Assert.Equal(new[] { first, second }.OrderBy(i => i), found.Select(i => (string)i["Id"]).OrderBy(i => i));
                Assert.Contains(found, i => (string)i["Subject"] == "Question about " + word + " rules");
            }
        }

        [Fact]
        public async Task SearchThatFindsNothingEndsWithAnEmptySearchStatus()
        {
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                int results = 0;
                var ended = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JArray, string>("searchResultFound", (list, messageId) => results++);
                client.Hub.On<JToken>("updateSearchStatus", status =>
                {
                    if (!((JArray)status["ActiveHandlers"]).Any()) ended.TrySetResult(status);
                });

                await client.Hub.Invoke("Search", "Nothing" + Guid.NewGuid().ToString("N"), "m-empty");
                await WithTimeout(ended.Task);

                Assert.Equal(0, results);
            }
        }

        [Fact]
        public async Task DetailOfTheHubIsTheStoredContactHistory()
        {
            var subject = "Question about waste collection " + Guid.NewGuid().ToString("N");
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                var id = await client.Create(subject);
                var detail = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JToken>("detailResponse", dto => detail.TrySetResult(dto));

                await client.Hub.Invoke("FetchDetail", new ContactMomentDto { Id = id });
                var moment = await WithTimeout(detail.Task);

                Assert.Equal(id, (string)moment["Id"]);
                Assert.Equal(subject, (string)moment["Subject"]);
                Assert.Equal("P-42", (string)moment["ObjectDtos"][0]["ObjectId"]);
            }
        }

        [Fact]
        public async Task DeleteOfTheHubRemovesTheContactHistoryFromTheSearch()
        {
            var word = "Pothole" + Guid.NewGuid().ToString("N");
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                var id = await client.Create("Question about a " + word);
                var deleted = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JToken>("deleteContacthistoryEntityResponse", response => deleted.TrySetResult(response));

                await client.Hub.Invoke("DeleteContactHistory", JsonConvert.SerializeObject(new { ContactHistoryId = id }));
                var response = await WithTimeout(deleted.Task);

                Assert.Equal((int)ActionResult.Success, (int)response["Result"]);
                Assert.Equal(id, (string)response["EntityId"]);
                int results = 0;
                var ended = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JArray, string>("searchResultFound", (list, messageId) => results++);
                client.Hub.On<JToken>("updateSearchStatus", status =>
                {
                    if (!((JArray)status["ActiveHandlers"]).Any()) ended.TrySetResult(true);
                });
                await client.Hub.Invoke("Search", word, "m-deleted");
                await WithTimeout(ended.Task);
                Assert.Equal(0, results);
            }
        }

        [Fact]
        public async Task MarkOfTheHubKeepsTheContactHistoryFromAutomaticDeletion()
        {
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                var id = await client.Create("Question about a building permit " + Guid.NewGuid().ToString("N"));
                var marked = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                var detail = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.Hub.On<JToken>("MarkDeleteStateContactHistoryResponse", response => marked.TrySetResult(response));
                client.Hub.On<JToken>("detailResponse", dto => detail.TrySetResult(dto));

                await client.Hub.Invoke("MarkDeleteStateContactHistory", new List<string> { id }, true);
                Assert.Equal((int)ActionResult.Success, (int)(await WithTimeout(marked.Task))["Result"]);
                await client.Hub.Invoke("FetchDetail", new ContactMomentDto { Id = id });

                Assert.True((bool)(await WithTimeout(detail.Task))["NeverDelete"]);
            }
        }

        [Fact]
        public async Task StatisticOfTheHubCountsTheContactHandledToday()
        {
            using (var client = await Client.Connect(_programs.WebUrl))
            {
                var before = await Statistic(client);
                await client.Create("Question about a parking fine " + Guid.NewGuid().ToString("N"));
                var after = await Statistic(client);

                Assert.Equal((int)before["HandledContactByAll"]["TotalCount"] + 1, (int)after["HandledContactByAll"]["TotalCount"]);
            }
        }

        static async Task<JToken> Statistic(Client client)
        {
            var answered = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (client.Hub.On<JToken>("fetchStatisticResponse", response => answered.TrySetResult(response)))
            {
                await client.Hub.Invoke("FetchStatistic", "role-1");
                return await WithTimeout(answered.Task);
            }
        }

        static async Task<T> WithTimeout<T>(Task<T> task)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(60))) != task)
            {
                throw new TimeoutException("No answer arrived within a minute");
            }
            return await task;
        }

        /// <summary>
        /// A browser's session: a SignalR connection to KcsHub, and the creation of contact
        /// histories on the bus (their answer reaches the session's connection through the web part).
        /// </summary>
        internal sealed class Client : IDisposable
        {
            readonly string _sessionId = Guid.NewGuid().ToString("N");
            HubConnection _connection;
            BuiltinHandlerActivator _bus;

            public IHubProxy Hub { get; private set; }

            public static async Task<Client> Connect(string url)
            {
                var client = new Client();
                client._connection = new HubConnection(url, new Dictionary<string, string> { ["SessionId"] = client._sessionId, ["UICulture"] = "nl-NL" });
                client.Hub = client._connection.CreateHubProxy("KcsHub");
                await client._connection.Start(new LongPollingTransport());
                client._bus = new BuiltinHandlerActivator();
                Configure.With(client._bus)
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Transport(t => t.UseMsmqAsOneWayClient())
                    .Routing(r => r.TypeBased().Map<CreateContactHistoryRequest>(WebPrograms.CdrQueue))
                    .Start();
                return client;
            }

            public async Task<string> Create(string subject, string objectId = "P-42")
            {
                var answered = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                using (Hub.On<string, string>("createContactHistoryResult", (result, json) => answered.TrySetResult(JToken.Parse(json))))
                {
                    var moment = new ContactMomentDto
                    {
                        ContactType = ContactTypeOption.Phone,
                        ContactSource = ContactSourceOption.Manual,
                        ContactHistoryType = ContactHistoryType.ContactHistory,
                        Subject = subject,
                        Memo = "Answered on the phone",
                        StartDate = DateTime.Now.AddMinutes(-5),
                        EndDate = DateTime.Now,
                        LastChangedDate = DateTime.Now,
                        HandlerDto = new ContactHandlerDto { UserId = WebPrograms.UserId },
                        ObjectDtos = new List<ContactObjectDto> { new ContactObjectDto { ObjectId = objectId, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" } },
                    };
                    await _bus.Bus.Send(new CreateContactHistoryRequest(moment) { UserId = WebPrograms.UserId, SessionId = _sessionId, UICulture = "nl-NL" },
                        new Dictionary<string, string> { ["rbs2-corr-id"] = _sessionId });
                    var response = await WithTimeout(answered.Task);
                    Assert.Equal((int)ActionResult.Success, (int)response["Result"]);
                    return (string)response["EntityId"];
                }
            }

            public void Dispose()
            {
                _connection.Stop();
                _bus.Dispose();
            }
        }
    }
}

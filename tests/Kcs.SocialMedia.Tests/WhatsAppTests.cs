using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.SocialMedia.Tests
{
    /// <summary>
    /// A WhatsApp message delivered to the connector's web hook reaches a SignalR client of the web
    /// part through a search, and an answer to it reaches the WhatsApp API.
    /// </summary>
    [Collection("SocialMediaPrograms")]
    public class WhatsAppTests
    {
        readonly SocialMediaPrograms _programs;

        public WhatsAppTests(SocialMediaPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AMessageToTheWebHookIsFoundByASearchAndTheReplyReachesTheApi()
        {
            var suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            var reference = "in-" + suffix;
            var chat = "316" + new Random().Next(10000000, 99999999);
            var text = "Is the town hall open on Saturday? " + suffix;
            var incoming = new JObject
            {
                ["reference"] = reference,
                ["messageContext"] = "",
                ["from"] = new JObject { ["number"] = chat, ["name"] = "Visitor" },
                ["to"] = new JObject { ["number"] = SocialMediaPrograms.WhatsAppNumber },
                ["message"] = new JObject { ["text"] = text },
            };
            // The web hook opens once the connector's subscriptions are sent; it stores the
            // message after answering.
            var watch = Stopwatch.StartNew();
            while (!Stored(reference))
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "The web hook did not store the message" + (_programs.Failure == null ? "" : ": " + _programs.Failure));
                try
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        client.UploadString(SocialMediaPrograms.WebHookUrl + "api/Message/CallbackEvent", incoming.ToString());
                    }
                }
                catch (WebException)
                {
                }
                await Task.Delay(300);
            }

            var found = await _programs.SearchThroughTheHub(SocialMediaType.WhatsApp, text, SocialMediaSearchType.Closed);
            Assert.Equal(SocialMediaPrograms.WhatsAppNumber + "|" + chat, (string)found["Id"]);

            var answer = "Yes, \"from 9 to 12\" " + suffix;
            var reply = new SocialMediaReplyMessageDto { Message = answer, ParentMessageId = (string)found["Id"], Type = SocialMediaType.WhatsApp, UserName = "agent", DateTime = DateTime.Now };
            var replied = await _programs.Ask<ReplyMessageResponse>(new ReplyMessageRequest(reply, null, SocialMediaType.WhatsApp) { UserId = "u-1", LogOnName = "agent", SessionId = "s-1" }, r => r.ReplyMessage != null && r.ReplyMessage.Message == answer);

            var sent = _programs.WhatsApp.Sent[replied.ReplyMessage.Id];
            Assert.Equal(chat, (string)sent["to"][0]["number"]);
            Assert.Equal(SocialMediaPrograms.WhatsAppNumber, (string)sent["from"]);
            Assert.Equal(answer, (string)sent["richContent"]["conversation"][0]["text"]);
        }

        /// <summary>
        /// The hub's message count and statistic reach the connectors through the Coordinator,
        /// and their answers the client.
        /// </summary>
        [Fact]
        public async Task TheHubsMessageCountAndStatisticAreAnsweredByTheConnectors()
        {
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = SocialMediaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var uniqueId = Guid.NewGuid().ToString("N");
                var count = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                var statistic = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("fetchSocialMediaMessageCountResponse", r => count.TrySetResult(r));
                hub.On<JToken>("fetchWhatsAppStatisticResponse", r => { if ((string)r["UniqueId"] == uniqueId) statistic.TrySetResult(r); });
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("FetchSocialMediaMessageCount", "m-count");
                await hub.Invoke("FetchEntityStatistic", "", "", "", uniqueId);

                Assert.Same(count.Task, await Task.WhenAny(count.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                Assert.Same(statistic.Task, await Task.WhenAny(statistic.Task, Task.Delay(TimeSpan.FromSeconds(60))));
                Assert.NotNull(count.Task.Result["MessageCount"]["AllMessageCount"]);
                Assert.NotNull(statistic.Task.Result["WhatsAppStatisticDto"]["Created"]);
            }
        }

        static bool Stored(string id)
        {
            using (var persistenceManager = new PersistenceManager())
            using (var cdr = persistenceManager.CdrPersistenceManager())
            {
                return cdr.Session.Get<WhatsAppMessage>(id) != null;
            }
        }
    }
}

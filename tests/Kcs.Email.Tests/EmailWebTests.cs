using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Kcs.Areas.Tests;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json.Linq;
using Xunit;
using Task = System.Threading.Tasks.Task;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Kcs.Email.Tests
{
    /// <summary>
    /// The e-mail web part (252) under the ASP.NET host, with the Coordinator and the EWS component
    /// behind it.
    /// </summary>
    public sealed class EmailWebPrograms : AreaPrograms
    {
        public EmailWebPrograms()
            : base(EwsPrograms.Components, EwsPrograms.Settings())
        {
            WebUrl = StartWeb("252_Handlers");
        }

        public string WebUrl { get; }
    }

    [Collection("Areas")]
    public class EmailWebTests : IClassFixture<EmailWebPrograms>
    {
        readonly EmailWebPrograms _programs;

        public EmailWebTests(EmailWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task EmailHubFindsTheMailInTheDesksInbox()
        {
            var subject = "Web " + Guid.NewGuid().ToString("N");
            var citizen = new ExchangeService(ExchangeVersion.Exchange2013) { Url = new Uri(EwsPrograms.EwsUrl), ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, "citizen@kcs.test") };
            var question = new EmailMessage(citizen) { Subject = subject, Body = new MessageBody(BodyType.Text, "Is the town hall open on Saturday?") };
            question.ToRecipients.Add(EwsPrograms.Mailbox);
            question.Send();

            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("searchResultFound", list => found.TrySetResult(list));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("FetchEmails", subject, EmailSource.Inbox, false, "", "m-email");
                Assert.True(await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(120))) == found.Task, "no searchResultFound within two minutes");

                var mail = Assert.Single(found.Task.Result);
                Assert.Equal(subject, (string)mail["Header"]["Subject"]);
                Assert.Equal("citizen@kcs.test", (string)mail["Header"]["From"]);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Kcs.Areas.Tests;
using MimeKit;
using Xunit;

namespace Kcs.Email.Tests
{
    public sealed class EmailPrograms : AreaPrograms
    {
        public const string CoordinatorQueue = "dorneno.kcs.email.coordinator";
        public const string BasketsQueue = "dorneno.kcs.baskets.native";
        public const string ScheduleQueue = "dorneno.kcs.email.schedule";

        /// <summary>The mail server the components are pointed at.</summary>
        public static readonly MailServer Mail = new MailServer("Archive", "Sent", "Callback");

        public EmailPrograms()
            : base(new[]
                {
                    ("Dorneno.Kcs.Email.Coordinator.exe", CoordinatorQueue),
                    ("Dorneno.Kcs.Email.Send.exe", "dorneno.kcs.email.send"),
                    ("Dorneno.Kcs.Email.Receive.exe", "dorneno.kcs.email.receive"),
                    ("Dorneno.Kcs.Email.Schedule.exe", ScheduleQueue),
                }, Settings())
        {
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            var send = new Dorneno.Kcs.Email.Send.DefaultConfigurationSettings().GetSettingsList();
            Set(send, "MAILSENDERSERVER", "127.0.0.1");
            Set(send, "MAILSENDERPORTNUMBER", Mail.SmtpPort.ToString());
            Set(send, "MAILSENDERFROM", "desk@kcs.test");
            Set(send, "MAILSENDERENABLESSL", "False");
            // Mono's SMTP client refuses default credentials: the account logs on.
            Set(send, "MAILSENDERLOGIN", "desk");
            Set(send, "MAILSENDERPASSWORD", "secret");
            // A send through Exchange (the request's or SENDEMAILTHROUGHEXCHANGE) goes to the EWS stand-in.
            Set(send, "EXCHANGESERVER", EwsPrograms.EwsUrl);
            Set(send, "EXCHANGELOGONNAME", "desk@kcs.test");
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", EwsPrograms.EwsRoot);
            var receive = new Dorneno.Kcs.Email.Receive.DefaultConfigurationSettings().GetSettingsList();
            Set(receive, "MAILRECEIVERSERVER", "127.0.0.1");
            Set(receive, "MAILRECEIVERPORTNUMBER", Mail.ImapPort.ToString());
            Set(receive, "MAILRECEIVERLOGIN", "desk");
            Set(receive, "MAILRECEIVERPASSWORD", "secret");
            Set(receive, "MAILRECEIVERBOX", "INBOX");
            Set(receive, "SENTBOXFOLDERNAME", "Sent");
            Set(receive, "ARCHIVEFOLDERNAME", "Archive");
            Set(receive, "CALLBACKNOTEFOLDERNAME", "Callback");
            Set(receive, "MAILRECEIVERENABLESSL", "False");
            // Encrypted settings are stored encrypted, as the configuration manager imports them.
            var schedule = new Dorneno.Kcs.Email.Schedule.DefaultConfigurationSettings().GetSettingsList();
            var all = send.Concat(receive).Concat(schedule).ToList();
            all.Where(s => s.IsEncrypted).ToList().ForEach(s => s.Value = Cryptographer.Encrypt(s.Value ?? string.Empty));
            return all;
        }

        static void Set(IList<ConfigurationVariableDto> settings, string name, string value)
        {
            settings.First(s => s.Name == name).Value = value;
        }
    }

    /// <summary>
    /// The e-mail components as the e-mail hub uses them: a mail sent through the Coordinator goes
    /// out by SMTP, and a search through the Coordinator finds it in the IMAP inbox.
    /// </summary>
    [Collection("Areas")]
    public class EmailTests : IClassFixture<EmailPrograms>
    {
        readonly EmailPrograms _programs;

        public EmailTests(EmailPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SentMailReachesTheServerAndIsFoundBySearch()
        {
            var subject = "Question " + Guid.NewGuid().ToString("N");
            var mail = new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new EmailBodyDto { Body = "<p>Your permit is ready.</p>", IsBodyHtml = true },
            };
            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EmailPrograms.CoordinatorQueue,
                new SendEmailRequest(mail, null) { UniqueId = Guid.NewGuid().ToString() });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
            var delivered = EmailPrograms.Mail.Messages("INBOX").Single(m => m.Subject == subject);
            Assert.Equal("desk@kcs.test", delivered.From.Mailboxes.Single().Address);
            Assert.Equal("citizen@kcs.test", delivered.To.Mailboxes.Single().Address);

            var found = await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox });
            var header = found.EmailDtoList.Single().Header;
            Assert.Equal(subject, header.Subject);
            Assert.Equal("desk@kcs.test", header.From);
        }
    
        [Fact]
        public async Task SentMailEmbedsImagesOfTheCacheFolderOnly()
        {
            var subject = "Logo " + Guid.NewGuid().ToString("N");
            // An image of the web's cache folder, named as the web names it, and a file elsewhere on the server.
            string cache = System.IO.Path.Combine(_programs.Folder, "Web", "Dorneno.Kcs.Web", "CachedData");
            System.IO.Directory.CreateDirectory(cache);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(cache, "logo.png"), new byte[] { 1, 2, 3 });
            string elsewhere = System.IO.Path.Combine(_programs.Folder, "photo.png");
            System.IO.File.WriteAllBytes(elsewhere, new byte[] { 4, 5, 6 });
            var mail = new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new EmailBodyDto { Body = "<p><img src=\"CachedData/logo.png\"> Your permit. <img src=\"" + elsewhere + "\"></p>", IsBodyHtml = true },
            };
            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EmailPrograms.CoordinatorQueue,
                new SendEmailRequest(mail, null) { UniqueId = Guid.NewGuid().ToString() });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
            var delivered = EmailPrograms.Mail.Messages("INBOX").Single(m => m.Subject == subject);
            var images = delivered.BodyParts.OfType<MimePart>().Where(p => p.ContentType.MediaType == "image").Select(p =>
            {
                var bytes = new System.IO.MemoryStream();
                p.Content.DecodeTo(bytes);
                return bytes.ToArray();
            }).ToList();
            Assert.Equal(new[] { new byte[] { 1, 2, 3 } }, images);
        }

        [Fact]
        public async Task MailSentThroughExchangeReachesTheCitizen()
        {
            var subject = "Call back " + Guid.NewGuid().ToString("N");
            var mail = new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new EmailBodyDto { Body = "<p>We will call you tomorrow.</p>", IsBodyHtml = true },
            };
            // As the tasks store sends its mails.
            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EmailPrograms.CoordinatorQueue,
                new SendEmailRequest(mail, null) { UniqueId = Guid.NewGuid().ToString(), SendThroughExchange = true });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);

            var citizen = new Microsoft.Exchange.WebServices.Data.ExchangeService(Microsoft.Exchange.WebServices.Data.ExchangeVersion.Exchange2013)
            {
                Url = new Uri(EwsPrograms.EwsUrl),
                ImpersonatedUserId = new Microsoft.Exchange.WebServices.Data.ImpersonatedUserId(Microsoft.Exchange.WebServices.Data.ConnectingIdType.SmtpAddress, "citizen@kcs.test"),
            };
            var delivered = (Microsoft.Exchange.WebServices.Data.EmailMessage)citizen.FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox,
                new Microsoft.Exchange.WebServices.Data.ItemView(int.MaxValue)).Items.Single(i => i.Subject == subject);
            Assert.Equal("desk@kcs.test", delivered.From.Address);
            Assert.DoesNotContain(EmailPrograms.Mail.Messages("INBOX"), m => m.Subject == subject);
        }

        [Fact]
        public async Task ReceivedMailIsFoundAndAnswered()
        {
            var subject = "Permit " + Guid.NewGuid().ToString("N");
            var question = new MimeMessage();
            question.From.Add(new MailboxAddress("Citizen", "citizen@kcs.test"));
            question.To.Add(new MailboxAddress("Desk", "desk@kcs.test"));
            question.Subject = subject;
            question.Date = DateTimeOffset.Now;
            question.Body = new TextPart("plain") { Text = "When is my permit ready?" };
            EmailPrograms.Mail.Deliver("INBOX", question);

            var found = await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox });
            var loaded = found.EmailDtoList.Single();
            Assert.Equal("citizen@kcs.test", loaded.Header.From);

            // The answer, as the hub sends it for a loaded mail: the mail goes out and the question is archived.
            loaded.IsArchivable = true;
            var answer = new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = "RE: " + subject },
                Body = new EmailBodyDto { Body = "Tomorrow.", IsBodyHtml = false },
            };
            // Receive links the archived question to the answer it finds in the mailbox, through the SystemComponents Native.
            var linked = new TaskCompletionSource<Dorneno.Kcs.Core.Messages.CreateOrUpdateEntityLinkRequest>();
            using (_programs.StartHub(ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, r => { },
                h => h.Handle<Dorneno.Kcs.Core.Messages.CreateOrUpdateEntityLinkRequest>(m => { linked.TrySetResult(m); return Task.CompletedTask; })))
            {
                var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EmailPrograms.CoordinatorQueue,
                    new SendEmailRequest(answer, loaded) { UniqueId = Guid.NewGuid().ToString() });
                Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
                Assert.True(await Task.WhenAny(linked.Task, Task.Delay(TimeSpan.FromSeconds(60))) == linked.Task, "question and answer were not linked");
            }
            var link = linked.Task.Result.EntityLinkDtoList.Single();
            Assert.Equal(subject, ((EmailDto)link.SourceObject.ObjectItem).Header.Subject);
            Assert.Equal("RE: " + subject, ((EmailDto)link.TargetObject.ObjectItem).Header.Subject);
            // The archived question stays credited to the answering user.
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", link.SourceObject.ObjectId, AreaPrograms.UserId));
            var delivered = EmailPrograms.Mail.Messages("INBOX").Single(m => m.Subject == "RE: " + subject);
            Assert.Equal("citizen@kcs.test", delivered.To.Mailboxes.Single().Address);
            Assert.Single(EmailPrograms.Mail.Messages("Archive"), m => m.Subject == subject);
            Assert.DoesNotContain(EmailPrograms.Mail.Messages("INBOX"), m => m.Subject == subject);
        }

        [Fact]
        public async Task AppointmentSentThroughExchangeReachesTheCitizensCalendar()
        {
            var subject = "Appointment " + Guid.NewGuid().ToString("N");
            var start = DateTime.Today.AddDays(2).AddHours(10);
            var invitation = new SendEmailRequest(new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new EmailBodyDto { Body = "Your appointment at the desk.", IsBodyHtml = false },
            }, null) { UniqueId = Guid.NewGuid().ToString(), SendThroughExchange = true, SendAsAppointment = true, AppointmentStart = start, AppointmentEnd = start.AddMinutes(30), SessionId = AreaPrograms.SessionId, UserId = AreaPrograms.UserId };
            using (var hub = _programs.StartHub(EmailPrograms.BasketsQueue, r => r.Map<SendEmailRequest>(EmailPrograms.CoordinatorQueue), h => { }))
            {
                await hub.Bus.Send(invitation);
            }

            // The invitation answers nothing: it stands in the citizen's calendar.
            var citizen = Exchange("citizen@kcs.test");
            Microsoft.Exchange.WebServices.Data.Appointment appointment = null;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (appointment == null && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(500);
                appointment = citizen.FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Calendar, new Microsoft.Exchange.WebServices.Data.ItemView(int.MaxValue))
                    .Items.OfType<Microsoft.Exchange.WebServices.Data.Appointment>().FirstOrDefault(a => a.Subject == subject);
            }
            Assert.NotNull(appointment);
            Assert.Equal(start.ToUniversalTime(), appointment.Start.ToUniversalTime());
            Assert.Equal("desk@kcs.test", appointment.Organizer.Address);
        }

        [Fact]
        public async Task AnswerSentThroughExchangeIsLinkedToItsQuestion()
        {
            var subject = "Licence " + Guid.NewGuid().ToString("N");
            var question = new MimeMessage();
            question.From.Add(new MailboxAddress("Citizen", "citizen@kcs.test"));
            question.To.Add(new MailboxAddress("Desk", "desk@kcs.test"));
            question.Subject = subject;
            question.Date = DateTimeOffset.Now;
            question.Body = new TextPart("plain") { Text = "When is my licence ready?" };
            EmailPrograms.Mail.Deliver("INBOX", question);
            var found = await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox });
            var loaded = found.EmailDtoList.Single();
            loaded.IsArchivable = true;
            var answer = new EmailDto
            {
                Header = new EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = "RE: " + subject },
                Body = new EmailBodyDto { Body = "Next week.", IsBodyHtml = false },
            };

            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EmailPrograms.CoordinatorQueue,
                new SendEmailRequest(answer, loaded) { UniqueId = Guid.NewGuid().ToString(), SendThroughExchange = true });

            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
            Assert.Single(Exchange("citizen@kcs.test").FindItems(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox,
                new Microsoft.Exchange.WebServices.Data.ItemView(int.MaxValue)).Items, i => i.Subject == "RE: " + subject);
            // Receive archives the question and credits it to the answering user.
            Assert.Single(EmailPrograms.Mail.Messages("Archive"), m => m.Subject == subject);
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", sent.EmailDto.Id, AreaPrograms.UserId));
        }

        static Microsoft.Exchange.WebServices.Data.ExchangeService Exchange(string mailbox)
        {
            return new Microsoft.Exchange.WebServices.Data.ExchangeService(Microsoft.Exchange.WebServices.Data.ExchangeVersion.Exchange2013)
            {
                Url = new Uri(EwsPrograms.EwsUrl),
                ImpersonatedUserId = new Microsoft.Exchange.WebServices.Data.ImpersonatedUserId(Microsoft.Exchange.WebServices.Data.ConnectingIdType.SmtpAddress, mailbox),
            };
        }

        [Fact]
        public async Task LockedMailIsHeldByTheUserUntilUnlocked()
        {
            var mailId = Guid.NewGuid().ToString("N") + "|Inbox|desk@kcs.test";
            const string owner = "select UserId from UserMailRelationship where EmailUniqueId = @id";
            await _programs.Ask<LockEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new LockEmailRequest(mailId));
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase, owner, mailId, AreaPrograms.UserId));

            await _programs.Ask<UnlockEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new UnlockEmailRequest(mailId));
            Assert.Empty(_programs.ColumnOnceEqual(_programs.NativeDatabase, owner, mailId));
        }

        [Fact]
        public async Task LockedMailIsAssignedToAnotherUser()
        {
            var mailId = Guid.NewGuid().ToString("N") + "|Inbox|desk@kcs.test";
            const string colleague = "c011ea9ec011ea9ec011ea9ec011ea9e";
            await _programs.Ask<LockEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new LockEmailRequest(mailId));

            var assigned = await _programs.Ask<AssignEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new AssignEmailRequest(mailId, colleague));
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, assigned.Result);
            Assert.Equal(new[] { colleague }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", mailId, colleague));
        }

        /// <summary>A mail that a colleague holds is shown with that colleague as its handler.</summary>
        [Fact]
        public async Task FetchedMailHeldByAColleagueNamesTheColleague()
        {
            var subject = "Held " + Guid.NewGuid().ToString("N");
            const string colleague = "c011ea9ec011ea9ec011ea9ec011ea9e";
            var question = new MimeMessage();
            question.From.Add(new MailboxAddress("Citizen", "citizen@kcs.test"));
            question.To.Add(new MailboxAddress("Desk", "desk@kcs.test"));
            question.Subject = subject;
            question.Date = DateTimeOffset.Now;
            question.Body = new TextPart("plain") { Text = "Who handles this?" };
            EmailPrograms.Mail.Deliver("INBOX", question);
            var mail = (await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox })).EmailDtoList.Single();
            await _programs.Ask<AssignEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new AssignEmailRequest(mail.Id, colleague));
            _programs.ColumnOnceEqual(_programs.NativeDatabase, "select UserId from UserMailRelationship where EmailUniqueId = @id", mail.Id, colleague);

            var detail = (EmailDto)(await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, "dorneno.kcs.email.receive", new FetchEmailRequest { PartialDto = mail })).DetailDto;
            Assert.True(detail.Disabled);
            Assert.Equal(colleague, detail.Header.HandlerId);
        }

        [Fact]
        public async Task MailNotYetHeldIsAssignedToAUser()
        {
            var mailId = Guid.NewGuid().ToString("N") + "|Inbox|desk@kcs.test";
            const string colleague = "c011ea9ec011ea9ec011ea9ec011ea9e";

            var assigned = await _programs.Ask<AssignEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new AssignEmailRequest(mailId, colleague));
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, assigned.Result);
            Assert.Equal(new[] { colleague }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", mailId, colleague));
        }
    }

    /// <summary>
    /// The Schedule component's timer jobs: a task reply mail in the inbox is moved to the callback
    /// folder and handed on to the tasks store; the mailbox's folders are counted for the reports.
    /// </summary>
    [Collection("Areas")]
    public class EmailScheduleTests : IClassFixture<EmailPrograms>
    {
        readonly EmailPrograms _programs;

        public EmailScheduleTests(EmailPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TaskReplyMailIsHandedOnToTheTasksStore()
        {
            var subject = "RE: Callback request [#4711#] " + Guid.NewGuid().ToString("N");
            var reply = new MimeMessage();
            reply.From.Add(new MailboxAddress("Citizen", "citizen@kcs.test"));
            reply.To.Add(new MailboxAddress("Desk", "desk@kcs.test"));
            reply.Subject = subject;
            reply.Date = DateTimeOffset.Now;
            reply.Body = new TextPart("plain") { Text = "Please call me after five." };
            EmailPrograms.Mail.Deliver("INBOX", reply);

            var handedOn = new TaskCompletionSource<HandleTaskRelatedEmailRequest>();
            using (var tasks = _programs.StartHub(ComponentQueueName.TASKS_CDR, r => r.Map<CheckEmailTaskRequest>(EmailPrograms.ScheduleQueue),
                // The queue also keeps what the Schedule's own runs handed on before: the reply's request is the one with its text.
                h => h.Handle<HandleTaskRelatedEmailRequest>(m => { if (m.TaskRelatedEmailContentList?.Any(c => c.EmailBodyContent == "Please call me after five.") == true) handedOn.TrySetResult(m); return Task.CompletedTask; })))
            {
                // The run that the timer defers to the Schedule's own queue.
                await tasks.Bus.Send(new CheckEmailTaskRequest());
                Assert.True(await Task.WhenAny(handedOn.Task, Task.Delay(TimeSpan.FromSeconds(60))) == handedOn.Task, "no task reply was handed on");
            }
            var content = handedOn.Task.Result.TaskRelatedEmailContentList.Single(c => c.EmailBodyContent == "Please call me after five.");
            Assert.Equal("4711", content.ReferenceNumber);
            Assert.Equal("Please call me after five.", content.EmailBodyContent);
            Assert.False(string.IsNullOrEmpty(content.EmailUniqueId));
            Assert.Single(EmailPrograms.Mail.Messages("Callback"), m => m.Subject == subject);
            Assert.DoesNotContain(EmailPrograms.Mail.Messages("INBOX"), m => m.Subject == subject);
        }

        [Fact]
        public async Task MailCountReachesTheReports()
        {
            var question = new MimeMessage();
            question.From.Add(new MailboxAddress("Citizen", "citizen@kcs.test"));
            question.To.Add(new MailboxAddress("Desk", "desk@kcs.test"));
            question.Subject = "Count " + Guid.NewGuid().ToString("N");
            question.Date = DateTimeOffset.Now;
            question.Body = new TextPart("plain") { Text = "Counted." };
            EmailPrograms.Mail.Deliver("INBOX", question);
            EmailPrograms.Mail.Deliver("Archive", question);

            var counted = new TaskCompletionSource<Dorneno.Kcs.Reports.Messages.LogReportDataRequest>();
            using (var reports = _programs.StartHub(ComponentQueueName.REPORTS_TRIGGER_LISTENER, r => r.Map<CheckEmailCountRequest>(EmailPrograms.ScheduleQueue),
                // The queue also keeps the report data of the mails handled before: the count is the one wanted.
                h => h.Handle<Dorneno.Kcs.Reports.Messages.LogReportDataRequest>(m => { if (m.EntityDto is Dorneno.Kcs.Reports.Dtos.EmailCountDto) counted.TrySetResult(m); return Task.CompletedTask; })))
            {
                // The daily run that the timer defers to the Schedule's own queue.
                await reports.Bus.Send(new CheckEmailCountRequest());
                Assert.True(await Task.WhenAny(counted.Task, Task.Delay(TimeSpan.FromSeconds(60))) == counted.Task, "no mail count arrived");
            }
            var count = Assert.IsType<Dorneno.Kcs.Reports.Dtos.EmailCountDto>(counted.Task.Result.EntityDto);
            Assert.Equal(Dorneno.Kcs.Reports.Messages.LogReportAction.EmailCounts, counted.Task.Result.Action);
            Assert.Equal("desk", count.Mailbox);
            Assert.Equal(EmailPrograms.Mail.Messages("INBOX").Count, count.TotalCount);
            Assert.Equal(EmailPrograms.Mail.Messages("INBOX").Count, count.InboxCount);
            Assert.Equal(EmailPrograms.Mail.Messages("Archive").Count, count.ArchiveCount);
            Assert.Equal(EmailPrograms.Mail.Messages("Callback").Count, count.CallbackCount);
            Assert.Equal(EmailPrograms.Mail.Messages("Sent").Count, count.SentEmailCount);
        }

        [Fact]
        public void NextMailCountWaitsForTheConfiguredTime()
        {
            // The count time is an hour from now: after a run, the next one is deferred until then, not by a whole day.
            var settings = Dorneno.Kcs.Email.Schedule.HandlerSettings.ScheduleSettings;
            settings.TryGetValue("SCHEDULEEMAILCOUNTTIME", out var configured);
            settings["SCHEDULEEMAILCOUNTTIME"] = DateTime.Now.AddHours(1).ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                var wait = Dorneno.Kcs.Email.Schedule.CheckEmailCountHandler.GetScheduleEmailCountTime(false);
                Assert.InRange(wait.Value, TimeSpan.FromMinutes(59), TimeSpan.FromHours(1));
            }
            finally
            {
                settings["SCHEDULEEMAILCOUNTTIME"] = configured;
            }
        }
    }
}

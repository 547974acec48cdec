using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Users.Dtos;
using Kcs.Areas.Tests;
using Microsoft.Exchange.WebServices.Data;
using Xunit;
using Task = System.Threading.Tasks.Task;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Kcs.Email.Tests
{
    /// <summary>
    /// The EWS component beside the Coordinator, its Exchange server the EWS stand-in at a URL on
    /// this machine, the desk's mailbox configured and allowed to the test user.
    /// </summary>
    public sealed class EwsPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.email.ews";
        public const string Mailbox = "desk@kcs.test";
        public static readonly string EwsUrl = "http://127.0.0.1:" + FreePort() + "/EWS/Exchange.asmx";
        internal static readonly string EwsRoot = Path.Combine(Path.GetTempPath(), "kcs-ews-tests-" + Guid.NewGuid().ToString("N"));

        public EwsPrograms()
            : base(Components, Settings())
        {
            // The desk sends through Exchange while these tests run (EWS reads it at its first job).
            Column(NativeDatabase, "update ConfigurationVariable set Value = 'True' where Name = 'HANDLERENABLED' and Fqdn = 'Dorneno.Kcs.Email.EWS' and @id is null", null);
        }

        internal static readonly (string, string)[] Components = { ("Dorneno.Kcs.Email.Coordinator.exe", EmailPrograms.CoordinatorQueue), ("Dorneno.Kcs.Email.EWS.exe", Queue) };

        internal static IEnumerable<ConfigurationVariableDto> Settings()
        {
            // The stand-in keeps the mailboxes here, for the component and the test alike.
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", EwsRoot);
            lock (MorePrivileges)
            {
                if (!ODataAnswers.ContainsKey("UsersSettings"))
                {
                    var mailboxAccess = new EntityPrivilegeDto { EntityFqdn = StringFunctions.ToString(EntityFqdn.Email) };
                    mailboxAccess.privilegeItems.Add(new PrivilegeSetItemDto { Allow = true, AllowedData = Mailbox, Privilege = new PrivilegeDto { OperationType = OperationType.MailboxAccess } });
                    MorePrivileges.Add(mailboxAccess);
                    ODataAnswers["UsersSettings"] = "[{\"KEY\":\"mailboxPreference\",\"VALUE\":\"" + Mailbox + "|" + Mailbox + "\"}]";
                }
            }
            var settings = new Dorneno.Kcs.Email.EWS.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "MAILRECEIVERSERVER").Value = EwsUrl;
            settings.First(s => s.Name == "MAILRECEIVERLOGIN").Value = Mailbox;
            settings.First(s => s.Name == "MULTIPLEEMAILCONFIGURATION").Value = "<MAILBOXES><MAILBOX><MAILBOXLOGINNAME>" + Mailbox
                + "</MAILBOXLOGINNAME><MAILBOXNICENAME>Desk</MAILBOXNICENAME><MAILBOXINBOX>INBOX</MAILBOXINBOX><MAILBOXARCHIVE>Archive</MAILBOXARCHIVE><MAILBOXAUTOEMAIL>SentItems</MAILBOXAUTOEMAIL></MAILBOX></MAILBOXES>";
            // The desk's mail ids carry their mailbox.
            settings.First(s => s.Name == "MAILBOXWISEACCESSENABLED").Value = "True";
            settings.Where(s => s.IsEncrypted).ToList().ForEach(s => s.Value = Cryptographer.Encrypt(s.Value ?? string.Empty));
            // The desk's mailbox has the archive folder its configuration names.
            var url = new Uri(EwsUrl);
            Directory.CreateDirectory(Path.Combine(EwsRoot, url.Host + "_" + url.Port, Mailbox, "Archive"));
            return settings;
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public override void Dispose()
        {
            base.Dispose();
            // The Schedule component of the other e-mail tests keeps to its IMAP route.
            Column(NativeDatabase, "update ConfigurationVariable set Value = 'False' where Name = 'HANDLERENABLED' and Fqdn = 'Dorneno.Kcs.Email.EWS' and @id is null", null);
            try { Directory.Delete(EwsRoot, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A mail in the desk's Exchange inbox is found by a search, as the Coordinator publishes the
    /// hub's search to the EWS component, then shown, archived or deleted; the desk's pending mails
    /// are counted and the oldest is handed out.
    /// </summary>
    [Collection("Areas")]
    public class EwsTests : IClassFixture<EwsPrograms>
    {
        readonly EwsPrograms _programs;

        public EwsTests(EwsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        static ExchangeService Account(string mailbox)
        {
            return new ExchangeService(ExchangeVersion.Exchange2013) { Url = new Uri(EwsPrograms.EwsUrl), ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, mailbox) };
        }

        /// <summary>A citizen's mail to the desk, as the search finds it.</summary>
        async Task<Dorneno.Kcs.Email.Dtos.EmailDto> DeliverAndFind(string subject, string text, string citizen = "citizen@kcs.test", Action<EmailMessage> prepare = null)
        {
            var question = new EmailMessage(Account(citizen)) { Subject = subject, Body = new MessageBody(BodyType.Text, text) };
            question.ToRecipients.Add(EwsPrograms.Mailbox);
            prepare?.Invoke(question);
            question.Send();

            var found = await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox });
            return Assert.Single(found.EmailDtoList);
        }

        static List<string> Subjects(WellKnownFolderName folder)
        {
            return Account(EwsPrograms.Mailbox).FindItems(folder, new ItemView(int.MaxValue)).Items.Select(i => i.Subject).ToList();
        }

        [Fact]
        public async Task MailInTheExchangeInboxIsFound()
        {
            var subject = "Parking " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "May I park in front of the town hall?");
            Assert.Equal(subject, mail.Header.Subject);
            Assert.Equal("citizen@kcs.test", mail.Header.From);
            Assert.Equal(EwsPrograms.Mailbox, mail.Mailbox);
        }

        [Fact]
        public async Task FoundMailIsShownWithItsBody()
        {
            var subject = "Noise " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "The neighbours are loud every night.");

            var detail = await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchEmailRequest { PartialDto = mail });
            var shown = Assert.IsType<Dorneno.Kcs.Email.Dtos.EmailDto>(detail.DetailDto);
            Assert.Equal(subject, shown.Header.Subject);
            Assert.Equal("citizen@kcs.test", shown.Header.From);
            Assert.Equal("The neighbours are loud every night.", shown.Body.Body);
            Assert.False(shown.Partial);
        }

        [Fact]
        public async Task ArchivedMailMovesToTheArchiveFolder()
        {
            var subject = "Waste " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "The bin was not emptied.");

            var archived = await _programs.Ask<ArchiveEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new ArchiveEmailRequest { EntityId = mail.Id });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, archived.Result);
            Assert.Equal(mail.Id, archived.OriginalEntityId);
            var folder = Account(EwsPrograms.Mailbox).FindFolders(WellKnownFolderName.Root, new FolderView(int.MaxValue) { Traversal = FolderTraversal.Deep }).Single(f => f.DisplayName == "Archive");
            Assert.Contains(subject, Account(EwsPrograms.Mailbox).FindItems(folder.Id, new ItemView(int.MaxValue)).Items.Select(i => i.Subject));
            Assert.DoesNotContain(subject, Subjects(WellKnownFolderName.Inbox));
        }

        [Fact]
        public async Task DeletedMailLeavesTheInbox()
        {
            var subject = "Spam " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "Buy now.");

            var deleted = await _programs.Ask<DeleteEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new DeleteEmailRequest { EntityId = mail.Id });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, deleted.Result);
            Assert.DoesNotContain(subject, Subjects(WellKnownFolderName.Inbox));
            Assert.Contains(subject, Subjects(WellKnownFolderName.DeletedItems));
        }

        [Fact]
        public async Task MailsDeletedTogetherAreAllUnlocked()
        {
            const string owner = "select UserId from UserMailRelationship where EmailUniqueId = @id";
            var first = await DeliverAndFind("Spam " + Guid.NewGuid().ToString("N"), "Buy now.");
            var second = await DeliverAndFind("Spam " + Guid.NewGuid().ToString("N"), "Buy more.");
            foreach (var mail in new[] { first, second })
            {
                await _programs.Ask<LockEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new LockEmailRequest(mail.Id));
                Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase, owner, mail.Id, AreaPrograms.UserId));
            }

            var deleted = await _programs.Ask<DeleteEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new DeleteEmailRequest { EmailUniqueNumberList = new List<string> { first.Id, second.Id } });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, deleted.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.NativeDatabase, owner, first.Id));
            Assert.Empty(_programs.ColumnOnceEqual(_programs.NativeDatabase, owner, second.Id));
        }

        [Fact]
        public async Task OldestPendingMailIsHandedOutAndLocked()
        {
            await DeliverAndFind("Oldest " + Guid.NewGuid().ToString("N"), "First come, first served.");
            // The mails already held by a user are passed over.
            var held = new HashSet<string>(_programs.Column(_programs.NativeDatabase, "select EmailUniqueId from UserMailRelationship where @id is null", null).Select(id => id.Split('|')[0]));
            var oldest = Account(EwsPrograms.Mailbox).FindItems(WellKnownFolderName.Inbox, new ItemView(int.MaxValue)).Items
                .Where(i => !held.Contains(i.Id.UniqueId)).OrderBy(i => i.DateTimeReceived).First();

            var handedOut = await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new GetOldestPendingEmailRequest());
            var mail = Assert.IsType<Dorneno.Kcs.Email.Dtos.EmailDto>(handedOut.DetailDto);
            Assert.Equal(oldest.Subject, mail.Header.Subject);
            Assert.Equal(AreaPrograms.UserId, mail.Header.HandlerId);
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", mail.Id, AreaPrograms.UserId));
        }

        [Fact]
        public async Task MailboxStatisticCountsTheOpenMails()
        {
            await DeliverAndFind("Statistic " + Guid.NewGuid().ToString("N"), "Counted once.");
            int inbox = Subjects(WellKnownFolderName.Inbox).Count;

            var statistic = await _programs.Ask<FetchStatisticResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchStatisticRequest());
            var desk = Assert.Single(statistic.StatisticList);
            Assert.Equal("Desk", desk.Mailbox);
            Assert.Equal(inbox - desk.Parked, desk.Opened);
            Assert.Equal(0, desk.Handled);

            // The area's figures of the dashboard: the mails received today and those still open.
            var figures = await _programs.Ask<FetchEmailStatisticResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchEntityStatisticRequest());
            Assert.Equal(inbox, figures.EmailStatisticDto.Opened);
            Assert.Equal(inbox, figures.EmailStatisticDto.Created);
        }

        [Fact]
        public async Task MailIsFetchedAsFileForTheDocuments()
        {
            var subject = "Permit " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "Please file this mail.");

            // Without a requesting handler the file goes to the VelviVia documents connector.
            var file = await _programs.Ask<FetchEmailAsFileResponse>(ComponentQueueName.DOCUMENTS_VELVIVIA, EwsPrograms.Queue, new FetchEmailAsFileRequest { EmailId = mail.Id });
            Assert.Equal(subject, file.Subject);
            Assert.False(string.IsNullOrEmpty(file.DownloadTicketId));
        }

        [Fact]
        public async Task MailsOfAPersonAreFoundByTheirAddress()
        {
            var citizen = "jan." + Guid.NewGuid().ToString("N") + "@kcs.test";
            var subject = "Subsidy " + Guid.NewGuid().ToString("N");
            await DeliverAndFind(subject, "About my subsidy.", citizen);
            await DeliverAndFind("Other " + Guid.NewGuid().ToString("N"), "Someone else.");

            var related = await _programs.Ask<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>(HubQueueName.EMAIL, EwsPrograms.Queue,
                new SearchRelatedEmailToEntity { SearchRelatedObject = new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ExtendedId = citizen } });
            var mail = Assert.IsType<Dorneno.Kcs.Email.Dtos.EmailDto>(Assert.Single(related.DtoList));
            Assert.Equal(subject, mail.Header.Subject);
            Assert.Equal(EmailSource.Inbox, mail.Header.EmailSource);
        }

        [Fact]
        public async Task AttachmentOfAMailIsListedAndDownloaded()
        {
            var scan = System.Text.Encoding.ASCII.GetBytes("scan of the permit " + Guid.NewGuid().ToString("N"));
            var mail = await DeliverAndFind("Attached " + Guid.NewGuid().ToString("N"), "See the scan.", prepare: m => m.Attachments.AddFileAttachment("permit.txt", scan));

            // The mail's attachments are listed as documents, and the one chosen is downloaded.
            var listed = await _programs.Ask<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new SearchRelatedAttachmentToEmailRequest(mail));
            var document = Assert.IsType<Dorneno.Kcs.Core.Dtos.FileDocumentDto>(Assert.Single(listed.DtoList));
            Assert.Equal("permit.txt", document.FileName);
            Assert.Equal(mail.Id, document.ParentId);
            var download = await _programs.Ask<FileDocumentDownloadResponse>(HubQueueName.EMAIL, EwsPrograms.Queue,
                new FileDocumentDownloadRequest { FileDocumentName = document.FileName, FileDocument = document });
            Assert.False(string.IsNullOrEmpty(download.TicketId));
            Assert.Equal(scan, File.ReadAllBytes(download.LocalFileName));
        }

        [Fact]
        public async Task PendingMailsOfTheDeskAreCounted()
        {
            await DeliverAndFind("Pending " + Guid.NewGuid().ToString("N"), "Still waiting.");
            int inbox = Subjects(WellKnownFolderName.Inbox).Count;

            var counted = await _programs.Ask<Dorneno.Kcs.Core.Messages.FetchPendingItemCountResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchPendingEmailCountRequest());
            Assert.Equal(inbox, counted.TotalCount);
            var desk = counted.PendingItemsCountDtoList.Single(c => c.ObjectSource == EwsPrograms.Mailbox && c.UserID == string.Empty);
            Assert.Equal(inbox, desk.Count);
        }

        [Fact]
        public async Task MemoOfAMailIsShownWithIt()
        {
            var mail = await DeliverAndFind("Memo " + Guid.NewGuid().ToString("N"), "Please call me back.");

            var updated = await _programs.Ask<UpdateEmailMemoResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new UpdateEmailMemoRequest { EmailId = mail.Id, Memo = "Called, no answer" });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, updated.Result);
            var detail = await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchEmailRequest { PartialDto = mail });
            Assert.Equal("Called, no answer", ((Dorneno.Kcs.Email.Dtos.EmailDto)detail.DetailDto).Memo);
        }

        [Fact]
        public async Task SenderLinkedToAPersonIsShownWithTheMail()
        {
            var citizen = "piet." + Guid.NewGuid().ToString("N") + "@kcs.test";
            var mail = await DeliverAndFind("Linked sender " + Guid.NewGuid().ToString("N"), "Who am I?", citizen);
            const string personsQueue = "dorneno.kcs.persons.cdr";
            var personId = Guid.NewGuid().ToString("N");

            // The address is linked to a person through the Coordinator, which hands the address on to the person's store.
            var updated = new TaskCompletionSource<Dorneno.Kcs.Persons.Messages.CreateOrUpdatePersonRequest>();
            using (_programs.StartHub(personsQueue, r => { },
                h => h.Handle<Dorneno.Kcs.Persons.Messages.CreateOrUpdatePersonRequest>(m => { updated.TrySetResult(m); return Task.CompletedTask; })))
            {
                var linked = await _programs.Ask<LinkEmailResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new LinkEmailRequest
                {
                    LinkEmailDto = new Dorneno.Kcs.Email.Dtos.LinkEmailDto { SourceId = citizen, TargetId = personId, TargetType = StringFunctions.ToString(EntityFqdn.Person), TargetSource = personsQueue, TargetDetail = "Piet" },
                    PersonDto = new Dorneno.Kcs.Persons.Dtos.PersonDto { Id = personId },
                    OperationMode = RecordOperationMode.New,
                });
                Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, linked.Result);
                Assert.True(await Task.WhenAny(updated.Task, Task.Delay(TimeSpan.FromSeconds(60))) == updated.Task, "the person's store got no update");
            }
            Assert.Equal(citizen, updated.Task.Result.PersonDto.EmailAddress);

            var detail = await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchEmailRequest { PartialDto = mail });
            var person = Assert.Single(((Dorneno.Kcs.Email.Dtos.EmailDto)detail.DetailDto).LinkedEntityList);
            Assert.Equal(personId, person.TargetId);
            Assert.Equal("Piet", person.TargetDetail);
        }

        [Fact]
        public async Task MailSentThroughExchangeReachesTheCitizen()
        {
            var subject = "Permit ready " + Guid.NewGuid().ToString("N");
            var mail = new Dorneno.Kcs.Email.Dtos.EmailDto
            {
                Header = new Dorneno.Kcs.Email.Dtos.EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new Dorneno.Kcs.Email.Dtos.EmailBodyDto { Body = "Your permit is ready.", IsBodyHtml = false },
            };
            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EwsPrograms.Queue,
                new SendEmailRequest(mail, null) { UniqueId = Guid.NewGuid().ToString() });
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);

            // Sent from the user's default mailbox, a copy kept in its Sent Items.
            var delivered = (EmailMessage)Account("citizen@kcs.test").FindItems(WellKnownFolderName.Inbox, new ItemView(int.MaxValue)).Items.Single(i => i.Subject == subject);
            Assert.Equal(EwsPrograms.Mailbox, delivered.From.Address);
            Assert.Equal("Your permit is ready.", delivered.Body.Text);
            Assert.Contains(subject, Subjects(WellKnownFolderName.SentItems));
        }

        [Fact]
        public async Task AppointmentSentThroughExchangeReachesTheCitizensCalendar()
        {
            var subject = "Appointment " + Guid.NewGuid().ToString("N");
            var start = DateTime.Today.AddDays(2).AddHours(10);
            var invitation = new SendEmailRequest(new Dorneno.Kcs.Email.Dtos.EmailDto
            {
                Header = new Dorneno.Kcs.Email.Dtos.EmailHeaderDto { To = new List<string> { "citizen@kcs.test" }, Subject = subject },
                Body = new Dorneno.Kcs.Email.Dtos.EmailBodyDto { Body = "Your appointment at the desk.", IsBodyHtml = false },
            }, null) { UniqueId = Guid.NewGuid().ToString(), SendAsAppointment = true, AppointmentStart = start, AppointmentEnd = start.AddMinutes(30), SessionId = AreaPrograms.SessionId, UserId = AreaPrograms.UserId };
            // The invitation is answered as a mail is, and stands in the citizen's calendar, from the desk's.
            var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EwsPrograms.Queue, invitation);
            Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
            Appointment appointment = null;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (appointment == null && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(500);
                appointment = Account("citizen@kcs.test").FindItems(WellKnownFolderName.Calendar, new ItemView(int.MaxValue)).Items.OfType<Appointment>().FirstOrDefault(a => a.Subject == subject);
            }
            Assert.NotNull(appointment);
            Assert.Equal(start.ToUniversalTime(), appointment.Start.ToUniversalTime());
            Assert.Equal(EwsPrograms.Mailbox, appointment.Organizer.Address);
            Assert.Contains(subject, Account(EwsPrograms.Mailbox).FindItems(WellKnownFolderName.Calendar, new ItemView(int.MaxValue)).Items.Select(i => i.Subject));
        }

        [Fact]
        public async Task AnswerIsLinkedToItsArchivedQuestion()
        {
            var subject = "Parking permit " + Guid.NewGuid().ToString("N");
            var citizen = "kees." + Guid.NewGuid().ToString("N") + "@kcs.test";
            var found = await DeliverAndFind(subject, "When is my parking permit ready?", citizen);
            var detail = await _programs.Ask<FetchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue, new FetchEmailRequest { PartialDto = found });

            // The answer, as the hub sends it for the opened mail: it goes out, the question is archived and linked to it.
            var question = (Dorneno.Kcs.Email.Dtos.EmailDto)detail.DetailDto;
            question.IsArchivable = true;
            var answer = new Dorneno.Kcs.Email.Dtos.EmailDto
            {
                Header = new Dorneno.Kcs.Email.Dtos.EmailHeaderDto { To = new List<string> { citizen }, Subject = "RE: " + subject },
                Body = new Dorneno.Kcs.Email.Dtos.EmailBodyDto { Body = "Tomorrow.", IsBodyHtml = false },
            };
            var linked = new TaskCompletionSource<Dorneno.Kcs.Core.Messages.CreateOrUpdateEntityLinkRequest>();
            using (_programs.StartHub(ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, r => { },
                h => h.Handle<Dorneno.Kcs.Core.Messages.CreateOrUpdateEntityLinkRequest>(m => { linked.TrySetResult(m); return Task.CompletedTask; })))
            {
                var sent = await _programs.Ask<SendEmailResponse>(EmailPrograms.BasketsQueue, EwsPrograms.Queue,
                    new SendEmailRequest(answer, question) { UniqueId = Guid.NewGuid().ToString() });
                Assert.Equal(Dorneno.Kcs.Core.Messages.ActionResult.Success, sent.Result);
                Assert.True(await Task.WhenAny(linked.Task, Task.Delay(TimeSpan.FromSeconds(60))) == linked.Task, "question and answer were not linked");
            }
            var link = linked.Task.Result.EntityLinkDtoList.Single();
            Assert.Equal(subject, ((Dorneno.Kcs.Email.Dtos.EmailDto)link.SourceObject.ObjectItem).Header.Subject);
            Assert.Equal("RE: " + subject, ((Dorneno.Kcs.Email.Dtos.EmailDto)link.TargetObject.ObjectItem).Header.Subject);
            Assert.DoesNotContain(subject, Subjects(WellKnownFolderName.Inbox));
            // The archived question stays credited to the answering user.
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase,
                "select UserId from UserMailRelationship where EmailUniqueId = @id", link.SourceObject.ObjectId, AreaPrograms.UserId));
            // The citizen's address is offered when the desk writes its next mail.
            var addresses = await _programs.Ask<FetchEmailBasketAddressResponse>(HubQueueName.EMAIL, EmailPrograms.CoordinatorQueue, new FetchEmailBasketAddressRequest { Query = citizen.Substring(0, 20) });
            Assert.Equal(citizen, Assert.Single(addresses.EmailBasketAddressDtoList).EmailAddress);
        }

        [Fact]
        public async Task LinkedMailIsFoundFromItsStoredReference()
        {
            var subject = "Linked " + Guid.NewGuid().ToString("N");
            var mail = await DeliverAndFind(subject, "Linked to my case.");

            // The references the SystemComponents Native keeps for an entity: only this component's are read back.
            var related = await _programs.Ask<Dorneno.Kcs.Core.Messages.SearchRelatedResponse>(HubQueueName.EMAIL, EwsPrograms.Queue,
                new SearchRelatedEmailToNative { SearchRelatedObjectList = new List<Dorneno.Kcs.Core.Dtos.SearchRelatedObject>
                {
                    new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ObjectId = mail.Id, ObjectSource = "Dorneno.Kcs.Email.EWS" },
                    new Dorneno.Kcs.Core.Dtos.SearchRelatedObject { ObjectId = mail.Id, ObjectSource = "Dorneno.Kcs.Email.Receive" },
                } });
            var found = Assert.IsType<Dorneno.Kcs.Email.Dtos.EmailDto>(Assert.Single(related.DtoList));
            Assert.Equal(subject, found.Header.Subject);
            Assert.Equal(mail.Id, found.Id);
            Assert.Equal(EmailSource.Inbox, found.Header.EmailSource);
        }
    }
}

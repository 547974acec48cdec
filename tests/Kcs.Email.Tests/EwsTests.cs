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
    /// The EWS component alone, its Exchange server the EWS stand-in at a URL on this machine, the
    /// desk's mailbox configured and allowed to the test user.
    /// </summary>
    public sealed class EwsPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.email.ews";
        public const string Mailbox = "desk@kcs.test";
        public static readonly string EwsUrl = "http://127.0.0.1:" + FreePort() + "/EWS/Exchange.asmx";
        static readonly string EwsRoot = Path.Combine(Path.GetTempPath(), "kcs-ews-tests-" + Guid.NewGuid().ToString("N"));

        public EwsPrograms()
            : base(new[] { ("Dorneno.Kcs.Email.EWS.exe", Queue) }, Settings())
        {
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            // The stand-in keeps the mailboxes here, for the component and the test alike.
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", EwsRoot);
            lock (MorePrivileges)
            {
                var mailboxAccess = new EntityPrivilegeDto { EntityFqdn = StringFunctions.ToString(EntityFqdn.Email) };
                mailboxAccess.privilegeItems.Add(new PrivilegeSetItemDto { Allow = true, AllowedData = Mailbox, Privilege = new PrivilegeDto { OperationType = OperationType.MailboxAccess } });
                MorePrivileges.Add(mailboxAccess);
                ODataAnswers["UsersSettings"] = "[{\"KEY\":\"mailboxPreference\",\"VALUE\":\"" + Mailbox + "|" + Mailbox + "\"}]";
            }
            var settings = new Dorneno.Kcs.Email.EWS.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "MAILRECEIVERSERVER").Value = EwsUrl;
            settings.First(s => s.Name == "MAILRECEIVERLOGIN").Value = Mailbox;
            settings.First(s => s.Name == "MULTIPLEEMAILCONFIGURATION").Value = "<MAILBOXES><MAILBOX><MAILBOXLOGINNAME>" + Mailbox
                + "</MAILBOXLOGINNAME><MAILBOXNICENAME>Desk</MAILBOXNICENAME><MAILBOXINBOX>INBOX</MAILBOXINBOX><MAILBOXARCHIVE>Archive</MAILBOXARCHIVE></MAILBOX></MAILBOXES>";
            settings.Where(s => s.IsEncrypted).ToList().ForEach(s => s.Value = Cryptographer.Encrypt(s.Value ?? string.Empty));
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
            try { Directory.Delete(EwsRoot, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A mail in the desk's Exchange inbox is found by a search, as the Coordinator publishes the
    /// hub's search to the EWS component.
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

        [Fact]
        public async Task MailInTheExchangeInboxIsFound()
        {
            var subject = "Parking " + Guid.NewGuid().ToString("N");
            var citizen = new ExchangeService(ExchangeVersion.Exchange2013) { Url = new Uri(EwsPrograms.EwsUrl), ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, "citizen@kcs.test") };
            var question = new EmailMessage(citizen) { Subject = subject, Body = new MessageBody(BodyType.Text, "May I park in front of the town hall?") };
            question.ToRecipients.Add(EwsPrograms.Mailbox);
            question.Send();

            var found = await _programs.Ask<SearchEmailResponse>(HubQueueName.EMAIL, EwsPrograms.Queue,
                new FullTextSearchEmailRequest { Query = subject, EmailSource = EmailSource.Inbox });
            var mail = Assert.Single(found.EmailDtoList);
            Assert.Equal(subject, mail.Header.Subject);
            Assert.Equal("citizen@kcs.test", mail.Header.From);
            Assert.Equal(EwsPrograms.Mailbox, mail.Mailbox);
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Base.Messages;
using Ninject;
using Rebus.Activation;
using Rebus.Config;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>The admin services' jobs that need no admin database: the test message and the reply handler.</summary>
    [Collection(AdminDatabase.Collection)]
    public class AdminServicesTests
    {
        public AdminServicesTests(AdminDatabase database)
        {
            // The services' context opens the admin database; the jobs under test do not query it.
            Environment.SetEnvironmentVariable("StUF_DBConnectionString", database.ConnectionString);
        }

        /// <summary>
        /// The test page's job: the template's SOAP header names the action, the header is taken off
        /// and the body is posted to the integration's URL; the answer comes back formatted.
        /// </summary>
        [Fact]
        public void TestMessageIsPostedWithItsActionAndTheAnswerReturned()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:42101/service/");
            listener.Start();
            string received = null, action = null;
            var server = Task.Run(() =>
            {
                var context = listener.GetContext();
                action = context.Request.Headers["SOAPAction"];
                using (var reader = new StreamReader(context.Request.InputStream))
                    received = reader.ReadToEnd();
                var answer = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><Bv03>ok</Bv03></s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });
            try
            {
                var request = new TestRequest
                {
                    Url = "http://127.0.0.1:42101/service/",
                    Content = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:a=\"http://schemas.microsoft.com/ws/2005/05/addressing/none\">"
                        + "<s:Header><a:Action>http://www.egem.nl/StUF/sector/zkn/0310/genereerZaakIdentificatie_Di02</a:Action></s:Header>"
                        + "<s:Body><genereerZaakIdentificatie_Di02/></s:Body></s:Envelope>"
                };

                TestResponse response;
                using (var context = new ServiceContext())
                    response = new TestMessageService(context).SendMessage(request);

                Assert.True(server.Wait(TimeSpan.FromSeconds(10)));
                Assert.True(response.Success, response.Error);
                Assert.Contains("genereerZaakIdentificatie_Di02", received);
                Assert.DoesNotContain("a:Action", received);
                Assert.Contains("genereerZaakIdentificatie_Di02", action);
                Assert.Contains("<Bv03>ok</Bv03>", response.Content);
            }
            finally
            {
                listener.Close();
            }
        }

        /// <summary>
        /// The admin's reply handler as its kernel binds it: a reply received on the bus is handed
        /// to the one waiting for its correlation id.
        /// </summary>
        [Fact]
        public void ReplyOnTheBusReachesTheWaitingService()
        {
            var queues = Path.Combine(Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER") ?? "/var/tmp/g22-queues", "admin-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", queues);
            var kernel = KernelBuilder.BuildKernel();
            using (var bus = Configure.With(kernel.Get<IContainerAdapter>())
                .Transport(t => t.UseMsmq("g22.admin.replies"))
                .Start())
            {
                var id = Guid.NewGuid().ToString();
                var waiting = Task.Run(() => new ResponseHandler().WaitForResponse(id));
                Thread.Sleep(200);
                bus.SendLocal(new BaseMessage { CorrelationId = id }).Wait();

                Assert.True(waiting.Wait(TimeSpan.FromSeconds(30)));
                Assert.NotNull(waiting.Result);
                Assert.Equal(id, waiting.Result.CorrelationId);
            }
            Directory.Delete(queues, true);
        }

        /// <summary>A reply that arrives before its caller starts to wait is handed over at once.</summary>
        [Fact]
        public void ReplyReceivedBeforeTheWaitIsHandedOverAtOnce()
        {
            var id = Guid.NewGuid().ToString();
            new ResponseHandler().Handle(new BaseMessage { CorrelationId = id }).Wait();

            var waiting = Task.Run(() => new ResponseHandler().WaitForResponse(id));

            Assert.True(waiting.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(id, waiting.Result.CorrelationId);
        }
    }
}

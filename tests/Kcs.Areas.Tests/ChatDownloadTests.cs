using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The chat page's program (354, ASP.NET Core) with the install folder whose Temp folder holds
    /// the download tickets.
    /// </summary>
    public sealed class ChatPagePrograms : IDisposable
    {
        readonly Process _program;
        readonly System.Text.StringBuilder _output = new System.Text.StringBuilder();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-chatpage-tests-" + Guid.NewGuid().ToString("N"));
        public string Url { get; }

        public ChatPagePrograms()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Temp"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "354_DornenoPrinolorWebChat", "bin", "Debug", "Dorneno.Prinolor.Web.Chat.dll"));
            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls " + Url)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(dll),
            };
            start.EnvironmentVariables["ALDEVIK_Folder"] = Folder;
            // The host watches its settings files through an inotify instance unless it polls; when the user's 128
            // are all held (each Mono web host holds 10, other runs' hosts too), the host stops at its start.
            start.EnvironmentVariables["DOTNET_USE_POLLING_FILE_WATCHER"] = "1";
            _program = Process.Start(start);
            DataReceivedEventHandler keep = (s, e) => { lock (_output) _output.AppendLine(e.Data); };
            _program.OutputDataReceived += keep;
            _program.ErrorDataReceived += keep;
            _program.BeginOutputReadLine();
            _program.BeginErrorReadLine();
            // Ready once the host answers (on a loaded machine it may take minutes to start).
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromMinutes(5) && !_program.HasExited && Status(Url) == null)
            {
                System.Threading.Thread.Sleep(300);
            }
            if (_program.HasExited)
            {
                _program.WaitForExit();
                throw new InvalidOperationException("The chat page's program stopped (exit code " + _program.ExitCode + "): " + _output);
            }
        }

        public static HttpStatusCode? Status(string url)
        {
            try
            {
                using (var response = (HttpWebResponse)WebRequest.Create(url).GetResponse()) return response.StatusCode;
            }
            catch (WebException e) when (e.Response is HttpWebResponse response)
            {
                return response.StatusCode;
            }
            catch (WebException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            if (!_program.HasExited) _program.Kill();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The chat page's download: a ticket file written for the visitor's session is handed out by
    /// its ticket id.
    /// </summary>
    public class ChatDownloadTests : IClassFixture<ChatPagePrograms>
    {
        readonly ChatPagePrograms _programs;

        public ChatDownloadTests(ChatPagePrograms programs)
        {
            _programs = programs;
        }

        [Fact]
        public void DownloadHandsOutTheTicketsFileAndNothingForAnUnknownTicket()
        {
            var ticket = Guid.NewGuid().ToString("N");
            // <ticket>_<session>_<time written>_<original name>, as the tickets are written.
            File.WriteAllText(Path.Combine(_programs.Folder, "Temp", ticket + "_s1_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + "_chat.pdf"), "%PDF chat history");

            using (var client = new WebClient())
            {
                Assert.Equal("%PDF chat history", client.DownloadString(_programs.Url + "File?ticketId=" + ticket + "&sessionId=s1"));
            }
            Assert.Equal(HttpStatusCode.NotFound, ChatPagePrograms.Status(_programs.Url + "File?ticketId=" + Guid.NewGuid().ToString("N") + "&sessionId=s1"));
        }
    }

    public sealed class ChatStorePrograms : AreaPrograms
    {
        public ChatStorePrograms()
            : base(new[] { ("Dorneno.Kcs.Chat.Cdr.exe", "dorneno.kcs.chat.cdr") }, new Dorneno.Kcs.Chat.Cdr.DefaultConfigurationSettings().GetSettingsList())
        {
        }
    }

    /// <summary>
    /// The chat store's download of a chat and its storing of a message, as the chat hub sends
    /// them.
    /// </summary>
    [Collection("Areas")]
    public class ChatStoreDownloadTests : IClassFixture<ChatStorePrograms>
    {
        readonly ChatStorePrograms _programs;

        public ChatStoreDownloadTests(ChatStorePrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async System.Threading.Tasks.Task AChatDownloadRefusedAtTheConvertersLicenceIsAnsweredWithoutATicket()
        {
            var chat = new Dorneno.Kcs.Chat.Dtos.ChatDto { Id = Guid.NewGuid().ToString("N") };

            // The converter's stand-in refuses every licence, so no PDF is made.
            var answer = await _programs.Ask<Dorneno.Kcs.Chat.Messages.DownloadChatResponse>(Dorneno.Kcs.Core.Global.HubQueueName.CHAT, "dorneno.kcs.chat.cdr",
                new Dorneno.Kcs.Chat.Messages.DownloadChatRequest { ChatDto = chat });

            Assert.Null(answer.TicketId);
        }

        [Fact]
        public async System.Threading.Tasks.Task ACustomersMessageWithoutContactDetailsIsNotMarkedCustomerFound()
        {
            // The chat's customer was found from an earlier message; this one holds no e-mail
            // address or mobile number.
            var chat = new Dorneno.Kcs.Chat.Dtos.ChatDto
            {
                Id = Guid.NewGuid().ToString("N"),
                State = Dorneno.Kcs.Chat.Dtos.ChatState.Connected,
                ResolvedCustomer = new Dorneno.Kcs.Core.Dtos.ObjectIdDto { Id = "customer-1", Source = "Dorneno.Kcs.Persons.Cdr" },
            };
            chat.ChatHistoryList.Add(new Dorneno.Kcs.Chat.Dtos.ChatHistoryDto
            {
                ChatId = chat.Id,
                Message = "Where is my parcel?",
                ReplyBy = Dorneno.Kcs.Chat.Dtos.ChatReplyBy.User,
                MessageType = Dorneno.Kcs.Chat.Dtos.ChatMessageType.Normal,
            });

            var answer = await _programs.Ask<Dorneno.Kcs.Chat.Messages.SendMessageResponse>(Dorneno.Kcs.Core.Global.HubQueueName.CHAT, "dorneno.kcs.chat.cdr",
                new Dorneno.Kcs.Chat.Messages.SendMessageRequest { ChatDto = chat });

            Assert.Equal(Dorneno.Kcs.Chat.Dtos.ChatMessageType.Normal, answer.ChatDto.ChatHistoryList[0].MessageType);
        }
    }
}

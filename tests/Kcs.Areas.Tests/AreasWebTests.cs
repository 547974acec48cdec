using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Dtos;
using ActionResult = Dorneno.Kcs.Core.Messages.ActionResult;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Messages;
using Dorneno.Kcs.Links.Dtos;
using Dorneno.Kcs.Links.Messages;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Messages;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The stores of notes, links, files, themes and chats, and their web parts under the ASP.NET
    /// host.
    /// </summary>
    public sealed class AreasWebPrograms : AreaPrograms
    {
        public AreasWebPrograms()
            : base(new[]
                  {
                      ("Dorneno.Kcs.Notes.Cdr.exe", NotesPrograms.Queue),
                      ("Dorneno.Kcs.Links.Cdr.exe", LinksPrograms.Queue),
                      ("Dorneno.Kcs.Files.Cdr.exe", FilesPrograms.Queue),
                      ("Dorneno.Kcs.Themes.Cdr.exe", ThemesPrograms.Queue),
                      ("Dorneno.Kcs.Chat.Cdr.exe", "dorneno.kcs.chat.cdr"),
                  },
                  new Dorneno.Kcs.Notes.Cdr.DefaultConfigurationSettings().GetSettingsList()
                      .Concat(FilesPrograms.Settings())
                      .Concat(new Dorneno.Kcs.Themes.Cdr.DefaultConfigurationSettings().GetSettingsList())
                      .Concat(new Dorneno.Kcs.Chat.Cdr.DefaultConfigurationSettings().GetSettingsList()),
                  "Dorneno.Kcs.Notes.Entities.NoteEntity")
        {
            NotesUrl = StartWeb("117_Web");
            LinksUrl = StartWeb("113_Web");
            FilesUrl = StartWeb("111_DornenoKcsFilesWeb");
            ThemesUrl = StartWeb("160_Web");
            ChatUrl = StartWeb("216_Web");
        }

        public string NotesUrl { get; }
        public string LinksUrl { get; }
        public string FilesUrl { get; }
        public string ThemesUrl { get; }
        public string ChatUrl { get; }

        /// <summary>
        /// Sends a request to a store as the user's session, as a component would, and waits until
        /// the query finds the stored row.
        /// </summary>
        public async Task<string> Store(string queue, Dorneno.Kcs.Core.Messages.Message request, string sql, string id)
        {
            request.SessionId = SessionId;
            request.UserId = UserId;
            request.UICulture = "nl-NL";
            using (var sender = new BuiltinHandlerActivator())
            {
                Configure.With(sender)
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Transport(t => t.UseMsmqAsOneWayClient())
                    .Routing(r => r.TypeBased().Map(request.GetType(), queue))
                    .Start();
                await sender.Bus.Send(request);
            }
            var watch = Stopwatch.StartNew();
            List<string> rows;
            while ((rows = Column(CdrDatabase, sql, id)).Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(200);
            }
            return Assert.Single(rows);
        }

        /// <summary>
        /// Calls a method of the web part's hub as the browser does, and waits for the named
        /// callback.
        /// </summary>
        public static Task<JToken> Invoke(string url, string callback, string method, params object[] args) => Invoke(url, callback, method, null, args);

        /// <summary>
        /// As above, waiting for the first callback that <paramref name="match"/> accepts.
        /// </summary>
        public static Task<JToken> Invoke(string url, string callback, string method, Func<JToken, bool> match, params object[] args) => InvokeHub(url, "KcsHub", callback, method, match, args);

        /// <summary>
        /// As above, on the named hub of the web part.
        /// </summary>
        public static async Task<JToken> InvokeHub(string url, string hubName, string callback, string method, Func<JToken, bool> match, params object[] args)
        {
            using (var connection = new HubConnection(url, new Dictionary<string, string> { ["SessionId"] = SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy(hubName);
                var answered = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>(callback, list => { if (match == null || match(list)) answered.TrySetResult(list); });
                await connection.Start(new LongPollingTransport());
                await hub.Invoke(method, args);
                if (await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(120))) != answered.Task)
                {
                    throw new TimeoutException("No " + callback + " within two minutes");
                }
                return await answered.Task;
            }
        }
    }

    /// <summary>
    /// Each area's web part as the browser calls it over SignalR: its hub sends the search to the
    /// area's store, and its HubHandler pushes the store's answer to the caller.
    /// </summary>
    [Collection("Areas")]
    public class AreasWebTests : IClassFixture<AreasWebPrograms>
    {
        readonly AreasWebPrograms _programs;

        public AreasWebTests(AreasWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task NotesHubFindsThePersonalNoteRelatedToAnEntity()
        {
            var entity = "E-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var note = new NoteEntityDto { Title = "Call back " + entity, Description = "<p>Call back</p>", NoteType = NoteType.Personal, StartDateTime = DateTime.Now, EndDateTime = DateTime.Now.AddDays(30) };
            note.RelatedEntities.Add(new NoteRelatedEntityDto { RelatedEntityId = entity, ContentType = "Dorneno.Kcs.Employees.Entities.Employee", ObjectSource = "Dorneno.Kcs.Employees.Cdr" });
            var id = await _programs.Store(NotesPrograms.Queue, new AddNoteRequest(note, note.RelatedEntities, null) { UniqueId = Guid.NewGuid().ToString("N") },
                "select NoteEntityId from NoteEntity where Title = @id", note.Title);

            var found = await AreasWebPrograms.Invoke(_programs.NotesUrl, "relatedNoteResultFound", "SearchRelatedRequest",
                JsonConvert.SerializeObject(new SearchRelatedObject { ObjectId = entity }), "[]", "m-notes");

            Assert.Equal(id, (string)Assert.Single(found)["Id"]);
        }

        [Fact]
        public async Task NotesHubFindsEachNoteByAWordOfItsOwnAndFetchesADetail()
        {
            var words = new[] { "Gravel", "Hedge", "Pond" }.Select(w => w + Guid.NewGuid().ToString("N").Substring(0, 8)).ToArray();
            var ids = new List<string>();
            foreach (var word in words.Take(2))
            {
                var note = new NoteEntityDto { Title = "Note " + word, Description = "<p>About the " + word + " at the back</p>", NoteType = NoteType.Personal, StartDateTime = DateTime.Now, EndDateTime = DateTime.Now.AddDays(30) };
                note.RelatedEntities.Add(new NoteRelatedEntityDto { RelatedEntityId = "E-" + words[0], ContentType = "Dorneno.Kcs.Employees.Entities.Employee", ObjectSource = "Dorneno.Kcs.Employees.Cdr" });
                ids.Add(await _programs.Store(NotesPrograms.Queue, new AddNoteRequest(note, note.RelatedEntities, null) { UniqueId = Guid.NewGuid().ToString("N") },
                    "select NoteEntityId from NoteEntity where Title = @id", note.Title));
            }

            var found = new List<JToken>();
            foreach (var word in words)
            {
                found.Add(await AreasWebPrograms.Invoke(_programs.NotesUrl, "searchResultFound", "Search", word.ToLowerInvariant(), false, "m-" + word));
            }
            var detail = await AreasWebPrograms.Invoke(_programs.NotesUrl, "searchResultFound", "FetchDetail", new NoteEntityDto { Id = ids[1], ObjectSource = "Dorneno.Kcs.Notes.Cdr" });

            Assert.Equal(ids[0], (string)Assert.Single(found[0])["Id"]);
            Assert.Equal(ids[1], (string)Assert.Single(found[1])["Id"]);
            Assert.Empty(found[2]);
            Assert.Equal("<p>About the " + words[1] + " at the back</p>", (string)Assert.Single(detail)["Description"]);
        }

        [Fact]
        public async Task NotesHubFetchesTheNotificationsOfAnEmployee()
        {
            var titles = new List<string>();
            foreach (var employee in new[] { AreaPrograms.UserId, "other-employee" })
            {
                var note = new NoteEntityDto { Title = "Meeting " + Guid.NewGuid().ToString("N"), Description = "<p>Meeting</p>", NoteType = NoteType.InterneMededeling, StartDateTime = DateTime.Now.AddDays(-1), EndDateTime = DateTime.Now.AddDays(30) };
                var notification = new NotificationMessageDto { NoteEntity = note, Publish = Dorneno.Kcs.Core.Global.PublishTo.Everyone, HandlerId = employee, HandlerType = HandlerType.Employee };
                await _programs.Store(NotesPrograms.Queue, new AddNoteRequest(note, note.RelatedEntities, notification) { UniqueId = Guid.NewGuid().ToString("N") },
                    "select m.NotificationMessageId from NotificationMessage m join NoteEntity n on n.NoteEntityId = m.NoteEntityId where n.Title = @id", note.Title);
                titles.Add(note.Title);
            }

            var answer = await AreasWebPrograms.Invoke(_programs.NotesUrl, "fetchNotificationResultFound", "FetchNotifications", AreaPrograms.UserId, AreaPrograms.DepartmentId, null, "m-notifications");

            var listed = answer["NotificationMessageDtoList"].Select(n => (string)n["NoteEntity"]["Title"]).ToList();
            Assert.Contains(titles[0], listed);
            Assert.DoesNotContain(titles[1], listed);
        }

        [Fact]
        public async Task LinksHubListsTheRelatedLinks()
        {
            var title = "Permits " + Guid.NewGuid().ToString("N");
            var id = await _programs.Store(LinksPrograms.Queue, new CreateOrUpdateLinkRequest(new LinkDto { Title = title, Url = "http://127.0.0.1/permits" }),
                "select LinkId from Link where Title = @id", title);

            var found = await AreasWebPrograms.Invoke(_programs.LinksUrl, "relatedLinkResultFound", "SearchRelatedRequest",
                "{}", JsonConvert.SerializeObject(new[] { new SearchRelatedObject { ObjectId = id, ObjectType = "Dorneno.Kcs.Links.Entities.Link" } }), "m-links");

            Assert.Equal(title, (string)Assert.Single(found)["Title"]);
        }

        [Fact]
        public async Task LinksHubSearchFindsTwoLinksByAWordAndFetchesADetail()
        {
            var word = "Parking" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var ids = new List<string>();
            foreach (var link in new[] { new LinkDto { Title = word + " permits", Url = "http://127.0.0.1/permits" }, new LinkDto { Title = "Zones", Description = "Where " + word + " is paid", Url = "http://127.0.0.1/zones" } })
            {
                ids.Add(await _programs.Store(LinksPrograms.Queue, new CreateOrUpdateLinkRequest(link), "select LinkId from Link where Title = @id", link.Title));
            }

            var found = await AreasWebPrograms.Invoke(_programs.LinksUrl, "searchResultFound", "Search", word.ToLowerInvariant(), "m-links-search", false);
            var detail = await AreasWebPrograms.Invoke(_programs.LinksUrl, "detailResponse", "FetchDetail", new LinkDto { Id = ids[1] }, null);

            Assert.Equal(ids.OrderBy(i => i), found.Select(l => (string)l["Id"]).OrderBy(i => i));
            Assert.Equal("Where " + word + " is paid", (string)detail["DetailDto"]["Description"]);
        }

        [Fact]
        public async Task LinksHubDeletesTwoLinksAndAnswersAnUnknownOneFailed()
        {
            var title = "Deleted " + Guid.NewGuid().ToString("N");
            foreach (var url in new[] { "http://127.0.0.1/a", "http://127.0.0.1/b" })
            {
                var id = await _programs.Store(LinksPrograms.Queue, new CreateOrUpdateLinkRequest(new LinkDto { Title = title, Url = url }), "select LinkId from Link where Url = @id and Title = '" + title + "'", url);
                var deleted = await AreasWebPrograms.Invoke(_programs.LinksUrl, "deleteLinkResponse", "DeleteLink", JsonConvert.SerializeObject(new DeleteLinkRequest(new LinkDto { Id = id })));
                Assert.Equal(ActionResult.Success, deleted["Result"].ToObject<ActionResult>());
            }
            var unknown = await AreasWebPrograms.Invoke(_programs.LinksUrl, "deleteLinkResponse", "DeleteLink", JsonConvert.SerializeObject(new DeleteLinkRequest(new LinkDto { Id = Guid.NewGuid().ToString() })));

            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select LinkId from Link where Title = @id", title));
            Assert.Equal(ActionResult.Failure, unknown["Result"].ToObject<ActionResult>());
        }

        [Fact]
        public async Task FilesHubSearchFindsTheFileByAWordOfItsTitle()
        {
            var word = "Tax" + Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(FilesPrograms.SharedFolder, word + ".pdf"), "%PDF " + word);
            var id = await _programs.Store(FilesPrograms.Queue, new CreateOrUpdateFileRequest(new FileDto { Title = "Form for " + word, Path = word + ".pdf", AttachmentType = AttachmentType.LINK }),
                "select FileEntityId from FileEntity where Title = @id", "Form for " + word);

            var found = await AreasWebPrograms.Invoke(_programs.FilesUrl, "searchResultFound", "Search", word, "m-files", false);

            Assert.Equal(id, (string)Assert.Single(found)["Id"]);
        }

        [Fact]
        public async Task ThemesHubSearchFindsTheThemeByAWordOfItsTitleAndFetchesItsDetail()
        {
            var word = "Waste" + Guid.NewGuid().ToString("N");
            var theme = new ThemeDto { Title = "Collection of " + word, Description = "<p>Collection</p>", Keywords = new List<string> { "waste" }, CreatedBy = AreaPrograms.UserId, Settings = new List<ThemeSettingDto>() };
            var id = await _programs.Store(ThemesPrograms.Queue, new CreateOrUpdateThemeRequest(theme), "select ThemeId from Theme where Title = @id", theme.Title);

            var found = await AreasWebPrograms.Invoke(_programs.ThemesUrl, "searchResultFound", "Search", word, "m-themes", false);
            var detail = await AreasWebPrograms.Invoke(_programs.ThemesUrl, "themeDetailResponse", "FetchDetail", new ThemeDto { Id = id });

            Assert.Equal(id, (string)Assert.Single(found)["Id"]);
            Assert.Equal(theme.Title, (string)detail["Title"]);
        }

        [Fact]
        public async Task ChatHubStoresTheVisitorsMessageAndAnswersTheVisitor()
        {
            var text = "Hello " + Guid.NewGuid().ToString("N");
            var chatId = Guid.NewGuid().ToString("N");
            // The visitor's page listens in the group of its session.
            var chat = new ChatDto { Id = chatId, UserConnectionId = AreaPrograms.SessionId, State = ChatState.Connected };
            chat.ChatHistoryList.Add(new ChatHistoryDto { ChatId = chatId, Message = text, UserName = "Visitor", ReplyBy = ChatReplyBy.User });

            var answer = await AreasWebPrograms.Invoke(_programs.ChatUrl, "sendMessageResponse", "SendMessage", chat);

            var stored = _programs.Column(_programs.CdrDatabase, "select ChatHistoryId from ChatHistory where Message = @id", text);
            Assert.Equal((string)answer["ChatDto"]["ChatHistoryList"][0]["Id"], Assert.Single(stored));
        }

        [Fact]
        public async Task ChatHubShowsTheStoresMistakeToTheBrowser()
        {
            // A message without its text: the store cannot keep it.
            var chat = new ChatDto { Id = Guid.NewGuid().ToString("N"), UserConnectionId = AreaPrograms.SessionId, State = ChatState.Connected };

            var mistake = await AreasWebPrograms.Invoke(_programs.ChatUrl, "chatBusinessExceptionReceived", "SendMessage", chat);

            Assert.Equal("System.ArgumentOutOfRangeException", (string)mistake["InnerExceptionType"]);
        }

        [Fact]
        public async Task ChatHubsRelatedSearchPushesThePersonsKeptChatsBetweenItsStartAndEnd()
        {
            // Each person's e-mail address is linked to the person (EmailLink), by which the Chat Cdr finds a chat's customer.
            var person = Guid.NewGuid().ToString("N");
            var withoutChats = Guid.NewGuid().ToString("N");
            foreach (var id in new[] { person, withoutChats })
            {
                _programs.Column(_programs.CdrDatabase, "INSERT INTO EmailLink (EmailLinkId, SourceId, TargetType, TargetId) VALUES (REPLACE(UUID(), '-', ''), CONCAT(@id, '@example.org'), 'Dorneno.Kcs.Persons.Entities.Person', @id)", id);
            }
            var chatIds = new List<string>();
            foreach (var text in new[] { "Hello", "Goodbye" })
            {
                // The employee ends a chat with a visitor who gave the person's address: the Chat Cdr keeps it.
                var chat = new ChatDto { Id = Guid.NewGuid().ToString("N"), HandlerConnectionId = AreaPrograms.SessionId, State = ChatState.Ended, StartDate = DateTime.Now, UserName = "Visitor", UserEmailAddress = person.ToUpperInvariant() + "@example.org" };
                chat.ChatHistoryList.Add(new ChatHistoryDto { ChatId = chat.Id, Message = text + " " + chat.Id, UserName = "Employee", ReplyBy = ChatReplyBy.Handler });
                await AreasWebPrograms.Invoke(_programs.ChatUrl, "sendMessageResponse", "SendMessage", chat);
                Assert.Equal(new[] { chat.Id }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select ChatId from Chat where ChatId = @id", chat.Id, chat.Id));
                chatIds.Add(chat.Id);
            }

            Assert.Equal(chatIds.OrderBy(i => i), (await RelatedChats(person)).OrderBy(i => i));
            Assert.Empty(await RelatedChats(withoutChats));
        }

        /// <summary>
        /// The chats that the hub pushes for a person's related search, once its start and its end
        /// have been pushed (the file queue may hand on the chats after the end: they are awaited
        /// five seconds more).
        /// </summary>
        async Task<List<string>> RelatedChats(string person)
        {
            using (var connection = new HubConnection(_programs.ChatUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new List<string>();
                var started = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                var completed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("searchStartedNotification", m => started.TrySetResult(true));
                hub.On<JToken>("relatedChatResultFound", r => { lock (found) found.AddRange(r["DtoList"].Select(c => (string)c["Id"])); });
                hub.On<JToken>("searchCompletedNotification", m => completed.TrySetResult(true));
                hub.On<JToken>("chatBusinessExceptionReceived", e => completed.TrySetException(new InvalidOperationException(e.ToString())));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("SearchRelatedRequest", JsonConvert.SerializeObject(new SearchRelatedObject { ObjectId = person, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" }), "[]", "m-chats");
                var both = Task.WhenAll(started.Task, completed.Task);
                Assert.Same(both, await Task.WhenAny(both, Task.Delay(TimeSpan.FromSeconds(120))));
                await both;
                var watch = Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(5) && found.Count == 0)
                {
                    await Task.Delay(200);
                }
                lock (found) return found.ToList();
            }
        }

        [Fact]
        public async Task ChatHubRegistersAVisitorWhomTheAvailableEmployeeAcceptsAndUnregistersAnother()
        {
            using (var connection = new HubConnection(_programs.ChatUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var answers = new[] { "sendNotificationMessage", "incomingChatRequest", "checkAvailabilityResponse", "registerUserResponse", "replyIncomingChatResponse" }
                    .ToDictionary(c => c, c => new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously));
                foreach (var answer in answers)
                {
                    hub.On<JToken>(answer.Key, m => answer.Value.TrySetResult(m));
                }
                Func<string, Task<JToken>> answered = async c => await Task.WhenAny(answers[c].Task, Task.Delay(TimeSpan.FromSeconds(90))) == answers[c].Task ? answers[c].Task.Result : throw new TimeoutException("No " + c);
                await connection.Start(new LongPollingTransport());
                var queued = "select UserName from ChatMessageQueue where UserConnectionId = @id";

                // No employee takes chats: the page is told the chat is offline.
                await hub.Invoke("CheckAvailability", true);
                Assert.Equal(ChatMessageType.Offline, (await answered("sendNotificationMessage"))["ChatDto"]["ChatHistoryList"][0]["MessageType"].ToObject<ChatMessageType>());

                // A free employee of the chat channel and a busy one, signed in with the hub's session.
                _programs.Column(_programs.CacheDatabase, "INSERT INTO EmployeeStatus (EmployeeStatusId, EmployeeId, CurrentStatus, StatusChangeTime, Channels, ChannelChangeTime, LoggedInTime, SessionId) VALUES (UUID(), 'chat-employee', 1, NOW(), '12', NOW(), NOW(), @id), (UUID(), 'busy-employee', 0, NOW(), '12', NOW(), NOW(), @id)", AreaPrograms.SessionId);
                await hub.Invoke("CheckAvailability", false);
                await answered("checkAvailabilityResponse");

                var visitor = new ChatDto { UserConnectionId = "visitor-" + Guid.NewGuid().ToString("N"), UserName = "Visitor " + Guid.NewGuid().ToString("N") };
                await hub.Invoke("RegisterUser", visitor);
                await answered("registerUserResponse");
                var incoming = (await answered("incomingChatRequest"))["ChatDto"];
                Assert.Equal(visitor.UserName, (string)incoming["UserName"]);
                Assert.Equal("chat-employee", (string)incoming["HandlerId"]);

                await hub.Invoke("ReplyIncomingChat", new ChatDto { UserConnectionId = visitor.UserConnectionId, HandlerId = "chat-employee", State = ChatState.Accepted });
                await answered("replyIncomingChatResponse");
                Assert.Empty(_programs.ColumnOnceEqual(_programs.CacheDatabase, queued, visitor.UserConnectionId));

                // Another visitor leaves before an employee answers.
                var leaving = new ChatDto { UserConnectionId = "visitor-" + Guid.NewGuid().ToString("N"), UserName = "Leaving visitor" };
                await hub.Invoke("RegisterUser", leaving);
                Assert.Equal(new[] { leaving.UserName }, _programs.ColumnOnceEqual(_programs.CacheDatabase, queued, leaving.UserConnectionId, leaving.UserName));
                await hub.Invoke("UnregisterUser", leaving);
                Assert.Empty(_programs.ColumnOnceEqual(_programs.CacheDatabase, queued, leaving.UserConnectionId));
            }
        }
    }
}

using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Xunit;

namespace Kcs.Areas.Tests
{
    public sealed class SessionsPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.sessions.native";

        public SessionsPrograms()
            : base(new[] { ("Dorneno.Kcs.Sessions.Native.exe", Queue) },
                  new Dorneno.Kcs.Sessions.Native.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Sessions.Entities.Session")
        {
        }
    }

    /// <summary>
    /// The Sessions store's jobs as the tasks hub sends them: store a session, find it, handle it.
    /// </summary>
    [Collection("Areas")]
    public class SessionsTests : IClassFixture<SessionsPrograms>
    {
        readonly SessionsPrograms _programs;

        public SessionsTests(SessionsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheSessionWithItsDataAndHistory()
        {
            var customer = "Customer " + Guid.NewGuid().ToString("N");
            var (response, id) = await Create(customer);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.NotEqual("0", response.ReferenceNumber);
            Assert.Equal(new[] { "{\"page\":\"permit\"}" }, _programs.ColumnOnceEqual(_programs.NativeDatabase, "select o.SessionData from SessionObject o where o.SessionId = @id", id, "{\"page\":\"permit\"}"));
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.NativeDatabase, "select CreatedBy from SessionHistory where SessionId = @id", id, AreaPrograms.UserId));
        }

        [Fact]
        public async Task SearchFindsTheUsersOpenSessions()
        {
            var customer = "Customer " + Guid.NewGuid().ToString("N");
            var (_, id) = await Create(customer);

            var response = await _programs.Ask<SearchSessionResponse>(HubQueueName.TASK, SessionsPrograms.Queue, new SearchSessionRequest(new SearchDto(), null) { MessageId = "m-search" });

            var found = Assert.Single(response.SessionDtoList, s => s.Id == id);
            Assert.Equal(customer, found.CustomerName);
            Assert.Equal("{\"page\":\"permit\"}", found.SessionObject.SessionData);
        }

        [Fact]
        public async Task HandleMarksTheSessionHandled()
        {
            var (_, id) = await Create("Customer " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<HandleSessionResponse>(HubQueueName.TASK, SessionsPrograms.Queue, new HandleSessionRequest(id));

            Assert.Equal(ActionResult.Success, response.ActionResult);
            Assert.Equal(new[] { ((int)SessionStatus.Handled).ToString() }, _programs.ColumnOnceEqual(_programs.NativeDatabase, "select CurrentStatus from Sessions where SessionId = @id", id, ((int)SessionStatus.Handled).ToString()));
        }

        async Task<(CreateOrUpdateSessionResponse, string)> Create(string customer)
        {
            var session = new SessionEntityDto
            {
                Description = "Parking permit",
                CustomerName = customer,
                SessionStartDateTime = DateTime.Now.AddMinutes(-3),
                SessionEndDateTime = DateTime.Now,
                CurrentStatus = SessionStatus.Park,
                CurrentUserId = AreaPrograms.UserId,
                SessionObject = new SessionObjectDto { SessionData = "{\"page\":\"permit\"}" },
            };
            session.SessionHistoryList.Add(new SessionHistoryDto { CreatedBy = AreaPrograms.UserId, CreatedDate = DateTime.Now, CurrentStatus = SessionStatus.Park });
            var response = await _programs.Ask<CreateOrUpdateSessionResponse>(HubQueueName.TASK, SessionsPrograms.Queue, new CreateOrUpdateSessionRequest(session) { MessageId = "m-create" });
            var id = Assert.Single(_programs.Column(_programs.NativeDatabase, "select SessionId from Sessions where CustomerName = @id", customer));
            return (response, id);
        }
    }
}

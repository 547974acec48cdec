using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using SendEmailRequest = Dorneno.Kcs.Email.Messages.SendEmailRequest;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;
using TaskStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus;

namespace Kcs.Areas.Tests
{
    public sealed class TasksPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.tasks.cdr";

        public TasksPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Cdr.exe", Queue) },
                  new Dorneno.Kcs.Tasks.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Tasks.Entities.Task")
        {
        }
    }

    /// <summary>
    /// The tasks store's jobs as the tasks hub sends them.
    /// </summary>
    [Collection("Areas")]
    public class TasksTests : IClassFixture<TasksPrograms>
    {
        readonly TasksPrograms _programs;

        public TasksTests(TasksPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task CreateStoresTheCallbackNoteWithItsHandler()
        {
            var question = "Call about the permit " + Guid.NewGuid().ToString("N");
            var response = await Create(question);

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { question }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CustomerQuestion from Task where TaskId = @id", response.TaskId, question));
            Assert.Equal(new[] { AreaPrograms.UserId }, _programs.ColumnOnceEqual(_programs.CdrDatabase,
                "select h.HandlerId from TaskHandler h join TaskHistory th on th.TaskHistoryId = h.TaskHistoryId where th.TaskId = @id", response.TaskId, AreaPrograms.UserId));
        }

        [Fact]
        public async Task SearchFindsTheTaskByAWordOfItsQuestion()
        {
            var word = "Permit" + Guid.NewGuid().ToString("N");
            var created = await Create("Call about the " + word);
            await Create("Something else " + Guid.NewGuid().ToString("N"));
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION", Value = word, CompareType = StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new SearchTaskRequest { SearchDto = search, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(created.TaskId, Assert.Single(response.TaskDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheTaskByAWordWithAnApostrophe()
        {
            var word = "Jan's" + Guid.NewGuid().ToString("N");
            var created = await Create("Call about " + word + " report");
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION", Value = word, CompareType = StringCompareType.Contains } } };

            var response = await _programs.Ask<SearchTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new SearchTaskRequest { SearchDto = search, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(created.TaskId, Assert.Single(response.TaskDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheTaskCreatedBetweenTwoDates()
        {
            var word = "Permit" + Guid.NewGuid().ToString("N");
            var task = NewTask("Call about the " + word);
            task.CreatedDate = DateTime.Now;
            var uniqueId = Guid.NewGuid().ToString("N");
            var created = await _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);
            var search = new SearchDto
            {
                StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION", Value = word, CompareType = StringCompareType.Contains } },
                DateCriteriaList = new List<DateCriteriaDto> { new DateCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CREATEDDATE", Value = DateTime.Today.AddDays(-1), ToDate = DateTime.Today.AddDays(1), CompareType = DateCompareType.Between } },
            };

            var response = await _programs.Ask<SearchTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new SearchTaskRequest { SearchDto = search, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(created.TaskId, Assert.Single(response.TaskDtoList).Id);
        }

        [Fact]
        public async Task SearchFindsTheTaskByItsCallbackDate()
        {
            var task = NewTask("Call back on the day " + Guid.NewGuid().ToString("N"));
            task.RequiredCallbackDate = new DateTime(2031, 3, 14, 10, 0, 0);
            var uniqueId = Guid.NewGuid().ToString("N");
            var created = await _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);
            await Create("Something else " + Guid.NewGuid().ToString("N"));
            var search = new SearchDto { DateCriteriaList = new List<DateCriteriaDto> { new DateCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.REQUIREDCALLBACKDATE", Value = new DateTime(2031, 3, 14), CompareType = DateCompareType.EQUAL_INCLUDE } } };

            var response = await _programs.Ask<SearchTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new SearchTaskRequest { SearchDto = search, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(created.TaskId, Assert.Single(response.TaskDtoList).Id);
        }

        [Fact]
        public async Task ForwardAssignsTheTaskToTheNewHandler()
        {
            var created = await Create("Forward " + Guid.NewGuid().ToString("N"));
            const string department = "d0000000000000000000000000000002";
            var task = new CallbackNoteDto
            {
                Id = created.TaskId,
                TaskType = TaskType.CallbackNote,
                CurrentStatus = TaskStatus.Forwarded,
                TaskHistoryList = new List<TaskHistoryDto>
                {
                    new TaskHistoryDto
                    {
                        Status = TaskStatus.Forwarded,
                        DateRecorded = DateTime.Now,
                        CreatedById = AreaPrograms.UserId,
                        Reason = "Other department",
                        TaskHandlerList = new List<TaskHandlerDto> { new TaskHandlerDto { HandlerId = department, HandlerType = TaskHandlerType.Department } },
                    },
                },
            };

            var response = await _programs.Ask<ForwardTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new ForwardTaskRequest(task) { ForwardTaskType = ForwardTaskType.SendTo, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Contains(department, _programs.ColumnOnceEqual(_programs.CdrDatabase,
                "select h.HandlerId from TaskHandler h join TaskHistory th on th.TaskHistoryId = h.TaskHistoryId where th.TaskId = @id order by h.HandlerId", created.TaskId, AreaPrograms.UserId, department));
        }

        [Fact]
        public async Task ForwardWithoutAHistoryStoresTheNewStatus()
        {
            // As an actionable message's "not for me" reply sends it: the status alone.
            var created = await Create("Not for me " + Guid.NewGuid().ToString("N"));
            var task = new TaskDto { Id = created.TaskId, CurrentStatus = TaskStatus.Cancelled };

            var response = await _programs.Ask<ForwardTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new ForwardTaskRequest(task) { ForwardTaskType = ForwardTaskType.SendTo, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Success, response.Result);
            var cancelled = ((int)TaskStatus.Cancelled).ToString();
            Assert.Equal(new[] { cancelled }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CurrentStatus from Task where TaskId = @id", created.TaskId, cancelled));
        }

        [Fact]
        public async Task HandleClosesTheTask()
        {
            var created = await Create("Handle " + Guid.NewGuid().ToString("N"));
            var task = new CallbackNoteDto
            {
                Id = created.TaskId,
                TaskType = TaskType.CallbackNote,
                CurrentStatus = TaskStatus.Handled,
                Result = "Called back",
                TaskHistoryList = new List<TaskHistoryDto> { new TaskHistoryDto { Status = TaskStatus.Handled, DateRecorded = DateTime.Now, CreatedById = AreaPrograms.UserId, Reason = "Called back", TaskHandlerList = new List<TaskHandlerDto>() } },
            };

            var response = await _programs.Ask<HandleTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new HandleTaskRequest(task) { ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Equal(new[] { ((int)TaskStatus.Handled).ToString() }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CurrentStatus from Task where TaskId = @id", created.TaskId, ((int)TaskStatus.Handled).ToString()));
        }

        [Fact]
        public async Task DeleteRemovesTheTask()
        {
            var created = await Create("Delete " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<DeleteTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new DeleteTaskRequest(new CallbackNoteDto { Id = created.TaskId, TaskType = TaskType.CallbackNote }) { ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Success, response.Result);
            Assert.Empty(_programs.ColumnOnceEqual(_programs.CdrDatabase, "select TaskId from Task where TaskId = @id", created.TaskId));
        }

        [Fact]
        public async Task DeleteOfAnUnknownTaskAnswersFailed()
        {
            var response = await _programs.Ask<DeleteTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new DeleteTaskRequest(new CallbackNoteDto { Id = Guid.NewGuid().ToString("N"), TaskType = TaskType.CallbackNote }) { ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Failed, response.Result);
        }

        [Fact]
        public async Task BulkHandleClosesEveryTask()
        {
            var first = await Create("Bulk " + Guid.NewGuid().ToString("N"));
            var second = await Create("Bulk " + Guid.NewGuid().ToString("N"));

            var response = await _programs.Ask<BulkHandleTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new BulkHandleTaskRequest("Called back", "", new List<string> { first.TaskId, second.TaskId }) { ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Successful, response.Result);
            var handled = ((int)TaskStatus.Handled).ToString();
            foreach (var id in new[] { first.TaskId, second.TaskId })
            {
                Assert.Equal(new[] { handled }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CurrentStatus from Task where TaskId = @id", id, handled));
            }
        }

        [Fact]
        public async Task CallbackAttemptCountsTheAttempt()
        {
            var created = await Create("Attempt " + Guid.NewGuid().ToString("N"));
            var task = NewTask("Attempt");
            task.Id = created.TaskId;
            task.CallbackAttemptCount = 1;
            task.CallbackAttemptDate = DateTime.Now;

            var response = await _programs.Ask<CallbackAttemptTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CallbackAttemptTaskRequest(task, false) { ReturnAddress = HubQueueName.TASK });

            Assert.Equal(ActionResult.Ok, response.Result);
            Assert.Equal(new[] { "1" }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select CallbackAttemptCount from Task where TaskId = @id", created.TaskId, "1"));
        }

        [Fact]
        public async Task AnUpdateOfTheTaskAnswersSuccessWithoutABusinessException()
        {
            var created = await Create("Update " + Guid.NewGuid().ToString("N"));
            var task = NewTask("Update");
            task.Id = created.TaskId;
            task.Priority = 1;
            var answered = new TaskCompletionSource<CreateTaskResponse>();
            var exceptions = new List<BusinessExceptionMessage>();
            using (var hub = _programs.StartHub(HubQueueName.TASK, r => r.Map<CreateTaskRequest>(TasksPrograms.Queue), h => h
                .Handle<CreateTaskResponse>(m => { answered.TrySetResult(m); return Task.CompletedTask; })
                .Handle<BusinessExceptionMessage>(m => { lock (exceptions) exceptions.Add(m); return Task.CompletedTask; })))
            {
                await hub.Bus.Send(new CreateTaskRequest { TaskDto = task, UniqueId = Guid.NewGuid().ToString("N"), ReturnAddress = HubQueueName.TASK, SessionId = AreaPrograms.SessionId, UserId = AreaPrograms.UserId, UICulture = "nl-NL" });
                Assert.Same(answered.Task, await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                // The history of the update is logged after the answer.
                await Task.Delay(TimeSpan.FromSeconds(5));
            }

            Assert.Equal(ActionResult.Success, (await answered.Task).Result);
            Assert.Empty(exceptions.Select(e => Newtonsoft.Json.JsonConvert.SerializeObject(e.ExceptionDetails)));
        }

        [Fact]
        public async Task ReminderIsRecordedForTheTasksHandler()
        {
            var created = await Create("Remind " + Guid.NewGuid().ToString("N"));

            var reminded = await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new SendTaskReminderRequest(new List<string> { created.TaskId }),
                _programs.CdrDatabase, "select TaskId from TaskReminder where TaskId = @id", created.TaskId);

            Assert.Equal(new[] { created.TaskId }, reminded);
        }

        [Fact]
        public async Task ReminderHistoryListsTheRunWithItsTask()
        {
            var created = await Create("History " + Guid.NewGuid().ToString("N"));
            await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new SendTaskReminderRequest(new List<string> { created.TaskId }),
                _programs.CdrDatabase, "select TaskId from TaskReminder where TaskId = @id", created.TaskId);

            var response = await _programs.Ask<GetTaskRemindersResponse>(HubQueueName.TASK, TasksPrograms.Queue, new GetTaskRemindersRequest(DateTime.Today, DateTime.Today),
                r => r.TaskReminderRunList.Any(run => run.TaskReminderList != null && run.TaskReminderList.Any(t => t.TaskId == created.TaskId)));

            Assert.Equal(DateTime.Today, response.TaskReminderRunList.Single(run => run.TaskReminderList.Any(t => t.TaskId == created.TaskId)).RunDate.Value.Date);
        }

        [Fact]
        public async Task ReminderRecordsTheMailsAnswerForTheHandler()
        {
            var created = await Create("Answered " + Guid.NewGuid().ToString("N"));
            // The Email Coordinator's part: take the mail and answer the sender as it does.
            using (_programs.StartHub(ComponentQueueName.EMAIL_COORDINATOR, r => r.Map<ActionResponse>(TasksPrograms.Queue), h => h.Handle<SendEmailRequest>((bus, context, m) =>
                m.SendEmailRequestFrom != SendEmailRequestFrom.Task ? Task.CompletedTask
                    : bus.Send(new ActionResponse { MessageId = m.MessageId, UniqueId = m.OriginalSagaUniqueId, SessionId = m.SessionId, Result = ActionResult.Success }))))
            {
                var recorded = await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new SendTaskReminderRequest(new List<string> { created.TaskId }), _programs.CdrDatabase,
                    "select d.HandlerId from TaskReminderDetail d join TaskReminder r on r.TaskReminderId = d.TaskReminderId where r.TaskId = @id and d.Status", created.TaskId);

                Assert.Equal(new[] { AreaPrograms.UserId }, recorded);
            }
        }

        [Fact]
        public async Task DueCheckRemindsOnlyTheOverdueTask()
        {
            var overdue = NewTask("Overdue " + Guid.NewGuid().ToString("N"));
            overdue.RequiredCallbackDate = DateTime.Now.AddDays(-2);
            var uniqueId = Guid.NewGuid().ToString("N");
            var late = await _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = overdue, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);
            var notDue = await Create("Not due " + Guid.NewGuid().ToString("N"));

            var reminded = await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new CheckTaskDueRequest(),
                _programs.CdrDatabase, "select TaskId from TaskReminder where TaskId = @id", late.TaskId);

            // The check reminds on working days only: on a Saturday or Sunday no task is reminded.
            bool weekend = DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
            Assert.Equal(weekend ? new string[0] : new[] { late.TaskId }, reminded);
            Assert.Empty(_programs.Column(_programs.CdrDatabase, "select TaskId from TaskReminder where TaskId = @id", notDue.TaskId));
        }

        [Fact]
        public async Task RelatedSearchFindsTheOpenTaskOfAPerson()
        {
            var person = Guid.NewGuid().ToString("N");
            var task = NewTask("Related " + Guid.NewGuid().ToString("N"));
            task.RelatedEntityList.Add(new RelatedEntityDto { RelatedEntityId = person, EntityType = EntityFqdn.Person, EntityTitle = "J. Jansen" });
            var uniqueId = Guid.NewGuid().ToString("N");
            var created = await _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);

            var response = await _programs.Ask<SearchRelatedResponse>(HubQueueName.TASK, TasksPrograms.Queue,
                new SearchRelatedTaskToEntity { SearchRelatedObject = new SearchRelatedObject { ObjectId = person, ObjectType = "Dorneno.Kcs.Persons.Entities.Person" }, ReturnAddress = HubQueueName.TASK });

            Assert.Equal(created.TaskId, Assert.Single(response.DtoList).Id);
        }

        [Fact]
        public async Task StatisticsCountTheInformationRequestUnderIntake()
        {
            var before = await Statistics();
            await CreateCommitted(NewTask("Stat call " + Guid.NewGuid().ToString("N")));
            await CreateCommitted(InformationRequest("Stat question " + Guid.NewGuid().ToString("N"), AreaPrograms.UserId));

            var after = await Statistics();

            Assert.Equal(Intake(before.OpenedTaskOnMyName) + 1, Intake(after.OpenedTaskOnMyName));
        }

        [Fact]
        public async Task StatisticsCountTheUsersInformationRequestForAnotherHandlerOnlyForTheDepartment()
        {
            var before = await Statistics();
            await CreateCommitted(InformationRequest("Stat other " + Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N")));

            var after = await Statistics();

            Assert.Equal(Intake(before.OpenedTaskOnMyDepartment) + 1, Intake(after.OpenedTaskOnMyDepartment));
            Assert.Equal(Intake(before.OpenedTaskOnMyName), Intake(after.OpenedTaskOnMyName));
        }

        static int Intake(StatisticDto statistic)
        {
            return statistic.StatisticItems.Where(i => i.Type == "Intake").Sum(i => i.Count);
        }

        Task<FetchStatisticResponse> Statistics()
        {
            return _programs.Ask<FetchStatisticResponse>(HubQueueName.TASK, TasksPrograms.Queue, new FetchStatisticRequest { ReturnAddress = HubQueueName.TASK });
        }

        static TaskDto InformationRequest(string question, string handlerId)
        {
            var task = Newtonsoft.Json.JsonConvert.DeserializeObject<InformationRequestDto>(Newtonsoft.Json.JsonConvert.SerializeObject(NewTask(question)));
            task.TaskType = TaskType.InformationRequest;
            task.TaskHistoryList[0].TaskHandlerList[0].HandlerId = handlerId;
            return task;
        }

        async Task CreateCommitted(TaskDto task)
        {
            var uniqueId = Guid.NewGuid().ToString("N");
            var created = await _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);
            Assert.Equal(new[] { created.TaskId }, _programs.ColumnOnceEqual(_programs.CdrDatabase, "select TaskId from Task where TaskId = @id", created.TaskId, created.TaskId));
        }

        Task<CreateTaskResponse> Create(string question)
        {
            var task = NewTask(question);
            var uniqueId = Guid.NewGuid().ToString("N");
            return _programs.Ask<CreateTaskResponse>(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = uniqueId, ReturnAddress = HubQueueName.TASK }, r => r.UniqueId == uniqueId);
        }

        internal static TaskDto NewTask(string question)
        {
            return new CallbackNoteDto
            {
                TaskType = TaskType.CallbackNote,
                CustomerQuestion = question,
                ContactPerson = "Dhr. J. Jansen",
                ContactPhoneNumber = "0201234567",
                CurrentStatus = TaskStatus.Unhandled,
                Priority = 2,
                RequiredCallbackDate = DateTime.Now.AddDays(1),
                RelatedEntityList = new List<RelatedEntityDto>(),
                MeetingRoomList = new List<MeetingRoomDto>(),
                TaskHistoryList = new List<TaskHistoryDto>
                {
                    new TaskHistoryDto
                    {
                        Status = TaskStatus.Unhandled,
                        DateRecorded = DateTime.Now,
                        CreatedById = AreaPrograms.UserId,
                        TaskHandlerList = new List<TaskHandlerDto> { new TaskHandlerDto { HandlerId = AreaPrograms.UserId, HandlerType = TaskHandlerType.Employee } },
                    },
                },
            };
        }
    }

    public sealed class TasksWebPrograms : AreaPrograms
    {
        public TasksWebPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Coordinator.exe", "dorneno.kcs.tasks.coordinator"), ("Dorneno.Kcs.Tasks.Cdr.exe", TasksPrograms.Queue) },
                  new Dorneno.Kcs.Tasks.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Tasks.Entities.Task")
        {
            WebUrl = StartWeb("156_Web");
        }

        public string WebUrl { get; }
    }

    /// <summary>
    /// The tasks web part (156) under the ASP.NET host, as the browser calls it over SignalR: its
    /// search goes through the Tasks Coordinator to the Tasks Cdr.
    /// </summary>
    [Collection("Areas")]
    public class TasksWebTests : IClassFixture<TasksWebPrograms>
    {
        readonly TasksWebPrograms _programs;

        public TasksWebTests(TasksWebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TasksHubSearchFindsTheTaskByAWordOfItsQuestion()
        {
            var word = "Parking" + Guid.NewGuid().ToString("N");
            var task = TasksTests.NewTask("Call about " + word);
            var id = Assert.Single(await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = Guid.NewGuid().ToString("N") },
                _programs.CdrDatabase, "select TaskId from Task where CustomerQuestion = @id", task.CustomerQuestion));
            var search = new SearchDto { StringCriteriaList = new List<StringCriteriaDto> { new StringCriteriaDto { Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION", Value = word, CompareType = StringCompareType.Contains } } };

            var found = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "KcsHub", "SearchTaskResponse", "AdvancedSearch", null, search, "m-tasks", null);

            Assert.Equal(id, (string)Assert.Single(found["TaskDtoList"])["Id"]);
        }

        [Fact]
        public async Task TasksHubSearchBoxFindsTheTaskWhoseContactAndQuestionHoldTheWord()
        {
            // The Coordinator makes the box's word a criterion on the contact and on the question,
            // which the Cdr combines with "and".
            var word = "Lantern" + Guid.NewGuid().ToString("N");
            var task = TasksTests.NewTask("Call about the " + word);
            task.ContactPerson = "Mr " + word;
            var questionOnly = TasksTests.NewTask("Only the question holds " + word);
            var ids = new List<string>();
            foreach (var t in new[] { task, questionOnly })
            {
                ids.Add(Assert.Single(await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = t, UniqueId = Guid.NewGuid().ToString("N") },
                    _programs.CdrDatabase, "select TaskId from Task where CustomerQuestion = @id", t.CustomerQuestion)));
            }

            Assert.Equal(new[] { ids[0] }, await SearchBox(word));
            Assert.Empty(await SearchBox("Nothing" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public async Task TasksHubPushesTheCallersOpenTasksAsRecentActivities()
        {
            // The hub's Core GetRecentActivities reaches the Tasks Cdr (151), whose page of the caller's open tasks the hub pushes.
            var number = "06" + new Random().Next(10000000, 99999999);
            var task = TasksTests.NewTask("Recent " + Guid.NewGuid().ToString("N"));
            task.ContactPhoneNumber = number;
            var id = Assert.Single(await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = Guid.NewGuid().ToString("N") },
                _programs.CdrDatabase, "select TaskId from Task where CustomerQuestion = @id", task.CustomerQuestion));

            var recent = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "KcsHub", "SearchRelatedResponse", "GetRecentActivities", null, number, "m-recent", null);

            Assert.Equal(id, (string)Assert.Single(recent["DtoList"])["Id"]);
        }

        [Fact]
        public async Task TasksHubFetchesEachTasksDetailAndNoneForAnUnknownId()
        {
            // Core's FetchDetailRequest goes through the Coordinator (397), which publishes it to the Cdr.
            foreach (var question in new[] { "Detail " + Guid.NewGuid().ToString("N"), "Detail " + Guid.NewGuid().ToString("N") })
            {
                var task = TasksTests.NewTask(question);
                var id = Assert.Single(await _programs.SendAndWait(HubQueueName.TASK, TasksPrograms.Queue, new CreateTaskRequest { TaskDto = task, UniqueId = Guid.NewGuid().ToString("N") },
                    _programs.CdrDatabase, "select TaskId from Task where CustomerQuestion = @id", question));

                var detail = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "KcsHub", "FetchDetailResponse", "FetchDetail", null, new CallbackNoteDto { Id = id }, null);

                Assert.Equal(id, (string)detail["DetailDto"]["Id"]);
                Assert.Equal(question, (string)detail["DetailDto"]["CustomerQuestion"]);
            }
            var unknown = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "KcsHub", "FetchDetailResponse", "FetchDetail", null, new CallbackNoteDto { Id = Guid.NewGuid().ToString("N") }, null);

            Assert.True(unknown["DetailDto"] == null || unknown["DetailDto"].Type == JTokenType.Null, unknown.ToString());
            Assert.Equal(ActionResult.ItemNotFound, unknown["Result"].ToObject<ActionResult>());
        }

        /// <summary>
        /// The search box's word as the browser sends it: the tasks that the hub pushes until the
        /// search's status has no active handler left, and a task arrived or ten seconds more have
        /// passed; a business exception fails the search.
        /// </summary>
        async Task<List<string>> SearchBox(string word)
        {
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                var found = new List<string>();
                var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                hub.On<JToken>("SearchTaskResponse", r => { lock (found) found.AddRange(r["TaskDtoList"].Select(t => (string)t["Id"])); });
                hub.On<JToken>("SearchStatusUpdated", u => { if (!u["SearchStatus"]["ActiveHandlers"].Any()) done.TrySetResult(true); });
                hub.On<JToken>("businessExceptionReceived", e => done.TrySetException(new InvalidOperationException(e.ToString())));
                await connection.Start(new LongPollingTransport());
                await hub.Invoke("Search", word, Guid.NewGuid().ToString("N"), null);
                Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                await done.Task;
                // The Cdr sends its tasks to the hub and its status to the Coordinator, which relays
                // it: the file queue orders the messages of one second by a random name, so the
                // last status can come first and tasks are awaited a while longer.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(10) && found.Count == 0)
                {
                    await Task.Delay(200);
                }
                lock (found) return found.ToList();
            }
        }
    }
}

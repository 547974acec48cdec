using System;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Routing;

namespace Dorneno.Kcs.Tasks.Web
{
    using System.Net.Http.Formatting;

    using Microsoft.AspNet.SignalR;

    using Rebus.Config;
    using Rebus.Handlers;
    using Rebus.Log4Net;
    using Rebus.Logging;
    using Rebus.Messages;
    using Rebus.Subscriptions;
    using Rebus.Transport;
    using Rebus.Transport.InMem;
    using Rebus.Web;
    using Rebus.Workers.ThreadBased;
    using Dorneno.Kcs.Core.Web;
	using Dorneno.Kcs.Tasks.Messages;
	using Dorneno.Kcs.Tasks.Dtos;
	using Dorneno.Kcs.Core.Messages;
	using Dorneno.Kcs.Sessions.Messages;
	using Dorneno.Kcs.Sessions.Dtos;
	using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;

    /// <summary>
    /// ASP.NET application class; extends RebusWeb, so the bus lifecycle is driven by the base
    /// Application_Start and Application_End calls.
    /// </summary>
    public class Global : RebusWeb
	{
		protected override void Application_Start(object sender, EventArgs e)
		{
			// Routes include the action name, so clients call controller/action/id; id may be left
			// out, as in "tasks/create".
			RouteTable.Routes.MapHttpRoute(
				name: "DefaultApi",
				routeTemplate: "{controller}/{action}/{id}",
				defaults: new { id = RouteParameter.Optional }
			);

            // Runs Register on the Web API configuration, which replaces the default formatters.
            GlobalConfiguration.Configure(Register);

            // Only overrides SignalR's connect timeout when the setting is present and non-empty;
            // otherwise the SignalR default stays.
            if(!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TransportConnectTimeout"]))
            {
                // The setting is read as whole seconds, e.g. "30" gives 30 seconds. A non-numeric
                // value makes int.Parse throw and stops application start.
                GlobalHost.Configuration.TransportConnectTimeout = TimeSpan.FromSeconds(
                    int.Parse(ConfigurationManager.AppSettings["TransportConnectTimeout"]));
            }

            // Runs after routes, formatters and SignalR settings are in place, so the base start
            // sees the finished configuration.
            base.Application_Start(sender, e);
		}

		/// <summary>
		/// Enables CORS and fixes the response formats for the Web API.
		/// </summary>
		public static void Register(HttpConfiguration config)
		{
			config.EnableCors();

			// After Clear only these two formatters remain. XML is added first, so it is the
			// fallback when a request names no acceptable type.
			config.Formatters.Clear();
			config.Formatters.Add(new XmlMediaTypeFormatter());
			config.Formatters.Add(new JsonMediaTypeFormatter());
		}

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must call the base so the RebusWeb shutdown still runs.
        /// </summary>
        protected override void Application_End(object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }
    public partial class HubHandler :
		IHandleMessages<FetchPendingItemCountResponse>,
		IHandleMessages<DeleteTaskResponse>,
		IHandleMessages<SearchTaskResponse>,
		IHandleMessages<SearchStatusUpdated>,
		IHandleMessages<TokenFailedResponse>,
		IHandleMessages<ForwardTaskResponse>,
		IHandleMessages<GetAllMeetingRoomsResponse>,
		IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<TaskBusinessExceptionMessage>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<FetchDetailResponse>,
        IHandleMessages<MakeAppointmentExternalResponse>,
        IHandleMessages<CallbackAttemptTaskResponse>,
        IHandleMessages<CreateReportResponse>,
        IHandleMessages<GetTaskRemindersResponse>,
        IHandleMessages<CreateTaskResponse>,
        IHandleMessages<HandleTaskResponse>,
        IHandleMessages<BulkHandleTaskResponse>,
        IHandleMessages<FetchAvailableDateOrTimeResponse>,
        IHandleMessages<FetchAppointmentRelatedLocationResponse>,
        IHandleMessages<FetchAppointmentRelatedServicesResponse>,
        IHandleMessages<StartSessionResponse>,
        IHandleMessages<GetCBNLimitResponse>,
        IHandleMessages<SearchSessionResponse>,
        IHandleMessages<SessionBusinessExceptionMessage>,
        IHandleMessages<CreateOrUpdateSessionResponse>,
        IHandleMessages<HandleSessionResponse>,
        IHandleMessages<CheckIfAnyPendingSessionForUserResponse>,
        IHandleMessages<FetchPendingSessionCountResponse>,
        IHandleMessages<LockEntityResponse>,
        IHandleMessages<FetchStatisticResponse>,
        IHandleMessages<ReplyIRResponse>,
        IHandleMessages<FetchSmartCJMLocationResponse>,
        IHandleMessages<FetchSmartCJMAvailabilityResponse>,
        IHandleMessages<FetchSmartCJMServiceResponse>,
        IHandleMessages<BookSmartCJMAppointmentResponse>,
        IHandleMessages<FetchSmartCJMAppointmentDetailResponse>,
        IHandleMessages<DeleteSmartCJMAppointmentResponse>,
        IHandleMessages<MakeAppointmentJccResponse>,
        IHandleMessages<SaveExternalAppointmentResponse>
    {
        // Relays a deleted task to each broadcast recipient whose access check passes. Recipients
        // without access get nothing.
        public void Handle(DeleteTaskResponse message)
        {
            // Stays empty when the deleted task has no creator, and is sent empty in that case.
            string lUserId = string.Empty;
            // Never assigned, so every delete notification carries an empty session id.
            string SessionId = string.Empty;
            TaskDto lDeletedTask = message.DeletedTask;

            if (lDeletedTask.CreatedBy != null)
                lUserId = lDeletedTask.CreatedBy.EntityId;

            // Iterates a copy made by ToList, so the loop works on a snapshot of the list.
            foreach (var lTemp in message.BroadcastList.ToList())
            {
                if (lTemp.HasAccessToTask(lDeletedTask))
                {
                    DynamicHub.SendDeleteTask(lTemp, lUserId, SessionId, message.InstanceId);
                }
            }
        }

		public void Handle(StartSessionResponse message)
		{
			DynamicHub.SendStartSession(message.User, message.CasId, message.InstanceId);
		}

		// Bus replies of this type are accepted but nothing is relayed to browsers.
		public void Handle(SearchTaskResponse message)
		{
		}

		public void Handle(SearchStatusUpdated message)
		{
		}

		public void Handle(ForwardTaskResponse message)
		{
		}

		public void Handle(CallbackAttemptTaskResponse message)
		{
			DynamicHub.SendCallbackAttemptTask(message.User, message.CasId, message.Task, message.InstanceId);
		}

		public void Handle(CreateTaskResponse message)
		{
			DynamicHub.SendCreateTask(message.User, message.Task, message.InstanceId);
		}

		public void Handle(TokenFailedResponse message)
		{

		}

		public void Handle(FetchDetailResponse message)
        {
        }

		public void Handle(GetAllMeetingRoomsResponse message)
		{

		}

		public void Handle(SearchRelatedResponse message)
		{
		}

		// Task and session business exceptions both go to the same hub call, addressed by the
		// message's client id.
		public void Handle(TaskBusinessExceptionMessage message)
		{
			DynamicHub.SendBusinessExceptionMessage(message.BusinessException, message.MessageClientId, message.InstanceId);
		}

		// Search start and completion are keyed by client id and origin rather than by instance
		// id.
		public void Handle(SearchStarted message)
		{
			DynamicHub.SendSearchStarted(message.ClientId, message.Origin);
		}

		public void Handle(SearchCompleted message)
		{
			DynamicHub.SendSearchCompleted(message.ClientId, message.Origin, message.SearchId);
		}

		public void Handle(MakeAppointmentExternalResponse message)
		{
			DynamicHub.SendMakeAppointmentExternalResult(message.User, message.AppointmentExternalResult, message.MessageClientId, message.InstanceId);
		}

		public void Handle(CreateReportResponse message)
		{
            DynamicHub.SendCreateReport(message.UserId, message.UrlImage, message.Result, message.InstanceId);
		}

        public void Handle(FetchPendingItemCountResponse message)
        {
		}

		public void Handle(GetTaskRemindersResponse message)
		{
			DynamicHub.SendTaskReminderList(message.ClientId, message.TaskReminders, message.InstanceId);
		}

		public void Handle(HandleTaskResponse message)
		{
		}

		public void Handle(BulkHandleTaskResponse message)
		{
        }

		public void Handle(FetchAvailableDateOrTimeResponse message)
		{
			DynamicHub.SendAvailableDateOrTimeList(message.ClientId, message.AvailableDateOrTimeList, message.InstanceId);
        }

        public void Handle(FetchAppointmentRelatedLocationResponse message)
        {
            DynamicHub.SendAppointmentRelatedLocationList(message.ClientId, message.AppointmentRelatedLocationList, message.InstanceId);
        }

        public void Handle(FetchAppointmentRelatedServicesResponse message)
        {
			DynamicHub.SendAppointmentRelatedServicesList(message.ClientId, message.SubTaskList, message.InstanceId);
        }

		public void Handle(GetCBNLimitResponse message)
		{
			DynamicHub.SendGetCBNLimitResponse(message.ClientId, message.Quota, message.InstanceId);
		}

		public void Handle(SearchSessionResponse message)
		{
		}

		public void Handle(SessionBusinessExceptionMessage message)
		{
			DynamicHub.SendBusinessExceptionMessage(message.BusinessException, message.MessageClientId, message.InstanceId);
		}

		public void Handle(CreateOrUpdateSessionResponse message)
		{
		}

		public void Handle(HandleSessionResponse message)
		{
		}

		public void Handle(CheckIfAnyPendingSessionForUserResponse message)
		{
		}

        public void Handle(FetchPendingSessionCountResponse message)
		{
		}

        public void Handle(LockEntityResponse message)
		{
        }

        public void Handle(FetchStatisticResponse message)
        {
            DynamicHub.SendFetchStatisticResult(message.ClientId, message.Result, message.InstanceId);
        }

        public void Handle(ReplyIRResponse message)
        {
            DynamicHub.SendReplyIR(message.ClientId, message.InstanceId);
        }
    }
}

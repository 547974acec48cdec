namespace Dorneno.Kcs.Tasks.Qmatic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using log4net;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.SupportClasses.VelviVia;
    using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
    using Dorneno.Kcs.Tasks.Dtos;
    using Dorneno.Kcs.Tasks.Messages;

    /// <summary>
    /// Build-Type by default based on the message boject which need resolution by bus using through  Dependency Injection.
    /// </summary>
    public class SearchRelatedTaskToEntityHandler : IHandleMessages<SearchRelatedTaskToEntity>
    {
        private readonly Rebus.Bus.IBus _bus;

        private ILog _logger;

        /// <summary>
        /// Dorneno Connect Client
        /// </summary>
        public VelviViaService.IEntityServiceChannel VelviViaClient;

        /// <summary>
        /// Gets bus which is pushed to ConsoleApplication
        /// </summary>
        public Rebus.Bus.IBus Bus
        {
            get
            {
                return this._bus;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchRelatedTaskToEntityHandler"/> class.
        /// </summary>
        /// <param name="bus">Represents bus object</param>
        public SearchRelatedTaskToEntityHandler(Rebus.Bus.IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchRelatedTaskToEntityHandler));
        }

        /// <summary>
        /// Handles Request Message asynchronously  and initiate process to search related appointment
        /// </summary>
        /// <param name="message">Represents message of type <see cref="SearchRelatedTaskToEntity"/></param>
        /// <returns>Void</returns>
        public async Task Handle(SearchRelatedTaskToEntity message)
        {
            try
            {
                // With no SearchRelatedObject, nothing is sent at all, not even the started or
                // completed notifications.
                if (message.SearchRelatedObject != null)
                {
                    // The order is started, then results, then completed. Completed is sent even
                    // when the search finds nothing, so the sender always gets a closing
                    // notification on success.
                    await this.SendSearchStartedNotification(message);
                    await this.SearchRelatedTask(message);
                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                if (this.Bus != null)
                {
                    BusinessExceptionMessage busExceptionMsg = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, busExceptionMsg);
                    // Completed is also sent after the exception message, so the sender stops
                    // waiting after a failure too.
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches appointment task(es) related to entity type (person/company/case)
        /// </summary>
        /// <param name="requestMessage">Represents Request message instance</param>
        /// <returns>Void</returns>
        private async Task SearchRelatedTask(SearchRelatedTaskToEntity requestMessage)
        {
            // Maps the searched object's type to an EntityFqdn, which decides whether a search
            // happens.
            var entityFqdnType = requestMessage.SearchRelatedObject.ObjectType.ToEntityFqdn();
            var consolidatedTaskDto = this.GetAppointmentByBaseDto(requestMessage, entityFqdnType);
            // A null or empty result sends no response message. The sender then sees only the
            // started and completed notifications.
            if (consolidatedTaskDto != null && consolidatedTaskDto.Count > 0)
            {
                await this.SendResponseMessage(consolidatedTaskDto, requestMessage);
            }
        }
       
        /// <summary>
        /// Gets a list of base dto object which will be transmitted using response
        /// </summary>
        /// <param name="requestMessage">Represents input/request message of type <see cref="SearchRelatedTaskToEntity"/></param>
        /// <param name="entityFqdn">Represents an entity name of type <see cref="EntityFqdn"/></param> 
        /// <returns>List of base Dto object which is assigned in <see cref="SearchRelatedResponse"/> class object</returns>
        private List<BaseDto> GetAppointmentByBaseDto(SearchRelatedTaskToEntity requestMessage, EntityFqdn entityFqdn)
        {
            List<AppointmentDto> fetchedAppointment = null;
            List<BaseDto> baseDtoList = null;
            if (requestMessage.SearchRelatedObject != null)
            {
                // Only persons and organisations with a non-empty ObjectId are searched. Any other
                // entity type gives a null list, and no response is sent.
                if ((entityFqdn.Equals(EntityFqdn.Person) || entityFqdn.Equals(EntityFqdn.Organization)) && requestMessage.SearchRelatedObject != null && !string.IsNullOrEmpty(requestMessage.SearchRelatedObject.ObjectId))
                {
                    this._logger.Debug("Searching appointment by bsn number : ");
                    fetchedAppointment = Helper.FetchAppointmentsByCustomerId(requestMessage.SearchRelatedObject, entityFqdn);
                }

                if (fetchedAppointment != null)
                {
                    // Upcasts to BaseDto because the response's DtoList is typed on the base
                    // class.
                    baseDtoList = fetchedAppointment.ToList<BaseDto>();
                }
            }

            return baseDtoList;
        }

        /// <summary>
        /// Composes a search response message and send it to the oringal sender
        /// </summary>
        /// <param name="taskDtoList">Represents a list of task object which can be returned to the requested entity</param>
        /// <param name="requestMessage">Represents a request object of type <see cref="SearchRelatedTaskToEntity"/></param>
        /// <returns>Void</returns>
        private async Task SendResponseMessage(List<BaseDto> taskDtoList, SearchRelatedTaskToEntity requestMessage)
        {
            var responseMessage = MessageExtension.InstantiateFrom<SearchRelatedTaskToEntity, SearchRelatedResponse>(new SearchRelatedResponse(), requestMessage);
            responseMessage.Handler = this.GetType().FullName;
            // Uses the Rebus correlation-id header of the message being handled.
            // MessageContext.Current exists only while inside the Rebus handler pipeline.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = taskDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;

            // A deployment of type OfpAllCases reports results as case files, and any other
            // deployment reports them as tasks. The started and completed notifications use the
            // same rule and should stay in step with this one.
            responseMessage.ResponseEntityType = (ProcessConfiguration.DeploymentType == DeploymentType.OfpAllCases) ? EntityFqdn.Case : EntityFqdn.Task;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Sends 'Search Started' notification
        /// </summary>
        /// <param name="requestMessage">An instance of <see cref="SearchRelatedTaskToEntity"/> message</param>
        /// <returns>Void</returns>
        private async Task SendSearchStartedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            var messageToSend = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = ProcessConfiguration.DeploymentType == DeploymentType.OfpAllCases ? EntityFqdn.Case : EntityFqdn.Task,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var sentMessage = messageToSend.InstantiateFrom<SearchRelatedTaskToEntity, SearchStarted>(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, sentMessage);
        }

        /// <summary>
        /// Sends 'Search Completed' notification
        /// </summary>
        /// <param name="requestMessage">An instance of <see cref="SearchRelatedTaskToEntity"/> message</param>
        /// <returns>Void</returns>
        private async Task SendSearchCompletedNotification(SearchRelatedTaskToEntity requestMessage)
        {
            var messageToSend = new SearchCompleted
            {
                Handler = this.GetType().FullName,
                ContentType = ProcessConfiguration.DeploymentType == DeploymentType.OfpAllCases ? EntityFqdn.Case : EntityFqdn.Task,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var sentMessage = messageToSend.InstantiateFrom<SearchRelatedTaskToEntity, SearchCompleted>(requestMessage);
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, sentMessage);
        }
    }
}

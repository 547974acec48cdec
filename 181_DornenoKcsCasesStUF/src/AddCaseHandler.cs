/*
 * Handles a request to create a case. When the settings allow adding, it opens a StUFZKNClient
 * with the handler setting, adds the case and replies with the created case and an OK result. Any
 * exception is logged and answered with an Error result and no case. The reply goes to the hub
 * case queue, or to the sender's component queue when FromHandler is set. A successful reply is
 * also passed to a LogReportHandler.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Cases.StUF
{
    public class AddCaseHandler : IHandleMessages<CreateCaseRequest>
    {
        private ILog _logger;

        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        public AddCaseHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddCaseHandler));
        }

        public async Task Handle(CreateCaseRequest message)
        {
            try
            {
                // When adding is disabled or no handler setting exists, the request is dropped and
                // no reply is sent.
                if (SettingManager.CanPerformAddOperation && SettingManager.NewHandlerSetting != null)
                {
                    var createdCase = CreateNewCaseRequest(message);

                    await SendResponse(message, ActionResult.OK, createdCase);
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                await SendResponse(message, ActionResult.Error, null);
            }
        }

        /// <summary>
        /// Add case
        /// </summary>
        private CaseEntityDto CreateNewCaseRequest(CreateCaseRequest message)
        {
            CaseEntityDto responseCaseDto = null;
            // The client is disposed right after the single AddCase call, so each request builds
            // its own client from the current setting.
            using (StUFZKNClient client = new StUFZKNClient(SettingManager.NewHandlerSetting, true))
            {
                responseCaseDto = client.AddCase(message.CaseDto);
            }
            return responseCaseDto;
        }

        private async Task SendResponse(CreateCaseRequest message, ActionResult result, CaseEntityDto createdCaseDto)
        {
            // Logs 1 when a case was created and 0 for error replies, which carry a null case.
            _logger.DebugFormat("Sending response with {0} case(s)", createdCaseDto != null ? 1 : 0);
            var response = new CreateCaseResponse
            {
                MessageId = message.MessageId,
                Handler = this.GetType().FullName,
                CaseDto = createdCaseDto,
                UserId = message.UserId,
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UniqueId = message.UniqueId,
                Result = result
            };
            if (string.IsNullOrEmpty(message.FromHandler))
            {
                await AldevikBus.Send(Bus, HubQueueName.CASE, response);
            }
            else
            {
                await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), response);
            }
            if (result == ActionResult.OK && response.CaseDto != null)
            {
                // EntityId is filled only after Send was called, and only for the log report.
                response.EntityId = response.CaseDto.Id;

                var logReportHandler = new LogReportHandler(this.Bus);
                await logReportHandler.Handle(response);
            }
        }
    }
}

/*
 * Answers a FetchDomainDetailRequest with the details of one Eduarte domain record. Handle checks
 * that the request's partial DTO has a source under "Dorneno.Kcs.Domains.". It then uses the last
 * segment of that source to pick one of five private fetch methods and sends the resulting DTO
 * back to the request's return address. Each fetch method checks read rights for its own rights
 * name, opens a service connection under the requester's logon name, asks EduarteHelper for the
 * record by the partial DTO's Id and closes the connection in a finally block. Any exception is
 * logged and, when a bus is present, sent back to the caller as a DomainBusinessExceptionMessage.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.Domains.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Domains.Eduarte
{
    [Schema(ClassType.Handler)]
    public class FetchDomainDetailHandler : IHandleMessages<FetchDomainDetailRequest>
    {
        /// <summary>
        /// Injected through the constructor and used for every outgoing message, including the
        /// error reply in the catch block.
        /// </summary>
        readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public FetchDomainDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDomainDetailHandler));
        }

        public async Task Handle(FetchDomainDetailRequest message)
        {
            try
            {
                // A null PartialDto, or an ObjectSource without the Domains prefix, goes to the
                // else branch, which only logs and sends no reply. A null ObjectSource throws here
                // instead and is handled by the catch below.
                if (message.PartialDto != null && message.PartialDto.ObjectSource.Contains("Dorneno.Kcs.Domains."))
                {
                    DomainDto domainDto = new DomainDto();
                    string[] split = message.PartialDto.ObjectSource.Split('.');
                    // The last dot-separated segment picks the domain, so
                    // "Dorneno.Kcs.Domains.Stage" maps to Internship. An unmatched segment leaves
                    // the empty DomainDto in place and still gets a response.
                    switch (split[split.Length - 1])
                    {
                        // If a fetch is refused or cannot connect, it returns null, which replaces
                        // the empty DomainDto, so the response then carries a null DetailDto.
                        case DomainName.Commitment:
                            domainDto = FetchCommitment(message);
                            break;
                        case DomainName.Internship:
                            domainDto = FetchInternship(message);
                            break;
                        case DomainName.Intake:
                            domainDto = FetchIntake(message);
                            break;
                        case DomainName.Absence:
                            domainDto = FetchAbsence(message);
                            break;
                        case DomainName.Relative:
                            domainDto = FetchRelative(message);
                            break;
                    }
                    // Reached for both recognised and unrecognised segments; a failure while
                    // sending is caught below like any other exception.
                    await SendFetchDomainDetailResponse(domainDto, message);
                }
                else
                {
                    // Reached only through the source check above; rights are checked later,
                    // inside each fetch method, and a refusal there is not logged.
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Domain without having privilege of the operation", message.UserId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is only logged, and the caller gets no reply of any
                // kind.
                if (Bus != null)
                {
                    // The original request goes in with the exception so the error message can be
                    // sent to its ReturnAddress.
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DomainBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// Returns null when the user lacks read rights on Verbintenis or the connection client is
        /// null; otherwise it returns what EduarteHelper.FetchCommitment gives for the partial
        /// DTO's Id. The other four fetch methods follow this same pattern with their own rights
        /// name and helper call.
        /// </summary>
        private DomainDto FetchCommitment(FetchDomainDetailRequest message)
        {
            DomainDto commitmentDto = null;
            if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verbintenis", OperationType.Read))
            {
                // A new connection is made for each request under the requester's logon name; a
                // null ConnectClient produces only an error log and leaves the result null.
                VerbintenisConnection conn = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                conn.InitConnection();
                try
                {
                    if (conn.ConnectClient != null)
                    {
                        commitmentDto = EduarteHelper.FetchCommitment(conn, message.PartialDto.Id);
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    // The close runs on both branches and also when the helper throws.
                    conn.CloseConnection();
                }

            }

            return commitmentDto;

        }

        /// <summary>
        /// Same flow as FetchCommitment, gated by the Stage rights name and also reading through a
        /// VerbintenisConnection.
        /// </summary>
        private DomainDto FetchInternship(FetchDomainDetailRequest message)
        {
            DomainDto internshipDto = null;
            if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Stage", OperationType.Read))
            {
                VerbintenisConnection conn = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                conn.InitConnection();
                try
                {
                    if (conn.ConnectClient != null)
                    {
                        internshipDto = EduarteHelper.FetchInternship(conn, message.PartialDto.Id);
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    conn.CloseConnection();
                }

            }

            return internshipDto;

        }
        /// <summary>
        /// Gated by the Intake rights name; like the two methods above, it reads through a
        /// VerbintenisConnection.
        /// </summary>
        private DomainDto FetchIntake(FetchDomainDetailRequest message)
        {
            DomainDto intakeDto = null;
            if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Intake", OperationType.Read))
            {
                VerbintenisConnection conn = new VerbintenisConnection(HandlerSettings.ApiUrl, message.LogOnName);
                conn.InitConnection();
                try
                {
                    if (conn.ConnectClient != null)
                    {
                        intakeDto = EduarteHelper.FetchIntake(conn, message.PartialDto.Id);
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    conn.CloseConnection();
                }
            }

            return intakeDto;

        }
        /// <summary>
        /// Gated by the Verzuim rights name, and it reads through a DeelnemerConnection instead of
        /// a VerbintenisConnection.
        /// </summary>
        private DomainDto FetchAbsence(FetchDomainDetailRequest message)
        {
            DomainDto absenceDto = null;
            if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Verzuim", OperationType.Read))
            {
                DeelnemerConnection conn = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
                conn.InitConnection();
                try
                {
                    if (conn.ConnectClient != null)
                    {
                        absenceDto = EduarteHelper.FetchAbsence(conn, message.PartialDto.Id);
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    conn.CloseConnection();
                }
            }

            return absenceDto;

        }
        /// <summary>
        /// Gated by the Relatie rights name; like FetchAbsence, it reads through a
        /// DeelnemerConnection.
        /// </summary>
        private DomainDto FetchRelative(FetchDomainDetailRequest message)
        {
            DomainDto relativeDto = null;

            if (AuthorizationManager.HasRights(EntityFqdn.Domain, message.UserId, "Dorneno.Kcs.Domains.Relatie", OperationType.Read))
            {
                DeelnemerConnection conn = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
                conn.InitConnection();
                try
                {
                    if (conn.ConnectClient != null)
                    {
                        relativeDto = EduarteHelper.FetchRelative(conn, message.PartialDto.Id);
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    conn.CloseConnection();
                }
            }

            return relativeDto;

        }

        /// <summary>
        /// Reads the correlation id from the ambient Rebus MessageContext, so it must run while
        /// Handle is processing the request, because MessageContext.Current is null outside a
        /// handler.
        /// </summary>
        private async Task SendFetchDomainDetailResponse(DomainDto domainDto, FetchDomainDetailRequest requestMessage)
        {

            FetchDomainDetailResponse responseMessage = new FetchDomainDetailResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                DetailDto = domainDto,
                SessionId = requestMessage.SessionId
            };
            // The object that InstantiateFrom returns for the request, not responseMessage itself,
            // is the one that gets sent.
            FetchDomainDetailResponse returnMessage = responseMessage.InstantiateFrom<FetchDomainDetailRequest, FetchDomainDetailResponse>(requestMessage);

            // Sent directly to the request's ReturnAddress, not published.
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, returnMessage);
        }
    }
}

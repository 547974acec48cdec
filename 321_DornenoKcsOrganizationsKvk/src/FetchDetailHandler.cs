/*
 * Handles a FetchOrganizationDetailRequest that arrives over the Rebus bus. It acts only when the
 * user has view rights and the request's partial DTO names this handler's namespace as its
 * ObjectSource. It then loads the organization by id through KvkHelper, merges external data with
 * ExternalEntityDataManager, strips the fields that are private for that user, and sends a
 * FetchOrganizationDetailResponse to the request's ReturnAddress. Any exception is logged, and the
 * sender gets an OrganizationBusinessExceptionMessage built from that exception instead.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Organizations.Kvk
{
    [Schema(ClassType.HANDLER)]
    public class FetchDetailHandler : IHandleMessages<FetchOrganizationDetailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchDetailHandler));
        }

        public async Task Handle(FetchOrganizationDetailRequest message)
        {
            try
            {
                if (message != null)
                {
                    // A user without view rights is only logged, and no response or exception
                    // message is sent back, so the requester gets no reply.
                    if (!AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, this.GetType().Namespace, OperationType.View))
                    {
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Organization without having privilege of the operation", message.UserId);
                        return;
                    }

                    BaseDto partialOrganizationDto = message.PartialDto;

                    // The source match ignores case. A null partial DTO, or one from another
                    // source, falls through with no reply, because another handler is expected to
                    // answer it.
                    if (partialOrganizationDto != null && String.Compare(partialOrganizationDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0) //Check whether this message is for me
                    {
                        // SearchOrganization returns null for a missing API setting, an empty id,
                        // an empty reply, a record it skips, or a caught error. This method cannot
                        // tell these cases apart.
                        var organizationDto = new KvkHelper().SearchOrganization(partialOrganizationDto.Id);

                        // When the lookup gives null, a response with a null DetailDto is still
                        // sent, so the requester gets an answer either way.
                        if (organizationDto != null)
                        {
                            var detailDto = ExternalEntityDataManager.MergeExternalData(organizationDto);

                            // Partial is cleared only when the merge returned a DTO. A null result
                            // still goes on to ToPrivateDto and the response.
                            if (detailDto != null)
                                detailDto.Partial = false;

                            var privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, this.GetType().Namespace);

                            // The "as" cast gives null if the merged DTO is not an
                            // OrganizationDto, and that null is what ToPrivateDto receives.
                            detailDto = Organization.ToPrivateDto(detailDto as OrganizationDto, privateFields);

                            await SendFetchOrganizationDetailResponse(detailDto, message);
                        }
                        else
                            await SendFetchOrganizationDetailResponse(null, message);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The exception message is built from the request and the caught exception,
                    // then sent to the same ReturnAddress a normal response would use.
                    var messageExceptionContent = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, messageExceptionContent);
                }
            }
        }

        private async Task SendFetchOrganizationDetailResponse(BaseDto organizationDto, FetchOrganizationDetailRequest requestMessage)
        {
            var responseMessage = new FetchOrganizationDetailResponse();
            responseMessage.Handler = this.GetType().FullName;
            // The correlation id comes from the "rbs2-corr-id" header of the message being
            // handled. This method must therefore run inside a Rebus handler call, where
            // MessageContext.Current is set.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.DetailDto = organizationDto;
            responseMessage.SessionId = requestMessage.SessionId;
            // The filled response and the original request are both passed to
            // MessageExtension.InstantiateFrom, and the message it returns is the one that is
            // sent.
            var fetchOrganizationDetailResponse = MessageExtension.InstantiateFrom<FetchOrganizationDetailRequest, FetchOrganizationDetailResponse>(responseMessage, requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, fetchOrganizationDetailResponse);
        }
    }
}

/*
 * Handles CreateOrUpdateDomainRequest messages by applying "Verzuim" records through a
 * SetPresentieConnection built from the configured API URL and the request's log-on name, using
 * EduarteHelper.AddOrUpdateAbsence. Handle then sends a CreateOrUpdateDomainResponse to the
 * request's return address. It is marked Success with the DTO when the record was applied, and
 * Failed with a null DTO otherwise. An exception anywhere in that path is logged and replaced by a
 * DomainBusinessExceptionMessage sent to the same address, so the requester also hears about
 * failures while Bus is set.
 */
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Domains.Messages;
using log4net;
using Dorneno.Kcs.Domains.Dtos;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Rebus.Bus;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Domains.Eduarte
{
    public class CreateOrUpdateDomainHandler : IHandleMessages<CreateOrUpdateDomainRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }


        public CreateOrUpdateDomainHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateDomainHandler));
        }

        public async Task Handle(CreateOrUpdateDomainRequest requestMessage)
        {
            try
            {
                var result = CreateOrUpdateDomain(requestMessage);

                // A null result covers three cases: any other domain type, a failed connection and
                // a false AddOrUpdateAbsence. Each of them reaches the requester as Failed rather
                // than as an exception.
                await SendCreateOrUpdateDomainResponse(result, result != null ? ActionResult.Success : ActionResult.Failed, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Bus can only come from the constructor; with a null bus the failure is logged
                // and no reply is sent.
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DomainBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, businessExceptionMessage);
                }
            }
        }


        private DomainDto CreateOrUpdateDomain(CreateOrUpdateDomainRequest requestMessage)
        {
            DomainDto returnObject = null;

            // The match is exact and case-sensitive, so a type such as "Stage" or "verzuim" skips
            // the connection and returns null.
            if (requestMessage.DomainDto.Type == "Verzuim")
            {
                var setPresentieCon = new SetPresentieConnection(HandlerSettings.ApiUrl, requestMessage.LogOnName);
                setPresentieCon.InitConnection();

                try
                {
                    // A null ConnectClient after InitConnection counts as a failed connection: it
                    // is logged and the method returns null.
                    if (setPresentieCon.ConnectClient != null)
                    {
                        var result = EduarteHelper.AddOrUpdateAbsence(setPresentieCon, requestMessage.DomainDto);

                        if (result == true)
                        {
                            // On success the incoming DTO itself is returned; nothing from the
                            // service replaces it.
                            returnObject = requestMessage.DomainDto;
                        }
                    }
                    else
                    {
                        _logger.Error("Failed to initialize service connection!!!");
                    }
                }
                finally
                {
                    // The connection is closed on both paths and also when AddOrUpdateAbsence throws.
                    setPresentieCon.CloseConnection();
                }
            }

            return returnObject;


        }


        private async Task SendCreateOrUpdateDomainResponse(DomainDto domainDto, ActionResult result, CreateOrUpdateDomainRequest requestMessage)
        {
            // MessageId comes from the correlation id header of the message being handled, so this
            // must run inside Handle, where MessageContext.Current is set.
            var msg = new CreateOrUpdateDomainResponse { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], NewDomainDto = domainDto, SessionId = requestMessage.SessionId };

            var responseMessage = msg.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);

        }
    }
}

/*
 * Handles a MakeAppointmentExternalRequest by choosing a JccClient create, update or delete call
 * from its RequestId. It replies on the TASK hub queue with a MakeAppointmentJccResponse that
 * carries the returned string as IFrameUrl, along with the request's AppointmentId. An
 * unrecognised RequestId makes no JccClient call but still sends a response, with an empty
 * IFrameUrl. Exceptions, including those from a null message, are logged and sent as a
 * TaskBusinessExceptionMessage instead of being rethrown.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Entities;
using Newtonsoft.Json;
using Dorneno.Kcs.Tasks.Dtos;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Tasks.Jcc
{
    public class MakeAppointmentExternalHandler : IHandleMessages<MakeAppointmentExternalRequest>
    {
        ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        public MakeAppointmentExternalHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(MakeAppointmentExternalHandler));
        }

        public async Task Handle(MakeAppointmentExternalRequest message)
        {
            try
            {
                _logger.Debug(">> MakeAppointmentExternalRequest");
                string jccUrl = string.Empty;
                // The match is exact and case-sensitive, so "maakafspraak" falls through to the
                // empty-URL response.
                switch (message.RequestId)
                {
                    case "MAAKAFSPRAAK":
                        jccUrl = await JccClient.Instance.CreateOrUpdateAppointment(message, JccOperationType.Create);
                        break;
                    case "WIJZIGAFSPRAAK":
                        jccUrl = await JccClient.Instance.CreateOrUpdateAppointment(message, JccOperationType.Update);
                        break;
                    case "VERWIJDERAFSPRAAK":
                        // Whatever string DeleteAppointment returns is also sent back as
                        // IFrameUrl.
                        jccUrl = await JccClient.Instance.DeleteAppointment(message, JccOperationType.Delete);
                        break;
                }

                var response = new MakeAppointmentJccResponse
                                {
                                    IFrameUrl = jccUrl,
                                    AppointmentId = message.AppointmentId
                                };

                _logger.Debug(string.Format("<< MakeAppointmentExternalRequest with IFrameUrl: {0}", jccUrl));
                await AldevikBus.Send(Bus, HubQueueName.TASK, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the failure is only logged, and the request gets neither a
                // response nor an error message.
                if (Bus != null)
                {
                    var eMessage = ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TASK, eMessage);
                }
            }
        }
    }

    /// <summary>
    /// With Newtonsoft's default naming the lower-case properties serialize as JSON fields named
    /// key and value.
    /// </summary>
    class AppointmentParameterType
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}

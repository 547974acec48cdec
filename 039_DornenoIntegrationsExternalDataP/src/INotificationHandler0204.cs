/*
 * WCF service contract for receiving StUF BG 0204 notifications, with synchronous and task-based
 * operations that share one SOAP action and reply action.
 */
using System;
using Ninject;
using System.Threading.Tasks;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public interface INotificationHandler0204
    {
        /// <summary>
        /// Only the synchronous operation uses XmlSerializer and declares a typed fault, so a 0204
        /// fault message maps to Fault204Response here.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0204/ontvangKennisgeving", ReplyAction = "http://www.egem.nl/StUF/StUF0204/bevestigingsBericht"), FaultContract(typeof(Fault204Response), Action = "http://www.egem.nl/StUF/StUF0204/foutBericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0204")]
        [XmlSerializerFormat(SupportFaults = true)]
        BevestigingsBerichtResponse ontvangKennisgeving(KennisgevingsBerichtRequest request);

        /// <summary>
        /// The task-based variant declares no fault contract or serializer format of its own.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0204/ontvangKennisgeving", ReplyAction = "http://www.egem.nl/StUF/StUF0204/bevestigingsBericht")]
        System.Threading.Tasks.Task<BevestigingsBerichtResponse> ontvangKennisgevingAsync(KennisgevingsBerichtRequest request);
    }
}

/*
 * WCF service contract for synchronous case (zakLk02) and document (edcLk02) messages in the ZKN
 * 0310 namespace. Both operations use XmlSerializer, reply with the Bv02 action and can return a
 * FaultResponse fault with the Fo02 action.
 */
using System.ServiceModel;
using Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public interface IVerwerkSynchroneKennisgeving
    {
        /// <summary>
        /// WCF routes an incoming SOAP message to this method by matching this Action string, so
        /// changing it stops dispatch for senders that use the old action.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/zakLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        ZAKLk02ResponseWrapper zakLk02(ZAKLk02RequestWrapper zakLk02);

        /// <summary>
        /// SupportFaults makes the fault wrapper use XmlSerializer too, so it serializes the same
        /// way as the reply.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/zkn/0310/edcLk02", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv02Bericht")]
        [FaultContract(typeof(Dorneno.Integrations.StUF.ZKN.v0310.FaultResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        EDCLk02ResponseWrapper edcLk02(EDCLk02RequestWrapper edcLk02);
    }
}

/*
 * WCF service contract for the StUF BG 0310 asynchronous-receive operations: npsLk01, vesLk01 and
 * macLk01.
 */
using System;
using Ninject;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public interface IOntvangAsynchroon0310
    {
        /// <summary>
        /// Each operation has its own request action but shares the Bv03Bericht reply action and
        /// the StUF0301 fault, which deserializes as Fo03ResponseWrapper with XmlSerializer.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/npsLk01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht"), FaultContract(typeof(Fo03ResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        NPSLk01Response npsLk01(NPSLk01Request npsLk01);
        /// <summary>
        /// Same reply and fault setup as npsLk01, differing only in the request action and message
        /// types.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/vesLk01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht"), FaultContract(typeof(Fo03ResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        VESLk01Response vesLk01(VESLk01Request vesLk01);
        /// <summary>
        /// Same reply and fault setup as the other two operations.
        /// </summary>
        [OperationContract(Action = "http://www.egem.nl/StUF/sector/bg/0310/macLk01", ReplyAction = "http://www.egem.nl/StUF/StUF0301/Bv03Bericht"), FaultContract(typeof(Fo03ResponseWrapper), Action = "http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Name = "FaultResponse", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlSerializerFormat(SupportFaults = true)]
        MACLk01Response macLk01(MACLk01Request macLk01);
    }
}

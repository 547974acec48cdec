/*
 * Declares the StUF 0310 WCF contract with three notification operations: npsLk01, vesLk01 and
 * macLk01. Each takes a request wrapper and returns a response wrapper whose ReplyAction names
 * Bv03Bericht. All three use XmlSerializer formatting and declare Fo03Bericht as their typed
 * fault, so an implementation can throw a FaultException of Fo03Bericht to return a StUF fault.
 */
using Dorneno.Integrations.ExternalData.NotificationReceptionService;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService.v310
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public interface INotificationReception310
    {
        /// <summary>
        /// npsLk01 is selected by its own Action and replies with the StUF0301 Bv03Bericht
        /// ReplyAction.
        /// </summary>
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht), Name="Fo03Bericht", Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [OperationContract(Action="http://www.egem.nl/StUF/sector/bg/0310/npsLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        NPSLk01ResponseWrapper npsLk01(NPSLk01RequestWrapper npsLk01RequestWrapper);

        /// <summary>
        /// vesLk01 follows the same pattern and differs only in its Action and wrapper types.
        /// </summary>
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht), Name="Fo03Bericht", Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [OperationContract(Action="http://www.egem.nl/StUF/sector/bg/0310/vesLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        VESLk01ResponseWrapper vesLk01(VESLk01RequestWrapper vesLk01RequestWrapper);

        /// <summary>
        /// macLk01 replies with MACLk01ResponseWrapper, whose unwrapped body is the Bv03Bericht
        /// itself.
        /// </summary>
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.BG.v0310.Fo03Bericht), Name="Fo03Bericht", Action="http://www.egem.nl/StUF/StUF0301/Fo03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [OperationContract(Action="http://www.egem.nl/StUF/sector/bg/0310/macLk01", ReplyAction="http://www.egem.nl/StUF/StUF0301/Bv03Bericht")]
        MACLk01ResponseWrapper macLk01(MACLk01RequestWrapper macLk01RequestWrapper);


    }
}

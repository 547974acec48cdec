/*
 * Declares the StUF 0204 WCF contract for ontvangKennisgeving, which NotificationReceptionService
 * implements. It takes a kennisgevingsBericht wrapper and returns a bevestigingsBericht wrapper,
 * with foutBericht as the declared fault the service throws on business errors. SupportFaults lets
 * XmlSerializer serialize that fault detail.
 */
using Dorneno.Integrations.ExternalData.NotificationReceptionService;
using System.ServiceModel;

namespace Dorneno.Integrations.ExternalData.NotificationReceptionService.v204
{
    [ServiceContract(Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public interface INotificationReception
    {
        [XmlSerializerFormat(SupportFaults = true)]
        [FaultContract(typeof(Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204.foutBericht), Name="foutBericht", Action="http://www.egem.nl/StUF/StUF0204/foutBericht", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [OperationContract(Action="http://www.egem.nl/StUF/sector/bg/0204/ontvangKennisgeving", ReplyAction="http://www.egem.nl/StUF/StUF0204/bevestigingsBericht")]
        BevestigingsBerichtWrapper ontvangKennisgeving(KennisgevingsBerichtWrapper kennisgevingsBericht);
    }
}

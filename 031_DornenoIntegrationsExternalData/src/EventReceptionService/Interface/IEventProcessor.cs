/*
 * WCF contract for the two request/reply subscription operations; the Action values set the SOAP
 * actions that clients must send to reach each operation.
 */
using Dorneno.Integrations.ExternalData.Messages;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.EventReceptionService.Interface
{
    /// <summary>
    /// Interface references to external data subscription requests.
    /// </summary>
    [ServiceContract]
    public interface IEventProcessor
    {
        [OperationContract(Action = "personsubscriptionupdate")]
        SubscriptionResponse PersonSubscriptionUpdate(PersonSubscriptionRequest personSubscriptionUpdateRequest);

        [OperationContract(Action = "companysubscriptionupdate")]
        SubscriptionResponse CompanySubscriptionUpdate(CompanySubscriptionRequest companySubscriptionupdateRequest);
    }
}

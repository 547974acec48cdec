using System.ServiceModel;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// A vendor's WCF client for one StUF contract (basic HTTP, the vendor's client certificate
    /// for https, MTOM when the vendor asks for it), made on first use.
    /// </summary>
    public abstract class BaseStUFNotificationService<TClientBase, TChannel>
        where TClientBase : ClientBase<TChannel>, TChannel
        where TChannel : class
    {
        private TClientBase client;

        protected BaseStUFNotificationService(Vendor vendor)
        {
            Vendor = vendor;
        }

        public Vendor Vendor { get; }

        /// <summary>The address the contract is sent to: the vendor's subscriber endpoint.</summary>
        protected virtual string ServiceUrl => Vendor.SubscriberEndPoint;

        protected TChannel Service => client ?? (client = WebUtil.GetServiceClient<TClientBase, TChannel>(new ServiceParameters
        {
            ServiceURL = ServiceUrl,
            CertificatePath = Vendor.CertificateLocation,
            CertificatePassword = Vendor.CertificatePassword,
            MtomEnabled = Vendor.Mtom,
            EndpointBehavior = new IntegrationEndPointBehavior()
        }));
    }
}

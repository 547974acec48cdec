using System.ServiceModel;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZDS.v0120;

namespace Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120
{
    [MessageContract(IsWrapped = false)]
    public class overdragenZaak_Di01Request
    {
        [MessageBodyMember(Namespace = "http://www.stufstandaarden.nl/koppelvlak/zds0120", Order = 0)]
        public DI01_overdragenZaak overdragenZaak_Di01;
    }

    /// <summary>
    /// ZDS 0120 case handover client; it calls the vendor's handover address.
    /// </summary>
    public class OntvangAsynchroonZDS0120Service : BaseStUFNotificationService<OntvangAsynchroonZDS0120Client, IOntvangAsynchroonZDS0120>
    {
        public OntvangAsynchroonZDS0120Service(Vendor vendor) : base(vendor)
        {
        }

        protected override string ServiceUrl => Vendor.HandoverCaseUrl;

        public Dorneno.Integrations.StUF.Bv03Bericht overdragenZaak_Di01(DI01_overdragenZaak di01_overdragenZaak)
        {
            return Service.overdragenZaak_Di01(new overdragenZaak_Di01Request { overdragenZaak_Di01 = di01_overdragenZaak }).Bv03Bericht;
        }
    }
}

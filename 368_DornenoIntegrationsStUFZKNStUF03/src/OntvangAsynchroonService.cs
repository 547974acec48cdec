/*
 * Sends StUF 0310 Lk01 notifications to one vendor's asynchronous receive endpoint. Each method
 * wraps the message in its request wrapper, calls the inherited Service and returns only the
 * Bv03Bericht acknowledgement.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    public class OntvangAsynchroonService : BaseStUFNotificationService<OntvangAsynchroonClient, IOntvangAsynchroon>
    {
        public OntvangAsynchroonService(Vendor vendor) : base(vendor)
        {

        }

        public Dorneno.Integrations.StUF.Bv03Bericht zakLk01(ZAKLk01 zakLk01)
        {
            ZAKLk01RequestWrapper request = new ZAKLk01RequestWrapper();
            request.zakLk01 = zakLk01;
            // Service comes from BaseStUFNotificationService and is set up for the vendor given to
            // the constructor.
            var response = Service.zakLk01(request);

            return response.Bv03Bericht;
        }

        public Dorneno.Integrations.StUF.Bv03Bericht edcLk01(EDCLk01 edcLk01)
        {
            EDCLk01RequestWrapper request = new EDCLk01RequestWrapper();
            request.edcLk01 = edcLk01;
            var response = Service.edcLk01(request);

            return response.Bv03Bericht;
        }
    }
}

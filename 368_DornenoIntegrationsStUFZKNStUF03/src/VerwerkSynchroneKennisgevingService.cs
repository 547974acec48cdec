using System.ServiceModel;
using System.ServiceModel.Channels;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VerwerkSynchroneKennisgevingClient : ClientBase<IVerwerkSynchroneKennisgeving>, IVerwerkSynchroneKennisgeving
    {
        public VerwerkSynchroneKennisgevingClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ZAKLk02ResponseWrapper zakLk02(ZAKLk02RequestWrapper zakLk02)
        {
            return Channel.zakLk02(zakLk02);
        }

        public EDCLk02ResponseWrapper edcLk02(EDCLk02RequestWrapper edcLk02)
        {
            return Channel.edcLk02(edcLk02);
        }
    }

    /// <summary>
    /// Synchronous notification client; each call wraps the message and returns the Bv02
    /// acknowledgement.
    /// </summary>
    public class VerwerkSynchroneKennisgevingService : BaseStUFNotificationService<VerwerkSynchroneKennisgevingClient, IVerwerkSynchroneKennisgeving>
    {
        public VerwerkSynchroneKennisgevingService(Vendor vendor) : base(vendor)
        {
        }

        public Bv02Bericht zakLk02(ZAKLk02 zakLk02)
        {
            return Service.zakLk02(new ZAKLk02RequestWrapper(zakLk02)).Bv02Bericht;
        }

        public Bv02Bericht edcLk02(EDCLk02 edcLk02)
        {
            return Service.edcLk02(new EDCLk02RequestWrapper(edcLk02)).Bv02Bericht;
        }
    }
}

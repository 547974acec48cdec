using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using Dorneno.BB.ConfigurationSettings;
using Dorneno.BB.GEBMessageBatch.Request;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.Common.Web;
using log4net;

namespace Dorneno.BB.Library
{
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Berichten", WrapperNamespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", IsWrapped = true)]
    public class OpvragenGeabonneerdenRequest
    {

        [MessageBodyMemberAttribute(Namespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", Order = 0)]
        public Dorneno.BB.GEBMessageBatch.Request.BerichtenBatchInformatie BatchInformatie;

        [MessageBodyMemberAttribute(Namespace = "http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01", Order = 1)]
        [XmlElementAttribute("Bericht", Namespace = "http://schemas.rdw.nl/GEB/BerichtenProsessor/Bericht/Types/2009/01")]
        public Dorneno.BB.GEBMessageBatch.Request.Bericht[] Bericht;

        public OpvragenGeabonneerdenRequest()
        {
        }

        public OpvragenGeabonneerdenRequest(Dorneno.BB.GEBMessageBatch.Request.BerichtenBatchInformatie BatchInformatie, Dorneno.BB.GEBMessageBatch.Request.Bericht[] Bericht)
        {
            this.BatchInformatie = BatchInformatie;
            this.Bericht = Bericht;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", ConfigurationName = "BbService.BerichtenBoxBerichtVerwerkService")]
    public interface IBerichtenBoxBerichtVerwerk
    {

        [OperationContractAttribute(Action = "/Berichtverwerkservice/OpvragenGeabonneerden", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        OpvragenGeabonneerdenRequest OpvragenGeabonneerden(OpvragenGeabonneerdenRequest request);
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BerichtenBoxBerichtVerwerkServiceClient : System.ServiceModel.ClientBase<IBerichtenBoxBerichtVerwerk>, IBerichtenBoxBerichtVerwerk
    {

        public BerichtenBoxBerichtVerwerkServiceClient()
        {
        }

        public BerichtenBoxBerichtVerwerkServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public BerichtenBoxBerichtVerwerkServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public BerichtenBoxBerichtVerwerkServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public BerichtenBoxBerichtVerwerkServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        OpvragenGeabonneerdenRequest IBerichtenBoxBerichtVerwerk.OpvragenGeabonneerden(OpvragenGeabonneerdenRequest request)
        {
            return base.Channel.OpvragenGeabonneerden(request);
        }

        public void OpvragenGeabonneerden(ref Dorneno.BB.GEBMessageBatch.Request.BerichtenBatchInformatie BatchInformatie, ref Dorneno.BB.GEBMessageBatch.Request.Bericht[] Bericht)
        {
            OpvragenGeabonneerdenRequest inValue = new OpvragenGeabonneerdenRequest();
            inValue.BatchInformatie = BatchInformatie;
            inValue.Bericht = Bericht;
            OpvragenGeabonneerdenRequest retVal = ((IBerichtenBoxBerichtVerwerk)(this)).OpvragenGeabonneerden(inValue);
            BatchInformatie = retVal.BatchInformatie;
            Bericht = retVal.Bericht;
        }
    }

    /// <summary>
    /// This class is Used to call Berichten Service of BerichtenBox
    /// </summary>
    public class BerichtenBoxService : System.IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BerichtenBoxService));
        private BerichtenBoxBerichtVerwerkServiceClient berichtenBoxBerichtVerwerkServiceClient;

        private System.DateTime lastRetrievalDate = System.DateTime.Now;

        /// <summary>
        /// Initializes a new instance of the <see cref="BerichtenBoxService"/> class.
        /// </summary>
        public BerichtenBoxService()
        {
            var serviceParameters = new ServiceParameters
            {
                ServiceURL = Settings.BBServiceUrl,
                CertificatePath = Settings.BBServiceCertificateLocation,
                CertificatePassword = Settings.BBServiceCertificatePassword,
                EndpointBehavior = new IntegrationEndPointBehavior(),
                SkipServerCertificateValidation = false,
            };
            berichtenBoxBerichtVerwerkServiceClient = WebUtil.GetServiceClient<BerichtenBoxBerichtVerwerkServiceClient, IBerichtenBoxBerichtVerwerk>(serviceParameters);
        }

        /// <summary>
        /// Gets the berichten service.
        /// </summary>
        private IBerichtenBoxBerichtVerwerk BerichtenService
        {
            get { return berichtenBoxBerichtVerwerkServiceClient; }
        }

        /// <summary>
        /// Sends the berichten.
        /// </summary>
        /// <param name="berichten">The berichten.</param>
        public void OpvragenGeabonneerden(Berichten berichten)
        {
            var berichtInverwerkBericht = new OpvragenGeabonneerdenRequest { BatchInformatie = berichten.BatchInformatie, Bericht = berichten.Bericht };
             
            BerichtenService.OpvragenGeabonneerden(berichtInverwerkBericht);
        }

        /// <summary>
        /// Closes the service client.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (berichtenBoxBerichtVerwerkServiceClient.State == CommunicationState.Faulted)
                {
                    berichtenBoxBerichtVerwerkServiceClient.Abort();
                }
                else
                {
                    berichtenBoxBerichtVerwerkServiceClient.Close();
                }
            }
            catch (CommunicationException)
            {
                berichtenBoxBerichtVerwerkServiceClient.Abort();
            }
            catch (System.TimeoutException)
            {
                berichtenBoxBerichtVerwerkServiceClient.Abort();
            }
        }
    }
}

using log4net;
using System.ServiceModel;
using Dorneno.Integrations.StUF.BG.Notification204;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class Fault204Response
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/StUF0204", Order = 0)]
        public FaultResponseWrapperFo02Bericht fo02BerichtField;

        public Fault204Response()
        {
        }

        public Fault204Response(FaultResponseWrapperFo02Bericht fo02Bericht)
        {
            this.fo02BerichtField = fo02Bericht;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class BevestigingsBerichtResponse
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/StUF0204", Order = 0)]
        public bevestigingsBericht bevestigingsBericht;

        public BevestigingsBerichtResponse()
        {
        }

        public BevestigingsBerichtResponse(bevestigingsBericht bv03Bericht)
        {
            this.bevestigingsBericht = bv03Bericht;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class KennisgevingsBerichtRequest
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", Order = 0)]
        public kennisgevingsBericht kennisgevingsBericht;

        public KennisgevingsBerichtRequest()
        {
        }

        public KennisgevingsBerichtRequest(kennisgevingsBericht kennisgevingsBericht)
        {
            this.kennisgevingsBericht = kennisgevingsBericht;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NotificationHandler0204Client : System.ServiceModel.ClientBase<INotificationHandler0204>, INotificationHandler0204
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NotificationHandler0204Client));
        public NotificationHandler0204Client()
        {
        }

        public NotificationHandler0204Client(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public NotificationHandler0204Client(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public NotificationHandler0204Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress
                                             remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public NotificationHandler0204Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress
                                             remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BevestigingsBerichtResponse INotificationHandler0204.ontvangKennisgeving(KennisgevingsBerichtRequest request)
        {
            return base.Channel.ontvangKennisgeving(request);
        }

        public bevestigingsBericht ontvangKennisgeving(kennisgevingsBericht request)
        {
            Logger.Debug("Sending request from new method...(ontvangKennisgeving)");
            KennisgevingsBerichtRequest inValue = new KennisgevingsBerichtRequest();
            inValue.kennisgevingsBericht = request;
            BevestigingsBerichtResponse inValue1 = ((INotificationHandler0204)(this)).ontvangKennisgeving(inValue);
            Logger.Debug("Success...(ontvangKennisgeving)");
            return inValue1.bevestigingsBericht;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BevestigingsBerichtResponse> INotificationHandler0204.ontvangKennisgevingAsync(KennisgevingsBerichtRequest request)
        {
            return base.Channel.ontvangKennisgevingAsync(request);
        }

        public bevestigingsBericht ontvangKennisgevingAsync(kennisgevingsBericht request)
        {
            Logger.Debug("Sending request from new method...(ontvangKennisgevingAsync");
            KennisgevingsBerichtRequest inValue = new KennisgevingsBerichtRequest();
            inValue.kennisgevingsBericht = request;
            var result = ((INotificationHandler0204)(this)).ontvangKennisgevingAsync(inValue);
            Logger.Debug("Success...(ontvangKennisgevingAsync)");
            return result.Result.bevestigingsBericht;
        }
    }
}

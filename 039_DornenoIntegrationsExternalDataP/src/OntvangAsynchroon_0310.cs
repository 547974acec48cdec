using log4net;
using System.ServiceModel;
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.ExternalData.ProcessEventsUpdate
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class VESLk01Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        public Bv03Bericht response;

        public VESLk01Response()
        {
        }

        public VESLk01Response(Bv03Bericht bv03Bericht)
        {
            response = bv03Bericht;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class VESLk01Request
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        public VESLk01 vesLk01;

        public VESLk01Request()
        {
        }

        public VESLk01Request(VESLk01 vesLk01)
        {
            this.vesLk01 = vesLk01;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class NPSLk01Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        public Bv03Bericht response;

        public NPSLk01Response()
        {
        }

        public NPSLk01Response(Bv03Bericht bv03Bericht)
        {
            response = bv03Bericht;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class NPSLk01Request
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        public NPSLk01 npsLk01;

        /// <remarks/>
        public NPSLk01Request()
        {
        }

        /// <remarks/>
        public NPSLk01Request(NPSLk01 npsLk01)
        {
            this.npsLk01 = npsLk01;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class Fo03ResponseWrapper
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "Fo03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        public Fo03Bericht faultResponse;

        /// <remarks/>
        public Fo03ResponseWrapper()
        {
        }

        /// <remarks/>
        public Fo03ResponseWrapper(Fo03Bericht fo03Bericht)
        {
            this.faultResponse = fo03Bericht;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class MACLk01Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 0)]
        public Bv03Bericht response;

        public MACLk01Response()
        {
        }

        public MACLk01Response(Bv03Bericht bv03Bericht)
        {
            response = bv03Bericht;
        }
    }

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class MACLk01Request
    {

        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0310", Order = 0)]
        public MACLk01 macLk01;

        /// <remarks/>
        public MACLk01Request()
        {
        }

        /// <remarks/>
        public MACLk01Request(MACLk01 macLk01)
        {
            this.macLk01 = macLk01;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OntvangAsynchroon0310Client : System.ServiceModel.ClientBase<IOntvangAsynchroon0310>, IOntvangAsynchroon0310
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OntvangAsynchroon0310Client));
        /// <remarks/>
        public OntvangAsynchroon0310Client()
        {
        }

        /// <remarks/>
        public OntvangAsynchroon0310Client(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <remarks/>
        public OntvangAsynchroon0310Client(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public OntvangAsynchroon0310Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress
                                    remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <remarks/>
        public OntvangAsynchroon0310Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress
                                    remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NPSLk01Response IOntvangAsynchroon0310.npsLk01(NPSLk01Request request)
        {
            return base.Channel.npsLk01(request);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht npsLk01(Dorneno.Integrations.StUF.BG.v0310.NPSLk01 npsLk01)
        {
            NPSLk01Request inValue = new NPSLk01Request();
            inValue.npsLk01 = npsLk01;
            NPSLk01Response retVal = ((IOntvangAsynchroon0310)(this)).npsLk01(inValue);
            return retVal.response;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VESLk01Response IOntvangAsynchroon0310.vesLk01(VESLk01Request request)
        {
            return base.Channel.vesLk01(request);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht vesLk01(Dorneno.Integrations.StUF.BG.v0310.VESLk01 vesLk011)
        {
            VESLk01Request inValue = new VESLk01Request();
            inValue.vesLk01 = vesLk011;
            VESLk01Response retVal = ((IOntvangAsynchroon0310)(this)).vesLk01(inValue);
            return retVal.response;
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MACLk01Response IOntvangAsynchroon0310.macLk01(MACLk01Request request)
        {
            return base.Channel.macLk01(request);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht macLk01(Dorneno.Integrations.StUF.BG.v0310.MACLk01 macLk01)
        {
            MACLk01Request inValue = new MACLk01Request();
            inValue.macLk01 = macLk01;
            MACLk01Response retVal = ((IOntvangAsynchroon0310)(this)).macLk01(inValue);
            return retVal.response;
        }
    }
}

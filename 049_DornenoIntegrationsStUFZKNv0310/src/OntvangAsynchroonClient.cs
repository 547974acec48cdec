using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    /// <summary>
    /// Class exposing the OntvangAsynchroon client channel.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class OntvangAsynchroonClient : ClientBase<IOntvangAsynchroon>, IOntvangAsynchroon
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public OntvangAsynchroonClient()
        {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name</param>
        public OntvangAsynchroonClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name</param>
        /// <param name="remoteAddress">Remote address</param>
        public OntvangAsynchroonClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name</param>
        /// <param name="remoteAddress">Remote address</param>
        public OntvangAsynchroonClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="binding">Channel binding</param>
        /// <param name="remoteAddress">Remote address</param>
        public OntvangAsynchroonClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Bv03Response IOntvangAsynchroon.zakLk01(ZAKLk01RequestWrapper request)
        {
                return base.Channel.zakLk01(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Bv03Response IOntvangAsynchroon.edcLk01(EDCLk01RequestWrapper request)
        {
                return base.Channel.edcLk01(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Bv03Response IOntvangAsynchroon.Bv01(Bv01RequestWrapper request)
        {
                return base.Channel.Bv01(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Bv03Response IOntvangAsynchroon.Fo01(Fo01RequestWrapper request)
        {
                return base.Channel.Fo01(request);
        }
    
        public Bv03Bericht zakLk01(ZAKLk01 zakLk01)
        {
            return ((IOntvangAsynchroon)this).zakLk01(new ZAKLk01RequestWrapper(zakLk01)).Bv03Bericht;
        }

        public Bv03Bericht edcLk01(EDCLk01 edcLk01)
        {
            return ((IOntvangAsynchroon)this).edcLk01(new EDCLk01RequestWrapper(edcLk01)).Bv03Bericht;
        }
    }
}

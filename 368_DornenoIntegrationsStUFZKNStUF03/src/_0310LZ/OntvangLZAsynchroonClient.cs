using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using log4net;

namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    #region OntvangLZAsynchroonClient
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OntvangLZAsynchroonClient : ClientBase<IOntvangLZAsynchroon>, IOntvangLZAsynchroon
    {
        public OntvangLZAsynchroonClient()
        {
        }

        public OntvangLZAsynchroonClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public OntvangLZAsynchroonClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OntvangLZAsynchroonClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OntvangLZAsynchroonClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ZAKLk01LZResponseWrapper IOntvangLZAsynchroon.zakLk01(ZAKLk01LZRequestWrapper request)
        {
            return base.Channel.zakLk01(request);
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(OntvangLZAsynchroonClient));

        public string zakLk01(zakLk01 zakLk011)
        {

            Logger.Debug("Sending request...(zakLk01)");
            
            ZAKLk01LZRequestWrapper inValue = new ZAKLk01LZRequestWrapper();
            inValue.zakLk01 = zakLk011;
            ZAKLk01LZResponseWrapper retVal = ((IOntvangLZAsynchroon)(this)).zakLk01(inValue);

            Logger.Debug("Success...(zakLk01)");

            return retVal.ToString();
        }
    }
    #endregion
}

using System.ServiceModel;
using System.Threading.Tasks;
using Dorneno.BB.GEBMessageBatch.Response;

namespace MessageProcessingResponse
{
    [ServiceContract]
    [XmlSerializerFormat]
    [ServiceKnownType(typeof(BerichtVerwerkResponse))]
    interface IBerichtVerwerkService
    {
        /// <summary>
        /// Action "*" routes every incoming SOAP action to this single operation.
        /// </summary>
        [OperationContract(Action = "*")]
        void BerichtVerwerkResponse(BerichtVerwerkResponseWrapper response);
    }

    /// <summary>
    /// Unwrapped, so the body element is the response itself in the given namespace.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class BerichtVerwerkResponseWrapper
    {
        [MessageBodyMember(Namespace = "http://schemas.rdw.nl/GEB/BerichtVerwerkService/Types/2009/01", Order = 0)]
        public BerichtVerwerkResponse BerichtVerwerkResponse;

        public BerichtVerwerkResponseWrapper() { }
        public BerichtVerwerkResponseWrapper(BerichtVerwerkResponse berichtVerwerkResponse)
        {
            BerichtVerwerkResponse = berichtVerwerkResponse;
        }
    }
}

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetChunkSizeResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetChunkSizeResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string GetChunkSizeResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public GetChunkSizeResponse()
        {
        }

        public GetChunkSizeResponse(string GetChunkSizeResult, string LastError)
        {
            this.GetChunkSizeResult = GetChunkSizeResult;
            this.LastError = LastError;
        }
    }
}

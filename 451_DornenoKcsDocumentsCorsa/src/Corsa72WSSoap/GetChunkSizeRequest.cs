using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetChunkSize", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetChunkSizeRequest
    {
        public GetChunkSizeRequest()
        {
        }
    }
}

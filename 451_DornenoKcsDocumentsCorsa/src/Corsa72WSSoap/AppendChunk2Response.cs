using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "AppendChunk2Response", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class AppendChunk2Response
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool AppendChunk2Result;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public AppendChunk2Response()
        {
        }

        public AppendChunk2Response(bool AppendChunk2Result, string LastError)
        {
            this.AppendChunk2Result = AppendChunk2Result;
            this.LastError = LastError;
        }
    }
}

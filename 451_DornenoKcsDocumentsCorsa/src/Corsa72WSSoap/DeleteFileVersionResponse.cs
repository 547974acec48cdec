using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DeleteFileVersionResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class DeleteFileVersionResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool DeleteFileVersionResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public DeleteFileVersionResponse()
        {
        }

        public DeleteFileVersionResponse(bool DeleteFileVersionResult, string LastError)
        {
            this.DeleteFileVersionResult = DeleteFileVersionResult;
            this.LastError = LastError;
        }
    }
}

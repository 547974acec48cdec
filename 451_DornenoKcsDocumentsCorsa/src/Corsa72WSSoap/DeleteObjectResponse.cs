using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DeleteObjectResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class DeleteObjectResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool DeleteObjectResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public DeleteObjectResponse()
        {
        }

        public DeleteObjectResponse(bool DeleteObjectResult, string LastError)
        {
            this.DeleteObjectResult = DeleteObjectResult;
            this.LastError = LastError;
        }
    }
}

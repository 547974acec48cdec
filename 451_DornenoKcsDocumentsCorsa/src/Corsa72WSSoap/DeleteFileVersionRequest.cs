using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DeleteFileVersion", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class DeleteFileVersionRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        public DeleteFileVersionRequest()
        {
        }

        public DeleteFileVersionRequest(string ObjectType, string ObjectID)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
        }
    }
}

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SetFinalStatus", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class SetFinalStatusRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public bool FinalStatus;

        public SetFinalStatusRequest()
        {
        }

        public SetFinalStatusRequest(string ObjectType, string ObjectID, bool FinalStatus)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FinalStatus = FinalStatus;
        }
    }
}

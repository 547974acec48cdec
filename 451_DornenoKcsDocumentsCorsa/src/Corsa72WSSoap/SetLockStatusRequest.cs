using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SetLockStatus", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class SetLockStatusRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public string Mode;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public bool LockRelatedDocuments;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 4)]
        public bool LockRelatedFolders;

        public SetLockStatusRequest()
        {
        }

        public SetLockStatusRequest(string ObjectType, string ObjectID, string Mode, bool LockRelatedDocuments, bool LockRelatedFolders)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.Mode = Mode;
            this.LockRelatedDocuments = LockRelatedDocuments;
            this.LockRelatedFolders = LockRelatedFolders;
        }
    }
}

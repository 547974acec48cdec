using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SetLockStatusResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class SetLockStatusResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool SetLockStatusResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public SetLockStatusResponse()
        {
        }

        public SetLockStatusResponse(bool SetLockStatusResult, string LastError)
        {
            this.SetLockStatusResult = SetLockStatusResult;
            this.LastError = LastError;
        }
    }
}

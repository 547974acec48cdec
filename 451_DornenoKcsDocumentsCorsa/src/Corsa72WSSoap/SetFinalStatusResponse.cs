using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SetFinalStatusResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class SetFinalStatusResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool SetFinalStatusResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public SetFinalStatusResponse()
        {
        }

        public SetFinalStatusResponse(bool SetFinalStatusResult, string LastError)
        {
            this.SetFinalStatusResult = SetFinalStatusResult;
            this.LastError = LastError;
        }
    }
}

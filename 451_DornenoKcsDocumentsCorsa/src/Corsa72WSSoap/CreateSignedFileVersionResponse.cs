using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreateSignedFileVersionResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class CreateSignedFileVersionResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool CreateSignedFileVersionResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public DSVersionInfo VersionInfo;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public string LastError;

        public CreateSignedFileVersionResponse()
        {
        }

        public CreateSignedFileVersionResponse(bool CreateSignedFileVersionResult, DSVersionInfo VersionInfo, string LastError)
        {
            this.CreateSignedFileVersionResult = CreateSignedFileVersionResult;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
}

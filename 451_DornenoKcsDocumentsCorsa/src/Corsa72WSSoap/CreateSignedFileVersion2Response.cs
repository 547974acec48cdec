using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreateSignedFileVersion2Response", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class CreateSignedFileVersion2Response
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool CreateSignedFileVersion2Result;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public DSVersionInfo VersionInfo;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public string LastError;

        public CreateSignedFileVersion2Response()
        {
        }

        public CreateSignedFileVersion2Response(bool CreateSignedFileVersion2Result, DSVersionInfo VersionInfo, string LastError)
        {
            this.CreateSignedFileVersion2Result = CreateSignedFileVersion2Result;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
}

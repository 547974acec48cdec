using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetFileVersion2Response", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetFileVersion2Response
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool GetFileVersion2Result;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string FileName;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public DSVersionInfo VersionInfo;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public string LastError;

        public GetFileVersion2Response()
        {
        }

        public GetFileVersion2Response(bool GetFileVersion2Result, string FileName, DSVersionInfo VersionInfo, string LastError)
        {
            this.GetFileVersion2Result = GetFileVersion2Result;
            this.FileName = FileName;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
}

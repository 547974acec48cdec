using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetFileVersionResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetFileVersionResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool GetFileVersionResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        [XmlElement(DataType = "base64Binary")]
        public byte[] FileBytes;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public DSVersionInfo VersionInfo;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public string LastError;

        public GetFileVersionResponse()
        {
        }

        public GetFileVersionResponse(bool GetFileVersionResult, byte[] FileBytes, DSVersionInfo VersionInfo, string LastError)
        {
            this.GetFileVersionResult = GetFileVersionResult;
            this.FileBytes = FileBytes;
            this.VersionInfo = VersionInfo;
            this.LastError = LastError;
        }
    }
}

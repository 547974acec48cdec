using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetFileVersionCheckOutInfoResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetFileVersionCheckOutInfoResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool GetFileVersionCheckOutInfoResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public VersionStatusInfo versionStatusInfo;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public string LastError;

        public GetFileVersionCheckOutInfoResponse()
        {
        }

        public GetFileVersionCheckOutInfoResponse(bool GetFileVersionCheckOutInfoResult, VersionStatusInfo versionStatusInfo, string LastError)
        {
            this.GetFileVersionCheckOutInfoResult = GetFileVersionCheckOutInfoResult;
            this.versionStatusInfo = versionStatusInfo;
            this.LastError = LastError;
        }
    }
}

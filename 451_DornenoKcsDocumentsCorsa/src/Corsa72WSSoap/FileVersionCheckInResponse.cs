using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "FileVersionCheckInResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class FileVersionCheckInResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool FileVersionCheckInResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public FileVersionCheckInResponse()
        {
        }

        public FileVersionCheckInResponse(bool FileVersionCheckInResult, string LastError)
        {
            this.FileVersionCheckInResult = FileVersionCheckInResult;
            this.LastError = LastError;
        }
    }
}

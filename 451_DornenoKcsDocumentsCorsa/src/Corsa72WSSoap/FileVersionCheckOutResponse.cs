using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "FileVersionCheckOutResponse", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class FileVersionCheckOutResponse
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public bool FileVersionCheckOutResult;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string LastError;

        public FileVersionCheckOutResponse()
        {
        }

        public FileVersionCheckOutResponse(bool FileVersionCheckOutResult, string LastError)
        {
            this.FileVersionCheckOutResult = FileVersionCheckOutResult;
            this.LastError = LastError;
        }
    }
}

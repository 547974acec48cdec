using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "FileVersionCheckOut", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class FileVersionCheckOutRequest
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public int FileVersion;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public string CheckedOutPath;

        public FileVersionCheckOutRequest()
        {
        }

        public FileVersionCheckOutRequest(string ObjectType, string ObjectID, int FileVersion, string CheckedOutPath)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileVersion = FileVersion;
            this.CheckedOutPath = CheckedOutPath;
        }
    }
}

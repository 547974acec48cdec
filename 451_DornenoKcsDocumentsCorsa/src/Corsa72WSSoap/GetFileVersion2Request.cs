using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetFileVersion2", WrapperNamespace = "http://bct.nl", IsWrapped = true)]
    public class GetFileVersion2Request
    {
        [MessageBodyMember(Namespace = "http://bct.nl", Order = 0)]
        public string ObjectType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 1)]
        public string ObjectID;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 2)]
        public DSFileType FileType;

        [MessageBodyMember(Namespace = "http://bct.nl", Order = 3)]
        public int FileVersion;

        public GetFileVersion2Request()
        {
        }

        public GetFileVersion2Request(string ObjectType, string ObjectID, DSFileType FileType, int FileVersion)
        {
            this.ObjectType = ObjectType;
            this.ObjectID = ObjectID;
            this.FileType = FileType;
            this.FileVersion = FileVersion;
        }
    }
}
